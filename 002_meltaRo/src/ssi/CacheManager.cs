using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using ResourceStrings;

namespace HardwareIdentity
{
	internal sealed partial class CacheManager
	{
		internal partial class CsvWriter : IDisposable
		{
			public void SetPairSeparator(char value)
			{
				pairSeparator = value;
			}

			public Stream GetBaseStream()
			{
				return (Stream)baseStream;
			}

			public CsvWriter(TextWriter textWriter)
			{
				separator = ';';
				pairSeparator = '=';
				lineEnding = LookupString(130984);
				kJfEANZEM7 = new StringBuilder();
				wpXfyZhkmRaWnrqaSM7V(this);
				sink = textWriter;
				StreamWriter streamWriter = textWriter as StreamWriter;
				if (streamWriter != null)
				{
					baseStream = GetWriterBaseStream(streamWriter);
				}
			}

			public void Close()
			{
				CloseWriter(sink);
				format = TextFormat.Closed;
			}

			public void Flush2()
			{
				FlushWriter(sink);
			}

			public override string ToString()
			{
				return sink.ToString();
			}

			public void WriteField(string name)
			{
				ThrowIfClosed();
				format = TextFormat.Section;
				AppendLine((string)Concat3(LookupString(69950), name, LookupString(84348)));
			}

			public void WriteAttribute(string name, string comment)
			{
				ThrowIfClosed();
				format = TextFormat.Section;
				AppendLine((string)Concat4(LookupString(69950), name, LookupString(84348), EscapeValue(comment)));
			}

			public void WritePair(string key, string value)
			{
				EnsureWritable();
				object[] array = new object[5];
				array[0] = key;
				array[1] = LookupString(113418);
				array[2] = pairSeparator;
				array[3] = LookupString(113418);
				array[4] = QuoteValue(value);
				AppendLine((string)ConcatArray(array));
			}

			public void WritePairWithComment(string key, string value, string comment)
			{
				EnsureWritable();
				object[] array = new object[6];
				array[0] = key;
				array[1] = LookupString(113418);
				array[2] = pairSeparator;
				array[3] = LookupString(113418);
				array[4] = QuoteValue(value);
				array[5] = EscapeValue(comment);
				AppendLine((string)ConcatArray(array));
			}

			public void WriteBlankLine()
			{
				ThrowIfClosed();
				if (format == TextFormat.Start)
				{
					format = TextFormat.Preamble;
				}
				AppendLine("");
			}

			public void WriteValue(string text)
			{
				ThrowIfClosed();
				if (format == TextFormat.Start)
				{
					format = TextFormat.Preamble;
				}
				if (text != null)
				{
					AppendLine((string)ConcatObjects(separator, LookupString(113418), text));
				}
				else
				{
					AppendLine("");
				}
			}

			public void Dispose()
			{
				DisposeWriter(this, true);
			}

			protected virtual void Dispose(bool disposing)
			{
				if (autoFlushEnabled)
				{
					return;
				}
				CloseWriter(sink);
				if (baseStream != null)
				{
					CloseStream(baseStream);
				}
				autoFlushEnabled = true;
				if (disposing)
				{
					SuppressFinalize(this);
				}
			}

			private string QuoteValue(string value)
			{
				string result;
				if (isOpen)
				{
					result = EscapeQuotes((string)ConcatObjects('"', value, '"'));
				}
				else
				{
					result = EscapeQuotes(value);
				}
				return result;
			}

			private void EnsureWritable()
			{
				ThrowIfClosed();
				switch (format)
				{
				case TextFormat.Start:
				case TextFormat.Preamble:
					throw new InvalidOperationException((string)LookupString(130992));
				case TextFormat.Closed:
					throw new InvalidOperationException((string)LookupString(131054));
				case TextFormat.Section:
					return;
				}
			}

			private void ThrowIfClosed()
			{
				if (format == TextFormat.Closed)
				{
					throw new InvalidOperationException((string)LookupString(131054));
				}
			}

