/*
 * Stores and loads message board settings (layout, border and shadow look, FTP upload and mail
 * sending) as rows of tblMessageBoard, using the application's shared SQLite connection. The
 * properties mirror one table row. A query method opens a reader in the shared dr field,
 * LoadFromReader copies the next row into the properties, and CloseIfOpen or Dispose ends the
 * reader. SaveToDatabase goes the other way: it copies the properties into a DataTable row and has
 * a data adapter insert or update it, depending on IsNew. CheckNameExists and FindLastPageId also
 * replace and close dr, so they must not run while rows from a query are still being loaded.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Data.SQLite;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using meltaRo;


namespace MessageBoardExport
{
    using App = meltaRo.App;
    /// <summary>
    /// One instance holds one row's worth of settings at a time. The same instance also carries the
    /// open reader between a query call and the LoadFromReader calls that consume it, so queries
    /// and loads on one instance must not be interleaved.
    /// </summary>
    class PageSettingsStore : IDisposable
    {
        /// <summary>
        /// Reader shared by every reading method. QueryPageById and QueryByBoardAndPage leave it
        /// open for LoadFromReader. CheckNameExists and FindLastPageId overwrite it and close it
        /// themselves. It is null until the first query, so LoadFromReader and CloseIfOpen need a
        /// query to have run first.
        /// </summary>
        private SQLiteDataReader dr;

        #region disposing

        /// <summary>
        /// Nulling the field after disposing makes a second Dispose call do nothing, and makes
        /// Dispose harmless on an instance that never ran a query.
        /// </summary>
        public void Dispose()
        {
            if (dr != null) { dr.Dispose(); dr = null; }
        }
        #endregion
        #region properties
        /// <summary>
        /// Read only by SaveToDatabase, where true adds a new row (insert) and false edits an
        /// existing row (update). LoadFromReader does not change it, so the caller must set it
        /// before saving.
        /// </summary>
        public bool IsNew { get; set; }

        #region properties for message boards
        /// <summary>
        /// Together with PageID, this identifies the row that SaveToDatabase's UPDATE and
        /// RemovePage act on.
        /// </summary>
        public int MessageBoardID { get; set; }
        public string MessageBoardName { get; set; } = "";
        /// <summary>
        /// Shared by all boards on a page: QueryPageById and RemoveMessageBoard select by this
        /// column alone.
        /// </summary>
        public int PageID { get; set; }
        public string OutputFolder { get; set; } = "";
        public int BackMode { get; set; }
        public string BackColor { get; set; } = "";
        public string GradientColor1 { get; set; } = "";
        public string GradientColor2 { get; set; } = "";
        public string PictureFileName { get; set; } = "";
        public string BorderColor { get; set; } = "";
        public int BorderThickness { get; set; }
        public double CornerRadius { get; set; }
        public double BorderPadding { get; set; }
        /// <summary>
        /// Stored as an integer column. LoadFromReader treats 1 as true and any other number as
        /// false.
        /// </summary>
        public bool BorderShadowEnabled { get; set; }
        public double BorderShadowDepth { get; set; }
        public double BorderShadowDirection { get; set; }
        public string BorderShadowColor { get; set; } = "";
        public double BorderShadowOpacity { get; set; }
        public double BorderShadowBlurRadius { get; set; }
        /// <summary>
        /// Declared as double, but LoadFromReader reads this and the Left, Top and Height values
        /// with GetInt32, and SaveToDatabase binds them to Int32 parameters. The database therefore
        /// holds whole numbers for these four values.
        /// </summary>
        public double MessageBoardWidth { get; set; }
        public double MessageBoardHeight { get; set; }
        public double MessageBoardLeft { get; set; }
        public double MessageBoardTop { get; set; }
        public double Angle { get; set; }
        #endregion
        #region Uploadfilter
        /// <summary>
        /// Stored as an integer flag, converted the same way as BorderShadowEnabled.
        /// </summary>
        public bool UploadToFtpServer { get; set; }
        public string FtpServer { get; set; } = "";
        public string FtpServerPath { get; set; } = "";
        public string FtpUser { get; set; } = "";
        public string FtpPassword { get; set; } = "";

        #endregion
        #region EMailFilter
        public bool SendMail { get; set; }
        public string SmtpServer { get; set; } = "";
        /// <summary>
        /// Starts at 25 and keeps that value for a new record unless the caller sets it. A loaded
        /// row replaces it with the stored port.
        /// </summary>
        public int SmtpPort { get; set; } = 25;
        public bool SmtpUseEncryptedConnection { get; set; }
        /// <summary>
        /// Saved through an Int32 parameter. LoadFromReader casts the stored integer back to the
        /// enum without checking that the number is a defined member.
        /// </summary>
        public SmtpEncryptedConnectionTypes SmtpEncryptedConnectionType { get; set; }
        public string SmtpUser { get; set; } = "";
        public string SmtpPassword { get; set; } = "";
        public string FromAddress { get; set; } = "";
        public string FromName { get; set; } = "";
        public string ToAddress { get; set; } = "";
        public string ToName { get; set; } = "";
        public string Subject { get; set; } = "";
        public string InkColor { get; set; } = "";
        /// <summary>
        /// Starts at 3 for a new record. Loading a row replaces it.
        /// </summary>
        public int InkWidth { get; set; } = 3;
        #endregion
        /// <summary>
        /// Starts at -1 for a new record. Loading a row replaces it with the stored value.
        /// </summary>
        public int TransitionID { get; set; } = -1;
        #endregion

        /// <summary>
        /// Opens a reader on every board row of the given page and leaves it positioned before the
        /// first row. Call LoadFromReader repeatedly to walk the rows, then CloseIfOpen. The
        /// command object is not kept; only the reader stays in dr.
        /// </summary>
        public void QueryPageById(int PageID)
        {
            string SQL;
            SQLiteCommand cmd = null;

            // The int argument is turned into text and appended to the SQL, so no parameters are
            // involved. PageID 7 gives "... WHERE PageID = 7".
            SQL = "SELECT * FROM tblMessageBoard WHERE PageID = " + PageID.ToString();

            cmd = new SQLiteCommand(App.Connection); cmd.CommandText = SQL; this.dr = cmd.ExecuteReader();
        }

        /// <summary>
        /// Like QueryPageById, but it narrows the rows to one board on one page. Normally a single
        /// LoadFromReader call then fills the properties, and it returns false if no such row
        /// exists.
        /// </summary>
        public void QueryByBoardAndPage(int MessageBoardID, int PageID)
        {
            string SQL;
            SQLiteCommand cmd = null;

            // MessageBoardID 2 and PageID 5 give "... WHERE MessageBoardID = 2 AND PageID = 5".
            SQL = "SELECT * FROM tblMessageBoard WHERE MessageBoardID = " + MessageBoardID.ToString() + " AND PageID = " + PageID.ToString();

            cmd = new SQLiteCommand(App.Connection); cmd.CommandText = SQL; this.dr = cmd.ExecuteReader();
        }


        /// <summary>
        /// Thus method searches for a target, i.e. if an older version is already in the database
        /// </summary>
        /// <param name="MessageBoardName"></param>
        /// <returns></returns>
        public bool CheckNameExists(string MessageBoardName)
        {
            int cnt;
            int ordinal;
            string SQL;
            SQLiteCommand cmd;

            cnt = 0;
            ordinal = 0;
            // The comparison is made against the PictureFileName column, not MessageBoardName.
            // Both sides are lowercased, so "Board.PNG" matches a stored "board.png".
            SQL = "SELECT * FROM tblMessageBoard WHERE lower(PictureFileName) = @MessageBoardName";
            cmd = new SQLiteCommand(App.Connection); cmd.CommandText = SQL;
            // Parameter value is lowercased here to match lower() on the column side of the
            // comparison. A null argument throws at ToLower before any query runs.
            cmd.Parameters.AddWithValue("@MessageBoardName", MessageBoardName.ToLower());
            dr = cmd.ExecuteReader();

            // Only the first matching row is looked at. Its MessageBoardID decides the result.
            if (dr.Read())
            {
                ordinal = dr.GetOrdinal("MessageBoardID");
                if (!dr.IsDBNull(ordinal))
                {
                    cnt = dr.GetInt32(ordinal);
                }
            }
            // The reader is closed here, so after this call dr no longer serves any earlier
            // QueryPageById or QueryByBoardAndPage results.
            dr.Close();

            // The result depends on the stored ID, not merely on whether a row was found. A match
            // with MessageBoardID 4 gives true. A match whose ID is 0 or NULL gives false, the
            // same as no match at all.
            if (cnt > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the single board row identified by both IDs and returns how many rows were
        /// removed: 0 when nothing matched, normally 1.
        /// </summary>
        public int RemovePage(int MessageBoardID, int PageID)
        {
            string SQL;
            SQLiteCommand cmd;

            // Both ints are appended as text, in the same way as QueryByBoardAndPage.
            SQL = "DELETE FROM tblMessageBoard WHERE MessageBoardID = " + MessageBoardID.ToString() + " AND PageID = " + PageID.ToString();
            cmd = new SQLiteCommand(App.Connection); cmd.CommandText = SQL;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes every row of the page, whatever their MessageBoardID, and returns the number
        /// deleted. A page holding three boards returns 3.
        /// </summary>
        public int RemoveMessageBoard(int PageID)
        {
            string SQL;
            SQLiteCommand cmd;

            SQL = "DELETE FROM tblMessageBoard WHERE PageID = " + PageID.ToString();
            cmd = new SQLiteCommand(App.Connection); cmd.CommandText = SQL;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the highest PageID in the table, or 0 when the table is empty.
        /// </summary>
        public int FindLastPageId()
        {
            int i;
            int ordinal;
            string SQL;
            SQLiteCommand cmd;

            i = 0;
            ordinal = 0;
            // MAX over no rows yields one row holding NULL rather than no row. The IsDBNull check
            // below keeps i at 0 in that case. PageIDs 1, 4 and 2 give 4.
            SQL = "SELECT MAX(PageID) AS LastPageID FROM tblMessageBoard";
            cmd = new SQLiteCommand(App.Connection); cmd.CommandText = SQL;
            dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                ordinal = dr.GetOrdinal("LastPageID");
                // Needed for the empty-table case. Without it, GetInt32 would be called on the
                // NULL that MAX returns.
                if (!dr.IsDBNull(ordinal))
                {
                    i = dr.GetInt32(ordinal);
                }
            }
            dr.Close();
            return i;
        }

        /// <summary>
        /// Copies the next row from the reader opened by a query method into the properties. It
        /// returns false once the rows are exhausted, and the properties keep their earlier values.
        /// Each call advances exactly one row.
        /// </summary>
        public bool LoadFromReader()
        {
            int i;

            i = 0;
            // Read must come before any Get call, because a fresh reader sits before its first
            // row.
            if (!dr.Read())
            {
                return false;
            }

            // Columns are looked up by name, so their order in the table does not matter, but
            // every name listed here must exist in the table. Unlike CheckNameExists and
            // FindLastPageId, no IsDBNull check is made on any column.
            i = dr.GetOrdinal("MessageBoardID"); this.MessageBoardID = dr.GetInt32(i);
            i = dr.GetOrdinal("MessageBoardName"); this.MessageBoardName = dr.GetString(i);
            i = dr.GetOrdinal("PageID"); this.PageID = dr.GetInt32(i);
            i = dr.GetOrdinal("OutputFolder"); this.OutputFolder = dr.GetString(i);
            i = dr.GetOrdinal("BackMode"); this.BackMode = dr.GetInt32(i);
            i = dr.GetOrdinal("BackColor"); this.BackColor = dr.GetString(i);
            i = dr.GetOrdinal("GradientColor1"); this.GradientColor1 = dr.GetString(i);
            i = dr.GetOrdinal("GradientColor2"); this.GradientColor2 = dr.GetString(i);
            i = dr.GetOrdinal("PictureFileName"); this.PictureFileName = dr.GetString(i);
            i = dr.GetOrdinal("BorderColor"); this.BorderColor = dr.GetString(i);
            i = dr.GetOrdinal("BorderThickness"); this.BorderThickness = dr.GetInt32(i);
            i = dr.GetOrdinal("CornerRadius"); this.CornerRadius = dr.GetDouble(i);
            i = dr.GetOrdinal("BorderPadding"); this.BorderPadding = dr.GetDouble(i);
            // Integer flag to bool: 1 gives true, 0 or any other value gives false.
            // UploadToFtpServer, SendMail and SmtpUseEncryptedConnection below follow the same
            // rule.
            i = dr.GetOrdinal("BorderShadowEnabled"); this.BorderShadowEnabled = dr.GetInt32(i) == 1;
            i = dr.GetOrdinal("BorderShadowDepth"); this.BorderShadowDepth = dr.GetDouble(i);
            i = dr.GetOrdinal("BorderShadowDirection"); this.BorderShadowDirection = dr.GetDouble(i);
            i = dr.GetOrdinal("BorderShadowColor"); this.BorderShadowColor = dr.GetString(i);
            i = dr.GetOrdinal("BorderShadowOpacity"); this.BorderShadowOpacity = dr.GetDouble(i);
            i = dr.GetOrdinal("BorderShadowBlurRadius"); this.BorderShadowBlurRadius = dr.GetDouble(i);
            // Left, Top, Width and Height are read as integers and widened to the double
            // properties. A stored 120 becomes 120.0.
            i = dr.GetOrdinal("MessageBoardLeft"); this.MessageBoardLeft = dr.GetInt32(i);
            i = dr.GetOrdinal("MessageBoardTop"); this.MessageBoardTop = dr.GetInt32(i);
            i = dr.GetOrdinal("MessageBoardWidth"); this.MessageBoardWidth = dr.GetInt32(i);
            i = dr.GetOrdinal("MessageBoardHeight"); this.MessageBoardHeight = dr.GetInt32(i);
            i = dr.GetOrdinal("Angle"); this.Angle = dr.GetDouble(i);
            i = dr.GetOrdinal("UploadToFtpServer"); this.UploadToFtpServer = dr.GetInt32(i) == 1;
            i = dr.GetOrdinal("FtpServer"); this.FtpServer = dr.GetString(i);
            i = dr.GetOrdinal("FtpServerPath"); this.FtpServerPath = dr.GetString(i);
            i = dr.GetOrdinal("FtpUser"); this.FtpUser = dr.GetString(i);
            i = dr.GetOrdinal("FtpPassword"); this.FtpPassword = dr.GetString(i);
            i = dr.GetOrdinal("SendMail"); this.SendMail = dr.GetInt32(i) == 1;
            i = dr.GetOrdinal("SmtpServer"); this.SmtpServer = dr.GetString(i);
            i = dr.GetOrdinal("SmtpPort"); this.SmtpPort = dr.GetInt32(i);
            i = dr.GetOrdinal("SmtpUseEncryptedConnection"); this.SmtpUseEncryptedConnection = dr.GetInt32(i) == 1;
            // Integer cast straight to the enum. A number with no matching member still yields an
            // enum value, not an exception.
            i = dr.GetOrdinal("SmtpEncryptedConnectionType"); this.SmtpEncryptedConnectionType = (SmtpEncryptedConnectionTypes)dr.GetInt32(i);
            i = dr.GetOrdinal("SmtpUser"); this.SmtpUser = dr.GetString(i);
            i = dr.GetOrdinal("SmtpPassword"); this.SmtpPassword = dr.GetString(i);
            i = dr.GetOrdinal("FromAddress"); this.FromAddress = dr.GetString(i);
            i = dr.GetOrdinal("FromName"); this.FromName = dr.GetString(i);
            i = dr.GetOrdinal("ToAddress"); this.ToAddress = dr.GetString(i);
            i = dr.GetOrdinal("ToName"); this.ToName = dr.GetString(i);
            i = dr.GetOrdinal("Subject"); this.Subject = dr.GetString(i);
            i = dr.GetOrdinal("InkColor"); this.InkColor = dr.GetString(i);
            i = dr.GetOrdinal("InkWidth"); this.InkWidth = dr.GetInt32(i);
            // Last column read. The true below means a full row was copied.
            i = dr.GetOrdinal("TransitionID"); this.TransitionID = dr.GetInt32(i);

            return true;
        }

        /// <summary>
        /// Writes the current property values through a DataSet round trip. The adapter's Fill
        /// loads the table. One row is added (IsNew) or taken and overwritten. Then Update sends an
        /// INSERT or UPDATE for that row. It always returns true, so failures surface only as
        /// exceptions from Fill or Update.
        /// </summary>
        public bool SaveToDatabase()
        {
            string SQL;
            SQLiteCommand cmd;
            SQLiteDataAdapter da;
            DataSet ds;
            DataTable dt;
            DataRow dw;

            // This SELECT fixes the DataTable's columns. Every column assigned through dw[...]
            // below must appear in it, or the DataRow indexer throws. The SELECT has no WHERE
            // clause, so Fill loads all rows of tblMessageBoard.
            SQL = "SELECT MessageBoardID,MessageBoardName,PageID,OutputFolder,BackMode,BackColor, " +
                "GradientColor1,GradientColor2,PictureFileName,BorderColor,BorderThickness,CornerRadius,BorderPadding,BorderShadowEnabled,BorderShadowDepth, " +
                "BorderShadowDirection,BorderShadowColor,BorderShadowOpacity,BorderShadowBlurRadius,MessageBoardLeft, " +
                "MessageBoardTop,MessageBoardHeight,MessageBoardWidth,Angle,UploadToFtpServer,FtpServer,FtpServerPath,FtpUser,FtpPassword,SendMail,SmtpServer,SmtpPort, " +
                "SmtpUseEncryptedConnection,SmtpEncryptedConnectionType,SmtpUser,SmtpPassword,FromAddress,FromName,ToAddress,ToName,Subject,InkColor,InkWidth, TransitionID  " +
                "FROM tblMessageBoard";
            cmd = new SQLiteCommand(App.Connection); cmd.CommandText = SQL;
            // The adapter uses the SELECT for Fill. The commands assigned below decide what Update
            // sends for added and modified rows.
            da = new SQLiteDataAdapter(cmd);

            // Column list and parameter list must stay in step with the SELECT above and with the
            // parameters added next. A column added to the table needs an entry in all three
            // places, and in the UPDATE as well.
            SQL = "INSERT INTO tblMessageBoard (MessageBoardID,MessageBoardName,PageID,OutputFolder,BackMode,BackColor, " +
                 "GradientColor1,GradientColor2,PictureFileName,BorderColor,BorderThickness,CornerRadius,BorderPadding,BorderShadowEnabled,BorderShadowDepth, " +
                 "BorderShadowDirection,BorderShadowColor,BorderShadowOpacity,BorderShadowBlurRadius,MessageBoardLeft, " +
                 "MessageBoardTop,MessageBoardHeight,MessageBoardWidth,Angle,UploadToFtpServer,FtpServer,FtpServerPath,FtpUser,FtpPassword,SendMail,SmtpServer,SmtpPort, " +
                 "SmtpUseEncryptedConnection,SmtpEncryptedConnectionType,SmtpUser,SmtpPassword,FromAddress,FromName,ToAddress,ToName,Subject,InkColor,InkWidth, TransitionID) " +
                 "VALUES (@MessageBoardID,@MessageBoardName,@PageID,@OutputFolder,@BackMode,@BackColor, " +
                 "@GradientColor1,@GradientColor2,@PictureFileName,@BorderColor,@BorderThickness,@CornerRadius,@BorderPadding,@BorderShadowEnabled,@BorderShadowDepth, " +
                 "@BorderShadowDirection,@BorderShadowColor,@BorderShadowOpacity,@BorderShadowBlurRadius,@MessageBoardLeft, " +
                 "@MessageBoardTop,@MessageBoardHeight,@MessageBoardWidth,@Angle,@UploadToFtpServer,@FtpServer,@FtpServerPath,@FtpUser,@FtpPassword,@SendMail,@SmtpServer,@SmtpPort, " +
                 "@SmtpUseEncryptedConnection,@SmtpEncryptedConnectionType,@SmtpUser,@SmtpPassword,@FromAddress,@FromName,@ToAddress,@ToName,@Subject,@InkColor,@InkWidth,@TransitionID)";
            // Each parameter added next names a DataTable column as its source, so Update takes
            // the parameter's value from that column of the row being saved. The size arguments
            // are the declared maximum lengths: 255 for folder and file names, 16 for colours, 128
            // for server, account and address fields.
            da.InsertCommand = new SQLiteCommand(SQL, App.Connection);
            // Parameters are listed in almost the same order as the SQL. BorderShadowColor comes
            // before BorderShadowEnabled, so the order here does not follow the SQL's placeholder
            // order.
            da.InsertCommand.Parameters.Add("@MessageBoardID", System.Data.DbType.Int32, 4, "MessageBoardID");
            da.InsertCommand.Parameters.Add("@MessageBoardName", System.Data.DbType.String, 255, "MessageBoardName");
            da.InsertCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
            da.InsertCommand.Parameters.Add("@OutputFolder", System.Data.DbType.String, 255, "OutputFolder");
            da.InsertCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
            da.InsertCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
            da.InsertCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
            da.InsertCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
            da.InsertCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
            da.InsertCommand.Parameters.Add("@BorderColor", System.Data.DbType.String, 16, "BorderColor");
            da.InsertCommand.Parameters.Add("@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness");
            da.InsertCommand.Parameters.Add("@CornerRadius", System.Data.DbType.Double, 8, "CornerRadius");
            da.InsertCommand.Parameters.Add("@BorderPadding", System.Data.DbType.Double, 8, "BorderPadding");
            da.InsertCommand.Parameters.Add("@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor");
            da.InsertCommand.Parameters.Add("@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
            da.InsertCommand.Parameters.Add("@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth");
            da.InsertCommand.Parameters.Add("@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection");
            da.InsertCommand.Parameters.Add("@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity");
            da.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius");
            da.InsertCommand.Parameters.Add("@MessageBoardLeft", System.Data.DbType.Int32, 4, "MessageBoardLeft");
            da.InsertCommand.Parameters.Add("@MessageBoardTop", System.Data.DbType.Int32, 4, "MessageBoardTop");
            da.InsertCommand.Parameters.Add("@MessageBoardHeight", System.Data.DbType.Int32, 4, "MessageBoardHeight");
            da.InsertCommand.Parameters.Add("@MessageBoardWidth", System.Data.DbType.Int32, 4, "MessageBoardWidth");
            da.InsertCommand.Parameters.Add("@Angle", System.Data.DbType.Double, 8, "Angle");
            da.InsertCommand.Parameters.Add("@UploadToFtpServer", System.Data.DbType.Int32, 4, "UploadToFtpServer");
            da.InsertCommand.Parameters.Add("@FtpServer", System.Data.DbType.String, 128, "FtpServer");
            da.InsertCommand.Parameters.Add("@FtpServerPath", System.Data.DbType.String, 255, "FtpServerPath");
            da.InsertCommand.Parameters.Add("@FtpUser", System.Data.DbType.String, 128, "FtpUser");
            da.InsertCommand.Parameters.Add("@FtpPassword", System.Data.DbType.String, 128, "FtpPassword");
            da.InsertCommand.Parameters.Add("@SendMail", System.Data.DbType.Int32, 4, "SendMail");
            da.InsertCommand.Parameters.Add("@SmtpServer", System.Data.DbType.String, 128, "SmtpServer");
            da.InsertCommand.Parameters.Add("@SmtpPort", System.Data.DbType.Int32, 4, "SmtpPort");
            da.InsertCommand.Parameters.Add("@SmtpUseEncryptedConnection", System.Data.DbType.Int32, 4, "SmtpUseEncryptedConnection");
            da.InsertCommand.Parameters.Add("@SmtpEncryptedConnectionType", System.Data.DbType.Int32, 4, "SmtpEncryptedConnectionType");
            da.InsertCommand.Parameters.Add("@SmtpUser", System.Data.DbType.String, 128, "SmtpUser");
            da.InsertCommand.Parameters.Add("@SmtpPassword", System.Data.DbType.String, 128, "SmtpPassword");
            da.InsertCommand.Parameters.Add("@FromAddress", System.Data.DbType.String, 128, "FromAddress");
            da.InsertCommand.Parameters.Add("@FromName", System.Data.DbType.String, 128, "FromName");
            da.InsertCommand.Parameters.Add("@ToAddress", System.Data.DbType.String, 128, "ToAddress");
            da.InsertCommand.Parameters.Add("@ToName", System.Data.DbType.String, 128, "ToName");
            da.InsertCommand.Parameters.Add("@Subject", System.Data.DbType.String, 128, "Subject");
            da.InsertCommand.Parameters.Add("@InkColor", System.Data.DbType.String, 16, "InkColor");
            da.InsertCommand.Parameters.Add("@InkWidth", System.Data.DbType.Int32, 4, "InkWidth");
            da.InsertCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");

            // The WHERE clause uses the same @MessageBoardID and @PageID parameters as the SET
            // list. Those take the row's current values, so the row updated is the one whose IDs
            // equal the property values being saved. If no row has those IDs, nothing is changed.
            SQL = "UPDATE tblMessageBoard SET MessageBoardID = @MessageBoardID,MessageBoardName = @MessageBoardName,PageID = @PageID,OutputFolder = @OutputFolder,BackMode = @BackMode,BackColor = @BackColor, " +
                 "GradientColor1 = @GradientColor1,GradientColor2 = @GradientColor2,PictureFileName = @PictureFileName,BorderColor = @BorderColor,BorderThickness = @BorderThickness,CornerRadius = @CornerRadius,BorderPadding = @BorderPadding,BorderShadowEnabled = @BorderShadowEnabled,BorderShadowDepth = @BorderShadowDepth, " +
                 "BorderShadowDirection = @BorderShadowDirection,BorderShadowColor = @BorderShadowColor,BorderShadowOpacity = @BorderShadowOpacity,BorderShadowBlurRadius = @BorderShadowBlurRadius,MessageBoardLeft = @MessageBoardLeft, " +
                 "MessageBoardTop = @MessageBoardTop,MessageBoardHeight = @MessageBoardHeight,MessageBoardWidth = @MessageBoardWidth,Angle = @Angle,UploadToFtpServer = @UploadToFtpServer,FtpServer = @FtpServer,FtpServerPath = @FtpServerPath,FtpUser = @FtpUser,FtpPassword = @FtpPassword,SendMail = @SendMail,SmtpServer = @SmtpServer,SmtpPort = @SmtpPort, " +
                 "SmtpUseEncryptedConnection = @SmtpUseEncryptedConnection,SmtpEncryptedConnectionType = @SmtpEncryptedConnectionType,SmtpUser = @SmtpUser,SmtpPassword = @SmtpPassword,FromAddress = @FromAddress,FromName = @FromName,ToAddress = @ToAddress,ToName = @ToName,Subject = @Subject,InkColor = @InkColor,InkWidth = @InkWidth,TransitionID = @TransitionID " +
                 "WHERE MessageBoardID = @MessageBoardID AND PageID = @PageID";
            // Mirrors the InsertCommand's parameter list. A change to one list must be repeated in
            // the other.
            da.UpdateCommand = new SQLiteCommand(SQL, App.Connection);
            da.UpdateCommand.Parameters.Add("@MessageBoardID", System.Data.DbType.Int32, 4, "MessageBoardID");
            da.UpdateCommand.Parameters.Add("@MessageBoardName", System.Data.DbType.String, 255, "MessageBoardName");
            da.UpdateCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
            da.UpdateCommand.Parameters.Add("@OutputFolder", System.Data.DbType.String, 255, "OutputFolder");
            da.UpdateCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
            da.UpdateCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
            da.UpdateCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
            da.UpdateCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
            da.UpdateCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
            da.UpdateCommand.Parameters.Add("@BorderColor", System.Data.DbType.String, 16, "BorderColor");
            da.UpdateCommand.Parameters.Add("@BorderThickness", System.Data.DbType.Int32, 4, "BorderThickness");
            da.UpdateCommand.Parameters.Add("@CornerRadius", System.Data.DbType.Double, 8, "CornerRadius");
            da.UpdateCommand.Parameters.Add("@BorderPadding", System.Data.DbType.Double, 8, "BorderPadding");
            da.UpdateCommand.Parameters.Add("@BorderShadowColor", System.Data.DbType.String, 16, "BorderShadowColor");
            da.UpdateCommand.Parameters.Add("@BorderShadowEnabled", System.Data.DbType.Int32, 4, "BorderShadowEnabled");
            da.UpdateCommand.Parameters.Add("@BorderShadowDepth", System.Data.DbType.Double, 8, "BorderShadowDepth");
            da.UpdateCommand.Parameters.Add("@BorderShadowDirection", System.Data.DbType.Double, 8, "BorderShadowDirection");
            da.UpdateCommand.Parameters.Add("@BorderShadowOpacity", System.Data.DbType.Double, 8, "BorderShadowOpacity");
            da.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", System.Data.DbType.Double, 8, "BorderShadowBlurRadius");
            da.UpdateCommand.Parameters.Add("@MessageBoardLeft", System.Data.DbType.Int32, 4, "MessageBoardLeft");
            da.UpdateCommand.Parameters.Add("@MessageBoardTop", System.Data.DbType.Int32, 4, "MessageBoardTop");
            da.UpdateCommand.Parameters.Add("@MessageBoardHeight", System.Data.DbType.Int32, 4, "MessageBoardHeight");
            da.UpdateCommand.Parameters.Add("@MessageBoardWidth", System.Data.DbType.Int32, 4, "MessageBoardWidth");
            da.UpdateCommand.Parameters.Add("@Angle", System.Data.DbType.Double, 8, "Angle");
            da.UpdateCommand.Parameters.Add("@UploadToFtpServer", System.Data.DbType.Int32, 4, "UploadToFtpServer");
            da.UpdateCommand.Parameters.Add("@FtpServer", System.Data.DbType.String, 128, "FtpServer");
            da.UpdateCommand.Parameters.Add("@FtpServerPath", System.Data.DbType.String, 255, "FtpServerPath");
            da.UpdateCommand.Parameters.Add("@FtpUser", System.Data.DbType.String, 128, "FtpUser");
            da.UpdateCommand.Parameters.Add("@FtpPassword", System.Data.DbType.String, 128, "FtpPassword");
            da.UpdateCommand.Parameters.Add("@SendMail", System.Data.DbType.Int32, 4, "SendMail");
            da.UpdateCommand.Parameters.Add("@SmtpServer", System.Data.DbType.String, 128, "SmtpServer");
            da.UpdateCommand.Parameters.Add("@SmtpPort", System.Data.DbType.Int32, 4, "SmtpPort");
            da.UpdateCommand.Parameters.Add("@SmtpUseEncryptedConnection", System.Data.DbType.Int32, 4, "SmtpUseEncryptedConnection");
            da.UpdateCommand.Parameters.Add("@SmtpEncryptedConnectionType", System.Data.DbType.Int32, 4, "SmtpEncryptedConnectionType");
            da.UpdateCommand.Parameters.Add("@SmtpUser", System.Data.DbType.String, 128, "SmtpUser");
            da.UpdateCommand.Parameters.Add("@SmtpPassword", System.Data.DbType.String, 128, "SmtpPassword");
            da.UpdateCommand.Parameters.Add("@FromAddress", System.Data.DbType.String, 128, "FromAddress");
            da.UpdateCommand.Parameters.Add("@FromName", System.Data.DbType.String, 128, "FromName");
            da.UpdateCommand.Parameters.Add("@ToAddress", System.Data.DbType.String, 128, "ToAddress");
            da.UpdateCommand.Parameters.Add("@ToName", System.Data.DbType.String, 128, "ToName");
            da.UpdateCommand.Parameters.Add("@Subject", System.Data.DbType.String, 128, "Subject");
            da.UpdateCommand.Parameters.Add("@InkColor", System.Data.DbType.String, 16, "InkColor");
            da.UpdateCommand.Parameters.Add("@InkWidth", System.Data.DbType.Int32, 4, "InkWidth");
            da.UpdateCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");

            ds = new DataSet("X");
            // Fill needs an open connection or opens App.Connection itself. Its result becomes
            // Tables[0].
            da.Fill(ds);
            dt = ds.Tables[0];
            // IsNew chooses which command Update runs. NewRow plus Rows.Add marks the row as
            // Added, so the InsertCommand is used. A row taken from the filled table is Unchanged
            // until the assignments below make it Modified, so the UpdateCommand is used.
            if (this.IsNew)
            {
                // Rows.Add is required. A row from NewRow that is never added to the table is
                // ignored by Update.
                dw = dt.NewRow();
                dt.Rows.Add(dw);
            }
            else
            {
                dw = dt.Rows[0];
            }

            // Every property is copied into the row, including ones the caller never set. Those
            // keep their declared defaults, such as "" for strings, 25 for SmtpPort and -1 for
            // TransitionID.
            dw["MessageBoardID"] = this.MessageBoardID;
            dw["MessageBoardName"] = this.MessageBoardName;
            dw["PageID"] = this.PageID;
            dw["OutputFolder"] = this.OutputFolder;
            dw["BackMode"] = this.BackMode;
            dw["BackColor"] = this.BackColor;
            dw["GradientColor1"] = this.GradientColor1;
            dw["GradientColor2"] = this.GradientColor2;
            dw["PictureFileName"] = this.PictureFileName;
            dw["BorderColor"] = this.BorderColor;
            dw["BorderThickness"] = this.BorderThickness;
            dw["CornerRadius"] = this.CornerRadius;
            dw["BorderPadding"] = this.BorderPadding;
            dw["BorderShadowEnabled"] = this.BorderShadowEnabled;
            dw["BorderShadowDepth"] = this.BorderShadowDepth;
            dw["BorderShadowDirection"] = this.BorderShadowDirection;
            dw["BorderShadowColor"] = this.BorderShadowColor;
            dw["BorderShadowOpacity"] = this.BorderShadowOpacity;
            dw["BorderShadowBlurRadius"] = this.BorderShadowBlurRadius;
            dw["MessageBoardLeft"] = this.MessageBoardLeft;
            dw["MessageBoardTop"] = this.MessageBoardTop;
            dw["MessageBoardHeight"] = this.MessageBoardHeight;
            dw["MessageBoardWidth"] = this.MessageBoardWidth; 
            dw["Angle"] = this.Angle; 
            dw["UploadToFtpServer"] = this.UploadToFtpServer;
            dw["FtpServer"] = this.FtpServer;
            dw["FtpServerPath"] = this.FtpServerPath;
            dw["FtpUser"] = this.FtpUser;
            dw["FtpPassword"] = this.FtpPassword;
            dw["SendMail"] = this.SendMail;
            dw["SmtpServer"] = this.SmtpServer;
            dw["SmtpPort"] = this.SmtpPort;
            dw["SmtpUseEncryptedConnection"] = this.SmtpUseEncryptedConnection;
            // The enum is written here as its integer value through the Int32 parameter, and
            // LoadFromReader casts the stored number back.
            dw["SmtpEncryptedConnectionType"] = this.SmtpEncryptedConnectionType;
            dw["SmtpUser"] = this.SmtpUser;
            dw["SmtpPassword"] = this.SmtpPassword;
            dw["FromAddress"] = this.FromAddress;
            dw["FromName"] = this.FromName; 
            dw["ToAddress"] = this.ToAddress;
            dw["ToName"] = this.ToName;
            dw["Subject"] = this.Subject; 
            dw["InkColor"] = this.InkColor;
            dw["InkWidth"] = this.InkWidth;
            dw["TransitionID"] = this.TransitionID;
            // Update sends only rows whose state is Added or Modified. The rest of the table
            // loaded by Fill is left as it was.
            da.Update(ds);

            return true;
        }

        /// <summary>
        /// Ends the reader left open by QueryPageById or QueryByBoardAndPage, for example after
        /// LoadFromReader has read only the rows the caller needed. It is harmless if the reader is
        /// already closed, but dr must not be null.
        /// </summary>
        public void CloseIfOpen()
        {
            if (!dr.IsClosed) { dr.Close(); }
        }

        #region constructor
        /// <summary>
        /// Leaves every property at its declared default and dr null. A query method must run
        /// before LoadFromReader or CloseIfOpen is called.
        /// </summary>
        public PageSettingsStore() // constructor
            : base()
        {
        }
        #endregion
    }
}
