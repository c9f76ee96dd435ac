using System;
using System.IO;
using System.Security.Cryptography;
using System.Management;

namespace App.KeyProtection
{
	internal sealed partial class AesCipher
	{
		#region Static Fields
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static byte IntToByte(int e) { return Convert.ToByte(e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(object e, long o) { ((System.IO.Stream)e).Position = o; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExecuteMemoryStream(object e, object o, bool z) { return ((AesCipher)e).DecryptStreamWithSettings((System.IO.MemoryStream)o, z); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object e) { return Convert.ToInt32((string)e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RunMemoryStream(object e, object o, bool z) { return ((AesCipher)e).EncryptStreamWithSettings((System.IO.MemoryStream)o, z); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Passthrough(object e) { return FormatBytes(e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ProcessBytesStream(object e, object o, object z, bool aa) { return ((AesCipher)e).EncryptStreamWithKey((System.IO.MemoryStream)o, (byte[])z, aa); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Forward(object e) { return ComputeHashString(e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DecodeBase64(object e) { return Convert.FromBase64String((string)e); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RunBytesStream(object e, object o, object z, bool aa) { return ((AesCipher)e).DecryptStream((System.IO.MemoryStream)o, (byte[])z, aa); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object e, object o) { return string.Concat(e, o); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char ByteToChar(byte e) { return Convert.ToChar(e); }
        #endregion
    internal partial class ColorCodec
        {
    internal static object DefaultText;
    internal static bool IsReady;
    internal static bool ShouldLoad;
    internal static bool IsInitialized;
    internal static bool IsDisabled;
    static object EmptyValue;
    static object EmptyText;
    static object ItemList;
    static object NameList;
    static bool Enabled;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetConstantText() { return (string)LookupByCode(129448); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string BuildHardwareKey(bool e, bool o, bool z, bool aa)
    {
        string text = (string)ForwardFlags(e, o, z, aa);
        byte[] first = (byte[])ForwardObject(text);
        ResetSession();
        byte[] second = (byte[])ProcessObject(text);
        text = "";
        for (int i = 0; i < second.Length; i++)
        {
            text = (string)ConcatTwo(text, second[i].ToString((string)LookupByCode(128788)));
        }
        for (int i = 0; i < first.Length; i++)
        {
            text = (string)ConcatTwo(text, first[i].ToString((string)LookupByCode(128788)));
        }
        text = (string)ExtractSubstring(text, 0, 20);
        string[] parts = new string[9];
        parts[0] = (string)ExtractSubstring(text, 0, 4);
        parts[1] = (string)LookupByCode(66672);
        parts[2] = (string)ExtractSubstring(text, 4, 4);
        parts[3] = (string)LookupByCode(66672);
        parts[4] = (string)ExtractSubstring(text, 8, 4);
        parts[5] = (string)LookupByCode(66672);
        parts[6] = (string)ExtractSubstring(text, 12, 4);
        parts[7] = (string)LookupByCode(66672);
        parts[8] = (string)ExtractSubstring(text, 16, 4);
        return (string)ConcatAll(parts);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string BuildHardwareKeyB(bool e, bool o, bool z, bool aa)
    {
        string text = (string)ForwardFlagsB(e, o, z, aa);
        byte[] first = (byte[])ForwardObject(text);
        ResetSession();
        byte[] second = (byte[])ProcessObject(text);
        text = "";
        for (int i = 0; i < second.Length; i++)
        {
            text = (string)ConcatTwo(text, second[i].ToString((string)LookupByCode(128788)));
        }
        for (int i = 0; i < first.Length; i++)
        {
            text = (string)ConcatTwo(text, first[i].ToString((string)LookupByCode(128788)));
        }
        text = (string)ExtractSubstring(text, 0, 20);
        string[] parts = new string[9];
        parts[0] = (string)ExtractSubstring(text, 0, 4);
        parts[1] = (string)LookupByCode(66672);
        parts[2] = (string)ExtractSubstring(text, 4, 4);
        parts[3] = (string)LookupByCode(66672);
        parts[4] = (string)ExtractSubstring(text, 8, 4);
        parts[5] = (string)LookupByCode(66672);
        parts[6] = (string)ExtractSubstring(text, 12, 4);
        parts[7] = (string)LookupByCode(66672);
        parts[8] = (string)ExtractSubstring(text, 16, 4);
        return (string)ConcatAll(parts);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string BuildHardwareKeyC(bool e, bool o, bool z, bool aa)
    {
        string text = (string)ForwardFlagsC(e, o, z, aa);
        byte[] first = (byte[])ForwardObject(text);
        ResetSession();
        byte[] second = (byte[])ProcessObject(text);
        text = "";
        for (int i = 0; i < second.Length; i++)
        {
            text = (string)ConcatTwo(text, second[i].ToString((string)LookupByCode(128788)));
        }
        for (int i = 0; i < first.Length; i++)
        {
            text = (string)ConcatTwo(text, first[i].ToString((string)LookupByCode(128788)));
        }
        text = (string)ExtractSubstring(text, 0, 20);
        string[] parts = new string[9];
        parts[0] = (string)ExtractSubstring(text, 0, 4);
        parts[1] = (string)LookupByCode(66672);
        parts[2] = (string)ExtractSubstring(text, 4, 4);
        parts[3] = (string)LookupByCode(66672);
        parts[4] = (string)ExtractSubstring(text, 8, 4);
        parts[5] = (string)LookupByCode(66672);
        parts[6] = (string)ExtractSubstring(text, 12, 4);
        parts[7] = (string)LookupByCode(66672);
        parts[8] = (string)ExtractSubstring(text, 16, 4);
        return (string)ConcatAll(parts);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetIdentityTextD(bool e, bool o, bool z, bool aa) { return (string)ForwardFlagsD(e, o, z, aa); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetIdentityTextE(bool e, bool o, bool z, bool aa) { return (string)ForwardFlagsE(e, o, z, aa); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetIdentityTextF(bool e, bool o, bool z, bool aa) { return (string)ForwardFlagsF(e, o, z, aa); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private ColorCodec() { InvokeMonitor(); GsnjvNQfhoX4w7sOtIZT(this); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string ColorToHex(global::System.Drawing.Color color) { byte red = color.R; return (string)ConcatThree((red.ToString((string)LookupByCode(129424))), (color.G.ToString((string)LookupByCode(129424))), (color.B.ToString((string)LookupByCode(129424)))); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static global::System.Drawing.Color HexToColor(object colorString) { return ColorFromRgb(ParseByte(ExtractSubstring(colorString, 0, 3)), ParseByte(ExtractSubstring(colorString, 3, 3)), ParseByte(ExtractSubstring(colorString, 6, 3))); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawIcon(object control, object message) { DrawIconAt(message, control, 0, 0); }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ValidateKey(object e, bool o, bool z, bool aa, bool ab)
    {
        if (e == null)
        {
            return false;
        }
        string key = (string)TrimText(ReplaceText(ToUpperText(e), LookupByCode(66672), ""));
        if (GetTextLength(key) < 16)
        {
            return false;
        }
        RefreshState();
        if (o && IsNotEqualText(ExtractSubstring(key, 0, 4), EmptyValue))
        {
            return false;
        }
        if (z && !ListContains(ItemList, ExtractSubstring(key, 4, 4)))
        {
            return false;
        }
        if (aa && IsNotEqualText(ExtractSubstring(key, 8, 4), EmptyText))
        {
            return false;
        }
        if (ab && !ListContains(NameList, ExtractSubstring(key, 12, 4)))
        {
            return false;
        }
        return true;
    }
        }
	}
}
