/*
 * Collects machine-specific identifiers: the MAC address of the first network adapter or of every
 * adapter, and the first non-empty storage-device serial number. Both readers call native Windows
 * APIs into unmanaged buffers that they allocate, read and free. Each swallows exceptions and
 * returns a fallback: an empty string, an empty array or a looked-up default string. A license
 * provider type also sets up a random 32-byte key when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace HardwareIdentity
{
	internal sealed partial class CacheManager
	{
		internal partial class NetworkAdapters
		{
			private const int ErrorBufferOverflow = 111;

			internal static string GetMacAddress()
			{
				string mac = string.Empty;
				try
				{
					long size = Marshal.SizeOf(typeof(AdapterInfoRecord));
					IntPtr buffer = Marshal.AllocHGlobal(new IntPtr(size));
					// GetAdaptersInfo writes the required byte count back into size when the
					// buffer is too small, so the retry below uses the reported size.
					int result = GetAdaptersInfo(buffer, ref size);
					if (result == ErrorBufferOverflow)
					{
						buffer = Marshal.ReAllocHGlobal(buffer, new IntPtr(size));
						result = GetAdaptersInfo(buffer, ref size);
					}
					// Zero means success; on any other result the method returns an empty string.
					if (result == 0)
					{
						// Only the first record is read, so this is the first adapter's address.
						AdapterInfoRecord adapter = (AdapterInfoRecord)Marshal.PtrToStructure(buffer, typeof(AdapterInfoRecord));
						for (int i = 0; i < adapter.AddressLength; i++)
						{
							// Each of the AddressLength bytes is formatted with a looked-up format
							// string and appended with no separator.
							mac += adapter.Address[i].ToString(LookupString(128702));
						}
					}
					Marshal.FreeHGlobal(buffer);
				}
				catch
				{
				}
				return mac;
			}

			internal static string[] GetAllMacAddresses()
			{
				List<string> addresses = new List<string>();
				string mac = string.Empty;
				try
				{
					long size = Marshal.SizeOf(typeof(AdapterInfoRecord));
					IntPtr buffer = Marshal.AllocHGlobal(new IntPtr(size));
					int result = GetAdaptersInfo(buffer, ref size);
					if (result == ErrorBufferOverflow)
					{
						buffer = Marshal.ReAllocHGlobal(buffer, new IntPtr(size));
						result = GetAdaptersInfo(buffer, ref size);
					}
					if (result == 0)
					{
						IntPtr current = buffer;
						// The records form a linked list inside the single buffer, so one
						// FreeHGlobal releases them all.
						do
						{
							// Reset for each adapter so that addresses from earlier adapters are
							// not carried over.
							mac = string.Empty;
							AdapterInfoRecord adapter = (AdapterInfoRecord)Marshal.PtrToStructure(current, typeof(AdapterInfoRecord));
							for (int i = 0; i < adapter.AddressLength; i++)
							{
								mac += adapter.Address[i].ToString(LookupString(128702));
							}
							addresses.Add(mac);
							current = adapter.Next;
						}
						while (current != IntPtr.Zero);
					}
					Marshal.FreeHGlobal(buffer);
				}
				catch
				{
				}
				return addresses.ToArray();
			}

			internal static string LookupString(int e)
			{
				return (string)ResourceStrings.StringResources.GetString(e);
			}
		}

		internal class DiskSerialReader
		{
			private const uint IoctlStorageQueryProperty = 2954240u;

			private const int DriveCount = 16;

			[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
			private static extern IntPtr CreateFile(string p0, uint p1, int p2, IntPtr p3, int p4, int p5, IntPtr p6);

			[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
			private static extern bool CloseHandle(IntPtr p0);

			[DllImport("kernel32.dll", EntryPoint = "DeviceIoControl", SetLastError = true)]
			internal static extern bool DeviceIoControl(IntPtr p0, uint p1, IntPtr p2, uint p3, [Out] IntPtr p4, uint p5, ref uint p6, IntPtr p7);

			internal static string ReadDiskSerial()
			{
				try
				{
					// Tries drive indices 0 to 15 and stops at the first one that yields a serial.
					for (int drive = 0; drive < DriveCount; drive++)
					{
						string path = LookupString(130082) + drive.ToString();
						IntPtr handle;
						// Outside Win32NT the same looked-up path is opened on every pass, with no
						// sharing and creation disposition 1.
						if (Environment.OSVersion.Platform != PlatformID.Win32NT)
						{
							handle = CreateFile(LookupString(130120), 0u, 0, IntPtr.Zero, 1, 0, IntPtr.Zero);
						}
						else
						{
							// Access 0 opens the device for property queries only; share mode 3
							// allows read and write sharing, and disposition 3 opens an existing
							// device.
							handle = CreateFile(path, 0u, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
						}
						// -1 is INVALID_HANDLE_VALUE, so this drive is skipped.
						if ((int)handle == -1)
						{
							CloseHandle(handle);
							continue;
						}
						StorageQueryBuffer query = default(StorageQueryBuffer);
						query.PropertyId = StoragePropertyId.StorageDeviceProperty;
						query.QueryType = StorageQueryType.PropertyStandardQuery;
						uint querySize = (uint)Marshal.SizeOf(typeof(StorageQueryBuffer));
						IntPtr queryBuffer = Marshal.AllocHGlobal((int)querySize);
						Marshal.StructureToPtr(query, queryBuffer, true);
						// Fixed 1024-byte output buffer for the device descriptor and its trailing
						// strings.
						IntPtr descriptorBuffer = Marshal.AllocHGlobal(1024);
						uint bytesReturned = 0u;
						if (DeviceIoControl(handle, IoctlStorageQueryProperty, queryBuffer, querySize, descriptorBuffer, 1024u, ref bytesReturned, IntPtr.Zero))
						{
							StorageDeviceDescriptor descriptor = (StorageDeviceDescriptor)Marshal.PtrToStructure(descriptorBuffer, typeof(StorageDeviceDescriptor));
							long start = descriptorBuffer.ToInt64();
							string serial = string.Empty;
							// SerialNumberOffset is relative to the start of the descriptor
							// buffer; zero means the device reports no serial.
							if (descriptor.SerialNumberOffset != 0u)
							{
								serial = Marshal.PtrToStringAnsi(new IntPtr(start + descriptor.SerialNumberOffset));
							}
							// An empty serial does not count as a result, so the loop moves on to
							// the next drive.
							if (serial != null && serial.Length > 0)
							{
								Marshal.FreeHGlobal(descriptorBuffer);
								Marshal.FreeHGlobal(queryBuffer);
								CloseHandle(handle);
								return serial;
							}
						}
						Marshal.FreeHGlobal(descriptorBuffer);
						Marshal.FreeHGlobal(queryBuffer);
						CloseHandle(handle);
					}
				}
				catch
				{
				}
				// Reached when no drive gives a serial or an exception is thrown.
				return LookupString(130148);
			}

			internal static string LookupString(int e)
			{
				return (string)ResourceStrings.StringResources.GetString(e);
			}
		}

		internal sealed partial class DefaultLicenseProvider
		{
			private object keyMaterial;

			private object keyBytes;

			private object emptyText;

			private bool isReady;

			public DefaultLicenseProvider()
			{
				Shutdown();
				// These empty defaults stay in place if creating the random source throws.
				keyBytes = new byte[0];
				emptyText = "";
				try
				{
					RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
					keyBytes = new byte[32];
					// keyBytes is replaced with a 32-byte array before FillRandomBytes is called
					// on it.
					FillRandomBytes(random, keyBytes);
					keyMaterial = new KeyMaterial();
					isReady = false;
				}
				catch
				{
				}
			}
		}
	}
}
