/*
 * Reads a line-oriented text format from a TextReader one character at a time while tracking line
 * and column. ParseValue collects a name up to an expected separator, reads the value with
 * ReadString, then drains the rest of the line with ReadObject. ReadArray collects a bracketed
 * section name instead. Both write into the shared builders buffer and stringBuffer. ConfigEntry
 * keeps entries in insertion order, and the static helpers wrap reader, builder and array calls
 * behind object parameters.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace App.KeyProtection
{
	internal sealed partial class AesCipher
	{
		internal partial class JsonStreamParser : IDisposable
		{
			/// <summary>
			/// Starts at the beginning of a name and marks the entry as a key-value. Hitting a
			/// newline or end of input before any expected character throws, and the message names
			/// the first expected character.
			/// </summary>
			private void ParseValue()
			{
				kind = EntryKind.KeyValue;
				int c = PeekChar();
				while (!IsExpectedChar(c))
				{
					if (IsLineEnd(c))
					{
						throw new JsonParseException(this, (string)FormatMessage(GetMessage(130758), ((char[])expectedChars)[0]));
					}
					AppendChar(buffer, (char)ReadChar());
					c = PeekChar();
				}
				// Consumes the separator itself so ReadString starts on the value.
				ReadChar();
				ReadString();
				// Drains the remainder of the line so the next parse begins on a fresh line.
				ReadObject();
				TrimBuffer((StringBuilder)buffer);
			}

			/// <summary>
			/// A double quote opens quoting only when it is the first non-whitespace character. For
			/// example, with `  "ab"` the first quote arrives at count 1 and sets quoted, and the
			/// closing quote then breaks. With `ab"c` the quote arrives at count 3 and ends the
			/// value at once.
			/// </summary>
			private void ReadString()
			{
				bool quoted = false;
				int count = 0;
				SkipWhitespaceAndComments();
				while (true)
				{
					int c = PeekChar();
					if (!IsWhitespace(c))
					{
						count++;
					}
					if (c == '"')
					{
						ReadChar();
						if (quoted || count != 1)
						{
							break;
						}
						quoted = true;
						continue;
					}
					if (quoted && IsLineEnd(c))
					{
						throw new JsonParseException(this, (string)GetMessage(130830));
					}
					// A backslash followed only by spaces, tabs or CR and then LF is a line
					// continuation. The backslash, that whitespace and the LF are dropped, and
					// reading goes on with the next line. Otherwise the backslash and its
					// whitespace, minus any CR, are kept in the value.
					if (allowBareword && c == '\\')
					{
						StringBuilder escaped = new StringBuilder();
						AppendChar(escaped, (char)ReadChar());
						while (PeekChar() != 10 && IsWhitespace(PeekChar()))
						{
							if (PeekChar() == 13)
							{
								ReadChar();
							}
							else
							{
								AppendChar(escaped, (char)ReadChar());
							}
						}
						if (PeekChar() == 10)
						{
							ReadChar();
							continue;
						}
						AppendText(stringBuffer, escaped.ToString());
					}
					// The delimiter is left unread here so ReadObject can find it and treat the
					// rest of the line accordingly.
					if (allowTrailing && IsDelimiter(c))
					{
						break;
					}
					if (IsLineEnd(c))
					{
						break;
					}
					AppendChar(stringBuffer, (char)ReadChar());
				}
				// Only unquoted values are trimmed, so whitespace inside quotes is kept.
				if (!quoted)
				{
					TrimBuffer((StringBuilder)stringBuffer);
				}
			}

			/// <summary>
			/// Skips the opening character, collects text up to ']', and throws if the line ends
			/// first. SkipLiteral then discards the ']' and everything after it on that line.
			/// </summary>
			private void ReadArray()
			{
				kind = EntryKind.Section;
				ReadChar();
				int c = PeekChar();
				while (c != ']')
				{
					if (IsLineEnd(c))
					{
						throw new JsonParseException(this, (string)GetMessage(130886));
					}
					AppendChar(buffer, (char)ReadChar());
					c = PeekChar();
				}
				SkipLiteral();
				TrimBuffer((StringBuilder)buffer);
			}

			/// <summary>
			/// Reads to the end of the line. At the first delimiter, it hands the rest of the line
			/// to SkipLiteral or ReadComment depending on keepWhitespace. If ReadString stopped at
			/// LF, this first read consumes that LF and the loop ends.
			/// </summary>
			private void ReadObject()
			{
				int c = ReadChar();
				while (!IsLineEnd(c))
				{
					if (IsDelimiter(c))
					{
						if (keepWhitespace)
						{
							SkipLiteral();
						}
						else
						{
							ReadComment();
						}
						return;
					}
					c = ReadChar();
				}
			}

			private void SkipLiteral()
			{
				int c;
				do
				{
					c = ReadChar();
				}
				while (!IsLineEnd(c));
			}

			/// <summary>
			/// An LF increments lineNumber and resets column to 1; every other value, end of input
			/// included, advances column.
			/// </summary>
			private int ReadChar()
			{
				int c = ReadRawChar(reader);
				if (c == 10)
				{
					lineNumber++;
					column = 1;
				}
				else
				{
					column++;
				}
				return c;
			}

			/// <summary>
			/// Peeking does not move lineNumber or column.
			/// </summary>
			private int PeekChar()
			{
				return PeekRawChar(reader);
			}

			private bool IsDelimiter(int c)
			{
				return ContainsChar((char[])delimiters, c);
			}

			private bool IsExpectedChar(int c)
			{
				return ContainsChar((char[])expectedChars, c);
			}

			private bool ContainsChar(char[] chars, int c)
			{
				for (int i = 0; i < chars.Length; i++)
				{
					if (c == chars[i])
					{
						return true;
					}
				}
				return false;
			}

			private bool IsWhitespace(int c)
			{
				return c == 32 || c == 9 || c == 13 || c == 10;
			}

			/// <summary>
			/// Stops at LF even though IsWhitespace accepts it, so the line boundary survives for
			/// the callers.
			/// </summary>
			private void SkipWhitespaceAndComments()
			{
				while (IsWhitespace(PeekChar()) && !IsLineEnd(PeekChar()))
				{
					ReadChar();
				}
			}

			private bool IsLineEnd(int c)
			{
				// -1 is TextReader's end of input, which makes every line loop also end at end of
				// file.
				return c == 10 || c == -1;
			}

			internal static void CloseReader(object textReader)
			{
				((TextReader)textReader).Close();
			}

			internal static void DisposeInstance(object parser, bool disposing)
			{
				((JsonStreamParser)parser).Dispose(disposing);
			}

			internal static void CopyArray(object source, int sourceIndex, object destination, int destinationIndex, int length)
			{
				Array.Copy((Array)source, sourceIndex, (Array)destination, destinationIndex, length);
			}

			internal static object GetMessage(int id)
			{
				return global::Resources.ResourceStrings.GetString(id);
			}

			internal static void MarkNoFinalize(object instance)
			{
				GC.SuppressFinalize(instance);
			}

			internal static int GetBufferLength(object builder)
			{
				return ((StringBuilder)builder).Length;
			}

			internal static object RemoveFromBuffer(object builder, int startIndex, int length)
			{
				return ((StringBuilder)builder).Remove(startIndex, length);
			}

			internal static object AppendChar(object builder, char value)
			{
				return ((StringBuilder)builder).Append(value);
			}

			internal static object TrimEndChars(object text, object chars)
			{
				return ((string)text).TrimEnd((char[])chars);
			}

			internal static object AppendText(object builder, object text)
			{
				return ((StringBuilder)builder).Append((string)text);
			}

			internal static object FormatMessage(object format, object arg)
			{
				return string.Format((string)format, arg);
			}

			internal static int ReadRawChar(object textReader)
			{
				return ((TextReader)textReader).Read();
			}

			internal static int PeekRawChar(object textReader)
			{
				return ((TextReader)textReader).Peek();
			}
		}

		internal sealed partial class ConfigEntry
		{
			/// <summary>
			/// Insertion order is kept, so GetNode indexes follow the order in which entries were
			/// added.
			/// </summary>
			private OrderedDictionary entries = new OrderedDictionary();
			private string name = "";
			private string sectionName;
			private int lineNumber;

			public ConfigEntry(string name, string sectionName)
			{
				this.name = name;
				this.sectionName = sectionName;
			}

			public ConfigEntry(string name) : this(name, null)
			{
			}

			public string Name
			{
				get
				{
					return name;
				}
			}

			public string GetSource()
			{
				return sectionName;
			}

			public int GetCount()
			{
				return CountEntries(entries);
			}

			/// <summary>
			/// Returns null when the key is absent.
			/// </summary>
			public string GetString2(string key)
			{
				string result = null;
				if (HasKey(key))
				{
					ConfigEntry2 entry = (ConfigEntry2)GetEntry(entries, key);
					result = (string)GetEntryValue(entry);
				}
				return result;
			}

			public ConfigEntry2 GetNode(int index)
			{
				return (ConfigEntry2)GetEntryAt(entries, index);
			}

			/// <summary>
			/// Collects names only from KeyValue entries, skipping sections, and keeps their stored
			/// order.
			/// </summary>
			public string[] GetKeys()
			{
				ArrayList keys = new ArrayList();
				for (int i = 0; i < CountEntries(entries); i++)
				{
					ConfigEntry2 entry = (ConfigEntry2)GetEntryAt(entries, i);
					if (GetEntryKind(entry) == EntryKind.KeyValue)
					{
						AppendItem(keys, GetEntryName(entry));
					}
				}
				string[] result = new string[GetItemCount(keys)];
				CopyItemsTo(keys, result, 0);
				return result;
			}
		}
	}
}
