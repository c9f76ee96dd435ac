/*
 * Maps one row of the SQLite WebModule table onto private fields and writes it back, using the
 * shared torleRio.App.Connection for every command. To read, call LoadByWebModuleId or
 * LoadByModuleAndPage, which open a data reader kept in the reader field, then call ReadNextRecord
 * once per row to copy that row's columns into the fields. Save writes the fields back as an
 * insert or an update, chosen by the IsNew flag, so SetIsNew(true) must be called before saving a
 * record that is not yet in the table. The two delete methods run directly and return the affected
 * row count. Close or Dispose releases the reader once reading is finished.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace WebModuleStorage
{
    class WebModuleRecord : IDisposable
    {
        #region Properties
        /// <summary>
        /// Starts false, so Save updates an existing row unless SetIsNew(true) has been called
        /// first.
        /// </summary>
        private bool _IsNew = false;
        private int _WebModuleID;
        private int _PageID;
        private string _WebModuleName = "";
        private int _WebModuleLeft;
        private int _WebModuleTop;
        private int _WebID;
        private int _HomeButtonID;
        private int _GoBackButtonID;
        private int _GoForwardButtonID;
        private int _RefreshButtonID;
        private int _ScrollUpButtonID;
        private int _ScrollDownButtonID;
        private int _KeyboardButtonID;
        /// <summary>
        /// Starts at -1 rather than 0 when no row has been read; the constructor sets the same
        /// value again.
        /// </summary>
        private int _TransitionID = -1;
        #endregion
        #region Data Access Methods
        /// <summary>
        /// Holds the reader opened by the Load methods until Close or Dispose. ReadNextRecord uses
        /// it, so a Load method must run first.
        /// </summary>
        private SQLiteDataReader reader = null;
        /// <summary>
        /// Sets the field to null after disposing it, so a second call does nothing.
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
        /// The new/existing flag is exposed through a get and set method pair instead of a
        /// property, and Save reads it to choose between INSERT and UPDATE.
        /// </summary>
        public bool GetIsNew()
        {
            return _IsNew;
        }

        public void SetIsNew(bool value)
        {
            _IsNew = value;
        }

        public int WebModuleID
        {
            get { return _WebModuleID;  }
            set { _WebModuleID = value; }
        }

        public int PageID
        {
            get { return _PageID; }
            set { _PageID = value;}
        }

        public string WebModuleName
        {
            get { return _WebModuleName; }
            set { _WebModuleName = value;}
        }

        public int WebModuleLeft
        {
            get { return _WebModuleLeft; }
            set { _WebModuleLeft = value; }
        }

        public int WebModuleTop
        {
            get { return _WebModuleTop; }
            set { _WebModuleTop = value; }
        }

        public int WebID
        {
            get { return _WebID; }
            set { _WebID = value;}
        }

        public int HomeButtonID
        {
            get { return _HomeButtonID; }
            set { _HomeButtonID = value;}
        }

        public int GoBackButtonID
        {
            get { return _GoBackButtonID; }
            set { _GoBackButtonID = value;}
        }

        public int GoForwardButtonID
        {
            get { return _GoForwardButtonID; }
            set { _GoForwardButtonID = value; }
        }

        public int RefreshButtonID
        {
            get { return _RefreshButtonID; }
            set { _RefreshButtonID = value; }
        }

        public int ScrollUpButtonID
        {
            get { return _ScrollUpButtonID; }
            set { _ScrollUpButtonID = value; }
        }

        public int ScrollDownButtonID
        {
            get { return _ScrollDownButtonID; }
            set { _ScrollDownButtonID = value; }
        }

        public int KeyboardButtonID
        {
            get { return _KeyboardButtonID; }
            set { _KeyboardButtonID = value;}
        }

        public int TransitionID
        {
            get { return _TransitionID; }
            set { _TransitionID = value; }
        }

        /// <summary>
        ///  Filter by WebModuleID can only return one row.
        /// </summary>
        /// <param name="pWebModuleID"></param>
        public void LoadByWebModuleId(int pWebModuleID)
        {
            // The id is an int, so the query text holds only digits; for example, 12 gives "Select
            // * From WebModule Where WebModuleID = 12". No row is read yet, so ReadNextRecord must
            // be called to fill the fields.
            string Sql = "Select * From WebModule Where WebModuleID = " + pWebModuleID.ToString();

            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = Sql;
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Can return many rows, which then can be read with the ReadNextRecord method.
        /// </summary>
        /// <param name="pPageID"></param>
        /// <param name="pWebID"></param>
        public void LoadByModuleAndPage(int pPageID, int pWebID)
        {
            // For example, PageID 3 and WebID 7 give "... Where PageID = 3 And WebID = 7". Each
            // ReadNextRecord call then moves to the next match until it returns false.
            string Sql =
                "Select * From WebModule Where PageID = " + pPageID.ToString() + " And WebID = " + pWebID.ToString();

            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = Sql;
            reader = command.ExecuteReader();
        }

        /// <summary>
        /// Runs immediately on the shared connection and returns how many rows matched both PageID
        /// and WebID, which is 0 when none did.
        /// </summary>
        public int DeleteByModuleAndPage(int pPageID, int pWebID)
        {
            string Sql = "Delete From WebModule Where PageID = " + pPageID.ToString() + " And WebID = " + pWebID.ToString();

            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = Sql;
            return (int)command.ExecuteNonQuery();
        }

        /// <summary>
        /// The filter uses the WebID column, so every row with that WebID is removed, whatever its
        /// page, and the count of deleted rows is returned.
        /// </summary>
        public int DeleteByWebModuleId(int pWebID)
        {
            string Sql = "Delete From WebModule Where WebID = " + pWebID.ToString();

            SQLiteCommand command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = Sql;
            return (int)command.ExecuteNonQuery();
        }
        public bool ReadNextRecord()
        {
            int o;

            // Read moves the reader to the next row and returns false once the rows run out. In
            // that case the fields keep the values from the last row that was read.
            if (reader.Read())
            {
                // Each column is looked up by name rather than by position, so the mapping does
                // not depend on the column order that Select * returns.
                o = reader.GetOrdinal("WebModuleID");
                _WebModuleID = reader.GetInt32(o);
                o = reader.GetOrdinal("PageID");
                _PageID = reader.GetInt32(o);
                o = reader.GetOrdinal("WebModuleName");
                _WebModuleName = reader.GetString(o);
                o = reader.GetOrdinal("WebModuleLeft");
                _WebModuleLeft = reader.GetInt32(o);
                o = reader.GetOrdinal("WebModuleTop");
                _WebModuleTop = reader.GetInt32(o);
                o = reader.GetOrdinal("WebID");
                _WebID = reader.GetInt32(o);
                o = reader.GetOrdinal("HomeButtonID");
                _HomeButtonID = reader.GetInt32(o);
                o = reader.GetOrdinal("GoBackButtonID");
                _GoBackButtonID = reader.GetInt32(o);
                o = reader.GetOrdinal("GoForwardButtonID");
                _GoForwardButtonID = reader.GetInt32(o);
                o = reader.GetOrdinal("RefreshButtonID");
                _RefreshButtonID = reader.GetInt32(o);
                o = reader.GetOrdinal("ScrollUpButtonID");
                _ScrollUpButtonID = reader.GetInt32(o);
                o = reader.GetOrdinal("ScrollDownButtonID");
                _ScrollDownButtonID = reader.GetInt32(o);
                o = reader.GetOrdinal("KeyboardButtonID");
                _KeyboardButtonID = reader.GetInt32(o);
                o = reader.GetOrdinal("TransitionID");
                // Every column is read with GetInt32 or GetString, so each one is expected to hold
                // a value of that type in every row.
                _TransitionID = reader.GetInt32(o);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the current row into a DataSet and lets the adapter produce the INSERT or UPDATE
        /// from the row state. It returns true once Update finishes, and any database error comes
        /// through as an exception.
        /// </summary>
        public bool Save()
        {
            // Selects by the current _WebModuleID, so the filled table holds the row being saved,
            // or no rows when that id is not in the table yet.
            string Sql = "Select * From WebModule Where WebModuleID = " + _WebModuleID.ToString();
            // The select command also gives Fill the column schema, so NewRow has the right
            // columns even when no row is returned.
            SQLiteDataAdapter da = new SQLiteDataAdapter(new SQLiteCommand(torleRio.App.Connection) { CommandText = Sql });

            // Each parameter is tied to a DataTable column by its source column name. When the
            // adapter sends an added row, it fills the parameters from that row.
            da.InsertCommand = new SQLiteCommand("Insert Into WebModule " +
                "(WebModuleID, PageID, WebModuleName, WebModuleLeft, WebModuleTop, WebID, HomeButtonID, GoBackButtonID, GoForwardButtonID, RefreshButtonID, ScrollUpButtonID, ScrollDownButtonID, KeyboardButtonID, TransitionID)" +
                "Values (@WebModuleID, @PageID, @WebModuleName, @WebModuleLeft, @WebModuleTop, @WebID, @HomeButtonID, @GoBackButtonID, @GoForwardButtonID, @RefreshButtonID, @ScrollUpButtonID, @ScrollDownButtonID, @KeyboardButtonID, @TransitionID)", torleRio.App.Connection);
            da.InsertCommand.Parameters.Add("@WebModuleID", DbType.Int32, 4, "WebModuleID");
            da.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            da.InsertCommand.Parameters.Add("@WebModuleName", DbType.String, 255, "WebModuleName");
            da.InsertCommand.Parameters.Add("@WebModuleLeft", DbType.Int32, 4, "WebModuleLeft");
            da.InsertCommand.Parameters.Add("@WebModuleTop", DbType.Int32, 4, "WebModuleTop");
            da.InsertCommand.Parameters.Add("@WebID", DbType.Int32, 4, "WebID");
            da.InsertCommand.Parameters.Add("@HomeButtonID", DbType.Int32, 4, "HomeButtonID");
            da.InsertCommand.Parameters.Add("@GoBackButtonID", DbType.Int32, 4, "GoBackButtonID");
            da.InsertCommand.Parameters.Add("@GoForwardButtonID", DbType.Int32, 4, "GoForwardButtonID");
            da.InsertCommand.Parameters.Add("@RefreshButtonID", DbType.Int32, 4, "RefreshButtonID");
            da.InsertCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            da.InsertCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            da.InsertCommand.Parameters.Add("@KeyboardButtonID", DbType.Int32, 4, "KeyboardButtonID");
            da.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // The WHERE clause uses the same @WebModuleID value that the row holds. Because the
            // row was loaded by _WebModuleID, the update targets that same id.
            da.UpdateCommand = new SQLiteCommand("UPDATE WebModule SET WebModuleID=@WebModuleID, PageID=@PageID, WebModuleName=@WebModuleName, WebModuleLeft=@WebModuleLeft, WebModuleTop=@WebModuleTop, WebID=@WebID," + 
                "HomeButtonID=@HomeButtonID, GoBackButtonID=@GoBackButtonID, GoForwardButtonID=@GoForwardButtonID, RefreshButtonID=@RefreshButtonID, ScrollUpButtonID=@ScrollUpButtonID, ScrollDownButtonID=@ScrollDownButtonID, KeyboardButtonID=@KeyboardButtonID, " +
                "TransitionID = @TransitionID WHERE WebModuleID=@WebModuleID", torleRio.App.Connection);
            da.UpdateCommand.Parameters.Add("@WebModuleID", DbType.Int32, 4, "WebModuleID");
            da.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            da.UpdateCommand.Parameters.Add("@WebModuleName", DbType.String, 255, "WebModuleName");
            da.UpdateCommand.Parameters.Add("@WebModuleLeft", DbType.Int32, 4, "WebModuleLeft");
            da.UpdateCommand.Parameters.Add("@WebModuleTop", DbType.Int32, 4, "WebModuleTop");
            da.UpdateCommand.Parameters.Add("@WebID", DbType.Int32, 4, "WebID");
            da.UpdateCommand.Parameters.Add("@HomeButtonID", DbType.Int32, 4, "HomeButtonID");
            da.UpdateCommand.Parameters.Add("@GoBackButtonID", DbType.Int32, 4, "GoBackButtonID");
            da.UpdateCommand.Parameters.Add("@GoForwardButtonID", DbType.Int32, 4, "GoForwardButtonID");
            da.UpdateCommand.Parameters.Add("@RefreshButtonID", DbType.Int32, 4, "RefreshButtonID");
            da.UpdateCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            da.UpdateCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            da.UpdateCommand.Parameters.Add("@KeyboardButtonID", DbType.Int32, 4, "KeyboardButtonID");
            da.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // The DataSet name is only a label; Fill creates its own first table, which is read
            // below as Tables[0].
            DataSet ds = new DataSet("WebModule");
            da.Fill(ds);
            DataTable tbl = ds.Tables[0];
            DataRow row;
            // With _IsNew true, the row is added and marked Added, so Update runs the INSERT.
            // Otherwise the fetched row is changed and marked Modified, so Update runs the UPDATE.
            if (_IsNew)
            {
                row = tbl.NewRow();
                tbl.Rows.Add(row);
            }
            else
            {
                // This needs the select to have returned a row. If the record is not new and no
                // row has this WebModuleID, Rows[0] throws instead of saving.
                row = tbl.Rows[0];
            }
            // Every column is assigned from the fields, so the saved row matches this object in
            // full, not just the fields that changed.
            row["WebModuleID"] = _WebModuleID;
            row["PageID"] = _PageID;
            row["WebModuleName"] = _WebModuleName;
            row["WebModuleLeft"] = _WebModuleLeft;
            row["WebModuleTop"] = _WebModuleTop;
            row["WebID"] = _WebID;
            row["HomeButtonID"] = _HomeButtonID;
            row["GoBackButtonID"] = _GoBackButtonID;
            row["GoForwardButtonID"] = _GoForwardButtonID;
            row["RefreshButtonID"] = _RefreshButtonID;
            row["ScrollUpButtonID"] = _ScrollUpButtonID;
            row["ScrollDownButtonID"] = _ScrollDownButtonID;
            row["KeyboardButtonID"] = _KeyboardButtonID;
            row["TransitionID"] = _TransitionID;

            // Sends the pending Added or Modified row through the matching command. For example, a
            // new record with id 12 is inserted, while an existing one runs UPDATE ... WHERE
            // WebModuleID = 12.
            da.Update(ds);
            return true;
        }

        #endregion
        /// <summary>
        /// Closes the reader but keeps the object, so IsClosed can still be checked; Dispose
        /// releases the reader and clears the field.
        /// </summary>
        public void Close()
        {
            if (!reader.IsClosed)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Sets the same defaults as the field initializers: an empty name and TransitionID -1,
        /// with IsNew false.
        /// </summary>
        public WebModuleRecord()
        {
            _WebModuleName = "";
            _TransitionID = -1;
        }
    }
}
