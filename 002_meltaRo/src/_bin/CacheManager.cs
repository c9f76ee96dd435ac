using System;
using System.IO;
using System.Text;

namespace HardwareIdentity
{
	internal sealed partial class CacheManager
	{
		internal class KeyValue
		{
			private EntryKind kind = EntryKind.None;
			private string name = "";
			private string description = "";
			private string label;

			protected internal KeyValue(string name, string description, EntryKind kind, string label)
			{
				this.name = name;
				this.description = description;
				this.kind = kind;
				this.label = label;
			}

			public EntryKind Kind
			{
				get { return kind; }
				set { kind = value; }
			}

			public string Description
			{
				get { return description; }
				set { description = value; }
			}

			public string Name
			{
				get { return name; }
			}

			public string Label
			{
				get { return label; }
				set { label = value; }
			}
		}

		internal partial class KeyValueReader : IDisposable
		{
			private int lineNumber = 1;
			private int columnNumber = 1;
			private EntryKind currentToken = EntryKind.None;
			private TextReader reader;
			private bool atEnd;
			private StringBuilder fieldBuffer = new StringBuilder();
			private StringBuilder valueBuffer = new StringBuilder();
			private StringBuilder lineBuffer = new StringBuilder();
			private ReadState readState = ReadState.Initial;
			private bool hasRemainder;
			private bool isDisposed;
			private bool skipEmptyLines;
			private bool skipComments = true;
			private char[] entrySeparators = new char[] { ';' };
			private char[] delimiters = new char[] { '=' };

			public KeyValueReader(string path)
			{
				reader = new StreamReader(path);
			}

			public KeyValueReader(TextReader reader)
			{
				this.reader = reader;
			}

			public string Name
			{
				get { return fieldBuffer.ToString(); }
			}

			public string Value
			{
				get { return valueBuffer.ToString(); }
			}

			public EntryKind CurrentToken
			{
				get { return currentToken; }
			}

			public string Remainder
			{
				get
				{
					if (!hasRemainder)
						return null;
					return lineBuffer.ToString();
				}
			}

			public int LineNumber
			{
				get { return lineNumber; }
			}

			public int ColumnNumber
			{
				get { return columnNumber; }
			}

			public bool AtEnd
			{
				get { return atEnd; }
				set { atEnd = value; }
			}

			public ReadState ReadState
			{
				get { return readState; }
			}

			public bool TrimValues
			{
				get { return skipEmptyLines; }
				set { skipEmptyLines = value; }
			}

			public bool SkipComments
			{
				get { return skipComments; }
				set { skipComments = value; }
			}

			public bool ReadEntry()
			{
				readState = ReadState.Reading;
				return ReadValueChars();
			}

			public bool ReadPair()
			{
				bool result = ReadEntry();
				while (currentToken != EntryKind.Section && result)
					result = ReadEntry();
				return result;
			}

			public bool ReadToken()
			{
				bool result = ReadEntry();
				while (true)
				{
					if (currentToken == EntryKind.Section)
						return false;
					if (currentToken == EntryKind.Pair || !result)
						return result;
					result = ReadEntry();
				}
			}

			public void CloseReader()
			{
				FlushBuffers();
				readState = ReadState.Closed;
				if (reader != null)
					CloseReader(reader);
			}

			public void Dispose()
			{
				DisposeScanner(this, true);
			}

			public char[] GetEmptySeparators()
			{
				return new char[0];
			}

			public void IgnoreEntrySeparators(char[] separators)
			{
			}

			public char[] CopyPairSeparators()
			{
				char[] copy = new char[delimiters.Length];
				CopyArray(delimiters, 0, copy, 0, delimiters.Length);
				return copy;
			}

			public void SetPairSeparators(char[] separators)
			{
				if (separators.Length < 1)
					throw new ArgumentException((string)GetMessage(130600));
				delimiters = separators;
			}

			protected virtual void Dispose(bool disposing)
			{
				if (isDisposed)
					return;
				CloseReader(reader);
				isDisposed = true;
				if (disposing)
					SuppressFinalization(this);
			}

			private void FlushBuffers()
			{
				RemoveRange(fieldBuffer, 0, GetLength(fieldBuffer));
				RemoveRange(valueBuffer, 0, GetLength(valueBuffer));
				RemoveRange(lineBuffer, 0, GetLength(lineBuffer));
				currentToken = EntryKind.None;
				hasRemainder = false;
			}

			private bool ReadValueChars()
			{
				int next = PeekChar();
				FlushBuffers();
				if (IsTrimChar(next))
				{
					currentToken = EntryKind.None;
					ReadChar();
					ReadField();
					return true;
				}
				switch (next)
				{
					case -1:
						readState = ReadState.EndOfFile;
						return false;
					case '\t':
					case '\r':
					case ' ':
						SkipBlanks();
						ReadValueChars();
						return true;
					case '\n':
						ReadChar();
						return true;
					case '[':
						ReadSection();
						return true;
					default:
						ReadRecord();
						return true;
				}
			}
		}
	}
}
