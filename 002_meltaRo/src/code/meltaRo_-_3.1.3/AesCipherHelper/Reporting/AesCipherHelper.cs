/*
 * Gathers hardware identification from WMI and converts dates, byte arrays and text through a set
 * of stream-based helper transforms. CollectManagementData queries three WMI classes in turn and
 * builds one tagged LicenseRecord from the first instance of each, collecting them into a single
 * CipherStream. The other static methods share one pattern: build a byte array, write it into a
 * MemoryStream, pass 0 to SetStreamPosition, then hand the stream to an Invoke helper on a fresh
 * AesCipherHelper instance. Conversions into text use two-digit hex, Base64, or one char per byte.
 */
using System;
using System.IO;
using System.Management;

namespace Reporting
{
    internal sealed partial class AesCipherHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static CipherStream CollectManagementData()
        {
            // Every record built below is attached to this one stream, which is returned even if
            // all three queries fail, and then holds none of them.
            CipherStream i = new CipherStream();
            ManagementClass mc = null;
            ManagementObjectCollection moc;
            // Each WMI class is queried in its own try block with an empty catch, so a missing
            // class or a failed query skips only that record and the later queries still run.
            try
            {
                mc = new ManagementClass("Win32_Processor");
                moc = mc.GetInstances();
                using (ManagementObjectCollection.ManagementObjectEnumerator e = moc.GetEnumerator())
                    while (e.MoveNext())
                    {
                        ManagementObject mObject = (ManagementObject)e.Current;
                        LicenseRecord hd = new LicenseRecord("p");
                        string nameKey = (string)LookupByIndex(128580);
                        string idKey = (string)LookupByIndex(79130);
                        string extraKey = (string)LookupByIndex(128608);
                        // A property that is null is passed on as an empty string, which avoids
                        // calling ToString on null and keeps the same three keys in the record
                        // either way.
                        if (mObject[nameKey] == null)
                        {
                            ExecuteWithArgs(hd, nameKey, "", "");
                        }
                        else
                        {
                            ExecuteWithArgs(hd, nameKey, mObject[nameKey].ToString(), "");
                        }
                        if (mObject[idKey] == null)
                        {
                            ExecuteWithArgs(hd, idKey, "", "");
                        }
                        else
                        {
                            ExecuteWithArgs(hd, idKey, mObject[idKey].ToString(), "");
                        }
                        if (mObject[extraKey] == null)
                        {
                            ExecuteWithArgs(hd, extraKey, "", "");
                        }
                        else
                        {
                            ExecuteWithArgs(hd, extraKey, mObject[extraKey].ToString(), "");
                        }
                        SubscribeHandler(ReadResult(i), hd);
                        // Only the first instance returned is read; on a machine with several
                        // processors the rest are ignored.
                        break;
                    }
            }
            catch { }
            try
            {
                mc = new ManagementClass("Win32_MotherboardDevice");
                moc = mc.GetInstances();
                using (ManagementObjectCollection.ManagementObjectEnumerator e = moc.GetEnumerator())
                    while (e.MoveNext())
                    {
                        ManagementObject mObject = (ManagementObject)e.Current;
                        // Tagged "md" so this record can be told apart from the processor ("p")
                        // and network ("m") records, which use the same name key.
                        LicenseRecord hd = new LicenseRecord("md");
                        string nameKey = (string)LookupByIndex(128580);
                        if (mObject[nameKey] == null)
                        {
                            ExecuteWithArgs(hd, nameKey, "", "");
                        }
                        else
                        {
                            ExecuteWithArgs(hd, nameKey, mObject[nameKey].ToString(), "");
                        }
                        SubscribeHandler(ReadResult(i), hd);
                        break;
                    }
            }
            catch { }
            try
            {
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                moc = mc.GetInstances();
                // Win32_NetworkAdapterConfiguration usually lists many adapters, and the break
                // below means only whichever one WMI returns first is recorded.
                using (ManagementObjectCollection.ManagementObjectEnumerator e = moc.GetEnumerator())
                    while (e.MoveNext())
                    {
                        ManagementObject mObject = (ManagementObject)e.Current;
                        LicenseRecord hd = new LicenseRecord("m");
                        string nameKey = (string)LookupByIndex(128580);
                        string addressKey = (string)LookupByIndex(128750);
                        string otherKey = (string)LookupByIndex(128762);
                        if (mObject[nameKey] == null)
                        {
                            ExecuteWithArgs(hd, nameKey, "", "");
                        }
                        else
                        {
                            ExecuteWithArgs(hd, nameKey, mObject[nameKey].ToString(), "");
                        }
                        if (mObject[addressKey] == null)
                        {
                            ExecuteWithArgs(hd, addressKey, "", "");
                        }
                        else
                        {
                            ExecuteWithArgs(hd, addressKey, mObject[addressKey].ToString(), "");
                        }
                        if (mObject[otherKey] == null)
                        {
                            ExecuteWithArgs(hd, otherKey, "", "");
                        }
                        else
                        {
                            ExecuteWithArgs(hd, otherKey, mObject[otherKey].ToString(), "");
                        }
                        SubscribeHandler(ReadResult(i), hd);
                        break;
                    }
            }
            catch { }
            return i;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string FormatBytesAsHex()
        {
            // Each byte becomes two lowercase hex digits, so {0x0A, 0xFF} gives "0aff" and an
            // empty array gives "".
            byte[] bts = BuildReportBytes();
            string s = "";
            for (int i = 0; i < bts.Length; i++)
            {
                s = s + bts[i].ToString("x2");
            }
            return s;
        }

