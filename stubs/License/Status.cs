// Stand-in for License.Status, the licensing runtime (.NET Reactor's License.dll) that the editor asks about its licence.
// No licence file is loaded and none is made: it reports unlicensed, with an empty key list and no hire time,
// and gives this machine's hardware id so that activation requests can name the machine.
using System;
using System.Collections;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace License {
	public static class Status {
		// Whether a valid licence is loaded.
		public static bool Licensed {
			get { return false; }
		}
		// The hardware id the loaded licence was made for.
		public static string License_HardwareID {
			get { return ""; }
		}
		// The loaded licence's keys and values (License_Emailn, License_IDL, License_Productt).
		public static SortedList KeyValueList {
			get { return new SortedList(); }
		}
		// Loads a licence file; the stand-in reads none, so the program stays unlicensed.
		public static void LoadLicense(string fileName) {
		}
		// Sets the loaded licence's state; the program only withdraws it (false) and there is no licence here to withdraw.
		public static void SetLicensed(bool licensed) {
		}
		// A hire licence runs while 0 < GetTimeUsed() <= GetTimeLimit(); with no licence both are 0.
		public static int GetTimeLimit() {
			return 0;
		}
		public static int GetTimeUsed() {
			return 0;
		}
		// This machine's id: a hash of the parts that the flags choose, as four groups of four hex digits.
		public static string GetHardwareID(bool machine, bool processor, bool system, bool network) {
			StringBuilder parts = new StringBuilder();
			if (machine)
				parts.Append(Environment.MachineName);
			if (processor)
				parts.Append(Environment.ProcessorCount).Append(Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"));
			if (system)
				parts.Append(Environment.OSVersion.VersionString);
			if (network)
				foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
					if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
						parts.Append(adapter.GetPhysicalAddress());
			byte[] hash;
			using (SHA1 sha1 = SHA1.Create())
				hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(parts.ToString()));
			string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
			return hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
		}
	}
}
