/*
 * Parses an INI-like configuration text into a collection of license records, and exposes thin
 * object-typed wrappers over the reader, writer, record and collection types. ReadLine2 builds a
 * ConfigLineReader for a TextReader and sets its options from a read mode. LoadEntries then drains
 * such a reader into the entries collection, tracking the open record across lines. Section lines
 * open a new record, key lines fill it, and lines classified as Empty either set the open record's
 * value or are appended to the DcMinMAUrm list. Every static helper takes object arguments, casts
 * them to one concrete type and forwards a single call, so an argument of the wrong type fails at
 * the cast.
 */
using System;
using System.IO;
using System.Collections;
namespace Reporting {
internal sealed partial class AesCipherHelper {
internal sealed partial class CipherStream {
/// <summary>
/// Reads every remaining token of the reader into entries, switching on each token's kind, and
/// calls AdvanceLine once after the loop ends.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void LoadEntries (
AesCipherHelper.ConfigLineReader reader 
) 
{
// Clears the reader's end-of-stream flag through SetEndOfStream before the first ReadToken call.
SetFlag(reader, false);
// inSection becomes true at the first section line and is never reset, so Empty lines after any
// section go to current, while Empty lines before the first section go to DcMinMAUrm.
bool inSection = false;
// Key lines and in-section Empty lines act on current, so they rely on a section line having set
// it first.
AesCipherHelper.LicenseRecord current = null;
// Each HasMoreLines call forwards to ReadToken; GetReadResult, GetLineName and GetValue below read
// the reader's state after that call.
while (HasMoreLines(reader))
{
// Line kinds other than Section, Key and Empty fall through the switch with no effect.
switch (GetReadResult(reader))
{
case AesCipherHelper.ReadResult2.Section : 
{
inSection = true;
// A section name that is already present is removed (AddKey forwards to Remove) before the new
// record is added, so a repeated section replaces the earlier one rather than merging with it: two
// sections named A leave only the record built from the second.
if (FindEntry(entries, GetLineName(reader)) != null) {
AddKey(entries, GetLineName(reader));
}
// The record's second argument is GetValue, which reads the reader's GetNameText, not
// GetLineValue.
current = new AesCipherHelper.LicenseRecord ((string )GetLineName(reader), (string )GetValue(reader));
AddEntry(entries, current);
break;
}
case AesCipherHelper.ReadResult2.Key : 
{
// Passes the line name, GetLineValue (GetValueText) and GetValue (GetNameText), in that order, to
// the current record's SetEntry.
InitializeEntry(current, GetLineName(reader), GetLineValue(reader), GetValue(reader));
break;
}
case AesCipherHelper.ReadResult2.Empty : 
{
if (inSection) {
SetEntryValue(current, GetValue(reader));
}
else 
{
AddPending(DcMinMAUrm, GetValue(reader));
}
break;
}
}
}
// Runs once after the loop and forwards to the reader's Close3.
AdvanceLine(reader);
}
/// <summary>
/// Wraps textReader in a new ConfigLineReader and sets its options from mode, returning the reader
/// before any line is read.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private AesCipherHelper.ConfigLineReader ReadLine2 (
System.IO.TextReader textReader 
, AesCipherHelper.ReadMode mode 
) 
{
AesCipherHelper.ConfigLineReader reader = new AesCipherHelper.ConfigLineReader (textReader ); 
switch ((mode ))
{
// Standard keeps the reader's constructor defaults; a mode value not listed here does the same.
case AesCipherHelper.ReadMode.Standard : 
{
break;
}
case AesCipherHelper.ReadMode.ColonSeparated :
{
// ColonSeparated turns blank skipping off and sets the key separators to a one-element array
// holding ':'.
SetSkip(reader, false);
char[] separators = new char [1];
separators [0] = ':';
SplitLine(reader, separators );
break;
}
case AesCipherHelper.ReadMode.LineContinuation : 
{
// LineContinuation also turns blank skipping off, and sets the reader's in-value state to true
// before any line is read.
SetSkip(reader, false);
SetActive(reader, true);
break;
}
}
return reader;
}
/// <summary>
/// Forwards to Startup.Bootstrapper.WarmUp; the ConfigException and ConfigIdAttribute constructors
/// make the same call first.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeRuntime() {
Startup.Bootstrapper.WarmUp();
}
/// <summary>
/// Returns an ArrayList's enumerator, which pairs with MoveNextItem and CurrentItem.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetItemEnumerator(
object e ) 
{
return ((System.Collections.ArrayList )e ).GetEnumerator();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CurrentItem(
object e ) 
{
return ((System.Collections.IEnumerator )e ).Current;
}
/// <summary>
/// Forwards o, cast to string, to ConfigWriter.WriteSeparatedValue.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void WriteLine(
object e 
, object o 
) 
{
((AesCipherHelper.ConfigWriter )e ).WriteSeparatedValue((string )o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool MoveNextItem(
object e ) 
{
return ((System.Collections.IEnumerator )e ).MoveNext();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeItem(
object e ) 
{
((System.IDisposable )e ).Dispose();
}
/// <summary>
/// Passes index o to ConfigEntryCollection.GetAt; GetEntryCount returns the Count that bounds it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetEntryAt(
object e 
, int o 
) 
{
return ((AesCipherHelper.ConfigEntryCollection )e ).GetAt(o );
}
/// <summary>
/// GetEntryName, GetEntryData (GetValue), GetEntryPart (GetPart by index) and GetPartCount
/// (GetCount) each read one member of a LicenseRecord.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetEntryName(
object e ) 
{
return ((AesCipherHelper.LicenseRecord )e ).Name;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetEntryData(
object e ) 
{
return ((AesCipherHelper.LicenseRecord )e ).GetValue();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void WritePair(
object e 
, object o 
, object z 
) 
{
((AesCipherHelper.ConfigWriter )e ).WriteAttribute((string )o , (string )z );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetEntryPart(
object e 
, int o 
) 
{
return ((AesCipherHelper.LicenseRecord )e ).GetPart(o );
}
/// <summary>
/// Returns the same ReadResult2 kind that LoadEntries switches on; GetNodeName, GetNodeValue and
/// GetNodeTitle read the entry's Name, GetValue and GetTitle.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static AesCipherHelper.ReadResult2 GetNodeKind(
object e ) 
{
return ((AesCipherHelper.ConfigEntry )e ).GetKind();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetNodeName(
object e ) 
{
return ((AesCipherHelper.ConfigEntry )e ).Name;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetNodeValue(
object e ) 
{
return ((AesCipherHelper.ConfigEntry )e ).GetValue();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetNodeTitle(
object e ) 
{
return ((AesCipherHelper.ConfigEntry )e ).GetTitle();
}
/// <summary>
/// Passes three strings, in order, to ConfigWriter.WriteKeyValueWithSuffix.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void WriteEntry(
object e 
, object o 
, object z 
, object aa 
) 
{
((AesCipherHelper.ConfigWriter )e ).WriteKeyValueWithSuffix((string )o , (string )z 
, (string )aa );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetPartCount(
object e ) 
{
return ((AesCipherHelper.LicenseRecord )e ).GetCount();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetEntryCount(
object e ) 
{
return ((AesCipherHelper.ConfigEntryCollection )e ).Count;
}
/// <summary>
/// EndWriting closes a ConfigWriter through Close2, while CloseStream closes a plain TextWriter.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void EndWriting(
object e ) 
{
((AesCipherHelper.ConfigWriter )e ).Close2();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CloseStream(
object e ) 
{
((System.IO.TextWriter )e ).Close();
}
/// <summary>
/// Forwards to the reader's SetEndOfStream.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFlag(
object e 
, bool o 
) 
{
((AesCipherHelper.ConfigLineReader )e ).SetEndOfStream(o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static AesCipherHelper.ReadResult2 GetReadResult(
object e ) 
{
return ((AesCipherHelper.ConfigLineReader )e ).GetLineKind();
}
/// <summary>
/// Returns the reader's GetNameText, not its GetValueText; GetLineValue returns the latter.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetValue(
object e ) 
{
return ((AesCipherHelper.ConfigLineReader )e ).GetNameText();
}
/// <summary>
/// Appends to an ArrayList and returns the index ArrayList.Add gives the new item, for example 0
/// for an empty list.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int AddPending(
object e 
, object o 
) 
{
return ((System.Collections.ArrayList )e ).Add(o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetEntryValue(
object e 
, object o 
) 
{
((AesCipherHelper.LicenseRecord )e ).SetValue((string )o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLineName(
object e ) 
{
return ((AesCipherHelper.ConfigLineReader )e ).Name;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object FindEntry(
object e 
, object o 
) 
{
return ((AesCipherHelper.ConfigEntryCollection )e ).Find((string )o );
}
/// <summary>
/// Removes the entry named o from the collection; LoadEntries calls it only after FindEntry has
/// found that name.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddKey(
object e 
, object o 
) 
{
((AesCipherHelper.ConfigEntryCollection )e ).Remove((string )o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddEntry(
object e 
, object o 
) 
{
((AesCipherHelper.ConfigEntryCollection )e ).Add((AesCipherHelper.LicenseRecord )o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetLineValue(
object e ) 
{
return ((AesCipherHelper.ConfigLineReader )e ).GetValueText();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeEntry(
object e 
, object o 
, object z 
, object aa 
) 
{
((AesCipherHelper.LicenseRecord )e ).SetEntry((string )o , (string )z 
, (string )aa );
}
/// <summary>
/// Returns true while ReadToken reports another token; LoadEntries uses this as its loop condition.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool HasMoreLines(
object e ) 
{
return ((AesCipherHelper.ConfigLineReader )e ).ReadToken();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AdvanceLine(
object e ) 
{
((AesCipherHelper.ConfigLineReader )e ).Close3();
}
/// <summary>
/// SetSkip, SplitLine and SetActive forward to SetSkipBlank, SetKeySeparators and SetInValue;
/// ReadLine2 calls them before any token is read.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSkip(
object e 
, bool o 
) 
{
((AesCipherHelper.ConfigLineReader )e ).SetSkipBlank(o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SplitLine(
object e 
, object o 
) 
{
((AesCipherHelper.ConfigLineReader )e ).SetKeySeparators((char[] )o );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetActive(
object e 
, bool o 
) 
{
((AesCipherHelper.ConfigLineReader )e ).SetInValue(o );
}
}
}
}
