using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;

namespace HardwareIdentity
{
    internal sealed partial class CacheManager
    {
        internal sealed partial class Crc32
        {
            public static byte[] ComputeCrc32(object data)
            {
                if (!tableReady)
                {
                    throw new InvalidOperationException((string)LookupString(130176));
                }

                byte[] bytes = (byte[])data;
                uint length = (uint)bytes.Length;
                uint crc = uint.MaxValue;
                for (uint index = 0u; index < length; index++)
                {
                    crc = crc >> 8 ^ ((uint[])crcTable)[bytes[index] ^ crc & 255u];
                }

                return (byte[])UIntToBytes(crc ^ uint.MaxValue);
            }

            public static byte[] ComputeAsciiChecksum(object text)
            {
                return (byte[])ChecksumWithEncoding(text, GetAsciiEncoding());
            }

            public static string ToHexString(object text)
            {
                string hex = "";
                byte[] checksum = (byte[])ChecksumWithEncoding(text, GetAsciiEncoding());
                for (int index = 0; index < checksum.Length; index++)
                {
                    hex = (string)ConcatStrings(hex, checksum[index].ToString((string)LookupString(128702)));
                }

                return hex;
            }

            public static byte[] EncodeAndChecksum(object text, object encoding)
            {
                byte[] bytes = (byte[])GetEncodedBytes(encoding, text);
                return (byte[])Crc32Of(bytes);
            }

            internal static void RunInitializer()
            {
                Bootstrap.Initializer.Run();
            }

            internal static bool IsAlwaysTrue()
            {
                return true;
            }

            internal static bool IsAlwaysFalse()
            {
                return false;
            }

            internal static object IntToBytes(int value)
            {
                return BitConverter.GetBytes(value);
            }

            internal static uint ReadUInt32(object bytes, int offset)
            {
                return BitConverter.ToUInt32((byte[])bytes, offset);
            }

            internal static void ApplyChecksum(uint polynomial)
            {
                BuildTable(polynomial);
            }

            internal static object LookupString(int id)
            {
                return ResourceStrings.StringResources.GetString(id);
            }

            internal static object UIntToBytes(uint value)
            {
                return BitConverter.GetBytes(value);
            }

            internal static object GetAsciiEncoding()
            {
                return Encoding.ASCII;
            }

            internal static object ChecksumWithEncoding(object text, object encoding)
            {
                return EncodeAndChecksum(text, encoding);
            }

            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            internal static object GetEncodedBytes(object encoding, object text)
            {
                return ((Encoding)encoding).GetBytes((string)text);
            }

            internal static object Crc32Of(object bytes)
            {
                return ComputeCrc32(bytes);
            }
        }

        internal sealed partial class ConfigReader
        {
            private object values;

            public ConfigReader(string[] lines)
            {
                PrepareState();
                InitializeInstance(this);
                values = new Hashtable();
                Regex splitter = new Regex((string)LookupString(130346), RegexOptions.Compiled);
                Regex cleaner = new Regex((string)LookupString(130378), RegexOptions.Compiled);
                string pendingKey = null;

                foreach (string line in lines)
                {
                    string[] parts = (string[])SplitByRegex(splitter, line, 3);
                    switch (parts.Length)
                    {
                        case 1:
                            if (pendingKey != null)
                            {
                                if (!ContainsKey(values, pendingKey))
                                {
                                    parts[0] = (string)ReplaceByRegex(cleaner, parts[0], LookupString(130416));
                                    AddEntry(values, pendingKey, parts[0]);
                                }

                                pendingKey = null;
                            }

                            break;

                        case 2:
                            if (pendingKey != null && !ContainsKey(values, pendingKey))
                            {
                                AddEntry(values, pendingKey, LookupString(130424));
                            }

                            pendingKey = parts[1];
                            break;

                        case 3:
                            if (pendingKey != null && !ContainsKey(values, pendingKey))
                            {
                                AddEntry(values, pendingKey, LookupString(130424));
                            }

                            pendingKey = parts[1];
                            if (!ContainsKey(values, pendingKey))
                            {
                                parts[2] = (string)ReplaceByRegex(cleaner, parts[2], LookupString(130416));
                                AddEntry(values, pendingKey, parts[2]);
                            }

                            pendingKey = null;
                            break;
                    }
                }

                if (pendingKey != null && !ContainsKey(values, pendingKey))
                {
                    AddEntry(values, pendingKey, LookupString(130424));
                }
            }

