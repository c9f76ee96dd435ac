using System;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        private object primaryKey;
        private object altKey;
        private object inputText;
        private object altIv;
        private static System.Object cachedDeviceId = null;
        private static bool cachedFlag01 = false;
        private static System.Object cachedAlternateId = null;
        private static bool alternateIdCached = false;
        private static System.Object adapterAddressCache = null;
        private static bool adapterAddressLoaded = false;
        private static System.Object cachedValue04 = null;
        private static bool cachedFlag04 = false;
        private static System.Object cachedValue05 = null;
        private static bool cachedFlag05 = false;
        private static System.Object biosVersionCache = null;
        private static bool biosVersionLoaded = false;
        private static System.Object baseboardSerialCache = null;
        private static bool baseboardSerialLoaded = false;
        private static System.Object cachedValue08 = null;
        private static bool cachedFlag08 = false;
        private static System.Object cachedBiosSerial = null;
        private static bool biosSerialLoaded = false;
        private static System.Object cachedMachineGuid = null;
        private static bool cachedFlag10 = false;
        private static System.Object cachedCompositeKey = null;
        private static bool cachedFlag11 = false;
        private static System.Object cachedMacAddress = null;
        private static bool cachedFlag12 = false;
        private static System.Object cachedValue13 = null;
        private static bool cachedFlag13 = false;
        private static System.Object cachedSystemUuid = null;
        private static bool cachedFlag14 = false;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ProbeEnvironment()
        {
            string text = (string)FetchByIndex(128240);
            if (GetLength(text) == 12)
            {
                text = (string)(ConcatStrings(text, FetchByIndex(128292)));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AesCipher() : base()
        {
            RunStartupAction();
            primaryKey = "";
            altKey = "";
            inputText = "";
            altIv = "";
            InitializeObject(this);
            primaryKey = FetchByIndex(128298);
            inputText = FetchByIndex(128366);
            altKey = FetchByIndex(128402);
            altIv = FetchByIndex(128470);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptFileContents(string path, bool useAlternateKey)
        {
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStreamBlock(file, data, 0, data.Length);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            WriteStreamBlock(buffer, data, 0, data.Length);
            CloseStream(file);
            return EncryptStreamWithSettings(buffer, useAlternateKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EncryptTextToFile(string text, string path)
        {
            byte[] plain = (byte[])EncodeText(GetUnicodeEncoding(), text);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            WriteStreamBlock(buffer, plain, 0, plain.Length);
            byte[] encrypted = EncryptStreamWithSettings(buffer, true);
            EnsureDirectory(GetParentDirectory(path));
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            WriteStreamBlock(file, encrypted, 0, encrypted.Length);
            CloseStream(file);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string DecryptFileToText(string path)
        {
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStreamBlock(file, data, 0, data.Length);
            CloseStream(file);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            WriteStreamBlock(buffer, data, 0, data.Length);
            byte[] plain = DecryptStreamWithSettings(buffer, true);
            return (string)DecodeBytes(GetUnicodeEncoding(), plain, 0, plain.Length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptFileWithKey(string path, byte[] key)
        {
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStreamBlock(file, data, 0, data.Length);
            CloseStream(file);
            return EncryptBytes(data, key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptStreamWithSettings(System.IO.MemoryStream input, bool useAlternateKey)
        {
            int step = 0;
            try
            {
                string keyText = (string)primaryKey;
                string ivText = (string)inputText;
                if (useAlternateKey)
                {
                    keyText = (string)altKey;
                    ivText = (string)altIv;
                }
                byte[] keyBytes = new byte[GetLength(keyText)];
                for (int i = 0; i < GetLength(keyText); i++)
                {
                    keyBytes[i] = ToByteValue(GetCharAt(keyText, i));
                }
                byte[] ivBytes = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++)
                {
                    ivBytes[i] = ToByteValue(GetCharAt(ivText, i));
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform transform = (System.Security.Cryptography.ICryptoTransform)CreateCipherEncryptor(algorithm, keyBytes, ivBytes);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] plain = (byte[])ToByteArray(input);
                WriteStreamBlock(cryptoStream, plain, 0, plain.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (System.Exception ex)
            {
                try
                {
                    ShowMessage(JoinFourStrings(FetchByIndex(128506), step.ToString(), FetchByIndex(113474), ex.ToString()));
                }
                catch
                {
                }
            }
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytesWithKey(byte[] data, byte[] iv, byte[] key)
        {
            int step = 0;
            try
            {
                byte[] ivBytes = iv;
                byte[] keyBytes = key;
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform transform = (System.Security.Cryptography.ICryptoTransform)CreateCipherEncryptor(algorithm, keyBytes, ivBytes);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] plain = data;
                WriteStreamBlock(cryptoStream, plain, 0, plain.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (System.Exception ex)
            {
                try
                {
                    ShowMessage(JoinFourStrings(FetchByIndex(128506), step.ToString(), FetchByIndex(113474), ex.ToString()));
                }
                catch
                {
                }
            }
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytesWithSettings(byte[] data, bool useAlternateKey)
        {
            int step = 0;
            try
            {
                string keyText = (string)primaryKey;
                string ivText = (string)inputText;
                if (useAlternateKey)
                {
                    keyText = (string)altKey;
                    ivText = (string)altIv;
                }
                byte[] keyBytes = new byte[GetLength(keyText)];
                for (int i = 0; i < GetLength(keyText); i++)
                {
                    keyBytes[i] = ToByteValue(GetCharAt(keyText, i));
                }
                byte[] ivBytes = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++)
                {
                    ivBytes[i] = ToByteValue(GetCharAt(ivText, i));
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform transform = (System.Security.Cryptography.ICryptoTransform)CreateCipherEncryptor(algorithm, keyBytes, ivBytes);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] plain = data;
                WriteStreamBlock(cryptoStream, plain, 0, plain.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (System.Exception ex)
            {
                try
                {
                    ShowMessage(JoinFourStrings(FetchByIndex(128506), step.ToString(), FetchByIndex(113474), ex.ToString()));
                }
                catch
                {
                }
            }
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptStreamWithKey(System.IO.MemoryStream input, byte[] key, bool useAlternateIv)
        {
            int step = 0;
            try
            {
                string ivText = (string)inputText;
                if (useAlternateIv)
                {
                    ivText = (string)altIv;
                }
                byte[] keyBytes = key;
                byte[] ivBytes = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++)
                {
                    ivBytes[i] = ToByteValue(GetCharAt(ivText, i));
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform transform = (System.Security.Cryptography.ICryptoTransform)CreateCipherEncryptor(algorithm, keyBytes, ivBytes);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] plain = (byte[])ToByteArray(input);
                WriteStreamBlock(cryptoStream, plain, 0, plain.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch (System.Exception ex)
            {
                try
                {
                    ShowMessage(JoinFourStrings(FetchByIndex(128506), step.ToString(), FetchByIndex(113474), ex.ToString()));
                }
                catch
                {
                }
            }
            return new byte[1];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptFileContents(string path, bool useAlternateKey)
        {
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] data = new byte[GetStreamLength(file)];
            ReadStreamBlock(file, data, 0, data.Length);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            WriteStreamBlock(buffer, data, 0, data.Length);
            CloseStream(file);
            return DecryptStreamWithSettings(buffer, useAlternateKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptStreamWithSettings(System.IO.MemoryStream input, bool useAlternateKey)
        {
            try
            {
                string keyText = (string)primaryKey;
                string ivText = (string)inputText;
                if (useAlternateKey)
                {
                    keyText = (string)altKey;
                    ivText = (string)altIv;
                }
                byte[] keyBytes = new byte[GetLength(keyText)];
                for (int i = 0; i < GetLength(keyText); i++)
                {
                    keyBytes[i] = ToByteValue(GetCharAt(keyText, i));
                }
                byte[] ivBytes = new byte[GetLength(ivText)];
                for (int i = 0; i < GetLength(ivText); i++)
                {
                    ivBytes[i] = ToByteValue(GetCharAt(ivText, i));
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform transform = (System.Security.Cryptography.ICryptoTransform)CreateCipherDecryptor(algorithm, keyBytes, ivBytes);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] encrypted = (byte[])ToByteArray(input);
                WriteStreamBlock(cryptoStream, encrypted, 0, encrypted.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch
            {
            }
            return new byte[1];
        }
    }
}
