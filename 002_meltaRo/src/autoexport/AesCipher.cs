/*
 * Writes line-oriented text through EmitWriter and keeps key/value pairs in insertion order with
 * OrderedDictionary. Every EmitWriter line is built as the text of buffer, then the line content,
 * then lineSuffix, and is written to innerWriter. A shared state field controls which calls are
 * allowed: WriteSection moves it to Section, and the key/value writers throw while it is still
 * Start or Preamble, so a section must be written before any field. OrderedDictionary stores each
 * pair twice, in the table dictionary for lookup and in entryList for position, and every mutator
 * updates both.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
namespace App.KeyProtection {
	internal sealed partial class AesCipher{
		internal partial class EmitWriter : IDisposable {

			public void WriteSection (string e, string o) {
				ThrowIfClosed ();
				state = WriterState.Section;
				// With a null o, FormatComment returns "", so the section line has no trailing
				// comment part.
				WriteLineText (LookupString(69950)+ e +LookupString(84368)+ FormatComment (o));
			}
			public void WriteKeyValue (string e, string o) {
				EnsureOpen ();
				// Produces key, resource string 113474, separator, resource string 113474 again,
				// then the escaped value.
				WriteLineText (e + LookupString(113474)+ separator + LookupString(113474)+ EscapeValue (o));
			}
			public void WriteTripleField (string e, string o, string z) {
				EnsureOpen ();
				WriteLineText (e + LookupString(113474)+ separator + LookupString(113474)+ EscapeValue (o) + FormatComment (z));
			}
			public void EndLine () {
                ThrowIfClosed();
				// The first blank line moves the writer out of Start, but only to Preamble, and
				// key/value writes are still rejected there.
				if (state == WriterState.Start)
					state = WriterState.Preamble;
				WriteLineText ("");
			}
			public void WriteOptionalLine (string e) {
				ThrowIfClosed ();
				if (state == WriterState.Start)
					state = WriterState.Preamble;
				if (e == null)
					WriteLineText ("");
				else
					WriteLineText (eKuicoZl9s.ToString () + LookupString(113474)+ e);
			}
			public void Dispose () {
				Dispose (true);
			}
			protected virtual void Dispose (bool e)
			{
				if (isDisposed)
					return;
				// The writer is closed before the underlying stream; a second Dispose returns
				// early because isDisposed is already set.
				CloseWriter(innerWriter);
				CloseStream(baseStream);
				isDisposed = true;
				// Finalization is suppressed only on the explicit Dispose path, where e is true.
				if (e)
					SkipFinalization(this);
			}
			private string EscapeValue (string data) {
				string e;
				// When autoFlush is set, the value is wrapped in double quotes before markers are
				// stripped.
				if (autoFlush)
					e = RemoveMarkers("\"" + data + "\"");
				else
					e = RemoveMarkers(data);
				return e;
			}
			private void EnsureOpen () {
				WriterState e;
				ThrowIfClosed ();
				e = state;
				// Start and Preamble get one message and Closed gets another, so callers can tell
				// "no section yet" apart from "closed".
				switch (e){
					case WriterState.Start:
					case WriterState.Preamble:
						throw new InvalidOperationException ((string)LookupString(131078));
					case WriterState.Closed:
						throw new InvalidOperationException ((string)LookupString(131140));
					default:
						return;}
			}
			private void ThrowIfClosed () {
				if (state == WriterState.Closed)
					throw new InvalidOperationException ((string)LookupString(131140));
			}
			private string FormatComment (string e) {
				object[] o;
				if (e == null)
					return "";
				o = new object[4];
				o[0] = LookupString(113474);
				o[1] = eKuicoZl9s;
				o[2] = LookupString(113474);
				o[3] = e;
				// Yields resource string 113474, eKuicoZl9s, resource string 113474, then the
				// text, which is the same shape as the prefix WriteOptionalLine writes.
				return string.Concat(o);
			}
			private void WriteIndented (string e) {
				((TextWriter)innerWriter).Write (((object)buffer).ToString () + e);
			}
			private void WriteLineText (string e) {
				WriteIndented ((e + lineSuffix));
			}
			private string RemoveMarkers (string e) {
				// Every occurrence of resource string 72028 is removed, not just the first.
				return ((string)e).Replace ((string)LookupString(72028),"");
			}
			internal static object LookupString (int e) {
				// All message and format text in EmitWriter comes from ResourceStrings.sEAuqogTuc
				// by numeric id.
				return global::Resources.ResourceStrings.sEAuqogTuc(e);
			}
			internal static int GetLength (object e) {
				return ((StringBuilder)e).Length;
			}
			internal static object RemoveFromBuilder (object e, int o, int z) {
				return ((StringBuilder)e).Remove(o, z);
			}
			internal static object AppendChar (object e, char o) {
				return ((StringBuilder)e).Append(o);
			}
			internal static object GetBaseStream (object e) {
				return ((StreamWriter)e).BaseStream;
			}
			internal static void CloseWriter (object e) {
				((TextWriter)e).Close();
			}
			internal static void FlushWriter (object e) {
				((TextWriter)e).Flush();
			}
			internal static object ConcatThree (object e, object o, object z) {
				return string.Concat((string)e, (string)o, (string)z);
			}
			internal static object ConcatFour (object e, object o, object z, object aa) {
				return string.Concat((string)e, (string)o, (string)z, (string)aa);
			}
			internal static object ConcatAll (object e) {
				return string.Concat((object[])e);
			}
			internal static object ConcatObjects (object e, object o, object z) {
				return string.Concat(e, o, z);
			}
			internal static void DisposeInstance (object e, bool o) {
				((EmitWriter)e).Dispose(o);
			}
			internal static void CloseStream (object e) {
				((Stream)e).Close();
			}
			internal static void SkipFinalization (object e) {
				GC.SuppressFinalize(e);
			}
			internal static object ConcatStrings (object e, object o) {
				return string.Concat((string)e, (string)o);
			}
			internal static void WriteToWriter (object e, object o) {
				((TextWriter)e).Write((string)o);
			}
			internal static object ReplaceText (object e, object o, object z) {
				return ((string)e).Replace((string)o, (string)z);
			}

		}

		internal sealed partial class OrderedDictionary : IDictionary, ICollection, IEnumerable {

			/// <summary>
			/// table answers key lookups, and entryList holds DictionaryEntry items in order. Every
			/// mutator updates both so that Count, which is read from the list, matches the table.
			/// </summary>
			private object table;
			private object entryList;
			public int Count {
				get {
					return ((IList)entryList).Count;
				}
			}
			public bool IsFixedSize {
				get {
					return false;
				}
			}
			public bool IsReadOnly {
				get {
					return false;
				}
			}
			public bool IsSynchronized {
				get {
					return false;
				}
			}
			public object EntryValueAt (int e) {
				return (object)((DictionaryEntry)((IList)entryList)[e]).Value;
			}
			public void SetEntryAt(int e, object o)
			{
				object z;
				DictionaryEntry aa;
				if (e < 0 || e >= Count)
					throw new ArgumentOutOfRangeException ((string)GetResourceString(131184));
				// The existing key is kept, and only the value is replaced in both stores.
				aa=(DictionaryEntry)((IList)entryList)[e];
				z = aa.Key;
				((IList)entryList)[e] = new DictionaryEntry (z, o);
				((IDictionary)table)[z] = o;
			}
    public object this[object e] {
				get {
					return ((IDictionary)table)[ e];
				}
				set {
					// An existing key keeps its position: the list slot at xLBitVarFY(e) is
					// overwritten. A new key is appended through Add.
					if (((IDictionary)table).Contains (e))
					{
						((IDictionary)table)[e] = value;
						((IList)entryList) [xLBitVarFY(e)]=new DictionaryEntry (e, value);
					}
					else
						Add (e, value);
				}
	        }
			public ICollection Keys {
				get {
					ArrayList e;
					int o;
					e = new ArrayList ();
					// Returns a new ArrayList in list order, so later changes to the dictionary do
					// not show in it.
					for (o = 0; o < ((IList)entryList).Count; ++ o)
						e.Add (((DictionaryEntry)((IList)entryList)[ o]).Key);
					return e;
				}
			}
			public ICollection Values {
				get {
					ArrayList e;
					int o;
					e = new ArrayList ();
					for (o = 0; o < ((IList)entryList).Count; ++ o)
						e.Add (((DictionaryEntry)((IList)entryList)[ o]).Value);
					return e;
				}
			}
			public object SyncRoot {
				get {
					return this;
				}
			}
			public void Add (object e, object o) {
				((IDictionary)table).Add (e, o);
				((IList)entryList).Add (new DictionaryEntry(e,o));
			}
			public void Clear () {
				((IDictionary)table).Clear ();
				((IList)entryList).Clear ();
			}
			public bool Contains (object e) {
				return ((IDictionary)table).Contains (e);
			}
			public void CopyTo (System.Array e, int o) {
				((ICollection)table).CopyTo (e, o);
			}
			public void CopyTo2 (DictionaryEntry[] e, int o) {
				((ICollection)table).CopyTo (e, o);
			}
			public void InsertAt (int e, object o, object z) {
				// e equal to Count is allowed and appends at the end; for example, with 3 entries,
				// indices 0 through 3 are accepted.
				if (e < 0 || e > Count)
					throw new ArgumentOutOfRangeException ((string)GetResourceString(131184));
				((IDictionary)table).Add (o, z);
				((IList)entryList).Insert (e, new DictionaryEntry (o, z));
			}
			public void Remove (object e) {
				((IDictionary)table).Remove (e);
				((IList)entryList).RemoveAt(xLBitVarFY(e));
			}
		}
	}
}
