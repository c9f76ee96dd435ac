/*
 * Holds one GIF placement on a page as a set of properties and moves it to and from a SQLite
 * database over the application's shared connection. Query text, column names and parameter names
 * are fetched from a string table by integer key and joined with ids or a name. Reading follows a
 * fixed order: OpenGifReader or OpenByGifAndPage leaves a reader open in the shared reader field,
 * each call to LoadFromReader copies the next row into the properties, and CloseReaderIfOpen or
 * Dispose releases it. SaveGif writes the properties back through a data adapter, inserting or
 * updating according to the isNew flag, while the remaining methods run one-shot counts,
 * non-queries and deletes.
 */
namespace GifPageStore {
 using System;
 using System.Data;
 internal class GifPage:IDisposable {
 /// <summary>
 /// Chooses the SaveGif path: true appends a new row for insertion, false edits the first row the
 /// select returned. It defaults to false, so a caller creating a new record must call
 /// SetIsNew(true) before saving.
 /// </summary>
 private bool isNew;
 /// <summary>
 /// Shared by every reading method; the two open methods leave it open for LoadFromReader, while
 /// ExistsByName, TrySaveName and QueryFirstValue replace it and close it before returning.
 /// </summary>
 private System.Data.SQLite.SQLiteDataReader reader;
 public void Dispose() {
 // The null check makes a second Dispose do nothing, and clearing the field afterwards is what
 // keeps it that way.
 if (reader == null) {
 return;
 }
 reader.Dispose();
 reader = null;
 }
 public bool GetIsNew() {
 return isNew;
 }
 public void SetIsNew(bool e) {
 isNew = e;
 }
 public int GifID {
 get;
 set;
 }
 public string GifName {
 get;
 set;
 }
 public int PageID {
 get;
 set;
 }
 public string GifFileName {
 get;
 set;
 }
 public int BackMode {
 get;
 set;
 }
 public string BackColor {
 get;
 set;
 }
 public string GradientColor1 {
 get;
 set;
 }
 public string GradientColor2 {
 get;
 set;
 }
 public string PictureFileName {
 get;
 set;
 }
 public string BorderColor {
 get;
 set;
 }
 public int BorderThickness {
 get;
 set;
 }
 public double CornerRadius {
 get;
 set;
 }
 public double BorderPadding {
 get;
 set;
 }
 /// <summary>
 /// Loaded as true only when the stored integer is exactly 1; any other value, such as 2, reads as
 /// false.
 /// </summary>
 public bool BorderShadowEnabled {
 get;
 set;
 }
 public double BorderShadowDepth {
 get;
 set;
 }
 public double BorderShadowDirection {
 get;
 set;
 }
 public string BorderShadowColor {
 get;
 set;
 }
 public double BorderShadowOpacity {
 get;
 set;
 }
 public double BorderShadowBlurRadius {
 get;
 set;
 }
 /// <summary>
 /// Width, height, left and top are doubles here but are loaded through GetInt32 and bound as Int32
 /// parameters, so only whole values come from the database.
 /// </summary>
 public double GifWidth {
 get;
 set;
 }
 public double GifHeight {
 get;
 set;
 }
 public double GifLeft {
 get;
 set;
 }
 public double GifTop {
 get;
 set;
 }
 public double Angle {
 get;
 set;
 }
 /// <summary>
 /// Starts at -1 from the constructor until a row is loaded or a caller sets it.
 /// </summary>
 public int TransitionID {
 get;
 set;
 }
 /// <summary>
 /// Appends the id as decimal text to the query prefix and leaves the reader open so LoadFromReader
 /// can walk the matching rows one by one.
 /// </summary>
 public void OpenGifReader(int gifId) {
 string sql;
 System.Data.SQLite.SQLiteCommand command;
 sql = LookupString(16584) + gifId.ToString();
 command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 command.CommandText = sql;
 reader = command.ExecuteReader();
 }
 /// <summary>
 /// Works like OpenGifReader but filters by both ids, with a second table string placed between
 /// them.
 /// </summary>
 public void OpenByGifAndPage(int gifId, int pageId) {
 string sql;
 System.Data.SQLite.SQLiteCommand command;
 sql = LookupString(16656) + gifId.ToString() + LookupString(514) + pageId.ToString();
 command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 command.CommandText = sql;
 reader = command.ExecuteReader();
 }
 public bool ExistsByName(string name) {
 int count = 0;
 int ordinal = 0;
 string sql;
 System.Data.SQLite.SQLiteCommand command;
 // Lowercases the name and doubles each single quote, the SQL way to write a quote inside a string
 // literal, before placing it between the two query fragments.
 sql = LookupString(16726) + name.ToLower().Replace("'", "''") + LookupString(726);
 command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 command.CommandText = sql;
 reader = command.ExecuteReader();
 // Only the first row's count column is read; with no row or a NULL count, count stays 0 and the
 // method returns false.
 if (reader.Read()) {
 ordinal = reader.GetOrdinal(LookupString(732));
 if (!reader.IsDBNull(ordinal)) {
 count = reader.GetInt32(ordinal);
 }
 }
 // After this close the reader field holds a closed reader, so LoadFromReader cannot be used until
 // an open method runs again.
 reader.Close();
 return count > 0;
 }
 /// <summary>
 /// Follows the same steps as ExistsByName with a different query prefix; the result is only
 /// whether that query's count column is above zero.
 /// </summary>
 public bool TrySaveName(string name) {
 int count = 0;
 int ordinal = 0;
 string sql;
 System.Data.SQLite.SQLiteCommand command;
 sql = LookupString(16904) + name.ToLower().Replace("'", "''") + LookupString(726);
 command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 command.CommandText = sql;
 reader = command.ExecuteReader();
 if (reader.Read()) {
 ordinal = reader.GetOrdinal(LookupString(732));
 if (!reader.IsDBNull(ordinal)) {
 count = reader.GetInt32(ordinal);
 }
 }
 reader.Close();
 return count > 0;
 }
 /// <summary>
 /// Runs a non-query for the gif and page pair and returns the affected-row count reported by
 /// ExecuteNonQuery.
 /// </summary>
 public int ExecuteUpdate(int gifId, int pageId) {
 string sql;
 System.Data.SQLite.SQLiteCommand command;
 sql = LookupString(17066) + gifId.ToString() + LookupString(514) + pageId.ToString();
 command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 command.CommandText = sql;
 return command.ExecuteNonQuery();
 }
 /// <summary>
 /// Returns the affected-row count for the page id, so a caller can tell how many records the
 /// statement touched.
 /// </summary>
 public int DeleteByPage(int pageId) {
 string sql;
 System.Data.SQLite.SQLiteCommand command;
 sql = LookupString(17132) + pageId.ToString();
 command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 command.CommandText = sql;
 return command.ExecuteNonQuery();
 }
 /// <summary>
 /// Returns the integer column of the first row, or 0 when the query yields no row or a NULL there,
 /// so a stored 0 and an empty result look the same to the caller.
 /// </summary>
 public int QueryFirstValue() {
 int value = 0;
 int ordinal = 0;
 string sql;
 System.Data.SQLite.SQLiteCommand command;
 sql = LookupString(17200);
 command = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 command.CommandText = sql;
 reader = command.ExecuteReader();
 if (reader.Read()) {
 ordinal = reader.GetOrdinal(LookupString(1002));
 if (!reader.IsDBNull(ordinal)) {
 value = reader.GetInt32(ordinal);
 }
 }
 reader.Close();
 return value;
 }
 /// <summary>
 /// Requires an earlier OpenGifReader or OpenByGifAndPage call; otherwise the reader is null or
 /// closed and Read throws. Each call advances one row, and false means the rows are used up while
 /// the properties keep their previous values.
 /// </summary>
 public bool LoadFromReader() {
 int ordinal = 0;
 if (!reader.Read()) {
 return false;
 }
 // Columns are located by name through GetOrdinal, so their order in the query does not matter,
 // but a missing column throws partway through and leaves the earlier properties already
 // overwritten.
 ordinal = reader.GetOrdinal(LookupString(17280));
 GifID = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(17294));
 GifName = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1084));
 PageID = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(17312));
 GifFileName = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1128));
 BackMode = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1148));
 BackColor = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1170));
 GradientColor1 = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1202));
 GradientColor2 = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1234));
 PictureFileName = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1268));
 BorderColor = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1294));
 BorderThickness = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1328));
 CornerRadius = reader.GetDouble(ordinal);
 ordinal = reader.GetOrdinal(LookupString(9396));
 BorderPadding = reader.GetDouble(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1356));
 BorderShadowEnabled = reader.GetInt32(ordinal) == 1;
 ordinal = reader.GetOrdinal(LookupString(1398));
 BorderShadowDepth = reader.GetDouble(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1436));
 BorderShadowDirection = reader.GetDouble(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1482));
 BorderShadowColor = reader.GetString(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1520));
 BorderShadowOpacity = reader.GetDouble(ordinal);
 ordinal = reader.GetOrdinal(LookupString(1562));
 BorderShadowBlurRadius = reader.GetDouble(ordinal);
 ordinal = reader.GetOrdinal(LookupString(17338));
 // Left, top, width and height come back as 32-bit integers and widen to double on assignment.
 GifLeft = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(17356));
 GifTop = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(17372));
 GifWidth = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(17392));
 GifHeight = reader.GetInt32(ordinal);
 ordinal = reader.GetOrdinal(LookupString(2058));
 Angle = reader.GetDouble(ordinal);
 ordinal = reader.GetOrdinal(LookupString(2072));
 TransitionID = reader.GetInt32(ordinal);
 return true;
 }
 /// <summary>
 /// Builds an adapter whose select fills a DataSet, then either adds a row or edits the first
 /// fetched one, and lets adapter.Update send an insert for an added row or an update for a
 /// modified one. It always returns true, so database errors surface only as exceptions.
 /// </summary>
 public bool SaveGif() {
 string sql;
 System.Data.SQLite.SQLiteCommand selectCommand;
 System.Data.SQLite.SQLiteDataAdapter adapter;
 sql = LookupString(17414);
 selectCommand = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
 selectCommand.CommandText = sql;
 adapter = new System.Data.SQLite.SQLiteDataAdapter(selectCommand);
 adapter.InsertCommand = new System.Data.SQLite.SQLiteCommand(LookupString(17458), meltaRo.App.Connection);
 // Each parameter is tied to a source column by name, so Update copies that column's value from
 // the row into the parameter when the command runs.
 adapter.InsertCommand.Parameters.Add(LookupString(18974), System.Data.DbType.Int32, 4, LookupString(17280));
 adapter.InsertCommand.Parameters.Add(LookupString(18990), System.Data.DbType.String, 255, LookupString(17294));
 adapter.InsertCommand.Parameters.Add(LookupString(4530), System.Data.DbType.Int32, 4, LookupString(1084));
 adapter.InsertCommand.Parameters.Add(LookupString(19010), System.Data.DbType.String, 255, LookupString(17312));
 adapter.InsertCommand.Parameters.Add(LookupString(4578), System.Data.DbType.Int32, 4, LookupString(1128));
 adapter.InsertCommand.Parameters.Add(LookupString(4600), System.Data.DbType.String, 16, LookupString(1148));
 adapter.InsertCommand.Parameters.Add(LookupString(4624), System.Data.DbType.String, 16, LookupString(1170));
 adapter.InsertCommand.Parameters.Add(LookupString(4658), System.Data.DbType.String, 16, LookupString(1202));
 adapter.InsertCommand.Parameters.Add(LookupString(4692), System.Data.DbType.String, 255, LookupString(1234));
 adapter.InsertCommand.Parameters.Add(LookupString(4728), System.Data.DbType.String, 16, LookupString(1268));
 adapter.InsertCommand.Parameters.Add(LookupString(4756), System.Data.DbType.Int32, 4, LookupString(1294));
 adapter.InsertCommand.Parameters.Add(LookupString(4792), System.Data.DbType.Double, 8, LookupString(1328));
 adapter.InsertCommand.Parameters.Add(LookupString(11218), System.Data.DbType.Double, 8, LookupString(9396));
 adapter.InsertCommand.Parameters.Add(LookupString(4822), System.Data.DbType.Int32, 4, LookupString(1356));
 adapter.InsertCommand.Parameters.Add(LookupString(4866), System.Data.DbType.Double, 8, LookupString(1398));
 adapter.InsertCommand.Parameters.Add(LookupString(4906), System.Data.DbType.Double, 8, LookupString(1436));
 adapter.InsertCommand.Parameters.Add(LookupString(4954), System.Data.DbType.String, 16, LookupString(1482));
 adapter.InsertCommand.Parameters.Add(LookupString(4994), System.Data.DbType.Double, 8, LookupString(1520));
 adapter.InsertCommand.Parameters.Add(LookupString(5038), System.Data.DbType.Double, 8, LookupString(1562));
 adapter.InsertCommand.Parameters.Add(LookupString(19038), System.Data.DbType.Int32, 4, LookupString(17338));
 adapter.InsertCommand.Parameters.Add(LookupString(19058), System.Data.DbType.Int32, 4, LookupString(17356));
 adapter.InsertCommand.Parameters.Add(LookupString(19076), System.Data.DbType.Int32, 4, LookupString(17372));
 adapter.InsertCommand.Parameters.Add(LookupString(19098), System.Data.DbType.Int32, 4, LookupString(17392));
 adapter.InsertCommand.Parameters.Add(LookupString(5568), System.Data.DbType.Double, 8, LookupString(2058));
 adapter.InsertCommand.Parameters.Add(LookupString(5584), System.Data.DbType.Int32, 4, LookupString(2072));
 // The update command takes the same parameters as the insert command in a different order; values
 // still come from the row by source column.
 adapter.UpdateCommand = new System.Data.SQLite.SQLiteCommand(LookupString(19122), meltaRo.App.Connection);
 adapter.UpdateCommand.Parameters.Add(LookupString(18974), System.Data.DbType.Int32, 4, LookupString(17280));
 adapter.UpdateCommand.Parameters.Add(LookupString(18990), System.Data.DbType.String, 255, LookupString(17294));
 adapter.UpdateCommand.Parameters.Add(LookupString(4530), System.Data.DbType.Int32, 4, LookupString(1084));
 adapter.UpdateCommand.Parameters.Add(LookupString(19010), System.Data.DbType.String, 255, LookupString(17312));
 adapter.UpdateCommand.Parameters.Add(LookupString(4578), System.Data.DbType.Int32, 4, LookupString(1128));
 adapter.UpdateCommand.Parameters.Add(LookupString(4600), System.Data.DbType.String, 16, LookupString(1148));
 adapter.UpdateCommand.Parameters.Add(LookupString(4624), System.Data.DbType.String, 16, LookupString(1170));
 adapter.UpdateCommand.Parameters.Add(LookupString(4658), System.Data.DbType.String, 16, LookupString(1202));
 adapter.UpdateCommand.Parameters.Add(LookupString(4692), System.Data.DbType.String, 255, LookupString(1234));
 adapter.UpdateCommand.Parameters.Add(LookupString(4728), System.Data.DbType.String, 16, LookupString(1268));
 adapter.UpdateCommand.Parameters.Add(LookupString(4756), System.Data.DbType.Int32, 4, LookupString(1294));
 adapter.UpdateCommand.Parameters.Add(LookupString(4792), System.Data.DbType.Double, 8, LookupString(1328));
 adapter.UpdateCommand.Parameters.Add(LookupString(11218), System.Data.DbType.Double, 8, LookupString(9396));
 adapter.UpdateCommand.Parameters.Add(LookupString(19038), System.Data.DbType.Int32, 4, LookupString(17338));
 adapter.UpdateCommand.Parameters.Add(LookupString(19058), System.Data.DbType.Int32, 4, LookupString(17356));
 adapter.UpdateCommand.Parameters.Add(LookupString(19076), System.Data.DbType.Int32, 4, LookupString(17372));
 adapter.UpdateCommand.Parameters.Add(LookupString(19098), System.Data.DbType.Int32, 4, LookupString(17392));
 adapter.UpdateCommand.Parameters.Add(LookupString(4822), System.Data.DbType.Int32, 4, LookupString(1356));
 adapter.UpdateCommand.Parameters.Add(LookupString(4866), System.Data.DbType.Double, 8, LookupString(1398));
 adapter.UpdateCommand.Parameters.Add(LookupString(4906), System.Data.DbType.Double, 8, LookupString(1436));
 adapter.UpdateCommand.Parameters.Add(LookupString(4954), System.Data.DbType.String, 16, LookupString(1482));
 adapter.UpdateCommand.Parameters.Add(LookupString(4994), System.Data.DbType.Double, 8, LookupString(1520));
 adapter.UpdateCommand.Parameters.Add(LookupString(5038), System.Data.DbType.Double, 8, LookupString(1562));
 adapter.UpdateCommand.Parameters.Add(LookupString(5568), System.Data.DbType.Double, 8, LookupString(2058));
 adapter.UpdateCommand.Parameters.Add(LookupString(5584), System.Data.DbType.Int32, 4, LookupString(2072));
 System.Data.DataSet dataSet = new System.Data.DataSet(LookupString(20576));
 // Fill runs the select and creates the table that Tables[0] returns.
 adapter.Fill(dataSet);
 System.Data.DataTable table = dataSet.Tables[0];
 System.Data.DataRow row;
 if (isNew) {
 // NewRow gives a detached row; adding it to the table marks it Added, which is what routes it to
 // InsertCommand.
 row = table.NewRow();
 table.Rows.Add(row);
 } else {
 // Edits the first fetched row, so the select must return the intended record first; with no rows,
 // Rows[0] throws.
 row = table.Rows[0];
 }
 row[LookupString(17280)] = GifID;
 row[LookupString(17294)] = GifName;
 row[LookupString(1084)] = PageID;
 row[LookupString(17312)] = GifFileName;
 row[LookupString(1128)] = BackMode;
 row[LookupString(1148)] = BackColor;
 row[LookupString(1170)] = GradientColor1;
 row[LookupString(1202)] = GradientColor2;
 row[LookupString(1234)] = PictureFileName;
 row[LookupString(1268)] = BorderColor;
 row[LookupString(1294)] = BorderThickness;
 row[LookupString(1328)] = CornerRadius;
 row[LookupString(9396)] = BorderPadding;
 row[LookupString(1356)] = BorderShadowEnabled;
 row[LookupString(1398)] = BorderShadowDepth;
 row[LookupString(1436)] = BorderShadowDirection;
 row[LookupString(1482)] = BorderShadowColor;
 row[LookupString(1520)] = BorderShadowOpacity;
 row[LookupString(1562)] = BorderShadowBlurRadius;
 row[LookupString(17338)] = GifLeft;
 row[LookupString(17356)] = GifTop;
 row[LookupString(17372)] = GifWidth;
 row[LookupString(17392)] = GifHeight;
 row[LookupString(2058)] = Angle;
 row[LookupString(2072)] = TransitionID;
 // Sends only the rows changed since Fill, here the single added or modified row.
 adapter.Update(dataSet);
 return true;
 }
 /// <summary>
 /// Requires a reader set by an earlier query method; a reader that is already closed is left
 /// alone.
 /// </summary>
 public void CloseReaderIfOpen() {
 if (!reader.IsClosed) {
 reader.Close();
 }
 }
 /// <summary>
 /// Strings start empty rather than null, so SaveGif writes empty text for any string field never
 /// set; TransitionID starts at -1.
 /// </summary>
 public GifPage() {
 GifName = "";
 GifFileName = "";
 BackColor = "";
 GradientColor1 = "";
 GradientColor2 = "";
 PictureFileName = "";
 BorderColor = "";
 BorderShadowColor = "";
 TransitionID = -1;
 }
 /// <summary>
 /// Every SQL fragment, column name and parameter name in this class comes through here by integer
 /// key.
 /// </summary>
 internal static string LookupString(int e) {
 return Resources2.StringTable.Get(e);
 }
 }
}
