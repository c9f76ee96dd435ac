using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reporting
{
    internal sealed partial class AesCipherHelper
    {
        /// <summary>
        /// Provides access to an implementation of the standard CRC-32 algorithm in C#.
        /// </summary>
        internal sealed partial class HexEncoding
        {
            #region Fields

            /// <summary>
            /// Gets a value indicating whether the crc table has been initialized.
            /// </summary>
            private static bool initialized;

            /// <summary>
            /// The table used by the CRC-32 algorithm.
            /// </summary>
            private static UInt32[] crcTable;

            /// <summary>
            /// Gets a table-driven representation of the bit-reversed polynomial 
            /// of the CRC-32 algorithm.
            /// </summary>
            private static uint polynomial;

            #endregion

            #region Construction

            /// <summary>
            /// Initializes a new instance of the <see cref="HexEncoding"/> class.
            /// </summary>
            private HexEncoding()
            {
                // Construct the base data.
                RunInitializer();
                RegisterInstance(this);
            }

            /// <summary>
            /// Initializes the <see cref="HexEncoding"/> class.
            /// </summary>
            static HexEncoding()
            {
                RunInitializer();
                // Allocate the table.
                crcTable = new UInt32[256];
                // Set the polynomial (0xEDB88320 is the bit-reversed representation
                // of the CRC-32 polynomial).
                polynomial = 0xEDB88320;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Gets a value indicating whether the type is initialized.
            /// </summary>
            public static bool IsInitialized
            {
                get
                {
                    return initialized;
                }
            }

            /// <summary>
            /// Gets a representation of the bit-reversed polynomial of 
            /// the ETHERNET CRC-32 algorithm.
            /// </summary>
            [CLSCompliant(false)]
            public static uint Polynomial
            {
                get
                {
                    return polynomial;
                }
            }

            #endregion

            #region Table-factory method

            /// <summary>
            /// Generates the crc lookup table once, using the given polynomial. 
            /// </summary>
            [CLSCompliant(false)]
            public static void BuildTable(uint reverseCrcPolynomial)
            {
                // The table is generated only once.
                if (initialized)
                {
                    return;
                }

                polynomial = reverseCrcPolynomial;

                // Generate the lookup table.
                // For each possible dividend =
                // { 0x00000000, 0x00000001, 0x00000002, 0x00000003, ... 0x000000ff }:
                for (int dividend = 0; dividend < 256; ++dividend)
                {
                    // The divisor starts as the input.
                    uint divisor = (uint)dividend;

                    // The xorMask will be zero, unless the low order bit
                    // is 1.
                    uint xorMask;

                    // For each bit in the dividend:
                    for (int i = 0; i < 8; ++i)
                    {
                        // Set the xorMask to 0xFFFFFFFF if the LSB of the divisor is 1.
                        if ((divisor & 1) == 1)
                        {
                            xorMask = 0xFFFFFFFF;
                        }

                        // But if not, the xorMask will be zero...
                        // (Preparing for an XOR operation...)
                        else
                            xorMask = 0x00000000;

                        // Shift the divisor to the right, 
                        // masking the most significant bit with 0...
                        // Then XOR the divisor with the input polynomial,
                        // which will be zero unless the LSB of the divisor 
                        // was one.
                        divisor = (divisor >> 1) ^ (reverseCrcPolynomial
                            & xorMask);
                    }

                    // The final divisor is the CRC value for that index in 
                    // the lookup table.
                    crcTable[dividend] = divisor;
                }

                initialized = true;
            }

            public static void Initialize(int type)
            {
                byte[] readBytes = (byte[])IntToBytes(type);
                uint crcData = ReadUInt32(readBytes, 0);
                ConsumeUInt32(crcData);
            }

            public static void Initialize(long e)
            {
                uint loadPoly = (uint)(e & 0xFFFFFFFF);
                ConsumeUInt32(loadPoly);
            }

            public static void Initialize()
            {
                ConsumeUInt32(0xEDB88320);
            }

            #endregion

            #region Main Methodology

            /// <summary>
            /// This function computes the CRC-32 of the given bytes and returns it
            /// as a byte array.
            /// </summary>
            /// <param name="checkSum">
            /// The data to check.
            /// </param>
            /// <returns>
            /// The checksummed data.
            /// </returns>
            public static byte[] ComputeChecksum(object checkSum)
            {
                byte[] finalResult = null;
                uint checkedSum;
                uint lookupVal;
                uint checkLen;
                uint y;

                if (!IsInitialized)
                {
                    // table not initialized
                    throw new InvalidOperationException((string)GetStringById(130262));
                }

                // set the crc comparator value
                checkedSum = 0xFFFFFFFF;

                // loop through all bytes in the data
                checkLen = (uint)((Array)checkSum).Length;
                for (y = 0; y < checkLen; y++)
                {
                    // set the new crc     
                    lookupVal = crcTable[((byte[])checkSum)[y] ^ (checkedSum & 0xff)];
                    checkedSum = (checkedSum >> 8) ^ lookupVal;
                }

                // return the crc compare bytes
                finalResult = (byte[])UIntToBytes(checkedSum ^ 0xFFFFFFFF);

                // return the checksummed data
                return finalResult;
            }

            public static byte[] EncodeAscii(object e)
            {
                return (byte[])GetEncodedBytes(e, GetAsciiEncoding());
            }

            #endregion
        }
    }
}
