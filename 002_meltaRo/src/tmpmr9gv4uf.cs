/*
 * Parses a line-based config text one character at a time from a TextReader. A line is either a
 * section name in square brackets, or a key, a delimiter and a value that may be quoted, followed
 * by optional text after a comment marker. Every consumed character goes through ReadChar, which
 * updates the line and column counters. Lookahead goes through PeekChar, so scanning methods can
 * stop at a line feed or end of stream without consuming it. The key or section name builds up in
 * lineBuilder, the value in keyBuilder and the trailing text in nameBuilder, and each is trimmed
 * at the end. The static methods are casting wrappers around TextReader, StringBuilder, string,
 * Array and GC calls, and LicenseRecord holds a name, an optional value and an entry list.
 */
using Reporting;
using Startup;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Reporting
{
	internal sealed partial class AesCipherHelper
	{
		internal partial class ConfigLineReader : IDisposable
		{
			/// <summary>
			/// Collects the rest of the current line into nameBuilder and sets hasName. The line
			/// feed that ends the loop is appended too, and the final trim removes it along with
			/// any carriage return or trailing spaces.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadUntilEndOfLine()
			{
				int ch = -1;
				SkipLeadingWhitespace();
				hasName = true;
				do
				{
					ch = ReadChar();
					AppendChar(nameBuilder, (char)ch);
				}
				while (!IsEndOfLine(ch));
				TrimTrailingWhitespace((StringBuilder)nameBuilder);
			}

			/// <summary>
			/// Rebuilds the builder in place without trailing whitespace, since TrimEnd with a null
			/// array trims white-space characters; a builder holding "key \r\n" ends up as "key".
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void TrimTrailingWhitespace(StringBuilder builder)
			{
				string text = builder.ToString();
				RemoveFromBuilder(builder, 0, GetBuilderLength(builder));
				AppendString(builder, TrimEndChars(text, null));
			}

			/// <summary>
			/// Parses a key-value line: the key goes into lineBuilder up to the first delimiter
			/// character, the delimiter is consumed, then the value and any trailing marker text
			/// are read. For "name = v" with '=' as a delimiter, lineBuilder holds "name " and is
			/// trimmed to "name" only after the rest of the line is read.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ParseEntries()
			{
				int ch = -1;
				currentMode = ReadResult2.Key;
				while (true)
				{
					ch = PeekChar();
					if (IsDelimiter(ch))
					{
						break;
					}
					if (IsEndOfLine(ch))
					{
						// A line that ends before any delimiter is an error, and the message is
						// formatted with the first delimiter character.
						throw new ConfigException(this, (string)FormatMessage(GetString(130758), ((char[])delimiterChars)[0]));
					}
					AppendChar(lineBuilder, (char)ReadChar());
				}
				ReadChar();
				ReadQuotedValue();
				ReadKeyValue();
				TrimTrailingWhitespace((StringBuilder)lineBuilder);
			}

			/// <summary>
			/// Reads the value into keyBuilder. count tracks the non-whitespace characters peeked,
			/// so a double quote opens a quoted value only when it comes first; any later quote
			/// ends the value and is consumed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadQuotedValue()
			{
				int ch = -1;
				bool quoted = false;
				int count = 0;
				StringBuilder continuation = null;
				SkipLeadingWhitespace();
				while (true)
				{
					ch = PeekChar();
					if (!IsWhitespace(ch))
					{
						count++;
					}
					if (ch == 34)
					{
						ReadChar();
						if (!quoted && count == 1)
						{
							quoted = true;
							continue;
						}
						break;
					}
					// A quoted value must close on the same line.
					if (quoted && IsEndOfLine(ch))
					{
						throw new ConfigException(this, (string)GetString(130830));
					}
					// With inComment set, a backslash followed only by spaces or tabs (carriage
					// returns are dropped) and then a line feed joins the next line, and the
					// backslash, the whitespace and the line feed are discarded. Otherwise the
					// backslash and the whitespace read after it are copied into the value.
					if (inComment && ch == 92)
					{
						continuation = new StringBuilder();
						AppendChar(continuation, (char)ReadChar());
						while (PeekChar() != 10 && IsWhitespace(PeekChar()))
						{
							if (PeekChar() != 13)
							{
								AppendChar(continuation, (char)ReadChar());
							}
							else
							{
								ReadChar();
							}
						}
						if (PeekChar() == 10)
						{
							ReadChar();
							continue;
						}
						AppendString(keyBuilder, continuation.ToString());
					}
					// Outside quotes, when the OugiL1kptK flag is set, a comment-marker character
					// ends the value without being consumed, so ReadKeyValue sees it next.
					if (!quoted && OugiL1kptK && IsInWhitespaceSet(ch))
					{
						break;
					}
					if (IsEndOfLine(ch))
					{
						break;
					}
					AppendChar(keyBuilder, (char)ReadChar());
				}
				// Only unquoted values are trimmed, so trailing spaces inside quotes are kept.
				if (!quoted)
				{
					TrimTrailingWhitespace((StringBuilder)keyBuilder);
				}
			}

			/// <summary>
			/// Reads a section header. The first character read is discarded as the opening
			/// bracket, and the name up to ']' goes into lineBuilder. A line that ends before ']'
			/// throws, and everything from ']' to the end of the line is skipped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadSectionName()
			{
				int ch = -1;
				currentMode = ReadResult2.Section;
				ReadChar();
				while (true)
				{
					ch = PeekChar();
					if (ch == 93)
					{
						break;
					}
					if (IsEndOfLine(ch))
					{
						throw new ConfigException(this, (string)GetString(130886));
					}
					AppendChar(lineBuilder, (char)ReadChar());
				}
				SkipToDelimiter();
				TrimTrailingWhitespace((StringBuilder)lineBuilder);
			}

			/// <summary>
			/// Consumes what is left of the line after the value. At the first comment-marker
			/// character, the remainder is either discarded when endOfStream is set, or captured
			/// into nameBuilder by ReadUntilEndOfLine; other characters are dropped.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadKeyValue()
			{
				int ch = ReadChar();
				while (!IsEndOfLine(ch))
				{
					if (IsInWhitespaceSet(ch))
					{
						if (endOfStream)
						{
							SkipToDelimiter();
						}
						else
						{
							ReadUntilEndOfLine();
						}
						return;
					}
					ch = ReadChar();
				}
			}

			/// <summary>
			/// Discards characters through the next line feed or the end of the stream.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void SkipToDelimiter()
			{
				int ch = -1;
				do
				{
					ch = ReadChar();
				}
				while (!IsEndOfLine(ch));
			}

			/// <summary>
			/// A line feed increments charCount, which therefore counts lines, and resets
			/// columnNumber to 1. Any other character advances the column, including -1 at end of
			/// stream.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private int ReadChar()
			{
				int ch = ReadFromReader(reader);
				if (ch == 10)
				{
					charCount++;
					columnNumber = 1;
				}
				else
				{
					columnNumber++;
				}
				return ch;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private int PeekChar()
			{
				return PeekFromReader(reader);
			}

			/// <summary>
			/// Tests membership in commentMarkers, not in a set of whitespace characters.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsInWhitespaceSet(int ch)
			{
				return ContainsChar((char[])commentMarkers, ch);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsDelimiter(int ch)
			{
				return ContainsChar((char[])delimiterChars, ch);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool ContainsChar(char[] chars, int ch)
			{
				for (int i = 0; i < chars.Length; i++)
				{
					if (ch == chars[i])
					{
						return true;
					}
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsWhitespace(int ch)
			{
				// Line feed counts as whitespace here, which is why SkipLeadingWhitespace checks
				// for the end of the line separately.
				return ch == 32 || ch == 9 || ch == 13 || ch == 10;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void SkipLeadingWhitespace()
			{
				// Stops before a line feed, so the caller can still detect the end of the line.
				while (IsWhitespace(PeekChar()))
				{
					if (IsEndOfLine(PeekChar()))
					{
						return;
					}
					ReadChar();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsEndOfLine(int ch)
			{
				// TextReader returns -1 at end of stream, so the end of input also ends a line.
				return ch == 10 || ch == -1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Initialize()
			{
				Bootstrapper.WarmUp();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseReader(object textReader)
			{
				((TextReader)textReader).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeParser(object parser, bool disposing)
			{
				((ConfigLineReader)parser).Dispose(disposing);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyArray(object source, int sourceIndex, object destination, int destinationIndex, int length)
			{
				Array.Copy((Array)source, sourceIndex, (Array)destination, destinationIndex, length);
			}

			/// <summary>
			/// Looks up a message text by numeric id; the parser's exception messages come from
			/// here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetString(int id)
			{
				return Resources2.StringTable.TQAOyyL3Eq(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SuppressFinalizer(object target)
			{
				GC.SuppressFinalize(target);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetBuilderLength(object builder)
			{
				return ((StringBuilder)builder).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RemoveFromBuilder(object builder, int startIndex, int length)
			{
				return ((StringBuilder)builder).Remove(startIndex, length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendChar(object builder, char value)
			{
				return ((StringBuilder)builder).Append(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimEndChars(object text, object trimChars)
			{
				return ((string)text).TrimEnd((char[])trimChars);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendString(object builder, object value)
			{
				return ((StringBuilder)builder).Append((string)value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FormatMessage(object format, object argument)
			{
				return string.Format((string)format, argument);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ReadFromReader(object textReader)
			{
				return ((TextReader)textReader).Read();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int PeekFromReader(object textReader)
			{
				return ((TextReader)textReader).Peek();
			}
		}

		internal sealed partial class LicenseRecord
		{
			private EntryList entries;

			private string name;

			private string value;

			private int index;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LicenseRecord(string name, string value)
			{
				// The value may be null, which is what the single-name constructor passes.
				OFfb7hwypv3sFPZp3rvg();
				entries = new EntryList();
				this.name = name;
				this.value = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LicenseRecord(string name)
				: this(name, null)
			{
				OFfb7hwypv3sFPZp3rvg();
			}

			public string Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return name;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public string GetValue()
			{
				return value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public int GetCount()
			{
				return hEKHY3wyAh39jHDgKYp3(entries);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public string FindValue(string key)
			{
				// Stays null when the HmFRULh5FI check on the key fails; otherwise the text comes
				// from the entry looked up in entries by key.
				string text = null;
				if (HmFRULh5FI(key))
				{
					ConfigEntry entry = (ConfigEntry)BERlC1wy1pj463LbBJIN(entries, key);
					text = (string)J9b7D6wyGn1UrtyTEutu(entry);
				}
				return text;
			}
		}
	}
}
