/*
 * Writes a line-based text format to a wrapped TextWriter: section header lines, key/value lines,
 * separator-prefixed text lines and blank lines. A state field gates the writes: pair writes are
 * allowed only after a section header, and Closed makes every write throw. Every line goes through
 * WriteLine, then WriteBuffered, then WriteText, which adds the newLine string and any buffered
 * prefix. Dispose closes the writer and, for a StreamWriter, its underlying stream, once only.
 * EntryList is a non-generic IDictionary that holds each value in a lookup table and in an ordered
 * list, so it finds values by key but lists them in the order they were added.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace Reporting
{
    internal sealed partial class AesCipherHelper
    {
        internal partial class ConfigWriter : IDisposable
        {
            /// <summary>
            /// Sets the default characters ';' and '=' and an empty buffer, then stores the writer.
            /// Static warm-up runs before any field is assigned.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ConfigWriter(TextWriter textWriter)
            {
                StreamWriter streamWriter;
                PrepareEnvironment();
                separator = ';';
                keyValueSeparator = '=';
                newLine = LookupString(131070);
                buffer = new StringBuilder();
                InitializeInstance(this);
                writer = textWriter;
                // The 'as' cast yields null for any TextWriter that is not a StreamWriter, such as
                // a StringWriter; baseStream then stays unset and Dispose closes only the writer.
                streamWriter = textWriter as StreamWriter;
                if (streamWriter != null)
                {
                    baseStream = GetBaseStream(streamWriter);
                }
            }

            /// <summary>
            /// Closes the writer and sets the Closed state, so later writes throw
            /// InvalidOperationException from ThrowIfClosed. It does not set the disposed flag, so
            /// a later Dispose still closes the writer and stream again.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Close2()
            {
                CloseWriter(writer);
                state = WriterState.Closed;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Flush2()
            {
                FlushWriter(writer);
            }

            /// <summary>
            /// For a StringWriter this is all text written so far; other writers return their own
            /// ToString result.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return writer.ToString();
            }

            /// <summary>
            /// Works from any state except Closed and moves to InSection, which is the state
            /// WritePair and WriteKeyValueWithSuffix require. The line is the name between two
            /// strings from the table.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteSection(string name)
            {
                ThrowIfClosed();
                state = WriterState.InSection;
                WriteLine(LookupString(69950) + name + LookupString(84368));
            }

            /// <summary>
            /// Writes the same header line as WriteSection, plus the FormatAttributes suffix; a
            /// null comment makes it identical to WriteSection.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteAttribute(string name, string comment)
            {
                ThrowIfClosed();
                state = WriterState.InSection;
                WriteLine(LookupString(69950) + name + LookupString(84368) + FormatAttributes(comment));
            }

            /// <summary>
            /// Throws unless a section header has been written. The line is the key, the string
            /// from entry 113474, the '=' character, that string again, then the value as returned
            /// by Quote.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WritePair(string key, string value)
            {
                EnsureWritable();
                WriteLine(key + LookupString(113474) + keyValueSeparator + LookupString(113474) + Quote(value));
            }

            /// <summary>
            /// Builds the same line as WritePair and adds the FormatAttributes suffix; with a null
            /// comment the output matches WritePair.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteKeyValueWithSuffix(string key, string value, string comment)
            {
                EnsureWritable();
                WriteLine(key + LookupString(113474) + keyValueSeparator + LookupString(113474) + Quote(value) + FormatAttributes(comment));
            }

            /// <summary>
            /// Start becomes Preamble but InSection is left as is, so a blank line never enables
            /// pair writes. The empty string makes the output only newLine.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void EndLine()
            {
                ThrowIfClosed();
                if (state == WriterState.Start)
                {
                    state = WriterState.Preamble;
                }
                WriteLine("");
            }

            /// <summary>
            /// A null text writes a blank line. Otherwise the separator character comes first, then
            /// the table string, then the text; char plus string concatenates here, with no numeric
            /// addition.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void WriteSeparatedValue(string text)
            {
                ThrowIfClosed();
                if (state == WriterState.Start)
                {
                    state = WriterState.Preamble;
                }
                if (text != null)
                {
                    WriteLine(separator + (string)LookupString(113474) + text);
                }
                else
                {
                    WriteLine("");
                }
            }

            /// <summary>
            /// Goes through the static DisposeWriter helper to reach the protected virtual overload
            /// with disposing set to true.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                DisposeWriter(this, true);
            }

            /// <summary>
            /// The disposed flag makes repeat calls do nothing. The writer is closed before its
            /// base stream. Only the explicit path (disposing true) suppresses finalization. The
            /// state field is not changed here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected virtual void Dispose(bool disposing)
            {
                if (disposed)
                {
                    return;
                }
                CloseWriter(writer);
                if (baseStream != null)
                {
                    CloseStream(baseStream);
                }
                disposed = true;
                if (!disposing)
                {
                    return;
                }
                SuppressFinalizer(this);
            }

            /// <summary>
            /// The table string is removed from the whole result, including the quotes added here.
            /// When quoting is off, a null value throws NullReferenceException in
            /// RemoveUnsafeChars; with quoting on it becomes two quote characters.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string Quote(string value)
            {
                if (quoteValues)
                {
                    return RemoveUnsafeChars("\"" + value + "\"");
                }
                return RemoveUnsafeChars(value);
            }

            /// <summary>
            /// Pairs need the InSection state: Start and Preamble throw a message saying no section
            /// is open, and the Closed case repeats the message ThrowIfClosed uses.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void EnsureWritable()
            {
                ThrowIfClosed();
                switch (state)
                {
                    case WriterState.Start:
                    case WriterState.Preamble:
                        throw new InvalidOperationException((string)LookupString(131078));
                    case WriterState.Closed:
                        throw new InvalidOperationException((string)LookupString(131140));
                    case WriterState.InSection:
                        return;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void ThrowIfClosed()
            {
                if (state == WriterState.Closed)
                {
                    throw new InvalidOperationException((string)LookupString(131140));
                }
                else
                {
                    return;
                }
            }

            /// <summary>
            /// A null comment returns the empty string, so lines without a comment carry no
            /// trailing separator. Otherwise the suffix is the table string, the separator
            /// character, the table string again, then the comment.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string FormatAttributes(string comment)
            {
                if (comment == null)
                {
                    return "";
                }
                return (string)LookupString(113474) + separator + LookupString(113474) + comment;
            }

            /// <summary>
            /// The buffer starts empty in the constructor and is not cleared here, so any content
            /// it holds is written before each line.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void WriteBuffered(string text)
            {
                WriteText(writer, Concat2(buffer.ToString(), text));
            }

            /// <summary>
            /// Adds the newLine string from the table, so every output line ends the same way.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private void WriteLine(string text)
            {
                WriteBuffered((string)Concat2(text, newLine));
            }

            /// <summary>
            /// string.Replace with an empty new value removes every occurrence of the table string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private string RemoveUnsafeChars(string value)
            {
                return (string)ReplaceText(value, LookupString(72028), "");
            }

            /// <summary>
            /// Returns object, so callers cast it or rely on concatenation calling ToString.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object LookupString(int id)
            {
                return Resources2.StringTable.GetString(id);
            }

            /// <summary>
            /// Casts to StringBuilder; any other argument type throws InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetBuilderLength(object builder)
            {
                return ((StringBuilder)builder).Length;
            }

            /// <summary>
            /// StringBuilder.Remove throws ArgumentOutOfRangeException when startIndex plus length
            /// exceeds Length; it returns the same builder.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object RemoveFromBuilder(object builder, int startIndex, int length)
            {
                return ((StringBuilder)builder).Remove(startIndex, length);
            }

            /// <summary>
            /// Appends one char and returns the same builder, so calls can be chained.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object AppendToBuilder(object builder, char value)
            {
                return ((StringBuilder)builder).Append(value);
            }

            /// <summary>
            /// Constant results with no side effects.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }

            /// <summary>
            /// Called first in the constructor, before any instance field is set.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void PrepareEnvironment()
            {
                Startup.Bootstrapper.WarmUp();
            }

            /// <summary>
            /// Returns the stream under the StreamWriter, kept so Dispose can close it.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetBaseStream(object streamWriter)
            {
                return ((StreamWriter)streamWriter).BaseStream;
            }

            /// <summary>
            /// Closes the wrapped writer; used by both Close2 and Dispose.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseWriter(object textWriter)
            {
                ((TextWriter)textWriter).Close();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void FlushWriter(object textWriter)
            {
                ((TextWriter)textWriter).Flush();
            }

            /// <summary>
            /// string.Concat treats null arguments as empty strings, so a null part adds nothing.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object Concat3(object first, object second, object third)
            {
                return string.Concat((string)first, (string)second, (string)third);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object Concat4(object first, object second, object third, object fourth)
            {
                return string.Concat((string)first, (string)second, (string)third, (string)fourth);
            }

            /// <summary>
            /// A string[] passes the object[] cast through array covariance; each element is turned
            /// into text with ToString.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatArray(object parts)
            {
                return string.Concat((object[])parts);
            }

            /// <summary>
            /// Takes objects, so a char or number is turned into text with its own ToString.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ConcatObjects(object first, object second, object third)
            {
                return string.Concat(first, second, third);
            }

            /// <summary>
            /// Lets code that holds only an object reach the protected Dispose overload.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void DisposeWriter(object configWriter, bool disposing)
            {
                ((AesCipherHelper.ConfigWriter)configWriter).Dispose(disposing);
            }

            /// <summary>
            /// Closes the base stream after the writer in Dispose.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void CloseStream(object stream)
            {
                ((Stream)stream).Close();
            }

            /// <summary>
            /// Called only when disposing is true, so finalization is skipped after an explicit
            /// Dispose.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SuppressFinalizer(object instance)
            {
                GC.SuppressFinalize(instance);
            }

            /// <summary>
            /// Used by WriteLine and WriteBuffered to join two strings; a null part counts as
            /// empty.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object Concat2(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            /// <summary>
            /// Sends the finished line to the wrapped writer with no formatting of its own.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteText(object textWriter, object text)
            {
                ((TextWriter)textWriter).Write((string)text);
            }

            /// <summary>
            /// Throws NullReferenceException when text is null, because the call is made on the
            /// cast string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReplaceText(object text, object oldValue, object newValue)
            {
                return ((string)text).Replace((string)oldValue, (string)newValue);
            }
        }

        internal sealed partial class EntryList : IDictionary, ICollection, IEnumerable
        {
            /// <summary>
            /// Lookup table from key to value, used for key reads and for checking whether a key
            /// exists.
            /// </summary>
            private object index;
            /// <summary>
            /// Ordered list of DictionaryEntry pairs in the order they were added; both setters
            /// below write to this list and the table together.
            /// </summary>
            private object entries;

            /// <summary>
            /// Counted from the ordered list rather than the table.
            /// </summary>
            public int Count
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return GetListCount(entries);
                }
            }

            /// <summary>
            /// The collection can grow, accepts writes and has no built-in locking.
            /// </summary>
            public bool IsFixedSize
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return false;
                }
            }

            public bool IsReadOnly
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return false;
                }
            }

            public bool IsSynchronized
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Reads the value at a list position without its own range check, unlike SetEntryAt.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public object GetEntryAt(int position)
            {
                return ((DictionaryEntry)GetListItem(entries, position)).Value;
            }

            /// <summary>
            /// Keeps the key at that position and replaces only the value in both stores. Example:
            /// entries [(a,1),(b,2)] with SetEntryAt(1,5) become [(a,1),(b,5)] and the table maps b
            /// to 5.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public void SetEntryAt(int position, object value)
            {
                object key;
                DictionaryEntry entry;
                if (position < 0 || position >= Count)
                {
                    throw new ArgumentOutOfRangeException((string)LookupString(131184));
                }
                entry = (DictionaryEntry)GetListItem(entries, position);
                key = entry.Key;
                SetListItem(entries, position, new DictionaryEntry(key, value));
                SetTableValue(index, key, value);
            }

            /// <summary>
            /// Reads through the table, so a lookup by key does not scan the ordered list.
            /// </summary>
            public object this[object key]
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return GetTableValue(index, key);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                set
                {
                    // An existing key is updated in both stores and keeps its list position, found
                    // by IndexOfKey; a new key goes through Add.
                    if (ContainsTableKey(index, key))
                    {
                        SetTableValue(index, key, value);
                        SetListItem(entries, IndexOfKey(key), new DictionaryEntry(key, value));
                    }
                    else
                    {
                        Add(key, value);
                    }
                }
            }

            /// <summary>
            /// Builds a new ArrayList on each call, in the order keys were added; later changes to
            /// the collection do not change it.
            /// </summary>
            public ICollection Keys
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    ArrayList keys = new ArrayList();
                    for (int i = 0; i < GetListCount(entries); i++)
                    {
                        AddToList(keys, ((DictionaryEntry)GetListItem(entries, i)).Key);
                    }
                    return keys;
                }
            }

            /// <summary>
            /// Built with the same loop as Keys, so Keys[i] and Values[i] come from the same entry.
            /// </summary>
            public ICollection Values
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    ArrayList values = new ArrayList();
                    for (int i = 0; i < GetListCount(entries); i++)
                    {
                        AddToList(values, ((DictionaryEntry)GetListItem(entries, i)).Value);
                    }
                    return values;
                }
            }
        }
    }
}
