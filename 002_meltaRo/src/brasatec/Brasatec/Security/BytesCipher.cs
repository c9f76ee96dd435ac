using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using ResourceStrings;

namespace HardwareIdentity
{
    internal sealed partial class CacheManager
    {
        internal sealed partial class LicenseReader
        {
            /// <summary>
            /// Reads the whole file, decodes it, parses the license and then rewrites each
            /// non-empty text field relative to the file's path.
            /// </summary>
            public void LoadFileSegments(string path)
            {
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                fileStream.Seek(0L, SeekOrigin.Begin);
                byte[] array = new byte[fileStream.Length];
                fileStream.Read(array, 0, array.Length);
                fileStream.Close();
                byte[] value = array;
                var inputStream = new MemoryStream();
                inputStream.Write(value, 0, value.Length);
                CacheManager cacheManager = new CacheManager();
                byte[] decoded = cacheManager.Decode(inputStream, true);
                var memStream = new MemoryStream(decoded.Length);
                memStream.Seek(0L, SeekOrigin.Begin);
                memStream.Write(decoded, 0, decoded.Length);
                // Write leaves the position at the end, so without this rewind ByteBuffer would
                // start reading past the decoded bytes.
                memStream.Seek(0L, SeekOrigin.Begin);
                ByteBuffer buffer = new ByteBuffer(memStream);
                memStream.Close();
                ReadLicense(buffer);
                // ReadLicense must run first, because it fills these fields. Each field is cast to
                // string, so a null value throws here. Empty strings are skipped and stay as they
                // are.
                if (((string)Caption).Length > 0)
                {
                    Caption = EscapePathSegment(path, (string)Caption);
                }
                if (((string)PendingTitle).Length > 0)
                {
                    PendingTitle = EscapePathSegment(path, (string)PendingTitle);
                }
                if (((string)LastUrl).Length > 0)
                {
                    LastUrl = EscapePathSegment(path, (string)LastUrl);
                }
                if (((string)AuthorName).Length > 0)
                {
                    AuthorName = EscapePathSegment(path, (string)AuthorName);
                }
                if (((string)Description).Length > 0)
                {
                    Description = EscapePathSegment(path, (string)Description);
                }
                if (((string)FooterPart).Length > 0)
                {
                    FooterPart = EscapePathSegment(path, (string)FooterPart);
                }
            }

            /// <summary>
            /// Same as LoadFileSegments for bytes already in memory, but the text fields are not
            /// rewritten, because there is no path.
            /// </summary>
            public void DecodeBuffer(byte[] data)
            {
                byte[] value = data;
                var inputStream = new MemoryStream();
                inputStream.Write(value, 0, value.Length);
                CacheManager cacheManager = new CacheManager();
                byte[] decoded = cacheManager.Decode(inputStream, true);
                var memStream = new MemoryStream(decoded.Length);
                memStream.Seek(0L, SeekOrigin.Begin);
                memStream.Write(decoded, 0, decoded.Length);
                memStream.Seek(0L, SeekOrigin.Begin);
                ByteBuffer buffer = new ByteBuffer(memStream);
                memStream.Close();
                ReadLicense(buffer);
            }

            public void DecryptPayload(byte[] data, bool verify, LicenseReader reader)
            {
                if (verify)
                {
                    var inputStream = new MemoryStream();
                    inputStream.Write(data, 0, data.Length);
                    CacheManager cacheManager = new CacheManager();
                    byte[] decoded = cacheManager.Decode(inputStream, true);
                    var memStream = new MemoryStream(decoded.Length);
                    memStream.Seek(0L, SeekOrigin.Begin);
                    memStream.Write(decoded, 0, decoded.Length);
                    memStream.Seek(0L, SeekOrigin.Begin);
                    ByteBuffer buffer = new ByteBuffer(memStream);
                    memStream.Close();
                    // A missing table entry or value ends in an exception, and a value that is not
                    // valid Base64 throws FormatException. Both leave this method without touching
                    // KeyHandle.
                    InventoryEntry entry = (InventoryEntry)buffer.Tables[LookupString(139818)];
                    byte[] bytes = Convert.FromBase64String((string)entry.GetValue((string)LookupString(139866)));
                    byte[] bytes2 = Convert.FromBase64String((string)entry.GetValue((string)LookupString(139896)));
                    // Only the signature check uses the reader's key; the failure branch resets
                    // this instance's own KeyHandle. A key material that is not a DSA provider
                    // throws InvalidCastException here, which reaches the caller uncaught unless
                    // the call came through LoadAndDecrypt or DecryptSafely.
                    if (((DSACryptoServiceProvider)GetKeyMaterial(reader.KeyHandle)).VerifyData(bytes, bytes2))
                    {
                        // On a match, the signed bytes are decoded a second time and loaded
                        // without another check, so the payload is wrapped twice: an outer signed
                        // envelope around an inner encoded body.
                        DecryptPayload(bytes, false, reader);
                    }
                    else
                    {
                        // On a mismatch, the old key's algorithm is cleared before it is replaced,
                        // so the rejected key cannot be used afterwards.
                        if (KeyHandle != null && GetKeyMaterial(KeyHandle) != null)
                        {
                            ClearAlgorithm(GetKeyMaterial(KeyHandle));
                        }
                        KeyHandle = new DefaultLicenseProvider();
                    }
                }
                else
                {
                    var inputStream = new MemoryStream();
                    inputStream.Write(data, 0, data.Length);
                    CacheManager cacheManager = new CacheManager();
                    byte[] decoded = cacheManager.Decode(inputStream, true);
                    var memStream = new MemoryStream(decoded.Length);
                    memStream.Seek(0L, SeekOrigin.Begin);
                    memStream.Write(decoded, 0, decoded.Length);
                    memStream.Seek(0L, SeekOrigin.Begin);
                    ByteBuffer buffer = new ByteBuffer(memStream);
                    memStream.Close();
                    LoadFrom(buffer);
                }
                // The nested call sets IsFinal to false, but this assignment runs after it
                // returns. IsFinal therefore ends equal to the outermost verify argument, whether
                // or not the signature matched.
                IsFinal = verify;
            }

