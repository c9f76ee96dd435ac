/*
 * Arithmetic helpers over the nested BigNumber type, plus a reader of network adapter data.
 * ModularOps offers several operations: multiplying a multiword number by one 32-bit digit, a gcd
 * that finishes in 32-bit binary arithmetic, and two extended-Euclid modular inverses. One inverse
 * works for a 32-bit modulus; the other handles a multiword modulus and hands a one-digit modulus
 * to the first. Most other members are thin wrappers that take and return object, cast to
 * BigNumber and defer to its operators or other AesCipher members. NetworkAdapterProbe calls the
 * Windows GetAdaptersInfo API, growing its buffer once if needed, and joins the formatted entries
 * of the first adapter record into one string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace App.KeyProtection
{
    internal sealed partial class AesCipher
    {
        private sealed partial class ModularOps
        {
            /// <summary>
            /// Multiplies a multiword number by the 32-bit digit o in one schoolbook pass from the
            /// lowest digit up. The result gets one more digit than the source to hold the last
            /// carry: one digit 0xFFFFFFFF times 2 gives carry 0x1FFFFFFFE, storing 0xFFFFFFFE low
            /// and 1 in the extra digit. The do-while reads Digits[0] before testing Length, so the
            /// source needs at least one digit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static AesCipher.BigNumber ScaleDigits(object e, uint o)
            {
                AesCipher.BigNumber source = (AesCipher.BigNumber)e;
                AesCipher.BigNumber result = new AesCipher.BigNumber(AesCipher.Sign.Positive, source.Length + 1u);
                uint index = 0u;
                ulong carry = 0uL;
                do
                {
                    // A digit times o is at most (2^32-1)^2, and adding a carry below 2^32 still
                    // fits in 64 bits, so the sum cannot overflow.
                    carry += (ulong)source.Digits[index] * (ulong)o;
                    result.Digits[index] = (uint)carry;
                    carry >>= 32;
                }
                while ((index = index + 1u) < source.Length);
                result.Digits[index] = (uint)carry;
                // The extra top digit is zero whenever the last carry is zero, so the result goes
                // through Normalize before it is returned.
                ReleaseBuffer(result);
                return result;
            }

            /// <summary>
            /// Computes the greatest common divisor of e and o. Big-number Euclid steps run while
            /// the divisor needs more than one digit; once it fits in 32 bits, the dividend is
            /// reduced by it and binary gcd on plain uints finishes the job. Example: 12 and 18
            /// give small 12 and rest 6; one shared factor of two is removed (shift 1), leaving 3
            /// and 6, which reduce to 3, so 3 &lt;&lt; 1 returns 6.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static AesCipher.BigNumber DivideDigits(object e, object o)
            {
                AesCipher.BigNumber divisor = (AesCipher.BigNumber)e;
                AesCipher.BigNumber dividend = (AesCipher.BigNumber)o;
                AesCipher.BigNumber previous = dividend;
                while (divisor.Length > 1u)
                {
                    previous = divisor;
                    divisor = (AesCipher.BigNumber)Remainder(dividend, divisor);
                    dividend = previous;
                }
                // A zero divisor means the previous value divided evenly, so that value is the
                // gcd; if the loop never ran, previous is still o, so gcd(0, o) returns o.
                if (IsEqual(divisor, 0u))
                {
                    return previous;
                }
                uint small = divisor.Digits[0];
                uint rest = ModuloDigit(dividend, small);
                int shift = 0;
                // Shared factors of two are stripped and counted here once, then put back by the
                // final shift.
                while (((rest | small) & 1u) == 0u)
                {
                    rest >>= 1;
                    small >>= 1;
                    shift++;
                }
                while (rest != 0u)
                {
                    while ((rest & 1u) == 0u)
                    {
                        rest >>= 1;
                    }
                    while ((small & 1u) == 0u)
                    {
                        small >>= 1;
                    }
                    // Both values are odd here, so their difference is even and halving it loses
                    // nothing; the larger value is replaced and the smaller kept.
                    if (rest < small)
                    {
                        small = (small - rest) >> 1;
                    }
                    else
                    {
                        rest = (rest - small) >> 1;
                    }
                }
                return (AesCipher.BigNumber)BoxUInt(small << shift);
            }

            /// <summary>
            /// Returns the inverse of e modulo the 32-bit o, or 0 when none exists, by extended
            /// Euclid that alternates which side is reduced. lowCoefficient and highCoefficient
            /// track the multipliers of e for each side; whichever side reaches 1 first gives the
            /// answer, and reaching 0 means no inverse. Example: e = 3, o = 7 starts with value 3;
            /// lowCoefficient becomes 7/3·1 = 2 and modulus becomes 1, so 7 − 2 = 5 is returned,
            /// and 3·5 = 15 ≡ 1 mod 7.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static uint GreatestCommonDivisor(object e, uint o)
            {
                uint modulus = o;
                uint value = ModuloDigit(e, o);
                uint lowCoefficient = 0u;
                uint highCoefficient = 1u;
                for (;;)
                {
                    if (value == 0u)
                    {
                        return 0u;
                    }
                    if (value == 1u)
                    {
                        return highCoefficient;
                    }
                    lowCoefficient += modulus / value * highCoefficient;
                    modulus %= value;
                    if (modulus == 0u)
                    {
                        return 0u;
                    }
                    if (modulus == 1u)
                    {
                        // The coefficient on the modulus side counts with the opposite sign, so it
                        // is subtracted from o.
                        return o - lowCoefficient;
                    }
                    highCoefficient += value / modulus * lowCoefficient;
                    value %= modulus;
                }
            }

            /// <summary>
            /// Returns the inverse of e modulo o and throws ArithmeticException when none exists.
            /// Extended Euclid on big numbers keeps the last two coefficients, quotients and
            /// remainders in two-slot arrays, slot 0 holding the older value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static AesCipher.BigNumber ModPow(object e, object o)
            {
                AesCipher.BigNumber modulus = (AesCipher.BigNumber)o;
                if (modulus.Length == 1u)
                {
                    return (AesCipher.BigNumber)BoxUInt(Gcd(e, modulus.Digits[0]));
                }
                AesCipher.BigNumber[] coefficients = new AesCipher.BigNumber[2];
                coefficients[0] = (AesCipher.BigNumber)BoxInt(0);
                coefficients[1] = (AesCipher.BigNumber)BoxInt(1);
                AesCipher.BigNumber[] quotients = new AesCipher.BigNumber[2];
                AesCipher.BigNumber[] remainders = new AesCipher.BigNumber[2];
                remainders[0] = (AesCipher.BigNumber)BoxInt(0);
                remainders[1] = (AesCipher.BigNumber)BoxInt(0);
                int step = 0;
                AesCipher.BigNumber dividend = modulus;
                AesCipher.BigNumber divisor = (AesCipher.BigNumber)e;
                AesCipher.ReductionContext context = new AesCipher.ReductionContext(modulus);
                while (IsNotEqual(divisor, 0u))
                {
                    // Each coefficient update uses the quotient from two divisions back, so
                    // updates start on the third pass and one more follows the loop. Example: e =
                    // 3, modulus 7 gives quotients 2 then 3 and remainders 1 then 0; the final
                    // step forms 0 − 1·2 through context.Subtract, and 5 is the inverse since 3·5
                    // ≡ 1 mod 7.
                    if (step > 1)
                    {
                        AesCipher.BigNumber next = (AesCipher.BigNumber)ReduceWith(context, coefficients[0], Multiply(coefficients[1], quotients[0]));
                        coefficients[0] = coefficients[1];
                        coefficients[1] = next;
                    }
                    // The result is read as a two-element array, quotient in slot 0 and remainder
                    // in slot 1.
                    AesCipher.BigNumber[] division = (AesCipher.BigNumber[])Split2(dividend, divisor);
                    quotients[0] = quotients[1];
                    quotients[1] = division[0];
                    remainders[0] = remainders[1];
                    remainders[1] = division[1];
                    dividend = divisor;
                    divisor = division[1];
                    step++;
                }
                // remainders[0] is the last nonzero remainder, the gcd, and anything but 1 means
                // no inverse. If fewer than two divisions ran it still holds its initial zero, so
                // this throws before the unset quotients[0] would be read.
                if (IsNotEqual(remainders[0], 1u))
                {
                    throw new ArithmeticException((string)GetResourceString(130142));
                }
                return (AesCipher.BigNumber)ReduceWith(context, coefficients[0], Multiply(coefficients[1], quotients[0]));
            }

            /// <summary>
            /// Construction runs Bootstrap.Initialize through InitializeRuntime.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ModularOps()
            {
                InitializeRuntime();
            }

            /// <summary>
            /// The argument must be a BigNumber, or the cast throws InvalidCastException, as in
            /// each wrapper below that casts its arguments.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ReleaseBuffer(object e)
            {
                ((AesCipher.BigNumber)e).Normalize();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }

            /// <summary>
            /// Uses BigNumber's conversion from uint and returns the value as object, so callers
            /// cast it back.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BoxUInt(uint e)
            {
                return (AesCipher.BigNumber)e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static AesCipher.Sign Compare(object e, object o)
            {
                return CompareNumbers(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BoxInt(int e)
            {
                return (AesCipher.BigNumber)e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AddScalar(object e, uint o)
            {
                return AddDigit(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftLeft(object e, int o)
            {
                return (AesCipher.BigNumber)e << o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ShiftRight(object e, int o)
            {
                return (AesCipher.BigNumber)e >> o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Remainder(object e, object o)
            {
                return (AesCipher.BigNumber)e % (AesCipher.BigNumber)o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsEqual(object e, uint o)
            {
                return (AesCipher.BigNumber)e == o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint ModuloDigit(object e, uint o)
            {
                return (AesCipher.BigNumber)e % o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint Gcd(object e, uint o)
            {
                return GreatestCommonDivisor(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Multiply(object e, object o)
            {
                return (AesCipher.BigNumber)e * (AesCipher.BigNumber)o;
            }

            /// <summary>
            /// Calls Subtract on the ReductionContext with o first and z second; ModPow uses it to
            /// form the next coefficient as o minus z.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReduceWith(object e, object o, object z)
            {
                return ((AesCipher.ReductionContext)e).Subtract((AesCipher.BigNumber)o, (AesCipher.BigNumber)z);
            }

            /// <summary>
            /// Returns what DivideWithRemainder gives, which ModPow reads as quotient then
            /// remainder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Split2(object e, object o)
            {
                return DivideWithRemainder(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsNotEqual(object e, uint o)
            {
                return (AesCipher.BigNumber)e != o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int e)
            {
                return global::Resources.ResourceStrings.GetString(e);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeRuntime()
            {
                global::Bootstrap.Bootstrap.Initialize();
            }
        }

        internal partial class NetworkAdapterProbe
        {
            /// <summary>
            /// Binds the Windows IP Helper function that fills a caller buffer with adapter records
            /// and writes the needed byte count back through the size argument.
            /// </summary>
            [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
            public static extern int GetAdaptersInfo(IntPtr p0, ref long p1);

            /// <summary>
            /// Builds one string from the entries of the first adapter record, each formatted with
            /// a format string from resources and appended in order. Any exception is swallowed, so
            /// a failure yields an empty string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string GetAdapterAddress()
            {
                string text = string.Empty;
                try
                {
                    // The first call uses a buffer sized for one record; if more data is
                    // available, the API reports the size it needs.
                    long size = SizeOfType(typeof(AesCipher.AdapterInfoRecord));
                    IntPtr buffer = AllocateNative(new IntPtr(size));
                    int result = GetAdaptersInfo(buffer, ref size);
                    // 111 is ERROR_BUFFER_OVERFLOW: size now holds the required length, so the
                    // buffer grows to it and the call is repeated once.
                    if (result == 111)
                    {
                        buffer = ReallocateNative(buffer, new IntPtr(size));
                        result = GetAdaptersInfo(buffer, ref size);
                    }
                    // 0 means success; only the record at the start of the buffer is read into a
                    // managed struct.
                    if (result == 0)
                    {
                        AesCipher.AdapterInfoRecord record = (AesCipher.AdapterInfoRecord)ReadStructure(buffer, typeof(AesCipher.AdapterInfoRecord));
                        for (int i = 0; i < (long)record.EntryCount; i++)
                        {
                            text = (string)ConcatStrings(text, record.Entries[i].ToString((string)LoadResourceString(128788)));
                        }
                    }
                    // The native buffer is freed after either return code.
                    FreeNative(buffer);
                }
                catch
                {
                }
                if (StringEquals(text, string.Empty))
                {
                    text = "";
                }
                return text;
            }
        }
    }
}
