/*
 * Computes a table-driven CRC-32 over a byte array and returns it as four little-endian bytes or
 * as hex text. BuildTable fills a 256-entry lookup table once from a polynomial. Until then
 * ChecksumBytes throws, and after that later BuildTable calls are ignored, so the first polynomial
 * passed wins. The Update methods derive a 32-bit value from an int, from a long, or from the
 * standard reflected CRC-32 polynomial 0xEDB88320, and pass it to MOA4cQQudWeufGBS3fx0. All state
 * is static and shared by every caller.
 */
using System;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class Crc32
        {
            private Crc32()
            {
            }

            private static Object crcTable;
            private static uint polynomial;
            private static bool isTableReady;

            /// <summary>
            /// Only allocates the table and sets the default polynomial; the entries stay zero
            /// until BuildTable runs.
            /// </summary>
            static Crc32()
            {
                isTableReady = false;
                crcTable = new uint[256];
                polynomial = 0xEDB88320;
            }

            public static byte[] ChecksumBytes(Object src)
            {
                if (!isTableReady)
                    throw new InvalidOperationException((string)bKrkAkQuAALPJ4fETYQG(130262));

                // The register starts at all ones and is inverted at the end, as standard CRC-32
                // requires. With the 0xEDB88320 table, "123456789" gives 0xCBF43926.
                UInt32 value = 0xFFFFFFFF;
                UInt32 len = (uint)((Array)src).Length;
                for (UInt32 i = 0; i < len; ++i)
                {
                    // Because & binds tighter than ^, the index is the data byte XORed with the
                    // low 8 bits of the register, so it always falls in 0..255.
                    value = (value >> 8) ^ ((UInt32[])crcTable)[(((byte[])src)[i]) ^ value & 0xff];
                }
                value = (value ^ 0xFFFFFFFF);

                var crc = new byte[4];

                // The low byte goes to index 0, so 0xCBF43926 becomes 26 39 F4 CB.
                crc[3] = (byte)((value >> 24) & 0xFF);
                crc[2] = (byte)((value >> 16) & 0xFF);
                crc[1] = (byte)((value >> 8) & 0xFF);
                crc[0] = (byte)((value) & 0xFF);

                return crc;
            }

            public static byte[] ToByteArray(Object src)
            {
                return (byte[])dkc4X2QuY15oloD7BpLq(src, i6K5pRQu86r5gWdrkFg6());
            }

            public static String ToHexString(Object src)
            {
                string val = "";

                byte[] crc = ToByteArray(src);

                for (int i = 0; i < crc.Length; i++)
                {
                    // Appends two uppercase hex digits per byte, so four bytes give eight
                    // characters and an empty array gives "".
                    val += crc[i].ToString("X2");
                }

                return val;
            }

            [System.CLSCompliant(false)]
            public static uint Polynomial
            {
                get { return polynomial; }
            }

            [System.CLSCompliant(false)]
            public static void BuildTable(uint gen)
            {
                // Returns early once the table exists, so a different generator cannot replace it
                // or change Polynomial.
                if (isTableReady)
                    return;

                polynomial = gen;

                uint a;
                for (uint i = 0; i < 256; i++)
                {
                    a = i;
                    for (var n = 8; n > 0; --n)
                    {
                        // Reflected bitwise division: shift right, and XOR in the polynomial
                        // whenever the bit shifted out is 1. Eight rounds handle one byte.
                        if ((a & 1) != 0)
                            a = a >> 1 ^ polynomial;
                        else
                            a = a >> 1;
                    }

                    ((UInt32[])crcTable)[i] = a;
                }
                isTableReady = true;
            }

            public static bool GetIsTableReady()
            {
                return isTableReady;
            }

            public static void UpdateFromInt(int value)
            {
                byte[] bytes = (byte[])vuajfsQuQpVb0qtKjbbX(value);
                uint gen = Wh5C6wQuEbknqFqO4BOE(bytes, 0);
                MOA4cQQudWeufGBS3fx0(gen);
            }

            public static void UpdateFromLong(long value)
            {
                // Only the low 32 bits are kept, so 0x1_0000_0001 yields 1.
                uint gen = (uint)(value & 0xFFFFFFFFL);
                MOA4cQQudWeufGBS3fx0(gen);
            }

            public static void WriteDefaultCrc()
            {
                MOA4cQQudWeufGBS3fx0(0xEDB88320);
            }
        }
    }
}