            /// <summary>
            /// Decodes the data and returns the parsed buffer without loading it into this reader.
            /// The stream is rewound before it is handed over.
            /// </summary>
            public ByteBuffer WrapInStream(byte[] data)
            {
                var memStream = new MemoryStream();
                memStream.Write(data, 0, data.Length);
                CacheManager cacheManager = new CacheManager();
                byte[] decoded = cacheManager.Decode(memStream, true);
                var memStream2 = new MemoryStream(decoded.Length);
                memStream2.Seek(0, SeekOrigin.Begin);
                memStream2.Write(decoded, 0, decoded.Length);
                memStream2.Seek(0, SeekOrigin.Begin);

                return new ByteBuffer(memStream2);
            }

            public void LoadAndDecrypt(string path, bool verify, LicenseReader reader)
            {
                try
                {
                    FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                    fileStream.Seek(0L, SeekOrigin.Begin);
                    byte[] array = new byte[fileStream.Length];
                    fileStream.Read(array, 0, array.Length);
                    fileStream.Close();
                    DecryptPayload(array, verify, reader);
                }
                catch
                {
                    if (KeyHandle != null && GetKeyMaterial(KeyHandle) != null)
                    {
                        ClearAlgorithm(GetKeyMaterial(KeyHandle));
                    }
                    KeyHandle = new DefaultLicenseProvider();
                }
            }

            public void DecryptSafely(byte[] data, bool verify, LicenseReader reader)
            {
                try
                {
                    DecryptPayload(data, verify, reader);
                }
                catch
                {
                    if (KeyHandle != null && GetKeyMaterial(KeyHandle) != null)
                    {
                        ClearAlgorithm(GetKeyMaterial(KeyHandle));
                    }
                    KeyHandle = new DefaultLicenseProvider();
                }
            }

            public ByteBuffer ReadFileAsStream(string path)
            {
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                fileStream.Seek(0L, SeekOrigin.Begin);
                byte[] array = new byte[fileStream.Length];
                fileStream.Read(array, 0, array.Length);
                fileStream.Close();
                return WrapInStream(array);
            }

            /// <summary>
            /// Parses the file directly, without Decode, so it expects a file that is not encoded.
            /// The field rewriting matches LoadFileSegments.
            /// </summary>
            public void AppendParts(string path)
            {
                ReadLicense(new ByteBuffer(path));
                if (((string)Caption).Length > 0)
                {
                    Caption = EscapePathSegment(path, (string)Caption);
                }
                if (((string)PendingTitle).Length > 0)
                {
                    PendingTitle = EscapePathSegment(path, (string)PendingTitle);
                }
                if (((string)LastUrl).Length > 0)
                {
                    LastUrl = EscapePathSegment(path, (string)LastUrl);
                }
                if (((string)AuthorName).Length > 0)
                {
                    AuthorName = EscapePathSegment(path, (string)AuthorName);
                }
                if (((string)Description).Length > 0)
                {
                    Description = EscapePathSegment(path, (string)Description);
                }
                if (((string)FooterPart).Length > 0)
                {
                    FooterPart = EscapePathSegment(path, (string)FooterPart);
                }
            }

            internal static object LookupString(int id)
            {
                return StringResources.GetString(id);
            }

            internal static DateTime GetCurrentTime()
            {
                return DateTime.Now;
            }

            internal static Color GetWhiteColor()
            {
                return Color.White;
            }

            internal static Color MakeColor(int red, int green, int blue)
            {
                return Color.FromArgb(red, green, blue);
            }

            /// <summary>
            /// Throws InvalidCastException if the provider is not a DefaultLicenseProvider.
            /// </summary>
            internal static object GetKeyMaterial(object provider)
            {
                return ((DefaultLicenseProvider)provider).GetKeyMaterial();
            }

            internal static void ClearAlgorithm(object algorithm)
            {
                ((AsymmetricAlgorithm)algorithm).Clear();
            }

            internal static void ConfigureProvider(object entry, object first, object second, object third)
            {
                ((InventoryEntry)entry).SetValue((string)first, (string)second, (string)third);
            }

            internal static object CreateKeyBytes(object provider)
            {
                return ((DefaultLicenseProvider)provider).GetKeyBytes();
            }

            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            internal static object GetIvBytes(object provider)
            {
                return ((DefaultLicenseProvider)provider).Serialize();
            }

            internal static object GetTableEnumerator(object table)
            {
                return ((Hashtable)table).GetEnumerator();
            }
        }
    }
}
