/*
 * Maps rows of the PdfModule table in the application's shared SQLite connection to and from a
 * flat set of properties: a PDF module's name, its left and top position, a PDF id, ten button ids
 * and a transition id. Reading is two steps: OpenPageReader runs a query and keeps its data reader
 * in a field, then each ReadCurrentRow call advances that reader one row and copies the row into
 * the properties. Writing goes through SaveToDatabase, which reads the isNew flag to choose
 * between inserting a new row and updating the one keyed by PdfModuleID. The stored reader is the
 * state shared between the open, read, close and dispose calls.
 */
using System;
using System.Data;
using System.Data.SQLite;
using meltaRo;

namespace PdfViewer.StateStore
{
    using App = meltaRo.App;
    class ViewerStateStore : IDisposable
    {
        /// <summary>
        /// Reader left open by the last OpenPageReader or OpenPageReaderForRange call;
        /// ReadCurrentRow, CloseReaderIfOpen and Dispose all work on it.
        /// </summary>
        private SQLiteDataReader rdr;
        /// <summary>
        /// When true, SaveToDatabase adds a new row and the adapter inserts it; when false, the
        /// existing row with the same PdfModuleID is changed and the adapter updates it.
        /// </summary>
        private bool isNew = false;

        public bool GetIsNew()
        {
            return isNew;
        }

        public void SetIsNew(bool value)
        {
            isNew = value;
        }

        public int PdfModuleID { get; set; }
        public int PageID { get; set; }
        public string PdfModuleName { get; set; }
        public int PdfModuleLeft { get; set; }
        public int PdfModuleTop { get; set; }
        public int PdfID { get; set; }
        public int FirstButtonID { get; set; }
        public int PreviousButtonID { get; set; }
        public int NextButtonID { get; set; }
        public int LastButtonID { get; set; }
        public int ScrollUpButtonID { get; set; }
        public int ScrollDownButtonID { get; set; }
        public int ZoomInButtonID { get; set; }
        public int ZoomOutButtonID { get; set; }
        public int FitWidthButtonID { get; set; }
        public int WholePageButtonID { get; set; }
        public int TransitionID { get; set; }

        /// <summary>
        /// The SQL text is built by concatenating the integer id, so id 5 gives "SELECT * FROM
        /// PdfModule WHERE PageID=5"; the resulting reader is stored for later ReadCurrentRow
        /// calls.
        /// </summary>
        public void OpenPageReader(int id)
        {
            string stm = "SELECT * FROM PdfModule WHERE PageID=" + id.ToString();
            var cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = stm;
            rdr = cmd.ExecuteReader();
        }

        /// <summary>
        /// Moves the row whose PdfModuleID equals oldest onto page id, for example id 3 and oldest
        /// 12 give "UPDATE PdfModule SET PageID=3 WHERE PdfModuleID=12"; the reader from this
        /// statement replaces the stored one.
        /// </summary>
        public void OpenPageReaderForRange(int id, int oldest)
        {
            string stm = "UPDATE PdfModule SET PageID=" + id.ToString() + " WHERE PdfModuleID=" + oldest.ToString();
            var cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = stm;
            rdr = cmd.ExecuteReader();
        }