        #region Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncodeDateToString(DateTime dt)
        {
            byte[] bts = new byte[4];
            // The year is padded to four digits and split into two halves, so digits "abcd" go
            // through ParseByte as "ab" and then "cd", letting a four-digit year be stored in two
            // byte slots.
            bts[0] = ParseByte(dt.Year.ToString("0000").Substring(0, 2));
            bts[1] = ParseByte(dt.Year.ToString("0000").Substring(2, 2));
            bts[2] = IntToByte(dt.Month);
            bts[3] = IntToByte(dt.Day);
            return ((string)ConvertToString(bts));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime DecodeDateTime(object _src)
        {
            // The source is read in groups of three characters, one group per byte; a 12-character
            // input yields 4 bytes, and any trailing one or two characters left over by the
            // integer division are ignored.
            byte[] tmp = new byte[GetStringLength(_src) / 3];
            for (int i = 0; i < GetStringLength(_src) / 3; i++)
            {
                tmp[i] = ParseByte(GetSubstring(_src, i * 3, 3));
            }
            MemoryStream ms = new MemoryStream();
            // The write leaves the stream position at the end, so 0 is passed to SetStreamPosition
            // before the transform reads the stream.
            ms.Write(tmp, 0, tmp.Length);
            SetStreamPosition(ms, 0);
            AesCipherHelper k = new AesCipherHelper();
            tmp = (byte[])InvokeStreamTransform(k, ms, true);
            // The year is rebuilt by joining the first two bytes as decimal text, so 19 and 99
            // give "1999"; fewer than four bytes throws IndexOutOfRangeException, and a month or
            // day outside the calendar makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return new DateTime(ParseInt(tmp[0].ToString("0") + tmp[1].ToString("0")), tmp[2], tmp[3]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToHexText(object bt)
        {
            string s = "";
            // The argument is cast to byte[] on each use, so anything else throws
            // InvalidCastException; the output is two lowercase hex digits per byte, as in
            // FormatBytesAsHex.
            for (int i = 0; i < ((byte[])bt).Length; i++)
            {
                s = s + ((byte[])bt)[i].ToString("x2");
            }
            return s;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string CompressToString(object srcBytes)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write((byte[])srcBytes, 0, ((byte[])srcBytes).Length);
            SetStreamPosition(ms, 0);
            AesCipherHelper k = new AesCipherHelper();
            // The filtered result goes through ForwardValue and is then cast to string, so
            // whatever ForwardValue returns must be a string or the cast throws.
            return ((string)ForwardValue(InvokeStreamFilter(k, ms, true)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncryptToText(object bt, object key)
        {
            byte[] tmpbt = new byte[GetStringLength(bt)];
            int i = 0;
            for (; i < GetStringLength(bt); i++)
            {
                // Each character becomes a single byte through CharToByte, giving one byte per
                // character; ReadTransformedText turns the bytes back into characters one byte at
                // a time.
                tmpbt[i] = CharToByte(GetCharAt(bt, i));
            }
            MemoryStream ms = new MemoryStream();
            ms.Write(tmpbt, 0, tmpbt.Length);
            SetStreamPosition(ms, 0);
            AesCipherHelper k = new AesCipherHelper();
            byte[] btt = (byte[])InvokeBufferTransform(k, ms, key, true);
            // The transformed bytes are Base64-encoded and then passed through ForwardResult
            // before the string cast.
            return ((string)ForwardResult(ToBase64(btt)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecryptToText(object _bt, object _key)
        {
            byte[] bt = new byte[GetStringLength(_bt)];
            int i = 0;
            for (; i < GetStringLength(_bt); i++)
            {
                bt[i] = CharToByte(GetCharAt(_bt, i));
            }
            MemoryStream ms = new MemoryStream();
            ms.Write(bt, 0, bt.Length);
            SetStreamPosition(ms, 0);
            AesCipherHelper k = new AesCipherHelper();
            // This goes through the same character-to-byte loop and the same InvokeBufferTransform
            // call as EncryptToText, and returns the Base64 text directly without ForwardResult.
            byte[] tmpbt = (byte[])InvokeBufferTransform(k, ms, _key, true);
            return ((string)ToBase64(tmpbt));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ReadTransformedText(object src, object key)
        {
            // The input is Base64 text, and the decoded bytes are what InvokeBufferFilter reads
            // from the rewound stream along with the key.
            byte[] bts = (byte[])DecodeBase64(src);
            MemoryStream ms = new MemoryStream();
            ms.Write(bts, 0, bts.Length);
            SetStreamPosition(ms, 0);
            AesCipherHelper k = new AesCipherHelper();
            byte[] tmp = (byte[])InvokeBufferFilter(k, ms, key, true);
            string str = "";
            for (int i = 0; i < tmp.Length; i++)
            {
                // Each byte is cast straight to a char, so byte values 0 to 255 become code points
                // U+0000 to U+00FF with no text encoding applied; an empty result yields "".
                str += (char)tmp[i];
            }
            return str;
        }

        #endregion Methods
    }
}
