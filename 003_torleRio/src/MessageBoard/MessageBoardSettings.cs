/*
 * Loads, saves and deletes one message-board settings record in the SQLite table [MessageBoard],
 * using the shared connection torleRio.App.Connection. To read, call OpenReaderById or
 * OpenPageReader to open the shared reader field, then LoadSettings to copy one row into the
 * properties, then CloseReaderIfOpen or Dispose. To write, set the properties, mark the object
 * with SetIsNew and call SaveSettings, which fills a DataSet, edits one row and pushes it back
 * through a SQLiteDataAdapter. GetNextId, DeletePage and DeleteById issue single queries whose
 * text comes from the string table via LookupString.
 */
using System;
using System.Windows;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace MessageBoard
{
    /// <summary>
    /// Holds one settings row as plain properties plus one open reader that links the open methods,
    /// LoadSettings and the close and dispose methods; implements IDisposable so that reader can be
    /// released with a using block.
    /// </summary>
    internal class MessageBoardSettings : IDisposable
    {
        #region Field
        /// <summary>
        /// Chooses the write path in SaveSettings: true adds a new row (INSERT), false edits an
        /// existing row (UPDATE). It starts false and changes only through SetIsNew.
        /// </summary>
        private bool isNew = false;
        /// <summary>
        /// Shared between calls. OpenReaderById, OpenPageReader and GetNextId each assign a new
        /// reader here without closing the previous one, and LoadSettings reads from whichever
        /// reader was assigned last.
        /// </summary>
        private SQLiteDataReader reader;
        #endregion

        #region Property
        /// <summary>
        /// Together with PageID, this is the key that the UPDATE command's WHERE clause matches on.
        /// </summary>
        public int MessageBoardID { set; get; }
        public string MessageBoardName { set; get; }
        public int PageID { set; get; }
        public string OutputFolder { set; get; }
        /// <summary>
        /// Stored as a plain integer. This class gives no meaning to its values and only copies it
        /// to and from the column.
        /// </summary>
        public int BackMode { set; get; }
        public string BackColor { set; get; }
        public string GradientColor1 { set; get; }
        public string GradientColor2 { set; get; }
        public string PictureFileName { set; get; }
        public string BorderColor { set; get; }
        public int BorderThickness { set; get; }
        public double CornerRadius { set; get; }
        public double BorderPadding { set; get; }
        /// <summary>
        /// Boolean in memory but an integer column: LoadSettings maps 1 to true and any other value
        /// to false. The same rule holds for UploadToFtpServer, SendMail and
        /// SmtpUseEncryptedConnection.
        /// </summary>
        public bool BorderShadowEnabled { set; get; }
        public double BorderShadowDepth { set; get; }
        public double BorderShadowDirection { set; get; }
        public string BorderShadowColor { set; get; }
        public double BorderShadowOpacity { set; get; }
        public double BorderShadowBlurRadius { set; get; }
        /// <summary>
        /// Size and position are doubles here but are read with GetInt32 and bound as Int32
        /// parameters, so only whole numbers survive a save and load.
        /// </summary>
        public double MessageBoardWidth { set; get; }
        public double MessageBoardHeight { set; get; }
        public double MessageBoardLeft { set; get; }
        public double MessageBoardTop { set; get; }
        public double Angle { set; get; }
        public bool UploadToFtpServer { set; get; }
        public string FtpServer { set; get; }
        public string FtpServerPath { set; get; }
        public string FtpUser { set; get; }
        public string FtpPassword { set; get; }
        public bool SendMail { set; get; }
        public string SmtpServer { set; get; }
        public int SmtpPort { set; get; }
        public bool SmtpUseEncryptedConnection { set; get; }
        /// <summary>
        /// Persisted as its underlying integer and cast back on load; an integer with no matching
        /// enum member still loads without error.
        /// </summary>
        public torleRio.SmtpEncryptedConnectionTypes SmtpEncryptedConnectionType { set; get; }
        public string SmtpUser { set; get; }
        public string SmtpPassword { set; get; }
        public string FromAddress { set; get; }
        public string FromName { set; get; }
        public string ToAddress { set; get; }
        public string ToName { set; get; }
        public string Subject { set; get; }
        public string InkColor { set; get; }
        public int InkWidth { set; get; }
        public int TransitionID { set; get; }
        #endregion

        #region Method
        /// <summary>
        /// Releases the open reader and sets the field to null, so calling Dispose a second time
        /// does nothing.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        /// <summary>
        /// Tells callers whether the next SaveSettings will insert or update.
        /// </summary>
        public bool GetIsNew()
        {
            return isNew;
        }

        /// <summary>
        /// Must be set before SaveSettings, because that flag alone decides between adding a row
        /// and editing row 0.
        /// </summary>
        public void SetIsNew(bool value)
        {
            isNew = value;
        }

        /// <summary>
        /// Opens the shared reader for a query whose text comes from the string table with the id
        /// appended as decimal text; for id 7 the command is that text followed by "7".
        /// LoadSettings must be called next to read the row.
        /// </summary>
        public void OpenReaderById(int id)
        {
            string query = LookupString(18028) + id.ToString();
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            // ExecuteReader needs the shared connection to be open already. The command object
            // itself is not kept; only the reader is stored.
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Like OpenReaderById, but selects by board id and page id together, for reading one page
        /// of a board.
        /// </summary>
        public void OpenPageReader(int id, int pageId)
        {
            // The query text is built by joining four parts: string-table text, the id, a second
            // piece of string-table text, then the page id. For id 3 and pageId 2 that is
            // text(18118) + "3" + text(260) + "2".
            string query = LookupString(18118) + id.ToString() + LookupString(260) + pageId.ToString();
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Deletes the rows matched by board id and page id, building its query the same way as
        /// OpenPageReader, and returns the row count from ExecuteNonQuery, which is 0 when nothing
        /// matched.
        /// </summary>
        public int DeletePage(int id, int pageId)
        {
            string query = LookupString(18224) + id.ToString() + LookupString(260) + pageId.ToString();
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes by board id only, so every page stored under that id matches the query, and
        /// returns the number of rows affected.
        /// </summary>
        public int DeleteById(int id)
        {
            string query = LookupString(18326) + id.ToString();
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a single query from the string table and returns the integer in the column named by
        /// LookupString(532) from its first row.
        /// </summary>
        public int GetNextId()
        {
            int nextId = 0;
            int ordinal = 0;
            // The query text comes from the string table and uses no parameters, so the caller
            // passes nothing.
            string query = LookupString(18412);
            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = query;
            reader = command.ExecuteReader();
            // When the query returns no row, nextId stays 0 and 0 is returned.
            if (reader.Read())
            {
                ordinal = reader.GetOrdinal(LookupString(532));
                // A NULL value, which the query can return when no rows exist, also leaves the
                // result at 0 instead of throwing.
                if (!reader.IsDBNull(ordinal))
                {
                    nextId = reader.GetInt32(ordinal);
                }
            }
            // This closes the reader but leaves it in the shared field, so CloseReaderIfOpen sees
            // IsClosed as true afterwards and a later LoadSettings has no open reader to read
            // from.
            reader.Close();
            return nextId;
        }

        /// <summary>
        /// Moves the shared reader to its next row and copies every column into the matching
        /// property. It returns false when no row is left and true once all fields are assigned. It
        /// needs a reader opened by OpenReaderById or OpenPageReader first.
        /// </summary>
        public bool LoadSettings()
        {
            int ordinal = 0;
            // On false no property is touched, so the object keeps its previous or constructor
            // values.
            if (!reader.Read())
            {
                return false;
            }

            // Columns are looked up by name, so column order in the table does not matter, but
            // every name must exist or GetOrdinal throws. None of these reads checks IsDBNull, so
            // a NULL in any column makes its typed getter throw.
            ordinal = reader.GetOrdinal("MessageBoardID");
            MessageBoardID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("MessageBoardName");
            MessageBoardName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("PageID");
            PageID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("OutputFolder");
            OutputFolder = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("BackMode");
            BackMode = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("BackColor");
            BackColor = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("GradientColor1");
            GradientColor1 = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("GradientColor2");
            GradientColor2 = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("PictureFileName");
            PictureFileName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("BorderColor");
            BorderColor = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("BorderThickness");
            BorderThickness = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("CornerRadius");
            CornerRadius = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderPadding");
            BorderPadding = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowEnabled");
            // An integer flag compared to 1: 0, 2 and -1 all load as false.
            BorderShadowEnabled = reader.GetInt32(ordinal) == 1;
            ordinal = reader.GetOrdinal("BorderShadowDepth");
            BorderShadowDepth = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowDirection");
            BorderShadowDirection = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowColor");
            BorderShadowColor = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowOpacity");
            BorderShadowOpacity = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowBlurRadius");
            BorderShadowBlurRadius = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("MessageBoardLeft");
            // Read as Int32 and then widened into the double property; the four size and position
            // columns are handled the same way.
            MessageBoardLeft = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("MessageBoardTop");
            MessageBoardTop = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("MessageBoardWidth");
            MessageBoardWidth = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("MessageBoardHeight");
            MessageBoardHeight = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Angle");
            Angle = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("UploadToFtpServer");
            UploadToFtpServer = reader.GetInt32(ordinal) == 1;
            ordinal = reader.GetOrdinal("FtpServer");
            FtpServer = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("FtpServerPath");
            FtpServerPath = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("FtpUser");
            FtpUser = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("FtpPassword");
            FtpPassword = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("SendMail");
            SendMail = reader.GetInt32(ordinal) == 1;
            ordinal = reader.GetOrdinal("SmtpServer");
            SmtpServer = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("SmtpPort");
            SmtpPort = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("SmtpUseEncryptedConnection");
            SmtpUseEncryptedConnection = reader.GetInt32(ordinal) == 1;
            ordinal = reader.GetOrdinal("SmtpEncryptedConnectionType");
            // Cast straight from the stored integer to the enum, with no range check.
            SmtpEncryptedConnectionType = (torleRio.SmtpEncryptedConnectionTypes)reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("SmtpUser");
            SmtpUser = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("SmtpPassword");
            SmtpPassword = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("FromAddress");
            FromAddress = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("FromName");
            FromName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("ToAddress");
            ToAddress = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("ToName");
            ToName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Subject");
            Subject = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("InkColor");
            InkColor = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("InkWidth");
            InkWidth = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("TransitionID");
            TransitionID = reader.GetInt32(ordinal);
            return true;
        }

        /// <summary>
        /// Writes the properties back to [MessageBoard] through a DataSet and SQLiteDataAdapter. It
        /// loads the whole table, adds or edits one row, and lets adapter.Update run INSERT for an
        /// added row or UPDATE for a changed one. It returns true whenever no exception is thrown;
        /// database errors propagate to the caller.
        /// </summary>
        public bool SaveSettings()
        {


            // Loads every row of the table; the adapter also uses this select to build the
            // DataTable schema that the row edits below rely on.
            string query = "SELECT * FROM [MessageBoard]";

            using (SQLiteCommand command = new SQLiteCommand(query, torleRio.App.Connection))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
            using (SQLiteCommand insertcommad = new SQLiteCommand("INSERT INTO [MessageBoard] ([MessageBoardID], [MessageBoardName], [PageID], [OutputFolder], [BackMode], [BackColor], [GradientColor1], [GradientColor2], [PictureFileName], [BorderColor], [BorderThickness], [CornerRadius], [BorderPadding], [BorderShadowEnabled], [BorderShadowDepth], [BorderShadowDirection], [BorderShadowColor], [BorderShadowOpacity], [BorderShadowBlurRadius], [MessageBoardWidth], [MessageBoardHeight], [MessageBoardLeft], [MessageBoardTop], [Angle], [UploadToFtpServer], [FtpServer], [FtpServerPath], [FtpUser], [FtpPassword], [SendMail], [SmtpServer], [SmtpPort], [SmtpUseEncryptedConnection], [SmtpEncryptedConnectionType], [SmtpUser], [SmtpPassword], [FromAddress], [FromName], [ToAddress], [ToName], [Subject], [InkColor], [InkWidth], [TransitionID]) VALUES (@MessageBoardID, @MessageBoardName, @PageID, @OutputFolder, @BackMode, @BackColor, @GradientColor1, @GradientColor2, @PictureFileName, @BorderColor, @BorderThickness, @CornerRadius, @BorderPadding, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, @MessageBoardWidth, @MessageBoardHeight, @MessageBoardLeft, @MessageBoardTop, @Angle, @UploadToFtpServer, @FtpServer, @FtpServerPath, @FtpUser, @FtpPassword, @SendMail, @SmtpServer, @SmtpPort, @SmtpUseEncryptedConnection, @SmtpEncryptedConnectionType, @SmtpUser, @SmtpPassword, @FromAddress, @FromName, @ToAddress, @ToName, @Subject, @InkColor, @InkWidth, @TransitionID);", torleRio.App.Connection))
            {
                // Each parameter is tied to a DataTable column through its source-column name (the
                // fourth argument), so Update takes its value from the row being saved. The sizes
                // are declared lengths for the binding and are not checked here.
                insertcommad.Parameters.Add("@MessageBoardID", System.Data.DbType.Int32, 4, "MessageBoardID");
                insertcommad.Parameters.Add("@MessageBoardName", System.Data.DbType.String, 255, "MessageBoardName");
                insertcommad.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
                insertcommad.Parameters.Add("@OutputFolder", System.Data.DbType.String, 255, "OutputFolder");
                insertcommad.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
                insertcommad.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
                insertcommad.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
                insertcommad.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
                insertcommad.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
                insertcommad.Parameters.Add("@BorderColor", System.Data.DbType.String, 16, "BorderColor");
                insertcommad.Parameters.Add("@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness");
                insertcommad.Parameters.Add("@CornerRadius", System.Data.DbType.Double, 8, "CornerRadius");
                insertcommad.Parameters.Add("@BorderPadding", System.Data.DbType.Double, 8, "BorderPadding");
                insertcommad.Parameters.Add("@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
                insertcommad.Parameters.Add("@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth");
                insertcommad.Parameters.Add("@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection");
                insertcommad.Parameters.Add("@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor");
                insertcommad.Parameters.Add("@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity");
                insertcommad.Parameters.Add("@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius");
                insertcommad.Parameters.Add("@MessageBoardLeft", System.Data.DbType.Int32, 4, "MessageBoardLeft");
                insertcommad.Parameters.Add("@MessageBoardTop", System.Data.DbType.Int32, 4, "MessageBoardTop");
                insertcommad.Parameters.Add("@MessageBoardWidth", System.Data.DbType.Int32, 4, "MessageBoardWidth");
                insertcommad.Parameters.Add("@MessageBoardHeight", System.Data.DbType.Int32, 4, "MessageBoardHeight");
                insertcommad.Parameters.Add("@Angle", System.Data.DbType.Double, 8, "Angle");
                insertcommad.Parameters.Add("@UploadToFtpServer", System.Data.DbType.Int32, 4, "UploadToFtpServer");
                insertcommad.Parameters.Add("@FtpServer", System.Data.DbType.String, 128, "FtpServer");
                insertcommad.Parameters.Add("@FtpServerPath", System.Data.DbType.String, 255, "FtpServerPath");
                insertcommad.Parameters.Add("@FtpUser", System.Data.DbType.String, 128, "FtpUser");
                insertcommad.Parameters.Add("@FtpPassword", System.Data.DbType.String, 128, "FtpPassword");
                insertcommad.Parameters.Add("@SendMail", System.Data.DbType.Int32, 4, "SendMail");
                insertcommad.Parameters.Add("@SmtpServer", System.Data.DbType.String, 128, "SmtpServer");
                insertcommad.Parameters.Add("@SmtpPort", System.Data.DbType.Int32, 4, "SmtpPort");
                insertcommad.Parameters.Add("@SmtpUseEncryptedConnection", System.Data.DbType.Int32, 4, "SmtpUseEncryptedConnection");
                insertcommad.Parameters.Add("@SmtpEncryptedConnectionType", System.Data.DbType.Int32, 4, "SmtpEncryptedConnectionType");
                insertcommad.Parameters.Add("@SmtpUser", System.Data.DbType.String, 128, "SmtpUser");
                insertcommad.Parameters.Add("@SmtpPassword", System.Data.DbType.String, 128, "SmtpPassword");
                insertcommad.Parameters.Add("@FromAddress", System.Data.DbType.String, 128, "FromAddress");
                insertcommad.Parameters.Add("@FromName", System.Data.DbType.String, 128, "FromName");
                insertcommad.Parameters.Add("@ToAddress", System.Data.DbType.String, 128, "ToAddress");
                insertcommad.Parameters.Add("@ToName", System.Data.DbType.String, 128, "ToName");
                insertcommad.Parameters.Add("@Subject", System.Data.DbType.String, 128, "Subject");
                insertcommad.Parameters.Add("@InkColor", System.Data.DbType.String, 16, "InkColor");
                insertcommad.Parameters.Add("@InkWidth", System.Data.DbType.Int32, 4, "InkWidth");
                insertcommad.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");
                // The INSERT command is used by Update only for rows in the Added state, which is
                // what NewRow followed by Rows.Add produces.
                adapter.InsertCommand = insertcommad;
                // The UPDATE command sets every column and finds its target with MessageBoardID
                // and PageID. These parameters bind the row's current values, which are the values
                // just assigned from the properties, so the WHERE clause uses the new ids rather
                // than the ones originally read.
                adapter.UpdateCommand = new SQLiteCommand("UPDATE [MessageBoard] SET [MessageBoardID]=@MessageBoardID, [MessageBoardName] = @MessageBoardName, [PageID] = @PageID, [OutputFolder] = @OutputFolder, [BackMode] = @BackMode, [BackColor] = @BackColor, [GradientColor1] = @GradientColor1, [GradientColor2] = @GradientColor2, [PictureFileName] = @PictureFileName, [BorderColor] = @BorderColor, [BorderThickness] = @BorderThickness, [CornerRadius] = @CornerRadius, [BorderPadding] = @BorderPadding, [BorderShadowEnabled] = @BorderShadowEnabled, [BorderShadowDepth] = @BorderShadowDepth, [BorderShadowDirection] = @BorderShadowDirection, [BorderShadowColor] = @BorderShadowColor, [BorderShadowOpacity] = @BorderShadowOpacity, [BorderShadowBlurRadius] = @BorderShadowBlurRadius, [MessageBoardWidth] = @MessageBoardWidth, [MessageBoardHeight] = @MessageBoardHeight, [MessageBoardLeft] = @MessageBoardLeft, [MessageBoardTop] = @MessageBoardTop, [Angle] = @Angle, [UploadToFtpServer] = @UploadToFtpServer, [FtpServer] = @FtpServer, [FtpServerPath] = @FtpServerPath, [FtpUser] = @FtpUser, [FtpPassword] = @FtpPassword, [SendMail] = @SendMail, [SmtpServer] = @SmtpServer, [SmtpPort] = @SmtpPort, [SmtpUseEncryptedConnection] = @SmtpUseEncryptedConnection, [SmtpEncryptedConnectionType] = @SmtpEncryptedConnectionType, [SmtpUser] = @SmtpUser, [SmtpPassword] = @SmtpPassword, [FromAddress] = @FromAddress, [FromName] = @FromName, [ToAddress] = @ToAddress, [ToName] = @ToName, [Subject] = @Subject, [InkColor] = @InkColor, [InkWidth] = @InkWidth, [TransitionID] = @TransitionID WHERE [MessageBoardID] = @MessageBoardID AND [PageID] = @PageID", torleRio.App.Connection)
                {
                    Parameters = {
                        {"@MessageBoardID", System.Data.DbType.Int32, 4, "MessageBoardID"},
                        {"@MessageBoardName", System.Data.DbType.String, 255, "MessageBoardName"},
                        {"@PageID", System.Data.DbType.Int32, 4, "PageID"},
                        {"@OutputFolder", System.Data.DbType.String, 255, "OutputFolder"},
                        {"@BackMode", System.Data.DbType.Int32, 4, "BackMode"},
                        {"@BackColor", System.Data.DbType.String, 16, "BackColor"},
                        {"@GradientColor1", System.Data.DbType.String, 16, "GradientColor1"},
                        {"@GradientColor2", System.Data.DbType.String, 16, "GradientColor2"},
                        {"@PictureFileName", System.Data.DbType.String, 255, "PictureFileName"},
                        {"@BorderColor", System.Data.DbType.String, 16, "BorderColor"},
                        {"@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness"},
                        {"@CornerRadius", System.Data.DbType.Double, 8, "CornerRadius"},
                        {"@BorderPadding", System.Data.DbType.Double, 8, "BorderPadding"},
                        {"@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled"},
                        {"@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth"},
                        {"@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection"},
                        {"@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor"},
                        {"@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity"},
                        {"@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius"},
                        {"@MessageBoardLeft", System.Data.DbType.Int32, 4, "MessageBoardLeft"},
                        {"@MessageBoardTop", System.Data.DbType.Int32, 4, "MessageBoardTop"},
                        {"@MessageBoardWidth", System.Data.DbType.Int32, 4, "MessageBoardWidth"},
                        {"@MessageBoardHeight", System.Data.DbType.Int32, 4, "MessageBoardHeight"},
                        {"@Angle", System.Data.DbType.Double, 8, "Angle"},
                        {"@UploadToFtpServer", System.Data.DbType.Int32, 4, "UploadToFtpServer"},
                        {"@FtpServer", System.Data.DbType.String, 128, "FtpServer"},
                        {"@FtpServerPath", System.Data.DbType.String, 255, "FtpServerPath"},
                        {"@FtpUser", System.Data.DbType.String, 128, "FtpUser"},
                        {"@FtpPassword", System.Data.DbType.String, 128, "FtpPassword"},
                        {"@SendMail", System.Data.DbType.Int32, 4, "SendMail"},
                        {"@SmtpServer", System.Data.DbType.String, 128, "SmtpServer"},
                        {"@SmtpPort", System.Data.DbType.Int32, 4, "SmtpPort"},
                        {"@SmtpUseEncryptedConnection", System.Data.DbType.Int32, 4, "SmtpUseEncryptedConnection"},
                        {"@SmtpEncryptedConnectionType", System.Data.DbType.Int32, 4, "SmtpEncryptedConnectionType"},
                        {"@SmtpUser", System.Data.DbType.String, 128, "SmtpUser"},
                        {"@SmtpPassword", System.Data.DbType.String, 128, "SmtpPassword"},
                        {"@FromAddress", System.Data.DbType.String, 128, "FromAddress"},
                        {"@FromName", System.Data.DbType.String, 128, "FromName"},
                        {"@ToAddress", System.Data.DbType.String, 128, "ToAddress"},
                        {"@ToName", System.Data.DbType.String, 128, "ToName"},
                        {"@Subject", System.Data.DbType.String, 128, "Subject"},
                        {"@InkColor", System.Data.DbType.String, 16, "InkColor"},
                        {"@InkWidth", System.Data.DbType.Int32, 4, "InkWidth"},
                        {"@TransitionID", System.Data.DbType.Int32, 4, "TransitionID"}
                    }
                };

                // The DataSet is disposed when the block ends, so it lives only for this one save.
                using (DataSet queryResult = new DataSet("MessageBoard"))
                {
                    // Fill puts the result of the select into Tables[0]; the table can be empty,
                    // which matters only for the update path below.
                    adapter.Fill(queryResult);

                    DataTable messageBoardTable = queryResult.Tables[0];
                    DataRow row;

                    // Adding the new row to the table puts it in the Added state, so Update later
                    // runs the INSERT command for it.
                    if (isNew)
                    {
                        row = messageBoardTable.NewRow();
                        messageBoardTable.Rows.Add(row);
                    }
                    else
                    {
                        // The update path edits the first row of the filled table, so the table
                        // must hold at least one row or this indexer throws.
                        row = messageBoardTable.Rows[0];
                    }

                    // Each column is assigned from its property by name. A changed value moves an
                    // existing row to Modified, which makes Update send the UPDATE command.
                    row["MessageBoardID"] = MessageBoardID;
                    row["MessageBoardName"] = MessageBoardName;
                    row["PageID"] = PageID;
                    row["OutputFolder"] = OutputFolder;
                    row["BackMode"] = BackMode;
                    row["BackColor"] = BackColor;
                    row["GradientColor1"] = GradientColor1;
                    row["GradientColor2"] = GradientColor2;
                    row["PictureFileName"] = PictureFileName;
                    row["BorderColor"] = BorderColor;
                    row["BorderThickness"] = BorderThickness;
                    row["CornerRadius"] = CornerRadius;
                    row["BorderPadding"] = BorderPadding;
                    // The boolean is written as it is, and the column's data type decides how it
                    // is stored; the parameter is declared as Int32.
                    row["BorderShadowEnabled"] = BorderShadowEnabled;
                    row["BorderShadowDepth"] = BorderShadowDepth;
                    row["BorderShadowDirection"] = BorderShadowDirection;
                    row["BorderShadowColor"] = BorderShadowColor;
                    row["BorderShadowOpacity"] = BorderShadowOpacity;
                    row["BorderShadowBlurRadius"] = BorderShadowBlurRadius;
                    row["MessageBoardWidth"] = MessageBoardWidth;
                    row["MessageBoardHeight"] = MessageBoardHeight;
                    row["MessageBoardLeft"] = MessageBoardLeft;
                    row["MessageBoardTop"] = MessageBoardTop;
                    row["Angle"] = Angle;
                    row["UploadToFtpServer"] = UploadToFtpServer;
                    row["FtpServer"] = FtpServer;
                    row["FtpServerPath"] = FtpServerPath;
                    row["FtpUser"] = FtpUser;
                    row["FtpPassword"] = FtpPassword;
                    row["SendMail"] = SendMail;
                    row["SmtpServer"] = SmtpServer;
                    row["SmtpPort"] = SmtpPort;
                    row["SmtpUseEncryptedConnection"] = SmtpUseEncryptedConnection;
                    row["SmtpEncryptedConnectionType"] = SmtpEncryptedConnectionType;
                    row["SmtpUser"] = SmtpUser;
                    row["SmtpPassword"] = SmtpPassword;
                    row["FromAddress"] = FromAddress;
                    row["FromName"] = FromName;
                    row["ToAddress"] = ToAddress;
                    row["ToName"] = ToName;
                    row["Subject"] = Subject;
                    row["InkColor"] = InkColor;
                    row["InkWidth"] = InkWidth;
                    row["TransitionID"] = TransitionID;
                    // Sends the one added or changed row to the database; other rows from Fill are
                    // unchanged and are not sent.
                    adapter.Update(queryResult);
                }
            }
            // Reached only when every step above succeeded, so a false result never occurs.
            return true;
        }

        /// <summary>
        /// Closes the shared reader if it is still open, so a later open method can start a new
        /// query. It reads the field directly, so an open method or GetNextId must have assigned
        /// the reader first.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            // A reader already closed, for example by GetNextId, is left as it is.
            if (!reader.IsClosed)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Gives every string property an empty string and sets a few numeric defaults, so a new
        /// record written with SetIsNew(true) has a value for each of those columns.
        /// </summary>
        public MessageBoardSettings()
        {
            MessageBoardName = ""; OutputFolder = ""; BackColor = ""; GradientColor1 = ""; GradientColor2 = ""; PictureFileName = ""; BorderColor = "";
            // SmtpPort starts at 25, the standard SMTP port; all other numeric and boolean
            // properties keep their default of 0 or false.
            BorderShadowColor = ""; FtpServer = ""; FtpServerPath = ""; FtpUser = ""; FtpPassword = ""; SmtpServer = ""; SmtpPort = 25;
            SmtpUser = ""; SmtpPassword = ""; FromAddress = ""; FromName = ""; ToAddress = ""; ToName = ""; Subject = ""; InkColor = "";
            // InkWidth starts at 3 and TransitionID at -1; both are saved unchanged unless a
            // caller sets them.
            InkWidth = 3; TransitionID = -1;
        }

        /// <summary>
        /// Returns the string-table entry for the given id; every query text built above, except
        /// the SaveSettings commands, comes through here.
        /// </summary>
        private static string LookupString(int id)
        {
            return torleRio.StringBlob.Get(id);
        }
        #endregion
    }
}
