using System.Runtime.CompilerServices;

namespace App.KeyProtection {
    internal sealed partial class AesCipher {

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeTokenText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
            string text = "";
            if (includeFirst) {
                text = (string)GetPrimaryValue();
            }
            if (includeSecond) {
                if (GetLength(text) > 0) {
                    text = (string)ConcatStrings(text, FetchByIndex(66672));
                }
                text = (string)ConcatStrings(text, GetSenaryValue());
            }
            if (includeThird) {
                if (GetLength(text) > 0) {
                    text = (string)ConcatStrings(text, FetchByIndex(66672));
                }
                text = (string)ConcatStrings(text, GetSeptenaryValue());
            }
            if (includeFourth) {
                if (GetLength(text) > 0) {
                    text = (string)ConcatStrings(text, FetchByIndex(66672));
                }
                text = (string)ConcatStrings(text, GetQuinaryValue());
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeHeaderText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
            string text = "";
            if (includeFirst) {
                text = (string)GetPrimaryValue();
            }
            if (includeSecond) {
                if (GetLength(text) > 0) {
                    text = (string)ConcatStrings(text, FetchByIndex(66672));
                }
                text = (string)ConcatStrings(text, GetSenaryValue());
            }
            if (includeThird) {
                if (GetLength(text) > 0) {
                    text = (string)ConcatStrings(text, FetchByIndex(66672));
                }
                text = (string)ConcatStrings(text, GetSeptenaryValue());
            }
            if (includeFourth) {
                if (GetLength(text) > 0) {
                    text = (string)ConcatStrings(text, FetchByIndex(66672));
                }
                text = (string)ConcatStrings(text, GetOctonaryValue());
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeSignatureText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
            string text = "";
            byte[] hash;
            SetMachineKeyStore(true);
            if (includeFirst) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetPrimaryValue()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                text = (string)FetchByIndex(128796);
            }
            if (includeSecond) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetSenaryValue()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, hash[15].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[7].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            if (includeThird) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetSeptenaryValue()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, hash[2].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[14].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            if (includeFourth) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetFirstSource()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, hash[1].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[9].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
            text = (string)ConcatStrings(text, hash[1].ToString((string)FetchByIndex(128788)));
            text = (string)ConcatStrings(text, hash[9].ToString((string)FetchByIndex(128788)));
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeFingerprintText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
            string text = "";
            byte[] hash;
            SetMachineKeyStore(true);
            if (includeFirst) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetPrimaryValue()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                text = (string)FetchByIndex(128796);
            }
            if (includeSecond) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetSenaryValue()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, hash[15].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[7].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            if (includeThird) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetSeptenaryValue()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, hash[2].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[14].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            if (includeFourth) {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), GetSecondSource()));
                text = (string)ConcatStrings(text, hash[3].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[11].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            else {
                hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
                text = (string)ConcatStrings(text, hash[1].ToString((string)FetchByIndex(128788)));
                text = (string)JoinThreeStrings(text, hash[9].ToString((string)FetchByIndex(128788)), FetchByIndex(66672));
            }
            hash = (byte[])LookupSetting(EncodeText(GetUnicodeEncoding(), text));
            text = (string)ConcatStrings(text, hash[1].ToString((string)FetchByIndex(128788)));
            text = (string)ConcatStrings(text, hash[9].ToString((string)FetchByIndex(128788)));
            return text;
        }
    }
}
