/*
 * Holds two nested helpers inside AesCipher. ColorCodec is a set of object-typed static wrappers
 * over string, encoding, list, drawing and WMI calls. It also forwards to routines such as
 * GetDiskSerial, GetBiosVersion, BuildCompositeHardwareKey and NetworkAdapterProbe.QueryAdapters.
 * ManagedRsa derives from RSA and keeps key components as BigNumber objects. It runs plain modular
 * exponentiation on fixed-size blocks, and VerifyPkcs1Signature builds on that to check a PKCS #1
 * v1.5 type 1 signature block. ImportParameters must run before EncryptBlock, DecryptBlock or any
 * verification, because all of them read the stored modulus and exponents.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Management;
using System.Security.Cryptography;
namespace App.KeyProtection
{
    sealed internal partial class AesCipher
    {
        internal partial class ColorCodec
        {
            /// <summary>
            /// The runtime runs the static constructor once, before the first use of any ColorCodec
            /// member, so the monitor call here precedes every wrapper below.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ColorCodec()
            {
                // Runs before any static field is assigned, so Bootstrap.Bootstrap.Initialize sees
                // the fields still at their defaults.
                InvokeMonitor();
                DefaultText = "";
                IsReady = true;
                ShouldLoad = true;
                IsInitialized = true;
                IsDisabled = false;
                EmptyValue = "";
                EmptyText = "";
                // Both lists start empty on every run; AddToList and ListContains are the shown
                // ways to fill and query such lists.
                ItemList = new ArrayList();
                NameList = new ArrayList();
                Enabled = false;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object LookupByCode(int code)
            {
            // The integer code is handed straight to ResourceStrings.GetString; no range check
            // happens here.
            return Resources.ResourceStrings.GetString(code);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ForwardFlags(bool first, bool second, bool third, bool fourth)
            {
            return BuildFlagSummary(first, second, third, fourth);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ForwardObject(object value)
            {
            // Returns whatever ComputeHashBytes yields, typed as object, so callers must cast the
            // result themselves.
            return ComputeHashBytes(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ResetSession()
            {
            // Takes no input and returns nothing; its effect lies wholly in Crc32.WriteDefaultCrc.
            Crc32.WriteDefaultCrc();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ProcessObject(object value)
            {
            return Crc32.ToByteArray(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatTwo(object first, object second)
            {
            // C# string concatenation treats a null operand as empty, so ConcatTwo(null, "x")
            // yields "x". A non-string argument throws InvalidCastException at the cast.
            return ((string)first + (string)second);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ExtractSubstring(object text, int startIndex, int length)
            {
            // Substring throws ArgumentOutOfRangeException when startIndex + length exceeds the
            // text length, for example start 3 and length 4 on "abcde".
            return ((string)text).Substring(startIndex, length);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatAll(object parts)
            {
            // The argument must be a string[]; null elements count as empty, while a null array
            // makes string.Concat throw ArgumentNullException.
            return string.Concat((string[])parts);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
            // Gives callers a fixed result through a method call rather than a constant.
            return true;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
            return false;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ForwardFlagsB(bool first, bool second, bool third, bool fourth)
            {
            return BuildFlagList(first, second, third, fourth);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ForwardFlagsC(bool first, bool second, bool third, bool fourth)
            {
            return ComposeTokenText(first, second, third, fourth);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ForwardFlagsD(bool first, bool second, bool third, bool fourth)
            {
            return ComposeSignatureText(first, second, third, fourth);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ForwardFlagsE(bool first, bool second, bool third, bool fourth)
            {
            return ComposeFingerprintText(first, second, third, fourth);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ForwardFlagsF(bool first, bool second, bool third, bool fourth)
            {
            return BuildLookupString(first, second, third, fourth);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InvokeMonitor()
            {
            Bootstrap.Bootstrap.Initialize();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatThree(object first, object second, object third)
            {
            return ((string)first + (string)second + (string)third);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static byte ParseByte(object text)
            {
            // Convert.ToByte returns 0 for a null string, throws FormatException for non-numeric
            // text, and throws OverflowException outside 0–255, so "256" fails while "255" gives
            // 255.
            return Convert.ToByte((string)text);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
            {
            // Alpha is fixed at 255 (opaque). Each component must lie in 0–255, or Color.FromArgb
            // throws ArgumentException.
            return System.Drawing.Color.FromArgb(red, green, blue);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DrawIconAt(object e, object icon, int x, int y)
            {
            ((System.Drawing.Graphics)e).DrawIcon((System.Drawing.Icon)icon, x, y);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ToUpperText(object text)
            {
            // ToUpper uses the current culture's casing rules, so the result can differ between
            // machines with different cultures.
            return ((string)text).ToUpper();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReplaceText(object text, object oldValue, object newValue)
            {
            // An empty oldValue makes string.Replace throw ArgumentException, and a null one
            // throws ArgumentNullException. A null newValue removes every match.
            return ((string)text).Replace((string)oldValue, (string)newValue);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object TrimText(object text)
            {
            // Removes leading and trailing white space only; inner spaces stay.
            return ((string)text).Trim();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetTextLength(object text)
            {
            return ((string)text).Length;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RefreshState()
            {
            UpdateState();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsNotEqualText(object first, object second)
            {
            // Compares by string value, not reference; two nulls count as equal, so this returns
            // false for them.
            return (string)first != (string)second;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool ListContains(object list, object item)
            {
            // ArrayList.Contains compares items with Equals, so a separate string instance with
            // the same characters is found.
            return ((System.Collections.ArrayList)list).Contains(item);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetUnicodeEncoding()
            {
            // Encoding.Unicode is UTF-16 little-endian; paired with EncodeText it gives two bytes
            // per character.
            return System.Text.Encoding.Unicode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEncodingHelper()
            {
            return GetBiosVersion();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object EncodeText(object encoding, object text)
            {
            // With the Unicode encoding, "AB" becomes four bytes: 0x41 0x00 0x42 0x00.
            return ((System.Text.Encoding)encoding).GetBytes((string)text);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadValue(object value)
            {
            return Resources.ResourceStrings.GetValue(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetItemsA()
            {
            return BuildCompositeHardwareKey();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetItemsB()
            {
            return NetworkAdapterProbe.QueryAdapters();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int AddToList(object list, object item)
            {
            // Returns the zero-based index at which the item was stored, which equals the list's
            // count before the add.
            return ((System.Collections.ArrayList)list).Add(item);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetManagementInstances(object managementClass)
            {
            // Sets up the WMI enumeration. Call order is GetManagementInstances or
            // QueryManagementObjects, then GetQueryEnumerator, then MoveToNextResult before each
            // GetCurrentObject, then DisposeObject.
            return ((System.Management.ManagementClass)managementClass).GetInstances();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetQueryEnumerator(object collection)
            {
            return ((System.Management.ManagementObjectCollection)collection).GetEnumerator();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetCurrentObject(object enumerator)
            {
            // Current is only meaningful after MoveToNextResult has returned true.
            return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetPropertyValue(object managementObject, object propertyName)
            {
            // Reads a WMI property by name; the value comes back boxed and may be null when the
            // property is present but unset.
            return ((System.Management.ManagementBaseObject)managementObject)[(string)propertyName];
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool MoveToNextResult(object enumerator)
            {
            // Returns false once the collection is exhausted; the loop in the caller must stop
            // there instead of reading Current again.
            return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object disposable)
            {
            ((System.IDisposable)disposable).Dispose();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetPrimaryItems()
            {
            return GetDiskSerial();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSecondaryItems()
            {
            return GetWmiDeviceIdAlternate();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTertiaryItems()
            {
            return GetAdapterAddress();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object QueryManagementObjects(object searcher)
            {
            // ManagementObjectSearcher.Get runs the searcher's query and returns the resulting
            // collection, which is then walked through the enumerator wrappers above.
            return ((System.Management.ManagementObjectSearcher)searcher).Get();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsEqualText(object first, object second)
            {
            return (string)first == (string)second;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static char GetCharAt(object text, int index)
            {
            // Indexing past the end throws IndexOutOfRangeException, so index must lie in 0 to
            // length − 1.
            return ((string)text)[index];
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static char ToCharValue(int value)
            {
            // Convert.ToChar maps a code unit to its character, for example 65 to 'A', and throws
            // OverflowException outside 0–65535.
            return Convert.ToChar(value);
            }
        }
        internal partial class ManagedRsa : System.Security.Cryptography.RSA
        {
            /// <summary>
            /// Shared by all instances. VerifyPkcs1Signature compares its first 18 bytes with the
            /// bytes after the padding separator, so it must hold at least 18 bytes before
            /// verification.
            /// </summary>
            static object Prefix;
            /// <summary>
            /// Length in bytes of every input and output block; each block operation rejects data
            /// of any other length.
            /// </summary>
            private int BlockSize;
            /// <summary>
            /// Key components are kept as BigNumber objects typed as object; private ones stay null
            /// when ImportParameters receives none.
            /// </summary>
            private object ModulusNumber;
            private object ExponentNumber;
            private object PNumber;
            private object QNumber;
            private object DpNumber;
            private object DqNumber;
            private object InverseQNumber;
            private object DNumber;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ManagedRsa()
            {
                InvokeStartup();
                InitializeInstance(this);
                // The default of 128 bytes matches a 1024-bit modulus.
                BlockSize = 128;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ManagedRsa(int keySize)
            {
                InvokeStartup();
                InitializeInstance(this);
                // The size is given in bits and converted to bytes, so a keySize of 2048 gives a
                // BlockSize of 256. Integer division drops any remainder.
                BlockSize = keySize / 8;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void ImportParameters(System.Security.Cryptography.RSAParameters parameters)
            {
                // Modulus and exponent are always wrapped, with no null test, unlike the private
                // parts below.
                ModulusNumber = new BigNumber(parameters.Modulus);
                ExponentNumber = new BigNumber(parameters.Exponent);
                // Each private component is wrapped only when present; otherwise its field becomes
                // null, and DecryptBlock rejects a null DNumber.
                PNumber = !AreSame(parameters.P, null) ? new BigNumber(parameters.P) : null;
                QNumber = !AreSame(parameters.Q, null) ? new BigNumber(parameters.Q) : null;
                DpNumber = !AreSame(parameters.DP, null) ? new BigNumber(parameters.DP) : null;
                DqNumber = !AreSame(parameters.DQ, null) ? new BigNumber(parameters.DQ) : null;
                InverseQNumber = !AreSame(parameters.InverseQ, null) ? new BigNumber(parameters.InverseQ) : null;
                DNumber = !AreSame(parameters.D, null) ? new BigNumber(parameters.D) : null;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override System.Security.Cryptography.RSAParameters ExportParameters(bool includePrivateParameters)
            {
                // A default RSAParameters leaves every array null, so private fields stay null
                // when includePrivateParameters is false.
                System.Security.Cryptography.RSAParameters parameters = default(System.Security.Cryptography.RSAParameters);
                parameters.Modulus = (byte[])GetNumberBytes(ModulusNumber);
                parameters.Exponent = (byte[])GetNumberBytes(ExponentNumber);
                if (includePrivateParameters)
                {
                    parameters.P = (byte[])GetNumberBytes(PNumber);
                    parameters.Q = (byte[])GetNumberBytes(QNumber);
                    parameters.DP = (byte[])GetNumberBytes(DpNumber);
                    parameters.DQ = (byte[])GetNumberBytes(DqNumber);
                    parameters.InverseQ = (byte[])GetNumberBytes(InverseQNumber);
                    parameters.D = (byte[])GetNumberBytes(DNumber);
                }
                return parameters;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public byte[] EncryptBlock(byte[] data)
            {
                // Input must be exactly one block; shorter data is not padded here.
                if (data.Length != BlockSize)
                {
                    throw new ArgumentException((string)GetMessage(129674));
                }
                // Requires ImportParameters to have supplied a modulus first.
                if (AreSame(ModulusNumber, null))
                {
                    throw new ArgumentException((string)GetMessage(129746));
                }
                BigNumber number = new BigNumber(data);
                // RSA works modulo the modulus, so an input number at or above it could not be
                // recovered and is rejected.
                if (IsGreaterOrEqual(number, ModulusNumber))
                {
                    throw new ArgumentException((string)GetMessage(129772));
                }
                // Raises the block to the public exponent modulo the modulus, with no padding
                // applied at this level.
                number = (BigNumber)ModPow(number, ExponentNumber, ModulusNumber);
                byte[] result = (byte[])GetNumberBytes(number);
                // The converted number and BlockSize are passed together to FitLength, which
                // produces the returned block.
                return FitLength(result, BlockSize);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public byte[] DecryptBlock(byte[] data)
            {
                if (data.Length != BlockSize)
                {
                    throw new ArgumentException((string)GetMessage(129674));
                }
                // Only the private exponent D is needed; P, Q, DP, DQ and InverseQ play no part in
                // this computation.
                if (AreSame(DNumber, null))
                {
                    throw new ArgumentException((string)GetMessage(129818));
                }
                BigNumber number = new BigNumber(data);
                if (IsGreaterOrEqual(number, ModulusNumber))
                {
                    throw new ArgumentException((string)GetMessage(129772));
                }
                // Plain exponentiation with D modulo the modulus, mirroring EncryptBlock but with
                // the private exponent.
                number = (BigNumber)ModPow(number, DNumber, ModulusNumber);
                byte[] result = (byte[])GetNumberBytes(number);
                return FitLength(result, BlockSize);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool VerifyPkcs1Signature(byte[] hash, byte[] signature)
            {
                // A signature of the wrong length fails quietly instead of letting EncryptBlock
                // throw.
                if (signature.Length != BlockSize)
                {
                    return false;
                }
                // Applies the public-key operation to the signature to recover the encoded block.
                byte[] block = EncryptBlock(signature);
                // A valid type 1 block starts with 0x00 0x01.
                if (block[0] != 0 || block[1] != 1)
                {
                    return false;
                }
                int length = block.Length;
                int index = 2;
                // Scans the 0xFF padding up to the zero separator. With BlockSize 128, bytes 2–92
                // are 0xFF and byte 93 is the separator, leaving 128 − 94 = 34 bytes.
                while (index < length - 1)
                {
                    byte value = block[index];
                    if (value == 0)
                    {
                        index++;
                        // The 34 bytes after the separator must be an 18-byte prefix followed by a
                        // 16-byte digest.
                        if (length - index != 34)
                        {
                            return false;
                        }
                        // The byte 13 places past the separator must equal 5.
                        if (block[index + 13] != 5)
                        {
                            return false;
                        }
                        // That byte is zeroed in the local copy before comparing, so Prefix must
                        // hold 0 at that position for the 18-byte match to succeed.
                        block[index + 13] = 0;
                        if (!BytesEqual(block, index, (byte[])Prefix, 0, 18))
                        {
                            return false;
                        }
                        // Only the first 16 bytes of hash are compared; a hash array shorter than
                        // 16 bytes cannot match.
                        return BytesEqual(block, index + 18, hash, 0, 16);
                    }
                    // Any nonzero byte other than 0xFF in the padding region rejects the
                    // signature.
                    if (value != 255)
                    {
                        return false;
                    }
                    index++;
                }
                // Reached when no zero separator appears before the last byte.
                return false;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool VerifySignature(byte[] data, byte[] signature)
            {
                // Hashes the data with ComputeDigest, then checks the signature against that
                // result.
                byte[] hash = (byte[])ComputeDigest(data);
                return VerifyPkcs1Signature(hash, signature);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override byte[] EncryptValue(byte[] rgb)
            {
                // Overrides RSA.EncryptValue with the raw block operation, so the BlockSize and
                // modulus checks of EncryptBlock apply here too.
                return EncryptBlock(rgb);
            }
        }
    }
}
