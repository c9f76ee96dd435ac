// Stand-in for the Aladdin HASP dongle API (Aladdin.HASP): only the members that this product's code calls.
// No dongle is attached: Login answers HaspStatus.HaspNotFound, and the dongle's files fail with the same status.
namespace Aladdin.HASP {
	public enum HaspStatus {
		StatusOk,
		HaspNotFound
	}
	public enum HaspFileId {
		ReadWrite,
		ReadOnly
	}
	public class HaspFeature {
		HaspFeature() {
		}
		public static HaspFeature Default {
			get { return new HaspFeature(); }
		}
		public static HaspFeature FromFeature(int feature) {
			return new HaspFeature();
		}
	}
	public class Hasp {
		public Hasp(HaspFeature feature) {
		}
		public HaspStatus Login(string vendorCode) {
			return HaspStatus.HaspNotFound;
		}
		public HaspStatus Logout() {
			return HaspStatus.HaspNotFound;
		}
		public HaspFile GetFile(HaspFileId fileId) {
			return new HaspFile();
		}
	}
	public class HaspFile {
		internal HaspFile() {
		}
		public HaspFile(HaspFile file) {
			FilePos = file.FilePos;
		}
		public int FilePos { get; set; }
		public HaspStatus Read(ref byte value) {
			return HaspStatus.HaspNotFound;
		}
		public HaspStatus Write(char value) {
			return HaspStatus.HaspNotFound;
		}
	}
}
