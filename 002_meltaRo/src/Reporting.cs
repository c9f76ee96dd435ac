using System;
using System.IO;
using System.Security.Cryptography;

namespace Reporting {
    internal sealed partial class AesCipherHelper {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptStreamToBytes(MemoryStream input, byte[] key, bool useAlternateIv) {
            try {
                String ivText;
                if (useAlternateIv == true) {
                    ivText = (String)alternateSeedText;
                } else {
                    ivText = (String)encryptionIv;
                }

                byte[] keyBytes = key;
                byte[] ivBytes = new byte[ivText.Length];
                int index = 0;

                for (index = 0; index < ivText.Length; index++)
                    ivBytes[index] = (byte)(ivText[index]);

                SymmetricAlgorithm algorithm = Aes.Create();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateDecryptor(keyBytes, ivBytes);

                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);

                byte[] inputBytes = input.ToArray();
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                cryptoStream.FlushFinalBlock();

                byte[] result = output.ToArray();

                output.Close();
                cryptoStream.Close();

                return result;
            } catch {
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptBytes(byte[] data, byte[] key) {
            try {
                String ivText = (String)encryptionIv;
                byte[] ivBytes = new byte[ivText.Length];
                int index = 0;

                for (index = 0; index < ivText.Length; index++)
                    ivBytes[index] = (byte)(ivText[index]);

                SymmetricAlgorithm algorithm = Aes.Create();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateEncryptor(key, ivBytes);

                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);

                byte[] inputBytes = data;
                byte[] outputBytes = null;

                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                cryptoStream.FlushFinalBlock();

                outputBytes = output.ToArray();

                output.Close();
                cryptoStream.Close();

                byte[] result = outputBytes;

                return result;
            } catch {
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptStreamToBytes(MemoryStream input, byte[] key) {
            try {
                String ivText = (String)encryptionIv;
                byte[] ivBytes = new byte[ivText.Length];
                int index = 0;

                for (index = 0; index < ivText.Length; index++)
                    ivBytes[index] = (byte)(ivText[index]);

                SymmetricAlgorithm algorithm = Aes.Create();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateDecryptor(key, ivBytes);

                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);

                byte[] inputBytes = input.ToArray();
                byte[] outputBytes = null;

                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                cryptoStream.FlushFinalBlock();

                outputBytes = output.ToArray();

                output.Close();
                cryptoStream.Close();

                byte[] result = outputBytes;

                return result;
            } catch {
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MemoryStream TransformToStream(MemoryStream input, Boolean useDecryptionKey) {
            try {
                String ivText;
                String keyText;

                if (useDecryptionKey == true) {
                    ivText = (String)alternateSeedText;
                    keyText = (String)decryptionKey;
                } else {
                    ivText = (String)encryptionIv;
                    keyText = (String)encryptionKey;
                }

                byte[] keyBytes = new byte[keyText.Length];
                int keyIndex = 0;

                for (keyIndex = 0; keyIndex < keyText.Length; keyIndex++)
                    keyBytes[keyIndex] = (byte)(keyText[keyIndex]);

                byte[] ivBytes = new byte[ivText.Length];
                int ivIndex = 0;
                for (ivIndex = 0; ivIndex < ivText.Length; ivIndex++)
                    ivBytes[ivIndex] = (byte)(ivText[ivIndex]);

                SymmetricAlgorithm algorithm = Aes.Create();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateDecryptor(keyBytes, ivBytes);

                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);

                byte[] inputBytes = input.ToArray();
                cryptoStream.Write(inputBytes, 0, inputBytes.Length);
                cryptoStream.FlushFinalBlock();

                output.Close();
                cryptoStream.Close();

                return output;
            } catch {
            }

            return null;
        }
    }
}
