using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Resources;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        internal partial class NetworkAdapterProbe
        {
            internal static string[] GetMacAddresses()
            {
                List<string> result = new List<string>();
                string text = string.Empty;
                try
                {
                    long size = (long)Marshal.SizeOf(typeof(AesCipher.AdapterInfoRecord));
                    IntPtr buffer = Marshal.AllocHGlobal(new IntPtr(size));
                    int adaptersInfo = NetworkAdapterProbe.GetAdaptersInfo(buffer, ref size);
                    if (adaptersInfo == 111)
                    {
                        buffer = Marshal.ReAllocHGlobal(buffer, new IntPtr(size));
                        adaptersInfo = NetworkAdapterProbe.GetAdaptersInfo(buffer, ref size);
                    }
                    if (adaptersInfo == 0)
                    {
                        IntPtr current = buffer;
                        do
                        {
                            text = string.Empty;
                            AesCipher.AdapterInfoRecord info = (AesCipher.AdapterInfoRecord)Marshal.PtrToStructure(current, typeof(AesCipher.AdapterInfoRecord));
                            for (int num = 0; num < info.EntryCount; num++)
                            {
                                text += info.Entries[num].ToString(ResourceStrings.GetString(128788));
                            }
                            result.Add(text);
                            current = info.Next;
                        }
                        while (current != IntPtr.Zero);
                    }
                    Marshal.FreeHGlobal(buffer);
                }
                catch
                {
                }
                return result.ToArray();
            }
        }

        internal class DiskDriveProbe
        {
            [DllImport("kernel32.dll", CharSet = CharSet.None)]
            private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, IntPtr lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, IntPtr hTemplateFile);

            [DllImport("kernel32.dll", CharSet = CharSet.None)]
            private static extern bool CloseHandle(IntPtr hObject);

            [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.None)]
            internal static extern bool DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, IntPtr InBuffer, uint nInBufferSize, [Out] IntPtr OutBuffer, uint nOutBufferSize, ref uint pBytesReturned, IntPtr pOverlapped);

            internal static string GetDriveSerial()
            {
                try
                {
                    int num = 0;
                    int num2 = 16;
                    while (num < num2)
                    {
                        string drivePath = "\\\\.\\PhysicalDrive" + num.ToString();
                        IntPtr intPtr;
                        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                        {
                            intPtr = DiskDriveProbe.CreateFile(ResourceStrings.GetString(130206), 0u, 0, IntPtr.Zero, 1, 0, IntPtr.Zero);
                        }
                        else
                        {
                            intPtr = DiskDriveProbe.CreateFile(drivePath, 0u, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                        }
                        if (intPtr.ToInt32() != -1)
                        {
                            AesCipher.IoControlRequest request = default(AesCipher.IoControlRequest);
                            request.Kind = AesCipher.RequestKind.StorageDeviceProperty;
                            request.Flags = AesCipher.RequestFlags.PropertyStandardQuery;
                            uint num5 = (uint)Marshal.SizeOf(typeof(AesCipher.IoControlRequest));
                            IntPtr intPtr4 = Marshal.AllocHGlobal((int)num5);
                            Marshal.StructureToPtr(request, intPtr4, true);
                            IntPtr intPtr5 = Marshal.AllocHGlobal(1024);
                            uint num6 = 0u;
                            if (DiskDriveProbe.DeviceIoControl(intPtr, 2954240u, intPtr4, num5, intPtr5, 1024u, ref num6, IntPtr.Zero))
                            {
                                AesCipher.StorageQueryHeader header = (AesCipher.StorageQueryHeader)Marshal.PtrToStructure(intPtr5, typeof(AesCipher.StorageQueryHeader));
                                long baseAddress = intPtr5.ToInt64();
                                string serial = string.Empty;
                                if (header.SerialNumberOffset != 0u)
                                {
                                    serial = Marshal.PtrToStringAnsi(new IntPtr(baseAddress + header.SerialNumberOffset));
                                }
                                if (serial != null && serial.Length > 0)
                                {
                                    Marshal.FreeHGlobal(intPtr5);
                                    Marshal.FreeHGlobal(intPtr4);
                                    DiskDriveProbe.CloseHandle(intPtr);
                                    return serial;
                                }
                            }
                            Marshal.FreeHGlobal(intPtr5);
                            Marshal.FreeHGlobal(intPtr4);
                        }
                        DiskDriveProbe.CloseHandle(intPtr);
                        num++;
                    }
                }
                catch
                {
                }
                return "\\\\.\\PhysicalDrive0";
            }
        }

        internal sealed partial class KeyStore
        {
            internal void LoadFromFile(string path)
            {
                try
                {
                    Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    BinaryReader binaryReader = new BinaryReader(stream);
                    bool flag = false;
                    if (binaryReader.BaseStream.Length == 32L)
                    {
                        SetKeyBytes(new byte[binaryReader.BaseStream.Length]);
                        SetKeyBytes(binaryReader.ReadBytes((int)binaryReader.BaseStream.Length));
                        flag = true;
                        this.isSealed = true;
                    }
                    binaryReader.Close();
                    stream.Close();
                    if (!flag)
                    {
                        this.isSealed = false;
                        StreamReader streamReader = new StreamReader(path);
                        try
                        {
                            string[] array = streamReader.ReadLine().Split(new char[]
                            {
                                '|'
                            });
                            this.keyBytes = Convert.FromBase64String(array[0]);
                            this.keyXml = array[1];
                            this.cipher = new AesCipher.ManagedRsa();
                            ImportXmlKey(GetVerifier(), this.keyXml);
                            if (GetLength(this.keyXml) != GetLength(ExportXmlKey(GetVerifier(), false)))
                            {
                                this.keyXml = ExportXmlKey(GetVerifier(), true);
                            }
                        }
                        finally
                        {
                            if (streamReader != null)
                            {
                                streamReader.Dispose();
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public KeyStore()
            {
                this.cipher = null;
                this.keyBytes = new byte[0];
                this.keyXml = "";
                try
                {
                    RNGCryptoServiceProvider rNGCryptoServiceProvider = new RNGCryptoServiceProvider();
                    this.keyBytes = new byte[32];
                    rNGCryptoServiceProvider.GetBytes((byte[])this.keyBytes);
                    this.cipher = new AesCipher.ManagedRsa();
                    this.isSealed = false;
                }
                catch
                {
                }
            }

            private object cipher;

            private object keyBytes;

            private object keyXml;

            private bool isSealed;
        }
    }
}
