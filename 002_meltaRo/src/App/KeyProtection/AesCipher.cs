using System;
using System.Runtime.CompilerServices;
using Resources;

namespace App.KeyProtection
{
	internal sealed partial class AesCipher
	{
		internal sealed partial class OrderedDictionary : System.Collections.IDictionary, System.Collections.ICollection, System.Collections.IEnumerable
		{
			/// <summary>
			/// Removes the entry at a list position from both the hash table and the ordered list,
			/// so the two stay in step.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveAt2(int index)
			{
				// Only the upper bound is checked here. A negative index makes the ArrayList
				// indexer below throw ArgumentOutOfRangeException before either collection
				// changes.
				if (index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)GetResourceString(131184));
				}
				// The key has to be read from the list entry before that entry is removed. That is
				// why the table removal comes first.
				RemoveFromTable(aOOiff2T9V, ((System.Collections.DictionaryEntry)GetListItem(entryList, index)).Key);
				RemoveListItemAt(entryList, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public System.Collections.IEnumerator GetOrderedEnumerator()
			{
				// The enumerator holds this same ArrayList, not a copy. Entries come back in list
				// order, and changes made to the dictionary while enumerating show up in the
				// enumeration.
				return new AesCipher.OrderedDictionaryEnumerator((System.Collections.ArrayList)entryList);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
			{
				return new AesCipher.OrderedDictionaryEnumerator((System.Collections.ArrayList)entryList);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return new AesCipher.OrderedDictionaryEnumerator((System.Collections.ArrayList)entryList);
			}

			/// <summary>
			/// Does a linear scan of the ordered list using the stored key's Equals. Returns the
			/// first matching position, or -1 when no entry has the key.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private int IndexOfKey(object key)
			{
				for (int i = 0; i < GetListCount(entryList); i++)
				{
					System.Collections.DictionaryEntry dictionaryEntry = (System.Collections.DictionaryEntry)GetListItem(entryList, i);
					if (dictionaryEntry.Key.Equals(key))
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// The table and the list are both created before the instance is passed on, so the
			/// call at the end sees both collections allocated and empty.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public OrderedDictionary()
			{
				FlushLog();
				aOOiff2T9V = new System.Collections.Hashtable();
				entryList = new System.Collections.ArrayList();
				kdnrHsQszZU2gN4ftqBu(this);
			}

			/// <summary>
			/// These static helpers take object and cast it. Passing anything other than the
			/// expected ArrayList or Hashtable throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetListCount(object list)
			{
				return ((System.Collections.ArrayList)list).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsReady()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsClosed()
			{
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetListItem(object list, int index)
			{
				return ((System.Collections.ArrayList)list)[index];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetResourceString(int index)
			{
				return ResourceStrings.sEAuqogTuc(index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetListItem(object list, int index, object value)
			{
				((System.Collections.ArrayList)list)[index] = value;
			}

			/// <summary>
			/// The indexer setter adds the key or overwrites an existing value. It never throws for
			/// a duplicate.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetTableItem(object table, object key, object value)
			{
				((System.Collections.Hashtable)table)[key] = value;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetTableItem(object table, object key)
			{
				// For a missing key this returns null rather than throwing, so a stored null value
				// can't be told apart from an absent key.
				return ((System.Collections.Hashtable)table)[key];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ContainsKey(object table, object key)
			{
				return ((System.Collections.Hashtable)table).Contains(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int AddToList(object list, object value)
			{
				return ((System.Collections.ArrayList)list).Add(value);
			}

			/// <summary>
			/// Hashtable.Add throws ArgumentException when the key is already present. Use
			/// SetTableItem when replacing is intended.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddToTable(object table, object key, object value)
			{
				((System.Collections.Hashtable)table).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ClearTable(object table)
			{
				((System.Collections.Hashtable)table).Clear();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ClearList(object list)
			{
				((System.Collections.ArrayList)list).Clear();
			}

			/// <summary>
			/// This copies in hash-table order, not in the insertion order kept by the list.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyTableTo(object table, object array, int index)
			{
				((System.Collections.Hashtable)table).CopyTo((Array)array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InsertIntoList(object list, int index, object value)
			{
				((System.Collections.ArrayList)list).Insert(index, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RemoveFromTable(object table, object key)
			{
				((System.Collections.Hashtable)table).Remove(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RemoveListItemAt(object list, int index)
			{
				((System.Collections.ArrayList)list).RemoveAt(index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FlushLog()
			{
				Bootstrap.Bootstrap.mJYulHfzkGgmh();
			}
		}

		internal sealed partial class OrderedDictionaryEnumerator : System.Collections.IDictionaryEnumerator, System.Collections.IEnumerator
		{
			/// <summary>
			/// Starts at -1, before the first element. Current and Entry are only valid after
			/// MoveNext has returned true.
			/// </summary>
			private int position;

			private object list;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal OrderedDictionaryEnumerator(System.Collections.ArrayList entries)
			{
				FlushLog();
				position = -1;
				// The list is assigned after this call, so it is still null while the call runs.
				g5KCx1QHdio81PGrEmQq(this);
				list = entries;
			}

			object System.Collections.IEnumerator.Current
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// This throws before the first MoveNext, after the end has been passed, and
					// when the list has shrunk below the current position.
					if (position < 0 || position >= GetListCount(list))
					{
						throw new InvalidOperationException();
					}
					return GetListItem(list, position);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public System.Collections.DictionaryEntry GetCurrentEntry()
			{
				if (position < 0 || position >= GetListCount(list))
				{
					throw new InvalidOperationException();
				}
				return (System.Collections.DictionaryEntry)GetListItem(list, position);
			}

			public System.Collections.DictionaryEntry Entry
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return GetCurrentEntry();
				}
			}

			public object Key
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return Entry.Key;
				}
			}

			public object Value
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return Entry.Value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool MoveNext()
			{
				// Position keeps rising on every call past the end. Repeated calls keep returning
				// false until Reset puts it back to -1.
				position++;
				if (position >= GetListCount(list))
				{
					return false;
				}
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Reset()
			{
				position = -1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FlushLog()
			{
				Bootstrap.Bootstrap.mJYulHfzkGgmh();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsReady()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsClosed()
			{
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetListCount(object list)
			{
				return ((System.Collections.ArrayList)list).Count;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetListItem(object list, int index)
			{
				return ((System.Collections.ArrayList)list)[index];
			}
		}

		internal sealed partial class CryptoState
		{
			public bool UseDefaultFont;

			public bool UseSystemColors;

			public bool ShowToolTips;

			public bool IsValid;

			public bool AllowResize;

			public object Header;

			public object Description;

			public object Prefix2;

			public object Caption;

			public bool ShowBorder;

			public object Tag;

			public bool EnableAnimation;

			public bool IsDirty;

			public bool IsLocked;

			public bool UseDarkMode;

			public bool IsVisible;

			public bool ShowGrid;

			public bool AllowDrag;

			public bool EnableShadow;

			public bool IsHighlighted;

			public bool IsSelected;

			public bool IsExpanded;

			public bool IsChecked;

			public bool IsReadOnly2;

			public bool IsFocusable;

			public bool IsTransparent;

			public bool UseRoundedCorners;

			public bool ShowHeader;

			public bool ShowFooter;

			public bool IsCompact;

			public bool IsBold;

			public bool IsItalic;

			public bool IsUnderlined;

			public bool AutoSize;

			public bool WrapText;

			public int Padding;

			public bool IsMultiline;

			public bool ShowScrollbars;

			public object HeaderPart;

			public object Title;

			public object Body;

			public bool IsEditable;

			public bool IsPinned;

			public bool IsCollapsed;

			public bool IsModal;

			public bool IsRequired;

			public bool UseCustomColors;

			public bool IsActive;

			public bool IsAvailable;

			internal object ErrorState;

			public object Label;

			public object Hint;

			public object Prefix;

			public object Suffix;

			public object Notes;

			public object Separator;

			public object HelpText;

			public object Heading;

			public bool IsIndexed;

			public bool IsSortable;

			public bool IsFilterable;

			public bool IsGrouped;

			public bool IsSearchable;

			public bool IsHidden;

			public bool IsEnabled;

			public DateTime CreatedAt;

			public object Watermark;

			public bool IsSelectable;

			public bool IsActive2;

			public bool AllowsOffline;

			public bool AllowsExport;

			public bool AllowsSync;

			public bool IsRightToLeft;

			public bool IsAutoHide;

			public int Spacing;

			public int SelectedIndex;

			public bool IsPrimary;

			public Products.AnchorStyle Alignment;

			public int Width;

			public int Height;

			public int MaxLength;

			public int Columns;

			public bool IsOpen;

			public object ErrorCaption;

			public object Summary;

			public bool IsNullable;

			public bool IsCaseSensitive;

			public bool IsDropTarget;

			public object ToolTip;

			public object Icon;

			public object FormatString;

			public object Prompt;

			public object ResourceKey;

			public object BaseUrl;

			public System.Drawing.Color HeaderColor;

			public System.Drawing.Color BorderColor;

			public bool IsDeleted;

			public bool IsDefault;

			public object Factory;

			public bool IsArchived;

			public bool IsDirty2;

			public object Container;

			public object ErrorDetails;

			public bool HasSupport;

			public DateTime CreatedOn;

			public bool IsSigned;

			public Products.AnchorStyle Direction;

			public int Depth;

			public object Fields;

			public bool IsBackground;

			internal object IconData;

			/// <summary>
			/// Fields not set here keep the language defaults: false, 0, null, or
			/// DateTime.MinValue.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CryptoState()
			{
				BNkqY0QHGp0AGAjRpyVf();
				UseSystemColors = true;
				IsValid = true;
				Header = "";
				Description = "";
				Prefix2 = "";
				Caption = "";
				ShowBorder = true;
				Tag = "";
				UseDarkMode = true;
				ShowGrid = true;
				EnableShadow = true;
				UseRoundedCorners = true;
				ShowHeader = true;
				AutoSize = true;
				// Padding, Spacing, Width, Height, MaxLength, Columns and Depth all get fixed
				// starting values.
				Padding = 9;
				ShowScrollbars = true;
				HeaderPart = "";
				Title = "";
				Body = gmHYROQHLeUDdvWG0pno(131198);
				UseCustomColors = true;
				IsActive = true;
				IsAvailable = true;
				ErrorState = new KeyStore();
				Label = "";
				Hint = "";
				Prefix = "";
				Suffix = "";
				Notes = "";
				Separator = "";
				HelpText = gmHYROQHLeUDdvWG0pno(131320);
				Heading = gmHYROQHLeUDdvWG0pno(131424);
				IsIndexed = true;
				IsSortable = true;
				IsGrouped = true;
				IsSearchable = true;
				IsHidden = true;
				CreatedAt = nJ8DBIQHcsMnJJvkN23R();
				Watermark = "";
				AllowsOffline = true;
				AllowsExport = true;
				AllowsSync = true;
				Spacing = 5;
				// -1 lies outside every valid zero-based index.
				SelectedIndex = -1;
				Width = 14;
				Height = 10;
				MaxLength = 10;
				Columns = 5;
				IsOpen = true;
				ErrorCaption = gmHYROQHLeUDdvWG0pno(131494);
				Summary = "";
				IsNullable = true;
				IsCaseSensitive = true;
				IsDropTarget = true;
				ToolTip = gmHYROQHLeUDdvWG0pno(131520);
				Icon = gmHYROQHLeUDdvWG0pno(131704);
				FormatString = gmHYROQHLeUDdvWG0pno(132348);
				Prompt = gmHYROQHLeUDdvWG0pno(132618);
				ResourceKey = gmHYROQHLeUDdvWG0pno(132962);
				BaseUrl = gmHYROQHLeUDdvWG0pno(133356);
				HeaderColor = BmBbJIQHfUWgF4KkEhJC();
				BorderColor = vCvvFAQHPRdRMTWNrm8v(157, 211, 252);
				IsDefault = true;
				// Both byte fields start as empty arrays, not null, so length checks work without
				// a null test.
				Factory = new byte[0];
				Container = new ExportDocument();
				ErrorDetails = gmHYROQHLeUDdvWG0pno(133530);
				// CreatedOn comes from a separate call than CreatedAt, so the two values may
				// differ.
				CreatedOn = nJ8DBIQHcsMnJJvkN23R();
				Depth = 1;
				Fields = new System.Collections.Hashtable();
				IconData = new byte[0];
				// This call runs last, after every field above has its default.
				LoGZDcQHoL5HImdZ1ROM(this);
			}
		}
	}
}