        public int ExecuteUpdate(int pageNumber, int pageoid)
        {
            string stm = "SELECT PdfModuleID FROM PdfModule WHERE PageNumber=" + pageNumber.ToString() + " AND PageOID=" + pageoid.ToString();
            var cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = stm;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes every PdfModule row whose PageID equals the argument and returns the value
        /// ExecuteNonQuery reports for the DELETE.
        /// </summary>
        public int DeleteRecord(int pageoid)
        {
            string stm = "DELETE FROM PdfModule WHERE PageID=" + pageoid.ToString();
            var cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = stm;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Needs an open reader from OpenPageReader; returns false with the properties left
        /// unchanged once the rows are used up, so callers can loop until false.
        /// </summary>
        public bool ReadCurrentRow()
        {
            int value = 0;

            if (!rdr.Read())
            {
                return false;
            }

            // Columns are looked up by name through GetOrdinal, so the column order that SELECT *
            // returns does not matter, but every name must exist in the result or GetOrdinal
            // throws.
            value = rdr.GetOrdinal("PdfModuleID");
            // Each column is read with a typed getter, so it must hold a non-null value of that
            // type for the copy to succeed.
            PdfModuleID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("PageID");
            PageID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("PdfModuleName");
            PdfModuleName = rdr.GetString(value);

            value = rdr.GetOrdinal("PdfModuleLeft");
            PdfModuleLeft = rdr.GetInt32(value);

            value = rdr.GetOrdinal("PdfModuleTop");
            PdfModuleTop = rdr.GetInt32(value);

            value = rdr.GetOrdinal("PdfID");
            PdfID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("FirstButtonID");
            FirstButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("NextButtonID");
            NextButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("PreviousButtonID");
            PreviousButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("LastButtonID");
            LastButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("ScrollUpButtonID");
            ScrollUpButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("ScrollDownButtonID");
            ScrollDownButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("ZoomInButtonID");
            ZoomInButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("ZoomOutButtonID");
            ZoomOutButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("FitWidthButtonID");
            FitWidthButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("WholePageButtonID");
            WholePageButtonID = rdr.GetInt32(value);

            value = rdr.GetOrdinal("TransitionID");
            TransitionID = rdr.GetInt32(value);

            return true;
        }

        /// <summary>
        /// Loads the whole PdfModule table into a DataSet, changes one row there and writes it back
        /// with the adapter. The adapter sends rows in the Added state through InsertCommand and
        /// rows in the Modified state through UpdateCommand.
        /// </summary>
        public bool SaveToDatabase()
        {
            string stm = "SELECT PdfModuleID, PageID, PdfModuleName, PdfModuleLeft, PdfModuleTop, PdfID, FirstButtonID, PreviousButtonID, NextButtonID, LastButtonID, ScrollUpButtonID, ScrollDownButtonID, ZoomInButtonID, ZoomOutButtonID, FitWidthButtonID, WholePageButtonID, TransitionID FROM PdfModule";
            // The column list here defines the DataTable's columns, and the row assignments
            // further down use these names.
            var cmd = new SQLiteCommand(stm, App.Connection);
            var dad = new SQLiteDataAdapter(cmd);
            dad.InsertCommand = new SQLiteCommand("INSERT INTO PdfModule (PdfModuleID, PageID, PdfModuleName, PdfModuleLeft, PdfModuleTop, PdfID, FirstButtonID, NextButtonID, PreviousButtonID, LastButtonID, ScrollUpButtonID, ScrollDownButtonID, ZoomInButtonID, ZoomOutButtonID, FitWidthButtonID, WholePageButtonID, TransitionID) VALUES (@PdfModuleID, @PageID, @PdfModuleName, @PdfModuleLeft, @PdfModuleTop, @PdfID, @FirstButtonID, @NextButtonID, @PreviousButtonID, @LastButtonID, @ScrollUpButtonID, @ScrollDownButtonID, @ZoomInButtonID, @ZoomOutButtonID, @FitWidthButtonID, @WholePageButtonID, @TransitionID)", App.Connection);
            // The last argument of each Add is the source column, so at Update time each parameter
            // takes its value from the DataRow column of that name.
            dad.InsertCommand.Parameters.Add("@PdfModuleID", DbType.Int32, 4, "PdfModuleID");
            dad.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            dad.InsertCommand.Parameters.Add("@PdfModuleName", DbType.String, 255, "PdfModuleName");
            dad.InsertCommand.Parameters.Add("@PdfModuleLeft", DbType.Int32, 4, "PdfModuleLeft");
            dad.InsertCommand.Parameters.Add("@PdfModuleTop", DbType.Int32, 4, "PdfModuleTop");
            dad.InsertCommand.Parameters.Add("@PdfID", DbType.Int32, 4, "PdfID");
            dad.InsertCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            dad.InsertCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            dad.InsertCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            dad.InsertCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            dad.InsertCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            dad.InsertCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            dad.InsertCommand.Parameters.Add("@ZoomInButtonID", DbType.Int32, 4, "ZoomInButtonID");
            dad.InsertCommand.Parameters.Add("@ZoomOutButtonID", DbType.Int32, 4, "ZoomOutButtonID");
            dad.InsertCommand.Parameters.Add("@FitWidthButtonID", DbType.Int32, 4, "FitWidthButtonID");
            dad.InsertCommand.Parameters.Add("@WholePageButtonID", DbType.Int32, 4, "WholePageButtonID");
            dad.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // PdfModuleID is both a SET target and the WHERE key, so the row is found by the id
            // that is already in memory.
            dad.UpdateCommand = new SQLiteCommand("UPDATE PdfModule SET PdfModuleID=@PdfModuleID, PageID=@PageID, PdfModuleName=@PdfModuleName, PdfModuleLeft=@PdfModuleLeft, PdfModuleTop=@PdfModuleTop, PdfID=@PdfID, FirstButtonID=@FirstButtonID, NextButtonID=@NextButtonID, PreviousButtonID=@PreviousButtonID, LastButtonID=@LastButtonID, ScrollUpButtonID=@ScrollUpButtonID, ScrollDownButtonID=@ScrollDownButtonID, ZoomInButtonID=@ZoomInButtonID, ZoomOutButtonID=@ZoomOutButtonID, FitWidthButtonID=@FitWidthButtonID, WholePageButtonID=@WholePageButtonID, TransitionID=@TransitionID WHERE PdfModuleID=@PdfModuleID", App.Connection);
            dad.UpdateCommand.Parameters.Add("@PdfModuleID", DbType.Int32, 4, "PdfModuleID");
            dad.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            dad.UpdateCommand.Parameters.Add("@PdfModuleName", DbType.String, 255, "PdfModuleName");
            dad.UpdateCommand.Parameters.Add("@PdfModuleLeft", DbType.Int32, 4, "PdfModuleLeft");
            dad.UpdateCommand.Parameters.Add("@PdfModuleTop", DbType.Int32, 4, "PdfModuleTop");
            dad.UpdateCommand.Parameters.Add("@PdfID", DbType.Int32, 4, "PdfID");
            dad.UpdateCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            dad.UpdateCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            dad.UpdateCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            dad.UpdateCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            dad.UpdateCommand.Parameters.Add("@ScrollUpButtonID", DbType.Int32, 4, "ScrollUpButtonID");
            dad.UpdateCommand.Parameters.Add("@ScrollDownButtonID", DbType.Int32, 4, "ScrollDownButtonID");
            dad.UpdateCommand.Parameters.Add("@ZoomInButtonID", DbType.Int32, 4, "ZoomInButtonID");
            dad.UpdateCommand.Parameters.Add("@ZoomOutButtonID", DbType.Int32, 4, "ZoomOutButtonID");
            dad.UpdateCommand.Parameters.Add("@FitWidthButtonID", DbType.Int32, 4, "FitWidthButtonID");
            dad.UpdateCommand.Parameters.Add("@WholePageButtonID", DbType.Int32, 4, "WholePageButtonID");
            dad.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            DataSet ds = new DataSet("PdfModule");
            // Fill creates the table from the SELECT above; with no table name given, it becomes
            // ds.Tables[0].
            dad.Fill(ds);
            var dt = ds.Tables[0];
            DataRow row;
            // New case: the row is added empty and gets the Added state, so Update inserts it.
            // Example: with isNew true and PdfModuleID 7, a row with id 7 is inserted.
            if (GetIsNew())
            {
                row = dt.NewRow();
                dt.Rows.Add(row);
            }
            else
            {
                // Existing case: takes the first row whose PdfModuleID matches, for example
                // "PdfModuleID=7". When no row matches, the empty array makes the [0] index throw
                // before anything is written.
                row = dt.Select("PdfModuleID=" + PdfModuleID.ToString())[0];
            }
            // Copies every property into the chosen row, so the whole record is written out, not
            // just the fields that changed.
            row["PdfModuleID"] = PdfModuleID;
            row["PageID"] = PageID;
            row["PdfModuleName"] = PdfModuleName;
            row["PdfModuleLeft"] = PdfModuleLeft;
            row["PdfModuleTop"] = PdfModuleTop;
            row["PdfID"] = PdfID;
            row["FirstButtonID"] = FirstButtonID;
            row["NextButtonID"] = NextButtonID;
            row["PreviousButtonID"] = PreviousButtonID;
            row["LastButtonID"] = LastButtonID;
            row["ScrollUpButtonID"] = ScrollUpButtonID;
            row["ScrollDownButtonID"] = ScrollDownButtonID;
            row["ZoomInButtonID"] = ZoomInButtonID;
            row["ZoomOutButtonID"] = ZoomOutButtonID;
            row["FitWidthButtonID"] = FitWidthButtonID;
            row["WholePageButtonID"] = WholePageButtonID;
            row["TransitionID"] = TransitionID;
            // Sends the pending row change to the database through whichever command fits the
            // row's state.
            dad.Update(ds);
            return true;
        }

        /// <summary>
        /// Reads rdr without a null check, so a reader must have been opened before this call; a
        /// reader that is already closed is left alone.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!rdr.IsClosed)
            {
                rdr.Close();
            }
        }

        /// <summary>
        /// Setting the field to null after disposing makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (rdr != null)
            {
                rdr.Dispose();

                rdr = null;
            }
        }
    }
}
