/*
 * Maps one row of the SQLite Page table onto properties and writes those properties back. A single
 * shared reader field connects the methods: one of the Open methods, or ReadNextPageId, assigns
 * it. LoadFromReader then moves through it one row per call, and CloseReader or Dispose ends it.
 * SaveToDataSet works separately through a data adapter and uses the new-record flag to choose
 * between adding a row and editing the fetched one. ExecuteUpdateForId and RunCommandForId run
 * commands keyed by a page ID and return affected-row counts.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using torleRio;

namespace PageStorage2
{
    class PageRecord : IDisposable
    {
        /// <summary>
        /// Reader shared by the Open methods, ReadNextPageId, LoadFromReader, CloseReader and
        /// Dispose; each Open call replaces whatever reference was stored before.
        /// </summary>
        private SQLiteDataReader asyncReadRes = null;
        /// <summary>
        /// Read by SaveToDataSet: true appends a new row to the fetched table, and false edits the
        /// first fetched row.
        /// </summary>
        private bool NeedNewID = false;
        public int PageID { get; set; }
        public string PageName { get; set; } = "";
        public int FolderID { get; set; }
        public int PageOrder { get; set; }
        public int BackMode { get; set; }
        public string BackColor { get; set; } = "";
        public string GradientColor1 { get; set; } = "";
        public string GradientColor2 { get; set; } = "";
        public string PictureFileName { get; set; } = "";
        /// <summary>
        /// Starts at -1 rather than 0 until a value is loaded or assigned.
        /// </summary>
        public int TransitionID { get; set; } = -1;

        public bool GetIsNewRecord()
        {
            return NeedNewID;
        }

        public void SetIsNewRecord(bool value)
        {
            NeedNewID = value;
        }

        public void OpenReader ()
        {
            String Sear;

            using (SQLiteCommand Command = new SQLiteCommand(App.Connection))
            {
                // Selects only rows whose PageID equals '-1'; LoadFromReader then walks whatever
                // rows match.
                Sear = "SELECT * FROM Page where PageID = '-1' ";
                Command.CommandText = Sear;
                asyncReadRes = Command.ExecuteReader();
            }
        }
            

        public void OpenPageReader(int vPageID)
        {
            String Sear;
            using (SQLiteCommand Command = new SQLiteCommand(App.Connection))
            {
                // Matches both the '-1' row and the requested page, ordered by PageIndex, so a
                // LoadFromReader loop can return up to both kinds of row.
                Sear = "SELECT * FROM Page where (PageID='-1' or PageID = '" + vPageID.ToString()+ "') order by PageIndex ";
                Command.CommandText = Sear;
                asyncReadRes = Command.ExecuteReader();
            }
        }

        public int ExecuteUpdateForId(int vPageID)
        {
            int Result = 0;
            // Runs thirteen commands in this fixed order, each formed by appending the page ID to
            // a looked-up text.
            foreach (int StringID in new int[] { 366, 37154, 43874, 49156, 54924, 8340, 14570, 18326, 41304, 52538, 58554, 25756, 61666 })
            {
                using (SQLiteCommand Command = new SQLiteCommand(App.Connection))
                {
                    Command.CommandText = LookupString(StringID) + vPageID.ToString();
                    // Result is overwritten on every pass, so the method returns only the last
                    // command's affected-row count; earlier counts are lost.
                    Result = Command.ExecuteNonQuery();
                }
            }
            return Result;
        }

        public int RunCommandForId(int vPageID)
        {
            String Sear;
            using (SQLiteCommand Command = new SQLiteCommand(App.Connection))
            {
                // Sets ProcessStatus to 'Delete' for the matching page rather than removing it,
                // and returns how many rows changed, which is 0 when the ID is unknown.
                Sear= "UPDATE Page set ProcessStatus = 'Delete' where PageID = '"+ vPageID.ToString() + "'";
                Command.CommandText = Sear;
                return Command.ExecuteNonQuery();
            } 
        }

        public void OpenReaderForId(int vPageID)
        {
            String Sear;
            using (SQLiteCommand Command = new SQLiteCommand(App.Connection))
            {
                // The page ID is appended directly to the looked-up query text.
                Sear = LookupString(61810) + vPageID.ToString();
                Command.CommandText = Sear;
                asyncReadRes = Command.ExecuteReader();
            }
        }

        /// <summary>
        /// Reads one integer from the first row of a looked-up query and returns 0 when there is no
        /// row or the value is NULL.
        /// </summary>
        public int ReadNextPageId()
        {
            int Result = 0;
            using (SQLiteCommand Command = new SQLiteCommand(App.Connection))
            {
                Command.CommandText = LookupString(61884);
                asyncReadRes = Command.ExecuteReader();
                if (asyncReadRes.Read())
                {
                    int Ordinal = asyncReadRes.GetOrdinal(LookupString(532));
                    if (!asyncReadRes.IsDBNull(Ordinal))
                        Result = asyncReadRes.GetInt32(Ordinal);
                }
                // Closes the shared reader here, so a later LoadFromReader on it fails until an
                // Open method runs again, while CloseReader simply sees it already closed.
                asyncReadRes.Close();
            }
            return Result;
        }

        /// <summary>
        /// Requires an earlier Open call. Each call advances one row, and at the end it returns
        /// false and leaves the properties as they were.
        /// </summary>
        public bool LoadFromReader()
        {
            // A NULL in any mapped column makes the GetString or GetInt32 call below throw instead
            // of returning a default.
            if (asyncReadRes.Read() == false)
            {
                return false;
            }
            else
            {
                PageID = asyncReadRes.GetInt32(asyncReadRes.GetOrdinal("PAGE_ID"));
                PageName = asyncReadRes.GetString(asyncReadRes.GetOrdinal("PAGE_NAME"));
                FolderID = asyncReadRes.GetInt32(asyncReadRes.GetOrdinal("FOLDER_ID"));
                PageOrder = asyncReadRes.GetInt32(asyncReadRes.GetOrdinal("PAGE_ORDER"));
                BackMode = asyncReadRes.GetInt32(asyncReadRes.GetOrdinal("BACK_MODE"));
                BackColor = asyncReadRes.GetString(asyncReadRes.GetOrdinal("BACK_COLOR"));
                GradientColor1 = asyncReadRes.GetString(asyncReadRes.GetOrdinal("GRADIENT_COLOR1"));
                GradientColor2 = asyncReadRes.GetString(asyncReadRes.GetOrdinal("GRADIENT_COLOR2"));
                PictureFileName = asyncReadRes.GetString(asyncReadRes.GetOrdinal("PICTURE_FILENAME"));
                TransitionID = asyncReadRes.GetInt32(asyncReadRes.GetOrdinal("TRANSITION_ID"));
                return true;
            }
        }


        /// <summary>
        /// Always returns true, so a failure reaches the caller only as an exception from Fill,
        /// Rows[0] or Update.
        /// </summary>
        public bool SaveToDataSet ()
        {
            DataSet ds = new DataSet("Page");
            String Sel;
            // Loads the page's current row, if there is one, so the adapter has a table with the
            // right schema to add to or edit.
            Sel = "Select * from Page where PageID =" + PageID.ToString();

            using (SQLiteCommand Command = new SQLiteCommand(Sel, App.Connection))
            {
                SQLiteDataAdapter da = new SQLiteDataAdapter(Command);

                da.InsertCommand = new SQLiteCommand(
            "Insert Into Page (PageID,PageName,FolderID,PageOrder,BackMode,BackColor,GradientColor1,GradientColor2,PictureFileName,TransitionID) " +
                    "values (@PageID,@PageName,@FolderID,@PageOrder,@BackMode,@BackColor,@GradientColor1,@GradientColor2,@PictureFileName,@TransitionID)", App.Connection);

                // The fourth argument names the DataRow column each parameter reads from when the
                // adapter runs the command.
                da.InsertCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
                da.InsertCommand.Parameters.Add("@PageName", System.Data.DbType.String, 255, "PageName");
                da.InsertCommand.Parameters.Add("@FolderID", System.Data.DbType.Int32, 4, "FolderID");
                da.InsertCommand.Parameters.Add("@PageOrder", System.Data.DbType.Int32, 4, "PageOrder");
                da.InsertCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
                da.InsertCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
                da.InsertCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
                da.InsertCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
                da.InsertCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
                da.InsertCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");

                // PageID is the key in the WHERE clause and is not among the columns set, so this
                // command cannot renumber a page.
                da.UpdateCommand = new SQLiteCommand("Update Page set PageOrder = @PageOrder" +
                ", PageName = @PageName , FolderID = @FolderID " +
                ", BackMode = @BackMode, BackColor = @BackColor " +
                ", GradientColor1 = @GradientColor1 " +
                ", GradientColor2 = @GradientColor2 " +
                ", PictureFileName = @PictureFileName  " +
                ", TransitionID = @TransitionID  " +
                "where PageID = @PageID", App.Connection);

                da.UpdateCommand.Parameters.Add("@PageID", System.Data.DbType.Int32, 4, "PageID");
                da.UpdateCommand.Parameters.Add("@PageName", System.Data.DbType.String, 255, "PageName");
                da.UpdateCommand.Parameters.Add("@PageOrder", System.Data.DbType.Int32, 4, "PageOrder");
                da.UpdateCommand.Parameters.Add("@FolderID", System.Data.DbType.Int32, 4, "FolderID");
                da.UpdateCommand.Parameters.Add("@BackMode", System.Data.DbType.Int32, 4, "BackMode");
                da.UpdateCommand.Parameters.Add("@BackColor", System.Data.DbType.String, 16, "BackColor");
                da.UpdateCommand.Parameters.Add("@GradientColor1", System.Data.DbType.String, 16, "GradientColor1");
                da.UpdateCommand.Parameters.Add("@GradientColor2", System.Data.DbType.String, 16, "GradientColor2");
                da.UpdateCommand.Parameters.Add("@PictureFileName", System.Data.DbType.String, 255, "PictureFileName");
                da.UpdateCommand.Parameters.Add("@TransitionID", System.Data.DbType.Int32, 4, "TransitionID");
                da.Fill(ds);

                DataTable dt = ds.Tables[0];

                DataRow dr;
                // The adapter's Update sends an added row through InsertCommand and a modified row
                // through UpdateCommand.
                if (NeedNewID)
                {
                    dr = dt.NewRow();
                    dt.Rows.Add(dr);
                }
                else
                    dr = dt.Rows[0];

                dr["PageID"] = PageID ;
                dr["PageName"] = PageName;
                dr["FolderID"] = FolderID;
                dr["PageOrder"] = PageOrder;
                dr["BackMode"] = BackMode;
                dr["BackColor"] = BackColor;
                dr["GradientColor1"] = GradientColor1;
                dr["GradientColor2"] = GradientColor2;
                dr["PictureFileName"] = PictureFileName;
                dr["TransitionID"] = TransitionID;

                da.Update(ds);

            }
            return true;

        }

        /// <summary>
        /// Uses only IsClosed, so a reader that ReadNextPageId already closed is not closed a
        /// second time.
        /// </summary>
        public void CloseReader()
        {
            if (!asyncReadRes.IsClosed)
                asyncReadRes.Close();
        }

        /// <summary>
        /// Every numeric ID used in this class resolves through torleRio.StringBlob.Get.
        /// </summary>
        private static string LookupString(int vStringID)
        {
            return torleRio.StringBlob.Get(vStringID);
        }

        #region IDisposable Member

        /// <summary>
        /// Sets the reference to null after disposing it, so a second call finds null and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (asyncReadRes != null)
                asyncReadRes.Dispose();
            asyncReadRes = null;
        }

        #endregion
    }
}
