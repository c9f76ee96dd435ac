using System.Runtime.CompilerServices;

namespace HardwareIdentity
{
    internal sealed partial class CacheManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeFirstString(bool first, bool second, bool third, bool fourth)
        {
            string text = "";

            if (first)
            {
                text = (string)FetchSourceOne();
            }

            if (second)
            {
                if (GetLength(text) > 0) text = (string)Concatenate(text, ResolveHostIndex(66672));
                text = (string)Concatenate(text, FetchSourceSix());
            }

            if (third)
            {
                if (GetLength(text) > 0) text = (string)Concatenate(text, ResolveHostIndex(66672));
                text = (string)Concatenate(text, FetchSourceSeven());
            }

            if (fourth)
            {
                if (GetLength(text) > 0) text = (string)Concatenate(text, ResolveHostIndex(66672));
                text = (string)Concatenate(text, FetchSourceFive());
            }

            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeSecondString(bool first, bool second, bool third, bool fourth)
        {
            string text = "";

            if (first)
            {
                text = (string)FetchSourceOne();
            }

            if (second)
            {
                if (GetLength(text) > 0) text = (string)Concatenate(text, ResolveHostIndex(66672));
                text = (string)Concatenate(text, FetchSourceSix());
            }

            if (third)
            {
                if (GetLength(text) > 0) text = (string)Concatenate(text, ResolveHostIndex(66672));
                text = (string)Concatenate(text, FetchSourceSeven());
            }

            if (fourth)
            {
                if (GetLength(text) > 0) text = (string)Concatenate(text, ResolveHostIndex(66672));
                text = (string)Concatenate(text, FetchSourceEight());
            }

            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeThirdString(bool first, bool second, bool third, bool fourth)
        {
            string text = "";
            byte[] array;

            SetMachineKeyStore(true);

            if (first)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), FetchSourceOne()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                text = (string)ResolveHostIndex(128710);
            }

            if (second)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), FetchSourceSix()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
                text = (string)Concatenate(text, array[15].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[7].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }

            if (third)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), FetchSourceSeven()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
                text = (string)Concatenate(text, array[2].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[14].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }

            if (fourth)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), ResolvePrimaryName()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
                text = (string)Concatenate(text, array[1].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[9].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }

            array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
            text = (string)Concatenate(text, array[1].ToString((string)ResolveHostIndex(128702)));

            return (string)Concatenate(text, array[9].ToString((string)ResolveHostIndex(128702)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeFourthString(bool first, bool second, bool third, bool fourth)
        {
            string text = "";
            byte[] array;

            SetMachineKeyStore(true);

            if (first)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), FetchSourceOne()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                text = (string)ResolveHostIndex(128710);
            }

            if (second)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), FetchSourceSix()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
                text = (string)Concatenate(text, array[15].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[7].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }

            if (third)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), FetchSourceSeven()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
                text = (string)Concatenate(text, array[2].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[14].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }

            if (fourth)
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), ResolveSecondaryName()));
                text = (string)Concatenate(text, array[3].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[11].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }
            else
            {
                array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
                text = (string)Concatenate(text, array[1].ToString((string)ResolveHostIndex(128702)));
                text = (string)ConcatThree(text, array[9].ToString((string)ResolveHostIndex(128702)), ResolveHostIndex(66672));
            }

            array = (byte[])ResolveEntry(GetEncodedBytes(GetUnicodeEncoding(), text));
            text = (string)Concatenate(text, array[1].ToString((string)ResolveHostIndex(128702)));

            return (string)Concatenate(text, array[9].ToString((string)ResolveHostIndex(128702)));
        }
    }
}
