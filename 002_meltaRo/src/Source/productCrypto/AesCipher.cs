/*
 * Holds a 32-byte key, an XML key text and a ManagedRsa verifier, and converts them to and from
 * text. Import chooses a format by the trimmed length of its input: empty makes a random key, 32
 * characters are taken as raw bytes, 96 characters are read as 32 three-digit decimal numbers, and
 * anything else is read as a base64 key, a '|' and XML. SaveToFile, ToString and ExportPublicXml
 * write that last form back out. Most failures are swallowed by empty catch blocks, so callers see
 * unchanged or refilled state rather than exceptions.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class KeyStore
        {
            public KeyStore(ManagedRsa verifier)
            {
                keyBytes = new byte[0];
                keyXml = "";

                try
                {
                    // A null verifier throws here, but the empty catch swallows the exception. The
                    // object is still built, with an empty key, and the verifier and isSealed are
                    // left untouched.
                    if (verifier == null)
                        throw new ArgumentNullException("must pass in a valid CRC32 instance");

                    SetVerifier(verifier);
                    isSealed = false;
                }
                catch
                {
                }
            }

            internal void Import(string base64Key)
            {
                try
                {
                    // A null argument throws at this point and is swallowed by the outer catch, so
                    // nothing is changed.
                    base64Key = base64Key.Trim();

                    try
                    {
                        // Empty input generates 32 random bytes and a fresh verifier.
                        if (base64Key.Length == 0)
                        {
                            var rng = new RNGCryptoServiceProvider();
                            keyBytes = new byte[32];
                            rng.GetBytes((byte[])keyBytes);
                            cipher = new ManagedRsa();
                            isSealed = false;
                        }
                        else if (base64Key.Length == 32)
                        {
                            // Each character is cast to a byte, so characters above 255 keep only
                            // their low 8 bits. This branch leaves isSealed as it was.
                            keyBytes = new byte[32];
                            for (var i = 0; i < 32; i++)
                            {
                                ((byte[])keyBytes)[i] = (byte)base64Key.ToCharArray()[i];
                            }
                        }
                        else if (base64Key.Length == 96)
                        {
                            // Each three-character slice is parsed as a decimal byte, so "072101…"
                            // gives 72, 101, and so on. A value above 255 or a non-digit throws
                            // and falls into the inner catch.
                            keyBytes = new byte[32];
                            for (var i = 0; i < 32; i++)
                            {
                                ((byte[])keyBytes)[i] = Convert.ToByte(base64Key.Substring(i * 3, 3));
                            }
                            isSealed = true;
                        }
                        else
                        {
                            isSealed = false;
                            // Input without a '|' makes parts[1] throw, which leads to the inner
                            // catch.
                            var parts = base64Key.Split(new[] { '|' });
                            keyBytes = Convert.FromBase64String(parts[0]);
                            keyXml = parts[1];
                            cipher = new ManagedRsa();
                            GetVerifier().FromXmlString((string)keyXml);
                            // When the stored XML differs in length from the ToXmlString(false)
                            // export, it is replaced with the ToXmlString(true) export.
                            if (((string)keyXml).Length != GetVerifier().ToXmlString(false).Length)
                            {
                                keyXml = GetVerifier().ToXmlString(true);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any parse failure replaces the key with 32 random bytes and reloads
                        // whatever keyXml holds now. If that reload throws, the outer catch leaves
                        // isSealed unchanged.
                        var rng = new RNGCryptoServiceProvider();
                        keyBytes = new byte[32];
                        rng.GetBytes((byte[])keyBytes);
                        cipher = new ManagedRsa();
                        GetVerifier().FromXmlString((string)keyXml);
                        isSealed = false;
                    }
                }
                catch
                {
                }
            }

            internal void SaveToFile(string path)
            {
                try
                {
                    using (var sw = new StreamWriter(path))
                    {
                        // Writes the same base64|XML text as ToString, which the last branch of
                        // Import reads back. Write errors are ignored.
                        sw.Write(Convert.ToBase64String((byte[])keyBytes) + "|" + (string)keyXml);
                    }
                }
                catch
                {
                    // Sorry didn't write the file
                }
            }

            public override string ToString()
            {
                return Convert.ToBase64String((byte[])keyBytes) + "|" + (string)keyXml;
            }

            public string ExportPublicXml()
            {
                try
                {
                    // If the export fails, only the base64 key is returned, with no '|' separator.
                    return Convert.ToBase64String((byte[])keyBytes) + "|" + GetVerifier().ToXmlString(false);
                }
                catch
                {
                    return Convert.ToBase64String((byte[])keyBytes);
                }
            }
            public byte[] GetKeyBytes()
            {
                // Returns the stored array itself, so changes a caller makes to it change the key.
                return (byte[])keyBytes;
            }
            public void SetKeyBytes(byte[] pubKeyBytes)
            {
                keyBytes = pubKeyBytes;
            }
            public bool GetIsSealed()
            {
                return isSealed;
            }
            public void SetIsSealed(bool value)
            {
                isSealed = value;
            }
            public ManagedRsa GetVerifier()
            {
                try
                {
                    // Creates a verifier on first use, so callers get a ManagedRsa instead of null
                    // unless its constructor throws.
                    if (cipher == null)
                    {
                        cipher = new ManagedRsa();
                    }
                }
                catch
                {
                }
                return (ManagedRsa)cipher;
            }
            public void SetVerifier(ManagedRsa verifier)
            {
                cipher = verifier;
            }
            internal static bool TryVerify(object verifier, object data, object signature)
            {
                try
                {
                    // Bad casts and any exception from verification all give false.
                    return ((ManagedRsa)verifier).VerifySignature((byte[])data, (byte[])signature);
                }
                catch
                {
                    return false;
                }
            }
            private static byte[] ReadFileBytes(string fileName)
            {
                try
                {
                    byte[] bytesRead = null;
                    FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        bytesRead = new byte[stream.Length];
                        // Reads the whole file with a single Read call into a buffer sized to the
                        // stream length.
                        stream.Read(bytesRead, 0, bytesRead.Length);
                    }
                    finally
                    {
                        stream.Close();
                    }
                    return bytesRead;
                }
                catch
                {
                    // Any failure to open or read the file gives an empty array.
                    return new byte[0];
                }
            }
        }
    }
}
