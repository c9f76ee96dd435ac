using System.IO;
using System.Security.Cryptography;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptStream(MemoryStream data, byte[] key, bool useAltIv)
        {
            try
            {
                string text = (string)this.inputText;
                // Only the IV switches here. The caller's key is used in both cases.
                if (useAltIv)
                {
                    text = (string)this.altIv;
                }
                byte[] keyBytes = key;
                // The IV gets one byte per character of the text, so the text length must match
                // the cipher's block size. A 16-character text gives a 16-byte IV.
                byte[] ivBytes = new byte[GetLength(text)];
                for (int i = 0; i < GetLength(text); i++)
                {
                    ivBytes[i] = ToByteValue(GetCharAt(text, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateCipherDecryptor(algorithm, keyBytes, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] input = (byte[])ToByteArray(data);
                WriteStreamBlock(cryptoStream, input, 0, input.Length);
                // The stream must be finished before the output is read. In CBC the last block and
                // its padding are only processed at that point, so reading earlier would drop
                // them.
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch
            {
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] EncryptBytes(byte[] data, byte[] key)
        {
            try
            {
                // This uses the same IV text as the decrypt methods with the alternate option off.
                // That is what lets their output round-trip through them.
                string text = (string)this.inputText;
                byte[] ivBytes = new byte[GetLength(text)];
                for (int i = 0; i < GetLength(text); i++)
                {
                    ivBytes[i] = ToByteValue(GetCharAt(text, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateCipherEncryptor(algorithm, key, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] input = data;
                WriteStreamBlock(cryptoStream, input, 0, input.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch
            {
                return new byte[1];
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] DecryptBytes(MemoryStream data, byte[] key)
        {
            try
            {
                string text = (string)this.inputText;
                byte[] ivBytes = new byte[GetLength(text)];
                for (int i = 0; i < GetLength(text); i++)
                {
                    ivBytes[i] = ToByteValue(GetCharAt(text, i));
                }
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateCipherDecryptor(algorithm, key, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] input = (byte[])ToByteArray(data);
                WriteStreamBlock(cryptoStream, input, 0, input.Length);
                FinishCryptoStream(cryptoStream);
                byte[] result = (byte[])ToByteArray(output);
                CloseStream(output);
                CloseStream(cryptoStream);
                return result;
            }
            catch
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// Unlike the other methods, this one also builds the key from stored text. On failure it
        /// returns null rather than a one-byte array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MemoryStream DecryptToStream(MemoryStream data, bool useAltKey)
        {
            try
            {
                string keyText = (string)this.I4nN5owst0;
                string ivText = (string)this.inputText;
                // The key and IV switch together, so the alternate key is always paired with the
                // alternate IV.
                if (useAltKey)
                {
                    keyText = (string)this.altKey;
                    ivText = (string)this.altIv;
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
                SymmetricAlgorithm algorithm = (SymmetricAlgorithm)GetDefaultInstance();
                SetCipherMode(algorithm, CipherMode.CBC);
                ICryptoTransform transform = (ICryptoTransform)CreateCipherDecryptor(algorithm, keyBytes, ivBytes);
                MemoryStream output = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
                byte[] input = (byte[])ToByteArray(data);
                WriteStreamBlock(cryptoStream, input, 0, input.Length);
                FinishCryptoStream(cryptoStream);
                CloseStream(output);
                CloseStream(cryptoStream);
                return output;
            }
            catch
            {
                return null;
            }
        }
    }
}
