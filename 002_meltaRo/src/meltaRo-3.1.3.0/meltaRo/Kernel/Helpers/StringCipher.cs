using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Reporting
{
    internal sealed partial class AesCipherHelper
    {
        internal sealed partial class ExportJob
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadFromPath(string inName)
            {
                FileStream fsDataFile =
                    new FileStream(inName, FileMode.Open, FileAccess.Read);

                nHkCa1wQcBAheaPhZSHg(fsDataFile, 0L);

                var cryptedBinary = new byte[TD0v4xwQSyF8o7LJp4F9(fsDataFile)];

                // read crypted file
                gicSdYwQVc40wVdZqGCM(fsDataFile, cryptedBinary, 0, cryptedBinary.Length);

                Vkmd2owE9rSaSWdKAa0a(fsDataFile);

                var memoryStream = new MemoryStream();

                Hf2tdwwEZwuuLx7ooffD(memoryStream, cryptedBinary, 0, cryptedBinary.Length);

                var cipher = new AesCipherHelper();

                byte[] decryptedData = (byte[])logVp0wQn0vPupBOBVXA(cipher, memoryStream, true);

                var returnStream = new MemoryStream(decryptedData.Length);

                nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                Hf2tdwwEZwuuLx7ooffD(returnStream, decryptedData, 0, decryptedData.Length);

                nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                // read out to internal stream
                var returnEvaluationStream = new CipherStream((Stream)returnStream);

                Vkmd2owE9rSaSWdKAa0a(returnStream);

                LoadLicense(returnEvaluationStream);

                if (r4r7KxwEItFlyvbImOQ7(Hint) > 0)
                {
                    Hint = ResolveFileName(inName, (string)Hint);
                }

                if (r4r7KxwEItFlyvbImOQ7(KeyText) > 0)
                {
                    KeyText = ResolveFileName(inName, (string)KeyText);
                }

                if (r4r7KxwEItFlyvbImOQ7(IvText) > 0)
                {
                    IvText = ResolveFileName(inName, (string)IvText);
                }

                if (r4r7KxwEItFlyvbImOQ7(SaltText) > 0)
                {
                    SaltText = ResolveFileName(inName, (string)SaltText);
                }

                if (r4r7KxwEItFlyvbImOQ7(BackupPath) > 0)
                {
                    BackupPath = ResolveFileName(inName, (string)BackupPath);
                }

                if (r4r7KxwEItFlyvbImOQ7(ArchivePath) > 0)
                {
                    ArchivePath = ResolveFileName(inName, (string)ArchivePath);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DecryptBuffer(byte[] cryptedBinary)
            {
                var memoryStream = new MemoryStream();

                Hf2tdwwEZwuuLx7ooffD(memoryStream, cryptedBinary, 0, cryptedBinary.Length);

                var cipher = new AesCipherHelper();

                byte[] decryptedData = (byte[])logVp0wQn0vPupBOBVXA(cipher, memoryStream, true);

                var returnStream = new MemoryStream(decryptedData.Length);

                nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                Hf2tdwwEZwuuLx7ooffD(returnStream, decryptedData, 0, decryptedData.Length);

                nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                // read out to internal stream
                var returnEvaluationStream = new CipherStream((Stream)returnStream);

                Vkmd2owE9rSaSWdKAa0a(returnStream);

                LoadLicense(returnEvaluationStream);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ApplyPayload(byte[] uncryptedBinary, bool forceDecryption, ExportJob encryption)
            {
                if (forceDecryption)
                {
                    var memoryStream = new MemoryStream();

                    Hf2tdwwEZwuuLx7ooffD(memoryStream, uncryptedBinary, 0, uncryptedBinary.Length);

                    var cipher = new AesCipherHelper();

                    byte[] decryptedData = (byte[])logVp0wQn0vPupBOBVXA(cipher, memoryStream, true);

                    var returnStream = new MemoryStream(decryptedData.Length);

                    nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                    Hf2tdwwEZwuuLx7ooffD(returnStream, decryptedData, 0, decryptedData.Length);

                    nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                    var returnEvaluationStream = new CipherStream((Stream)returnStream);

                    Vkmd2owE9rSaSWdKAa0a(returnStream);

                    var record = (LicenseRecord)UgiFdMwEHNOLD2oMNqoW(TWsMx4wEg3nIZ95pSZeI(returnEvaluationStream), BoxInt(139904));

                    byte[] payload = (byte[])tNsQpLwQtF77VobdvJQm(MCiGc0wEAUYYq0NhWDBx(record, BoxInt(139952)));

                    byte[] signature = (byte[])tNsQpLwQtF77VobdvJQm(MCiGc0wEAUYYq0NhWDBx(record, BoxInt(139982)));

                    if (wWLZW2wQuPW9kEgEnjrk(ReadSecret(encryption.Handle), payload, signature))
                    {
                        ApplyPayload(payload, false, encryption);
                    }
                    else
                    {
                        if (Handle != null && ReadSecret(Handle) != null)
                        {
                            ClearAlgorithm(ReadSecret(Handle));
                        }

                        Handle = new EnvironmentProbe();
                    }
                }
                else
                {
                    var memoryStream = new MemoryStream();

                    Hf2tdwwEZwuuLx7ooffD(memoryStream, uncryptedBinary, 0, uncryptedBinary.Length);

                    var cipher = new AesCipherHelper();

                    byte[] decryptedData = (byte[])logVp0wQn0vPupBOBVXA(cipher, memoryStream, true);

                    var returnStream = new MemoryStream(decryptedData.Length);

                    nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                    Hf2tdwwEZwuuLx7ooffD(returnStream, decryptedData, 0, decryptedData.Length);

                    nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                    var returnEvaluationStream = new CipherStream((Stream)returnStream);

                    Vkmd2owE9rSaSWdKAa0a(returnStream);

                    hUe5Maggpi(returnEvaluationStream);
                }

                IsCacheEnabled = forceDecryption;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CipherStream CreateDecryptingStream(byte[] cryptedBinary)
            {
                var memoryStream = new MemoryStream();

                Hf2tdwwEZwuuLx7ooffD(memoryStream, cryptedBinary, 0, cryptedBinary.Length);

                var cipher = new AesCipherHelper();

                byte[] decryptedData = (byte[])logVp0wQn0vPupBOBVXA(cipher, memoryStream, true);

                var returnStream = new MemoryStream(decryptedData.Length);

                nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                Hf2tdwwEZwuuLx7ooffD(returnStream, decryptedData, 0, decryptedData.Length);

                nHkCa1wQcBAheaPhZSHg(returnStream, 0L);

                // read out to internal stream
                return new CipherStream((Stream)returnStream);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadFileSafely(string inName, bool forceDecryption, ExportJob encryption)
            {
                try
                {
                    FileStream fsDataFile =
                        new FileStream(inName, FileMode.Open, FileAccess.Read);

                    nHkCa1wQcBAheaPhZSHg(fsDataFile, 0L);

                    var cryptedBinary = new byte[TD0v4xwQSyF8o7LJp4F9(fsDataFile)];

                    // read crypted file
                    gicSdYwQVc40wVdZqGCM(fsDataFile, cryptedBinary, 0, cryptedBinary.Length);

                    Vkmd2owE9rSaSWdKAa0a(fsDataFile);

                    ApplyPayload(cryptedBinary, forceDecryption, encryption);
                }
                catch
                {
                    if (Handle != null && ReadSecret(Handle) != null)
                    {
                        ClearAlgorithm(ReadSecret(Handle));
                    }

                    Handle = new EnvironmentProbe();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ApplyBytesSafely(byte[] uncryptedBinary, bool forceDecryption, ExportJob encryption)
            {
                try
                {
                    ApplyPayload(uncryptedBinary, forceDecryption, encryption);
                }
                catch
                {
                    if (Handle != null && ReadSecret(Handle) != null)
                    {
                        ClearAlgorithm(ReadSecret(Handle));
                    }

                    Handle = new EnvironmentProbe();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CipherStream OpenEncryptedFile(string inName)
            {
                FileStream fsDataFile =
                    new FileStream(inName, FileMode.Open, FileAccess.Read);

                nHkCa1wQcBAheaPhZSHg(fsDataFile, 0L);

                var cryptedBinary = new byte[TD0v4xwQSyF8o7LJp4F9(fsDataFile)];

                // read crypted file
                gicSdYwQVc40wVdZqGCM(fsDataFile, cryptedBinary, 0, cryptedBinary.Length);

                Vkmd2owE9rSaSWdKAa0a(fsDataFile);

                return CreateDecryptingStream(cryptedBinary);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ApplyPaths(string inName)
            {
                LoadLicense(new CipherStream(inName));

                if (r4r7KxwEItFlyvbImOQ7(Hint) > 0)
                {
                    Hint = ResolveFileName(inName, (string)Hint);
                }

                if (r4r7KxwEItFlyvbImOQ7(KeyText) > 0)
                {
                    KeyText = ResolveFileName(inName, (string)KeyText);
                }

                if (r4r7KxwEItFlyvbImOQ7(IvText) > 0)
                {
                    IvText = ResolveFileName(inName, (string)IvText);
                }

                if (r4r7KxwEItFlyvbImOQ7(SaltText) > 0)
                {
                    SaltText = ResolveFileName(inName, (string)SaltText);
                }

                if (r4r7KxwEItFlyvbImOQ7(BackupPath) > 0)
                {
                    BackupPath = ResolveFileName(inName, (string)BackupPath);
                }

                if (r4r7KxwEItFlyvbImOQ7(ArchivePath) > 0)
                {
                    ArchivePath = ResolveFileName(inName, (string)ArchivePath);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeModule()
            {
                Startup.Bootstrapper.WarmUp();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BoxInt(int value)
            {
                return Resources2.StringTable.TQAOyyL3Eq(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DateTime GetCurrentTime()
            {
                return DateTime.Now;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color GetWhiteColor()
            {
                return Color.White;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color CreateColor(int red, int green, int blue)
            {
                return Color.FromArgb(red, green, blue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ReturnTrue()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ReturnFalse()
            {
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadSecret(object probe)
            {
                return ((EnvironmentProbe)probe).JByMtU6p33();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ClearAlgorithm(object algorithm)
            {
                ((AsymmetricAlgorithm)algorithm).Clear();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ConfigureCipher(object record, object first, object second, object third)
            {
                ((LicenseRecord)record).uJdRyvQi8M((string)first, (string)second, (string)third);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadSecretBytes(object probe)
            {
                return ((EnvironmentProbe)probe).A7vMFnjwj1();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }
        }
    }
}
