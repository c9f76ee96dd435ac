/*
 * Holds one row of PDF viewer settings in memory and moves it between a set of properties and the
 * SQLite database reached through App.Connection. A caller opens a reader with OpenModuleReader or
 * OpenPageReader, calls LoadSettings to copy the current row into the properties, and then
 * releases the reader with CloseReaderIfOpen or Dispose. The reader field is the state these calls
 * share, so their order matters. SaveSettings goes the other way: it fills a DataSet, writes every
 * property into one row and pushes that row back through a data adapter. All command texts come
 * from StringBlob by numeric id, with ids appended as decimal text where a command needs them.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Windows;
using torleRio;

namespace PdfViewer
{
    /// <summary>
    /// Implements IDisposable only to release the shared data reader; the settings values
    /// themselves are plain fields and need no cleanup.
    /// </summary>
    class PdfViewerState : IDisposable
    {
        /// <summary>
        /// Set by OpenModuleReader or OpenPageReader and consumed by LoadSettings and
        /// CloseReaderIfOpen. It stays null until one of the open methods runs, and Dispose sets it
        /// back to null.
        /// </summary>
        private SQLiteDataReader reader = null;

        /// <summary>
        /// Chooses between the two paths in SaveSettings. When true, a new row is appended and
        /// inserted; when false, the first filled row is overwritten and updated.
        /// </summary>
        private bool hasSavedRow = false;

        /// <summary>
        /// Each id field starts at 0 and the name starts at null. SaveSettings writes whatever the
        /// fields hold, so values not set by LoadSettings or a setter are saved as these defaults.
        /// </summary>
        private int pdfModuleId = 0;

        private int pageId = 0;

        private string pdfModuleName = null;

        private int pdfModuleLeft = 0;

        private int pdfModuleTop = 0;

        private int pdfId = 0;

        private int firstButtonId = 0;

        private int previousButtonId = 0;

        private int nextButtonId = 0;

        private int lastButtonId = 0;

        private int scrollUpButtonId = 0;

        private int scrollDownButtonId = 0;

        private int zoomInButtonId = 0;

        private int zoomOutButtonId = 0;

        private int fitWidthButtonId = 0;

        private int wholePageButtonId = 0;

        private int transitionId = 0;

        /// <summary>
        /// Disposes the reader and clears the field. A second call finds null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.reader != null)
            {
                this.reader.Dispose();
                this.reader = null;
            }
        }

        /// <summary>
        /// Plain accessor pair for the flag that SaveSettings checks; nothing here reads or writes
        /// the database.
        /// </summary>
        public bool GetHasSavedRow()
        {
            return this.hasSavedRow;
        }

        public void SetHasSavedRow(bool value)
        {
            this.hasSavedRow = value;
        }

        /// <summary>
        /// Like the other properties below, this only wraps its backing field. LoadSettings fills
        /// it from the column of the same name, and SaveSettings copies it into that column and
        /// binds it to the parameter of that name.
        /// </summary>
        public int PdfModuleID
        {
            get
            {
                return this.pdfModuleId;
            }
            set
            {
                this.pdfModuleId = value;
            }
        }

        public int PageID
        {
            get
            {
                return this.pageId;
            }
            set
            {
                this.pageId = value;
            }
        }

        /// <summary>
        /// This is the only text setting. In SaveSettings its parameters are declared as
        /// DbType.String with size 255, while every other value is Int32 with size 4.
        /// </summary>
        public string PdfModuleName
        {
            get
            {
                return this.pdfModuleName;
            }
            set
            {
                this.pdfModuleName = value;
            }
        }

        public int PdfModuleLeft
        {
            get
            {
                return this.pdfModuleLeft;
            }
            set
            {
                this.pdfModuleLeft = value;
            }
        }

        public int PdfModuleTop
        {
            get
            {
                return this.pdfModuleTop;
            }
            set
            {
                this.pdfModuleTop = value;
            }
        }

        public int PdfID
        {
            get
            {
                return this.pdfId;
            }
            set
            {
                this.pdfId = value;
            }
        }

        public int FirstButtonID
        {
            get
            {
                return this.firstButtonId;
            }
            set
            {
                this.firstButtonId = value;
            }
        }

        public int PreviousButtonID
        {
            get
            {
                return this.previousButtonId;
            }
            set
            {
                this.previousButtonId = value;
            }
        }

        public int NextButtonID
        {
            get
            {
                return this.nextButtonId;
            }
            set
            {
                this.nextButtonId = value;
            }
        }

        public int LastButtonID
        {
            get
            {
                return this.lastButtonId;
            }
            set
            {
                this.lastButtonId = value;
            }
        }

        public int ScrollUpButtonID
        {
            get
            {
                return this.scrollUpButtonId;
            }
            set
            {
                this.scrollUpButtonId = value;
            }
        }
        
        public int ScrollDownButtonID
        {
            get
            {
                return this.scrollDownButtonId;
            }
            set
            {
                this.scrollDownButtonId = value;
            }
        }

        public int ZoomInButtonID
        {
            get
            {
                return this.zoomInButtonId;
            }
            set
            {
                this.zoomInButtonId = value;
            }
        }

        public int ZoomOutButtonID
        {
            get
            {
                return this.zoomOutButtonId;
            }
            set
            {
                this.zoomOutButtonId = value;
            }
        }

        public int FitWidthButtonID
        {
            get
            {
                return this.fitWidthButtonId;
            }
            set
            {
                this.fitWidthButtonId = value;
            }
        }

        public int WholePageButtonID
        {
            get
            {
                return this.wholePageButtonId;
            }
            set
            {
                this.wholePageButtonId = value;
            }
        }

        public int TransitionID
        {
            get
            {
                return this.transitionId;
            }
            set
            {
                this.transitionId = value;
            }
        }

        /// <summary>
        /// Builds the command text by appending the id as decimal text to resource 33150, then runs
        /// it as a query. The result replaces this.reader, so LoadSettings reads from it next. For
        /// example, id 12 gives the resource text followed by "12".
        /// </summary>
        public void OpenModuleReader(int PdfModuleIDIn)
        {
            string text = string.Concat(GetStringResource(33150), PdfModuleIDIn.ToString());
            SQLiteCommand sQLiteCommand = new SQLiteCommand(App.Connection);
            sQLiteCommand.CommandText = text;
            this.reader = sQLiteCommand.ExecuteReader();
        }

        /// <summary>
        /// Builds the text as resource 33234, the pdf id, resource 260 and the page id, in that
        /// order. For PdfIDIn 7 and PageIDIn 3 this gives resource 33234 + "7" + resource 260 +
        /// "3". The result is stored as the shared reader for LoadSettings.
        /// </summary>
        public void OpenPageReader(int PdfIDIn, int PageIDIn)
        {
            string text = string.Concat(GetStringResource(33234), PdfIDIn.ToString(), GetStringResource(260), PageIDIn.ToString());
            SQLiteCommand sQLiteCommand = new SQLiteCommand(App.Connection);
            sQLiteCommand.CommandText = text;
            this.reader = sQLiteCommand.ExecuteReader();
        }

        /// <summary>
        /// Uses the same layout as OpenPageReader, with resource 33328 as the prefix and 260 as the
        /// separator. It runs the text as a non-query and returns the affected-row count from
        /// ExecuteNonQuery without checking it.
        /// </summary>
        public int ExecutePageUpdate(int PdfIDIn, int PageIDIn)
        {
            string text = string.Concat(GetStringResource(33328), PdfIDIn.ToString(), GetStringResource(260), PageIDIn.ToString());
            SQLiteCommand sQLiteCommand = new SQLiteCommand(App.Connection);
            sQLiteCommand.CommandText = text;
            return sQLiteCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Appends the single id to resource 33418 and returns the affected-row count reported by
        /// ExecuteNonQuery.
        /// </summary>
        public int ExecuteModuleUpdate(int PdfIDIn)
        {
            string text = string.Concat(GetStringResource(33418), PdfIDIn.ToString());
            SQLiteCommand sQLiteCommand = new SQLiteCommand(App.Connection);
            sQLiteCommand.CommandText = text;
            return sQLiteCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Copies one row from the shared reader into the properties. The reader must already be
        /// opened by OpenModuleReader or OpenPageReader. Each call advances the reader by one row.
        /// </summary>
        public bool LoadSettings()
        {
            int ord = 0;
            // Read moves to the next row. If no row remains, the method returns false and leaves
            // every property unchanged.
            if (!this.reader.Read())
            {
                return false;
            }
            // Columns are looked up by name rather than by position, so their order in the query
            // result does not matter. For the same reason, NextButtonID can be read before
            // PreviousButtonID.
            ord = this.reader.GetOrdinal("PdfModuleID");
            PdfModuleID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("PageID");
            PageID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("PdfModuleName");
            PdfModuleName = this.reader.GetString(ord);
            ord = this.reader.GetOrdinal("PdfModuleLeft");
            PdfModuleLeft = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("PdfModuleTop");
            PdfModuleTop = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("PdfID");
            PdfID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("FirstButtonID");
            FirstButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("NextButtonID");
            NextButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("PreviousButtonID");
            PreviousButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("LastButtonID");
            LastButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("ScrollUpButtonID");
            ScrollUpButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("ScrollDownButtonID");
            ScrollDownButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("ZoomInButtonID");
            ZoomInButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("ZoomOutButtonID");
            ZoomOutButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("FitWidthButtonID");
            FitWidthButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("WholePageButtonID");
            WholePageButtonID = this.reader.GetInt32(ord);
            ord = this.reader.GetOrdinal("TransitionID");
            TransitionID = this.reader.GetInt32(ord);
            return true;
        }

        /// <summary>
        /// Writes the current property values to the database through a SQLiteDataAdapter. It fills
        /// a DataSet, edits or adds one row, and lets Update send that row using either the insert
        /// command or the update command. It returns true whenever the method reaches its end.
        /// </summary>
        public bool SaveSettings()
        {
            // Resource 33950 is the select text. Fill runs it to load the table, and the adapter's
            // Update uses the shape of that table.
            string cmdText = GetStringResource(33950);
            SQLiteCommand selectCommand = new SQLiteCommand(cmdText, App.Connection);
            SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(selectCommand);
            // Each parameter uses the sourceColumn overload, so at Update time its value is taken
            // from the matching DataRow column rather than set here.
            sQLiteDataAdapter.InsertCommand = new SQLiteCommand(GetStringResource(34006), App.Connection);
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@PdfModuleID", DbType.Int32, 4, "PdfModuleID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@PdfModuleName", DbType.String, 255, "PdfModuleName");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@PdfModuleLeft", DbType.Int32, 4, "PdfModuleLeft");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@PdfModuleTop", DbType.Int32, 4, "PdfModuleTop");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@PdfID", DbType.Int32, 4, "PdfID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@ZoomInButtonID", DbType.Int32, 4, "ZoomInButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@ZoomOutButtonID", DbType.Int32, 4, "ZoomOutButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@FitWidthButtonID", DbType.Int32, 4, "FitWidthButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@WholePageButtonID", DbType.Int32, 4, "WholePageButtonID");
            sQLiteDataAdapter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            // Binds the same seventeen parameters as the insert command. The adapter uses this
            // command only for rows whose state is Modified.
            sQLiteDataAdapter.UpdateCommand = new SQLiteCommand(GetStringResource(35610), App.Connection);
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@PdfModuleID", DbType.Int32, 4, "PdfModuleID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@PdfModuleName", DbType.String, 255, "PdfModuleName");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@PdfModuleLeft", DbType.Int32, 4, "PdfModuleLeft");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@PdfModuleTop", DbType.Int32, 4, "PdfModuleTop");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@PdfID", DbType.Int32, 4, "PdfID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@ZoomInButtonID", DbType.Int32, 4, "ZoomInButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@ZoomOutButtonID", DbType.Int32, 4, "ZoomOutButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@FitWidthButtonID", DbType.Int32, 4, "FitWidthButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@WholePageButtonID", DbType.Int32, 4, "WholePageButtonID");
            sQLiteDataAdapter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            DataSet dataSet = new DataSet("Settings");
            // Fill creates the DataSet's first table from the select result. Tables[0] below
            // relies on that table existing.
            sQLiteDataAdapter.Fill(dataSet);
            DataTable obj = dataSet.Tables[0];
            DataRow dataRow;
            // A row added with NewRow and Rows.Add is in the Added state, so Update sends it
            // through InsertCommand. An edited existing row becomes Modified and is sent through
            // UpdateCommand.
            if (this.GetHasSavedRow())
            {
                dataRow = obj.NewRow();
                obj.Rows.Add(dataRow);
            }
            else
            {
                // This path needs the select to have returned at least one row, since it always
                // edits the first one.
                dataRow = obj.Rows[0];
            }
            dataRow["PdfModuleID"] = PdfModuleID;
            dataRow["PageID"] = PageID;
            dataRow["PdfModuleName"] = PdfModuleName;
            dataRow["PdfModuleLeft"] = PdfModuleLeft;
            dataRow["PdfModuleTop"] = PdfModuleTop;
            dataRow["PdfID"] = PdfID;
            dataRow["FirstButtonID"] = FirstButtonID;
            dataRow["NextButtonID"] = NextButtonID;
            dataRow["PreviousButtonID"] = PreviousButtonID;
            dataRow["LastButtonID"] = LastButtonID;
            dataRow["ScrollUpButtonID"] = ScrollUpButtonID;
            dataRow["ScrollDownButtonID"] = ScrollDownButtonID;
            dataRow["ZoomInButtonID"] = ZoomInButtonID;
            dataRow["ZoomOutButtonID"] = ZoomOutButtonID;
            dataRow["FitWidthButtonID"] = FitWidthButtonID;
            dataRow["WholePageButtonID"] = WholePageButtonID;
            dataRow["TransitionID"] = TransitionID;
            // Update sends only rows that have changes. Here that means just the one row that was
            // added or edited above.
            sQLiteDataAdapter.Update(dataSet);
            return true;
        }

        /// <summary>
        /// Closes the shared reader if it is still open. The reader must have been opened first,
        /// because the check dereferences the field. Unlike Dispose, this leaves the field set.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!this.reader.IsClosed)
            {
                this.reader.Close();
            }
        }

        /// <summary>
        /// Central lookup for every command text used in this class. It passes the numeric id
        /// straight to StringBlob.Get.
        /// </summary>
        private static string GetStringResource(int id)
        {
            return torleRio.StringBlob.Get(id);
        }
    }
}
