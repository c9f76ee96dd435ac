namespace Reporting
{
    internal sealed partial class AesCipherHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildPrimaryText(bool includeKeyMaterial, bool includeSecretC, bool includeSecretD, bool includeSecretB)
        {
            string text = "";
            if (includeKeyMaterial)
            {
                text = (string)LoadKeyMaterial();
            }
            if (includeSecretC)
            {
                if (GetStringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupByIndex(66672));
                }
                text = (string)ConcatStrings(text, LoadSecretC());
            }
            if (includeSecretD)
            {
                if (GetStringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupByIndex(66672));
                }
                text = (string)ConcatStrings(text, LoadSecretD());
            }
            if (includeSecretB)
            {
                if (GetStringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupByIndex(66672));
                }
                text = (string)ConcatStrings(text, LoadSecretB());
            }
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildAlternateText(bool includeKeyMaterial, bool includeSecretC, bool includeSecretD, bool includeSecretE)
        {
            string text = "";
            if (includeKeyMaterial)
            {
                text = (string)LoadKeyMaterial();
            }
            if (includeSecretC)
            {
                if (GetStringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupByIndex(66672));
                }
                text = (string)ConcatStrings(text, LoadSecretC());
            }
            if (includeSecretD)
            {
                if (GetStringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupByIndex(66672));
                }
                text = (string)ConcatStrings(text, LoadSecretD());
            }
            if (includeSecretE)
            {
                if (GetStringLength(text) > 0)
                {
                    text = (string)ConcatStrings(text, LookupByIndex(66672));
                }
                text = (string)ConcatStrings(text, LoadSecretE());
            }
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildByteTextOne(bool includeKeyMaterial, bool includeSecretC, bool includeSecretD, bool includeSettings)
        {
            string text = "";
            PrepareProbe(true);
            string format = (string)LookupByIndex(128788);
            byte[] data;

            if (includeKeyMaterial)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadKeyMaterial()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                text = (string)LookupByIndex(128796);
            }

            if (includeSecretC)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadSecretC()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, data[15].ToString(format));
                text = (string)ConcatThreeStrings(text, data[7].ToString(format), LookupByIndex(66672));
            }

            if (includeSecretD)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadSecretD()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, data[2].ToString(format));
                text = (string)ConcatThreeStrings(text, data[14].ToString(format), LookupByIndex(66672));
            }

            if (includeSettings)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadDefaultSettings()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, data[1].ToString(format));
                text = (string)ConcatThreeStrings(text, data[9].ToString(format), LookupByIndex(66672));
            }

            data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
            text = (string)ConcatStrings(text, data[1].ToString(format));
            text = (string)ConcatStrings(text, data[9].ToString(format));
            return text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string BuildByteTextTwo(bool includeKeyMaterial, bool includeSecretC, bool includeSecretD, bool includeSettings)
        {
            string text = "";
            PrepareProbe(true);
            string format = (string)LookupByIndex(128788);
            byte[] data;

            if (includeKeyMaterial)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadKeyMaterial()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                text = (string)LookupByIndex(128796);
            }

            if (includeSecretC)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadSecretC()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, data[15].ToString(format));
                text = (string)ConcatThreeStrings(text, data[7].ToString(format), LookupByIndex(66672));
            }

            if (includeSecretD)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadSecretD()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, data[2].ToString(format));
                text = (string)ConcatThreeStrings(text, data[14].ToString(format), LookupByIndex(66672));
            }

            if (includeSettings)
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), LoadFallbackSettings()));
                text = (string)ConcatStrings(text, data[3].ToString(format));
                text = (string)ConcatThreeStrings(text, data[11].ToString(format), LookupByIndex(66672));
            }
            else
            {
                data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, data[1].ToString(format));
                text = (string)ConcatThreeStrings(text, data[9].ToString(format), LookupByIndex(66672));
            }

            data = (byte[])GetStoredValue(EncodeText(GetUnicodeEncoding(), text));
            text = (string)ConcatStrings(text, data[1].ToString(format));
            text = (string)ConcatStrings(text, data[9].ToString(format));
            return text;
        }
    }
}
