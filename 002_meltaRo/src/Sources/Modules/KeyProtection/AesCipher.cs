using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace App.KeyProtection
{
	internal sealed partial class AesCipher
	{
		[DefaultMember("Item")]
		internal partial class EntryList : ICollection, IEnumerable
		{
			private object sections;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public ConfigEntry Item(int index)
			{
				return (ConfigEntry)GetSectionAt(sections, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public ConfigEntry Item(string name)
			{
				return (ConfigEntry)GetSectionByName(sections, name);
			}

			public int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return CountSections(sections);
				}
			}

			public object SyncRoot
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetSyncRoot(sections);
				}
			}

			public bool IsSynchronized
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetIsSynchronized(sections);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Add(ConfigEntry section)
			{
				if (ContainsSection(sections, section))
				{
					throw new ArgumentException((string)LookUpMessage(130958));
				}
				AddToTable(sections, GetSectionName(section), section);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveSection(string name)
			{
				RemoveFromTable(sections, name);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyTo(Array array, int index)
			{
				CopyToTable(sections, array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyToArray(ConfigEntry[] array, int index)
			{
				CopyToCollection(sections, array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerator GetEnumerator()
			{
				return (IEnumerator)GetSectionEnumerator(sections);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EntryList()
			{
				EnsureRuntimeLoadedForSections();
				sections = new OrderedDictionary();
				InitializeBase(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionAt(object table, int index)
			{
				return ((OrderedDictionary)table).EntryValueAt(index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionByName(object table, object name)
			{
				return ((OrderedDictionary)table)[name];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int CountSections(object table)
			{
				return ((OrderedDictionary)table).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSyncRoot(object table)
			{
				return ((OrderedDictionary)table).SyncRoot;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool GetIsSynchronized(object table)
			{
				return ((OrderedDictionary)table).IsSynchronized;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ContainsSection(object table, object key)
			{
				return ((OrderedDictionary)table).Contains(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object LookUpMessage(int id)
			{
				return global::Resources.ResourceStrings.GetString(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionName(object section)
			{
				return ((ConfigEntry)section).Name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddToTable(object table, object key, object value)
			{
				((OrderedDictionary)table).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RemoveFromTable(object table, object key)
			{
				((OrderedDictionary)table).Remove(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyToTable(object table, object array, int index)
			{
				((OrderedDictionary)table).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyToCollection(object collection, object array, int index)
			{
				((ICollection)collection).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionEnumerator(object table)
			{
				return ((OrderedDictionary)table).GetOrderedEnumerator();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureRuntimeLoadedForSections()
			{
				global::Bootstrap.Bootstrap.Initialize();
			}
		}

		internal sealed partial class ConfigEntry
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool HasKey(string key)
			{
				return !(GetEntry(entries, key) is null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetEntry(string key, string value, string comment)
			{
				ConfigEntry2 entry;
				if (!HasKey(key))
				{
					entry = new ConfigEntry2(key, value, EntryKind.Key, comment);
					AddEntry(entries, key, entry);
					return;
				}
				entry = (ConfigEntry2)GetEntry(entries, key);
				SetEntryValue(entry, value);
				SetEntryComment(entry, comment);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetValue(string key, string value)
			{
				ConfigEntry2 entry;
				if (!HasKey(key))
				{
					entry = new ConfigEntry2(key, value, EntryKind.Key, null);
					AddEntry(entries, key, entry);
					return;
				}
				entry = (ConfigEntry2)GetEntry(entries, key);
				SetEntryValue(entry, value);
				SetEntryComment(entry, sectionName);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AddComment(string comment)
			{
				string key = (string)ConcatStrings(LookUpResource(130938), lineNumber);
				ConfigEntry2 entry = new ConfigEntry2(key, null, EntryKind.Comment, comment);
				AddEntry(entries, key, entry);
				lineNumber++;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void AddBlankLine()
			{
				AddComment(null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveKey(string key)
			{
				if (HasKey(key))
				{
					RemoveEntry(entries, key);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EnsureRuntimeLoaded()
			{
				global::Bootstrap.Bootstrap.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int CountEntries(object table)
			{
				return ((OrderedDictionary)table).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEntry(object table, object key)
			{
				return ((OrderedDictionary)table)[key];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEntryValue(object entry)
			{
				return ((ConfigEntry2)entry).Value();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEntryAt(object table, int index)
			{
				return ((OrderedDictionary)table).EntryValueAt(index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static EntryKind GetEntryKind(object entry)
			{
				return ((ConfigEntry2)entry).Kind();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEntryName(object entry)
			{
				return ((ConfigEntry2)entry).Name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int AppendItem(object list, object item)
			{
				return ((ArrayList)list).Add(item);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetItemCount(object list)
			{
				return ((ArrayList)list).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyItems(object list, object array, int index)
			{
				((ArrayList)list).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetEntryValue(object entry, object value)
			{
				((ConfigEntry2)entry).SetValue((string)value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetEntryComment(object entry, object comment)
			{
				((ConfigEntry2)entry).SetComment((string)comment);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddEntry(object table, object key, object value)
			{
				((OrderedDictionary)table).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object LookUpResource(int id)
			{
				return global::Resources.ResourceStrings.GetString(id);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second)
			{
				return string.Concat(first, second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RemoveEntry(object table, object key)
			{
				((OrderedDictionary)table).Remove(key);
			}
		}

		internal partial class EmitWriter : IDisposable
		{
			private int indentLevel;

			private bool autoFlush;

			private WriterState state;

			private char commentChar;

			private char separator;

			private object innerWriter;

			private object lineSuffix;

			private object buffer;

			private object baseStream;

			private bool isDisposed;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public int Indent()
			{
				return indentLevel;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetIndent(int value)
			{
				if (value < 0)
				{
					throw new ArgumentException((string)LookupString(131012));
				}
				indentLevel = value;
				RemoveFromBuilder(buffer, 0, GetLength(buffer));
				for (int i = 0; i < value; i++)
				{
					AppendChar(buffer, ' ');
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public bool AutoFlush()
			{
				return autoFlush;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetAutoFlush(bool value)
			{
				autoFlush = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public WriterState State()
			{
				return state;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public char CommentCharacter()
			{
				return commentChar;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetCommentCharacter(char value)
			{
				commentChar = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public char SeparatorCharacter()
			{
				return separator;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public void SetSeparatorCharacter(char value)
			{
				separator = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public Stream BaseStream()
			{
				return (Stream)baseStream;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EmitWriter(TextWriter writer)
			{
				Prepare();
				commentChar = ';';
				separator = '=';
				lineSuffix = LookupString(131070);
				buffer = new StringBuilder();
				InitializeBase(this);
				innerWriter = writer;
				StreamWriter streamWriter = writer as StreamWriter;
				if (streamWriter != null)
				{
					baseStream = GetBaseStream(streamWriter);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose2()
			{
				CloseWriter(innerWriter);
				state = WriterState.Closed;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Flush2()
			{
				FlushWriter(innerWriter);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				return innerWriter.ToString();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteSection(string name)
			{
				ThrowIfClosed();
				state = WriterState.Section;
				WriteLineText((string)ConcatThree(LookupString(69950), name, LookupString(84368)));
			}
		}
	}
}