			private string EscapeValue(string comment)
			{
				if (comment == null)
				{
					return "";
				}
				object[] array = new object[4];
				array[0] = LookupString(113418);
				array[1] = separator;
				array[2] = LookupString(113418);
				array[3] = comment;
				return (string)ConcatArray(array);
			}

			private void AppendToBuffer(string text)
			{
				WriteText(sink, Concat2(kJfEANZEM7.ToString(), text));
			}

			private void AppendLine(string line)
			{
				AppendToBuffer((string)Concat2(line, lineEnding));
			}

			private string EscapeQuotes(string value)
			{
				return (string)ReplaceText(value, LookupString(72028), "");
			}

			internal static object LookupString(int id)
			{
				return StringResources.z3J5jNLmbO(id);
			}

			internal static int GetLength(object builder)
			{
				return ((StringBuilder)builder).Length;
			}

			internal static object RemoveRange(object builder, int startIndex, int length)
			{
				return ((StringBuilder)builder).Remove(startIndex, length);
			}

			internal static object AppendChar(object builder, char value)
			{
				return ((StringBuilder)builder).Append(value);
			}

			internal static object GetWriterBaseStream(object writer)
			{
				return ((StreamWriter)writer).BaseStream;
			}

			internal static void CloseWriter(object writer)
			{
				((TextWriter)writer).Close();
			}

			internal static void FlushWriter(object writer)
			{
				((TextWriter)writer).Flush();
			}

			internal static object Concat3(object first, object second, object third)
			{
				return string.Concat((string)first, (string)second, (string)third);
			}

			internal static object Concat4(object first, object second, object third, object fourth)
			{
				return string.Concat((string)first, (string)second, (string)third, (string)fourth);
			}

			internal static object ConcatArray(object values)
			{
				return string.Concat((object[])values);
			}

			internal static object ConcatObjects(object first, object second, object third)
			{
				return string.Concat(first, second, third);
			}

			internal static void DisposeWriter(object writer, bool disposing)
			{
				((CsvWriter)writer).Dispose(disposing);
			}

			internal static void CloseStream(object stream)
			{
				((Stream)stream).Close();
			}

			internal static void SuppressFinalize(object obj)
			{
				GC.SuppressFinalize(obj);
			}

			internal static object Concat2(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			internal static void WriteText(object writer, object text)
			{
				((TextWriter)writer).Write((string)text);
			}

			internal static object ReplaceText(object text, object oldValue, object newValue)
			{
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}
		}

		internal sealed partial class OrderedDictionary : IDictionary, ICollection, IEnumerable
		{
			private object table;

			private object entries;

			public int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return nyq2JchkEPlTfZe7fLf4(entries);
				}
			}

			public bool IsFixedSize
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			public bool IsReadOnly
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			public bool IsSynchronized
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public object GetEntry(int index)
			{
				return ((DictionaryEntry)GdByqThk2ELHexUEfTQS(entries, index)).Value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void InsertAt(int index, object value)
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)y9dFnWhkrWiQcKkGoLPD(131098));
				}
				DictionaryEntry dictionaryEntry = (DictionaryEntry)GdByqThk2ELHexUEfTQS(entries, index);
				object key = dictionaryEntry.Key;
				BIHD2Fhk49psOoTBX4MB(entries, index, new DictionaryEntry(key, value));
				QWp3skhkbmYfkEb6wMLa(table, key, value);
			}

			public object this[object key]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return HbBATmhk3lZAUvMfEN1k(table, key);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					if (!qCHxRuhkHxSTR8hF2jMo(table, key))
					{
						Add(key, value);
						return;
					}
					QWp3skhkbmYfkEb6wMLa(table, key, value);
					QWp3skhkbmYfkEb6wMLa(table, DfeEgRLoU8(key), new DictionaryEntry(key, value));
				}
			}

			public ICollection Keys
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					ArrayList arrayList = new ArrayList();
					for (int i = 0; i < nyq2JchkEPlTfZe7fLf4(entries); i++)
					{
						Ufn9ushkXxBJssYXACap(arrayList, ((DictionaryEntry)GdByqThk2ELHexUEfTQS(entries, i)).Key);
					}
					return arrayList;
				}
			}
		}
	}
}
