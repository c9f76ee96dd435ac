/*
 * Exception for configuration errors that can carry a line reader, and that reports a position in
 * its message and serialized data when it does. GetLineNumber and GetColumnNumber ask the reader
 * through static helpers and fall back to 0 without one; Message and GetObjectData use the same
 * helpers. Every constructor runs Startup.Bootstrapper.WarmUp first and then sets errorText.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;
namespace Reporting {
internal sealed partial class AesCipherHelper  {
[System.Serializable]
internal sealed partial class ConfigException : System.SystemException
 {
/// <summary>
/// reader is cast to ConfigLineReader when it is read; while it is null, the position getters
/// return 0 and Message is just the base message.
/// </summary>
private object reader ;
private object errorText ;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[System.Runtime.CompilerServices.SpecialName]
public int GetLineNumber (
) 
{
if (reader != null) {
return ReadLineNumber(reader );
}
else 
{
return 0;
}
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[System.Runtime.CompilerServices.SpecialName]
public int GetColumnNumber (
) 
{
if (reader != null) {
return ReadColumnNumber(reader );
}
else 
{
return 0;
}
}
public override string Message  {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
get 
{
if (reader == null) {
return base.Message;
}
else 
{
// Formats with the invariant culture so the numbers do not vary with the current culture; the
// format string comes from the string table and receives the base message, the column and the line
// as arguments 0, 1 and 2.
object culture = GetInvariantCulture();
object format = LookupString(130522); 
object[] args = new object [3];
args [0] = base.Message;
args [1] = GetColumnNumber();
args [2] = GetLineNumber();
return (string )FormatMessage(culture , format 
, args );
}
}
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ConfigException (
) 
{
RunStartup();
errorText = "";
InitializeBase(this);
// errorText is set to a string-table entry only after base initialization.
errorText = LookupString(130588);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ConfigException (
string message 
, System.Exception innerException 
) 
{
RunStartup();
errorText = "";
InitializeBaseWithInner(this , message 
, innerException );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ConfigException (
string message 
) 
{
RunStartup();
errorText = "";
InitializeBaseWithMessage(this , message 
);
// This overload keeps the given message in errorText as well as passing it to the base.
errorText = message;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected ConfigException (
System.Runtime.Serialization.SerializationInfo info 
, System.Runtime.Serialization.StreamingContext context 
) 
{
RunStartup();
errorText = "";
InitializeBaseFromInfo(
this , info 
, context );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public override void GetObjectData (
System.Runtime.Serialization.SerializationInfo info 
, System.Runtime.Serialization.StreamingContext context 
) 
{
base.GetObjectData(info 
, context );
// Position values are added only when a reader is present, under names taken from the string
// table; otherwise only the base data is written.
if (reader != null) {
AddSerializedValue(info 
, LookupString(130634), ReadColumnNumber(reader ));
AddSerializedValue(info 
, LookupString(130658), ReadLineNumber(reader ));
}
}
/// <summary>
/// Returns the reader's GetColumnNumber, while ReadColumnNumber returns its GetLineNumber;
/// GetLineNumber, GetColumnNumber, Message and GetObjectData all go through these two helpers.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int ReadLineNumber (
object e 
) 
{
return ((AesCipherHelper.ConfigLineReader )e ).GetColumnNumber();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int ReadColumnNumber (
object e 
) 
{
return ((AesCipherHelper.ConfigLineReader )e ).GetLineNumber();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetMessageText (
object e 
) 
{
return ((System.Exception )e ).Message;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetInvariantCulture() {
return System.Globalization.CultureInfo.InvariantCulture;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object LookupString (
int e 
) 
{
// Fetches a string by integer id from Resources2.StringTable.
return Resources2.StringTable.GetString(e );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object FormatMessage (
object e 
, object o 
, object z 
) 
{
return string.Format ((System.IFormatProvider )e 
, (string )o
, (object [] )z );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RunStartup() {
Startup.Bootstrapper.WarmUp();
}
/// <summary>
/// Calls Exception.GetObjectData on e with the given info and context.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SerializeBase (
object e 
, object o 
, System.Runtime.Serialization.StreamingContext z 
) 
{
((System.Exception )e ).GetObjectData((System.Runtime.Serialization.SerializationInfo )o 
, z );
}
/// <summary>
/// Stores int z under the name o in a SerializationInfo.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddSerializedValue (
object e 
, object o 
, int z 
) 
{
((System.Runtime.Serialization.SerializationInfo )e ).AddValue((string )o
, z );
}
}}
}
