/*
 * Holds one web-module row as plain properties and moves it to and from the database through the
 * shared App.Connection. A load method opens SQLReader, then each LoadFromReader call copies the
 * next row into the properties, and CloseIfOpen or Dispose releases the reader. SaveRecord works
 * apart from the reader: it fills a DataSet through an adapter and writes the properties back,
 * adding a row when the new-record flag is set and otherwise overwriting the first fetched row.
 * Two further methods run commands that return an affected-row count.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using torleRio;

namespace TorleRioData
{
    internal class WebModuleRecord : IDisposable
    {
        /// <summary>
        /// Chooses the SaveRecord path: true adds a new row, false overwrites the first fetched
        /// row. It starts false, so a fresh object updates unless SetNewRecord(true) is called
        /// first.
        /// </summary>
        bool IsNew = false;

        /// <summary>
        /// Key used in the UPDATE's WHERE clause when saving.
        /// </summary>
        int _WebModuleID;

        public int WebModuleID
        {
            get
            {
                return _WebModuleID;
            }
            set
            {
                _WebModuleID = value;
            }
        }

        int _PageID;

        public int PageID
        {
            get
            {
                return _PageID;
            }
            set
            {
                _PageID = value;
            }
        }

        string _WebModuleName;

        public string WebModuleName
        {
            get
            {
                return _WebModuleName;
            }
            set
            {
                _WebModuleName = value;
            }
        }

        /// <summary>
        /// SaveRecord writes this value to the column named Left, while LoadFromReader reads it
        /// from the column WebModuleLeft.
        /// </summary>
        int _WebModuleLeft;

        public int WebModuleLeft
        {
            get
            {
                return _WebModuleLeft;
            }
            set
            {
                _WebModuleLeft = value;
            }
        }

        /// <summary>
        /// SaveRecord writes this value to the column named Top, while LoadFromReader reads it from
        /// the column WebModuleTop.
        /// </summary>
        int _WebModuleTop;

        public int WebModuleTop
        {
            get
            {
                return _WebModuleTop;
            }
            set
            {
                _WebModuleTop = value;
            }
        }

        int _WebID;

        public int WebID
        {
            get
            {
                return _WebID;
            }
            set
            {
                _WebID = value;
            }
        }

        int _HomeButtonID;

        public int HomeButtonID
        {
            get
            {
                return _HomeButtonID;
            }
            set
            {
                _HomeButtonID = value;
            }
        }

        int _GoBackButtonID;

        public int GoBackButtonID
        {
            get
            {
                return _GoBackButtonID;
            }
            set
            {
                _GoBackButtonID = value;
            }
        }

        int _GoForwardButtonID;

        public int GoForwardButtonID
        {
            get
            {
                return _GoForwardButtonID;
            }
            set
            {
                _GoForwardButtonID = value;
            }
        }

        int _RefreshButtonID;

        public int RefreshButtonID
        {
            get
            {
                return _RefreshButtonID;
            }
            set
            {
                _RefreshButtonID = value;
            }
        }

        int _ScrollUpButtonID;

        public int ScrollUpButtonID
        {
            get
            {
                return _ScrollUpButtonID;
            }
            set
            {
                _ScrollUpButtonID = value;
            }
        }

        int _ScrollDownButtonID;

        public int ScrollDownButtonID
        {
            get
            {
                return _ScrollDownButtonID;
            }
            set
            {
                _ScrollDownButtonID = value;
            }
        }

        int _KeyboardButtonID;

        public int KeyboardButtonID
        {
            get
            {
                return _KeyboardButtonID;
            }
            set
            {
                _KeyboardButtonID = value;
            }
        }

        /// <summary>
        /// The constructor sets this to -1, so an unloaded record carries -1 here rather than 0.
        /// </summary>
        int _TransitionID;

        public int TransitionID
        {
            get
            {
                return _TransitionID;
            }
            set
            {
                _TransitionID = value;
            }
        }

        /// <summary>
        /// The one reader shared by the load methods and LoadFromReader. It is null until
        /// LoadRecord or LoadByModuleAndPage runs, and each of those calls replaces it.
        /// </summary>
        SQLiteDataReader SQLReader;

        public void Dispose()
        {
            // The null check lets Dispose run before any load, and clearing the field makes a
            // second Dispose do nothing.
            if (SQLReader != null)
            {
                SQLReader.Dispose();
                SQLReader = null;
            }
        }

        public bool IsNewRecord()
        {
            return IsNew;
        }

        public void SetNewRecord(bool value)
        {
            IsNew = value;
        }

        /// <summary>
        /// Returns the text that torleRio.StringBlob holds for a numeric id. Three methods build
        /// their SQL from these pieces, so the command text depends entirely on those ids.
        /// </summary>
        static string LookupText(int id)
        {
            return torleRio.StringBlob.Get(id);
        }

        /// <summary>
        /// Filters on PageID, not on a module key, so the reader may hold several rows. For
        /// example, an ID of 7 yields "SELECT * FROM tblwebmodule WHERE PageID=7". Nothing is
        /// copied into the properties until LoadFromReader is called.
        /// </summary>
        public void LoadRecord(int ID)
        {
            string sql = "SELECT * FROM tblwebmodule WHERE PageID=" + ID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);

            cmd.CommandText = sql;
            SQLReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// The SQL is built as fragment 58370, then moduleID, then fragment 260, then pageID,
        /// joined with no extra separators. Its rows are read the same way, through LoadFromReader.
        /// </summary>
        public void LoadByModuleAndPage(int moduleID, int pageID)
        {
            string sql = LookupText(58370) + moduleID.ToString() + LookupText(260) + pageID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);

            cmd.CommandText = sql;
            SQLReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Builds its SQL in the same fragment-plus-ids pattern as LoadByModuleAndPage, using
        /// fragment 58464 in place of 58370, and returns the count that ExecuteNonQuery reports.
        /// </summary>
        public int ExecuteNonQueryForPage(int moduleID, int pageID)
        {
            string sql = LookupText(58464) + moduleID.ToString() + LookupText(260) + pageID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);

            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes rows whose WebModuleID equals ID and returns the number deleted, which is 0 when
        /// nothing matched.
        /// </summary>
        public int ExecuteNonQueryById(int ID)
        {
            string sql = "DELETE FROM tblWebModule WHERE WebModuleID=" + ID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);

            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs a prior LoadRecord or LoadByModuleAndPage call. Each call moves to the next row
        /// and copies it into the properties. When no row remains it returns false and leaves the
        /// properties as they were, so callers can loop while it returns true.
        /// </summary>
        public bool LoadFromReader()
        {
            if (SQLReader.Read())
            {
                // Columns are found by name through GetOrdinal, so the column order returned by
                // SELECT * does not matter.
                WebModuleID = SQLReader.GetInt32(SQLReader.GetOrdinal("WebModuleID"));
                PageID = SQLReader.GetInt32(SQLReader.GetOrdinal("PageID"));
                WebModuleName = SQLReader.GetString(SQLReader.GetOrdinal("WebModuleName"));
                WebModuleLeft = SQLReader.GetInt32(SQLReader.GetOrdinal("WebModuleLeft"));
                WebModuleTop = SQLReader.GetInt32(SQLReader.GetOrdinal("WebModuleTop"));
                WebID = SQLReader.GetInt32(SQLReader.GetOrdinal("WebID"));
                HomeButtonID = SQLReader.GetInt32(SQLReader.GetOrdinal("HomeButtonID"));
                GoBackButtonID = SQLReader.GetInt32(SQLReader.GetOrdinal("GoBackButtonID"));
                GoForwardButtonID = SQLReader.GetInt32(SQLReader.GetOrdinal("GoForwardButtonID"));
                RefreshButtonID = SQLReader.GetInt32(SQLReader.GetOrdinal("RefreshButtonID"));
                ScrollUpButtonID = SQLReader.GetInt32(SQLReader.GetOrdinal("ScrollUpButtonID"));
                ScrollDownButtonID = SQLReader.GetInt32(SQLReader.GetOrdinal("ScrollDownButtonID"));
                KeyboardButtonID = SQLReader.GetInt32(SQLReader.GetOrdinal("KeyboardButtonID"));
                TransitionID = SQLReader.GetInt32(SQLReader.GetOrdinal("TransitionID"));
                return true;
            }
            return false;
        }

        public bool SaveRecord()
        {
            // This looked-up query decides which rows Fill loads, and therefore which row becomes
            // Rows[0] and which columns the DataRow offers.
            string sql = LookupText(58916);
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);

            cmd.CommandText = sql;
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);

            // Each parameter's last argument names the DataRow column it reads when the adapter
            // sends the row. For example, @Left takes its value from dr["Left"].
            da.InsertCommand = new SQLiteCommand("INSERT INTO tblWebModule (WebModuleID, PageID, WebModuleName, Left, Top, WebID, HomeButtonID, GoBackButtonID, GoForwardButtonID, RefreshButtonID, ScrollUpButtonID, ScrollDownButtonID, KeyboardButtonID, TransitionID) VALUES (@WebModuleID, @PageID, @WebModuleName, @Left, @Top, @WebID, @HomeButtonID, @GoBackButtonID, @GoForwardButtonID, @RefreshButtonID, @ScrollUpButtonID, @ScrollDownButtonID, @KeyboardButtonID, @TransitionID);", App.Connection);
            da.InsertCommand.Parameters.Add("@WebModuleID", DbType.Int32, 4, "WebModuleID");
            da.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            da.InsertCommand.Parameters.Add("@WebModuleName", DbType.String, 255, "WebModuleName");
            da.InsertCommand.Parameters.Add("@Left", DbType.Int32, 4, "Left");
            da.InsertCommand.Parameters.Add("@Top", DbType.Int32, 4, "Top");
            da.InsertCommand.Parameters.Add("@WebID", DbType.Int32, 4, "WebID");
            da.InsertCommand.Parameters.Add("@HomeButtonID", DbType.Int32, 4, "HomeButtonID");
            da.InsertCommand.Parameters.Add("@GoBackButtonID", DbType.Int32, 4, "GoBackButtonID");
            da.InsertCommand.Parameters.Add("@GoForwardButtonID", DbType.Int32, 4, "GoForwardButtonID");
            da.InsertCommand.Parameters.Add("@RefreshButtonID", DbType.Int32, 4, "RefreshButtonID");
            da.InsertCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            da.InsertCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            da.InsertCommand.Parameters.Add("@KeyboardButtonID", DbType.Int32, 4, "KeyboardButtonID");
            da.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Matches the target row by the WebModuleID value held in the DataRow, so the
            // properties must carry the key of an existing row.
            da.UpdateCommand = new SQLiteCommand("UPDATE tblWebModule SET PageID=@PageID, WebModuleName=@WebModuleName, Left=@Left, Top=@Top, WebID=@WebID, HomeButtonID=@HomeButtonID, GoBackButtonID=@GoBackButtonID, GoForwardButtonID=@GoForwardButtonID, RefreshButtonID=@RefreshButtonID, ScrollUpButtonID=@ScrollUpButtonID, ScrollDownButtonID=@ScrollDownButtonID, KeyboardButtonID=@KeyboardButtonID, TransitionID=@TransitionID  WHERE WebModuleID=@WebModuleID;", App.Connection);
            da.UpdateCommand.Parameters.Add("@WebModuleID", DbType.Int32, 4, "WebModuleID");
            da.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            da.UpdateCommand.Parameters.Add("@WebModuleName", DbType.String, 255, "WebModuleName");
            da.UpdateCommand.Parameters.Add("@Left", DbType.Int32, 4, "Left");
            da.UpdateCommand.Parameters.Add("@Top", DbType.Int32, 4, "Top");
            da.UpdateCommand.Parameters.Add("@WebID", DbType.Int32, 4, "WebID");
            da.UpdateCommand.Parameters.Add("@HomeButtonID", DbType.Int32, 4, "HomeButtonID");
            da.UpdateCommand.Parameters.Add("@GoBackButtonID", DbType.Int32, 4, "GoBackButtonID");
            da.UpdateCommand.Parameters.Add("@GoForwardButtonID", DbType.Int32, 4, "GoForwardButtonID");
            da.UpdateCommand.Parameters.Add("@RefreshButtonID", DbType.Int32, 4, "RefreshButtonID");
            da.UpdateCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            da.UpdateCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            da.UpdateCommand.Parameters.Add("@KeyboardButtonID", DbType.Int32, 4, "KeyboardButtonID");
            da.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            DataSet ds = new DataSet("torleRioData");
            // Loads the result of the select into Tables[0]. The update path reads Rows[0], so at
            // least one row must come back when IsNew is false.
            da.Fill(ds);
            DataTable dt = ds.Tables[0];
            DataRow dr;
            // A row added to the table is marked Added, so the adapter runs InsertCommand for it.
            // Changing fields on an existing row marks it Modified, so the adapter runs
            // UpdateCommand instead.
            if (IsNew)
            {
                dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            else
            {
                dr = dt.Rows[0];
            }

            dr["WebModuleID"] = WebModuleID;
            dr["PageID"] = PageID;
            dr["WebModuleName"] = WebModuleName;
            dr["Left"] = WebModuleLeft;
            dr["Top"] = WebModuleTop;
            dr["WebID"] = WebID;
            dr["HomeButtonID"] = HomeButtonID;
            dr["GoBackButtonID"] = GoBackButtonID;
            dr["GoForwardButtonID"] = GoForwardButtonID;
            dr["RefreshButtonID"] = RefreshButtonID;
            dr["ScrollUpButtonID"] = ScrollUpButtonID;
            dr["ScrollDownButtonID"] = ScrollDownButtonID;
            dr["KeyboardButtonID"] = KeyboardButtonID;
            dr["TransitionID"] = TransitionID;
            // Only rows marked Added or Modified are sent to the database; other fetched rows are
            // left as they are.
            da.Update(ds);
            // The result is true whenever Update returns without throwing; failures surface as
            // exceptions, not as false.
            return true;
        }

        /// <summary>
        /// Closes the reader but keeps the reference, so Dispose can still release it later. The
        /// IsClosed check avoids closing a reader that is already closed.
        /// </summary>
        public void CloseIfOpen()
        {
            if (!SQLReader.IsClosed)
            {
                SQLReader.Close();
            }
        }

        /// <summary>
        /// Starts the name as an empty string rather than null and sets TransitionID to -1. All
        /// other integers stay 0 and IsNew stays false.
        /// </summary>
        public WebModuleRecord() // constructor
        {
            WebModuleName = "";
            TransitionID = -1;
        }
    }
}