            public string this[string key]
            {
                get
                {
                    return (string)GetValue(values, key);
                }
            }

            internal static void PrepareState()
            {
                Bootstrap.Initializer.Run();
            }

            internal static object LookupString(int id)
            {
                return ResourceStrings.StringResources.GetString(id);
            }

            internal static object SplitByRegex(object regex, object input, int count)
            {
                return ((Regex)regex).Split((string)input, count);
            }

            internal static bool ContainsKey(object table, object key)
            {
                return ((Hashtable)table).Contains(key);
            }

            internal static object ReplaceByRegex(object regex, object input, object replacement)
            {
                return ((Regex)regex).Replace((string)input, (string)replacement);
            }

            internal static void AddEntry(object table, object key, object value)
            {
                ((Hashtable)table).Add(key, value);
            }

            internal static bool IsEnabled()
            {
                return true;
            }

            internal static bool IsDisabled()
            {
                return false;
            }

            internal static object GetValue(object table, object key)
            {
                return ((Hashtable)table)[key];
            }
        }

        internal sealed partial class ByteBuffer
        {
            private object sections;
            private object headerComments;

            public ByteBuffer(TextReader reader) : this(reader, default(ParseOptions))
            {
                PrepareState();
            }

            public ByteBuffer(TextReader reader, ParseOptions options)
            {
                PrepareState();
                sections = new BagCollection();
                headerComments = new ArrayList();
                InitializeInstance(this);
                Load(CreateReader(reader, options));
            }

            public ByteBuffer(KeyValueReader reader)
            {
                PrepareState();
                sections = new BagCollection();
                headerComments = new ArrayList();
                InitializeInstance(this);
                Load(reader);
            }

            public ByteBuffer()
            {
                PrepareState();
                sections = new BagCollection();
                headerComments = new ArrayList();
                InitializeInstance(this);
            }

            public BagCollection Sections
            {
                get
                {
                    return (BagCollection)sections;
                }
            }

            public void WriteTo(TextWriter writer)
            {
                CsvWriter output = new CsvWriter(writer);

                IEnumerator comments = (IEnumerator)GetEnumeratorOf(headerComments);
                try
                {
                    while (MoveNextOf(comments))
                    {
                        string comment = (string)CurrentOf(comments);
                        WriteComment(output, comment);
                    }
                }
                finally
                {
                    IDisposable disposable = comments as IDisposable;

                    if (disposable != null)
                    {
                        DisposeOf(disposable);
                    }
                }

                for (int sectionIndex = 0; sectionIndex < CountOf(sections); sectionIndex++)
                {
                    InventoryEntry section = (InventoryEntry)SectionAt(sections, sectionIndex);
                    WriteSectionHeader(output, SectionNameOf(section), SectionCommentOf(section));

                    for (int entryIndex = 0; entryIndex < EntryCountOf(section); entryIndex++)
                    {
                        KeyValue entry = (KeyValue)EntryAt(section, entryIndex);

                        switch (KindOf(entry))
                        {
                            case EntryKind.Pair:
                                WriteKeyValue(output, KeyOf(entry), ValueOf(entry), CommentOf(entry));
                                break;

                            case EntryKind.Comment:
                                WriteComment(output, CommentOf(entry));
                                break;
                        }
                    }
                }

                FlushWriter(output);
            }

            public void Save(string path)
            {
                StreamWriter writer = new StreamWriter(path);
                WriteTo(writer);
                CloseWriter(writer);
            }
        }
    }
}
