/*
 * Maps one row of the VideoGalleryModules table onto private fields and moves it between memory
 * and the SQLite database on the shared App.Connection. Reading goes through a reader kept in
 * _reader: call LoadById or LoadByModuleAndPage first, then ReadRecord until it returns false,
 * then CloseReaderIfOpen or Dispose. SaveRecord runs the other way: it copies the fields into a
 * DataRow and lets a SQLiteDataAdapter insert or update it, choosing by the is-new flag.
 * DeleteItem and DeleteById run their own parameterised commands and do not touch the fields or
 * the reader.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace meltaRo.DataAccess
{
    partial class VideoGalleryModule : IDisposable
    {
        /// <summary>
        /// Is-new flag behind GetIsNew and SetIsNew. When true, SaveRecord adds a new row, and when
        /// false it updates the row whose Id equals _id. It starts false, so a fresh instance is
        /// saved as an update unless SetIsNew(true) is called first.
        /// </summary>
        bool _output;
        int _id;
        int _pageId;
        string _name;
        int _left;
        int _top;
        int _videoId;
        int _firstButtonId;
        int _nextButtonId;
        int _previousButtonId;
        int _lastButtonId;
        /// <summary>
        /// Backs TransitionID and maps to the column named Transition. The constructor starts it at
        /// -1, not 0.
        /// </summary>
        int _transitionId;

        /// <summary>
        /// Reader opened by the last Load call. ReadRecord and CloseReaderIfOpen use it without a
        /// null check, so one of the Load methods must run before either of them.
        /// </summary>
        SQLiteDataReader _reader;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Setting the field to null after disposing makes a second Dispose call do nothing.
            // ReadRecord then needs a new Load call before it can be used again.
            if (_reader != null)
            {
                _reader.Dispose();
                _reader = null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetIsNew()
        {
            return _output;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIsNew(bool value)
        {
            _output = value;
        }
        /// <summary>
        /// Gets or sets the value of the id field.
        /// </summary>
        public int VideoGalleryModuleID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the value of the page id field.
        /// </summary>
        public int PageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pageId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _pageId = value; }
        }

        /// <summary>
        /// Gets or sets the value of the name field.
        /// </summary>
        public string VideoGalleryModuleName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the value of the left field.
        /// </summary>
        public int VideoGalleryModuleLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _left; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _left = value; }
        }

        /// <summary>
        /// Gets or sets the value of the top field.
        /// </summary>
        public int VideoGalleryModuleTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _top; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _top = value; }
        }

        /// <summary>
        /// Gets or sets the value of the video id field.
        /// </summary>
        public int VideoID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _videoId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _videoId = value; }
        }

        /// <summary>
        /// Gets or sets the value of the first button id field.
        /// </summary>
        public int FirstButtonID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _firstButtonId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _firstButtonId = value; }
        }

        /// <summary>
        /// Gets or sets the value of the next button id field.
        /// </summary>
        public int NextButtonID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nextButtonId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _nextButtonId = value; }
        }

        /// <summary>
        /// Gets or sets the value of the previous button id field.
        /// </summary>
        public int PreviousButtonID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _previousButtonId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _previousButtonId = value; }
        }

        /// <summary>
        /// Gets or sets the value of the last button id field.
        /// </summary>
        public int LastButtonID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _lastButtonId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lastButtonId = value; }
        }

        /// <summary>
        /// Gets or sets the value of the transition id field.
        /// </summary>
        public int TransitionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _transitionId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _transitionId = value; }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadById(int id)
        {
            string sqlCmd = null;
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            // The query prefix comes from the resource string table. The id is appended as decimal
            // text with no separator added, so id 7 appends "7".
            sqlCmd = LookUpString(57328) + id.ToString();
            cmd.CommandText = sqlCmd;
            // No rows are read here. ReadRecord steps through the result one row at a time.
            _reader = cmd.ExecuteReader();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadByModuleAndPage(int id, int pageId)
        {
            string sqlCmd = null;
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            // Appends the module id, then a literal page filter. For example, id 3 and pageId 12
            // give the resource text followed by "3 AND PageID = 12".
            sqlCmd = LookUpString(57430) + id.ToString() + " AND PageID = " + pageId.ToString();
            cmd.CommandText = sqlCmd;
            _reader = cmd.ExecuteReader();
        }
        /// <summary>
        /// Deletes a record from the VideoGalleryModules table by its id and page id.
        /// </summary>
        /// <param name="id">Specifies the id of the record to delete.</param>
        /// <param name="pageId">Specifies the page id of the record to delete.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteItem(int id, int pageId)
        {
            // Both values are bound as parameters. The return value is the number of rows removed,
            // which is 0 when no row matches the pair.
            string sqlCmd = "DELETE FROM VideoGalleryModules WHERE Id = @Id AND PageID = @PageID";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = sqlCmd;
            cmd.Parameters.AddWithValue("@Id", id);
            cmd.Parameters.AddWithValue("@PageID", pageId);
            return cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Deletes the records of a page from the VideoGalleryModules table.
        /// </summary>
        /// <param name="pageId">Specifies the page id of the records to delete.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteById(int pageId)
        {
            // Removes every module on the page, whatever its Id, and returns how many rows were
            // deleted.
            string sqlCmd = "DELETE FROM VideoGalleryModules WHERE PageID = @PageID";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = sqlCmd;
            cmd.Parameters.AddWithValue("@PageID", pageId);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the next record from the open reader into the fields.
        /// </summary>
        /// <returns>True if a record was read, otherwise false.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadRecord()
        {
            int ordinal = 0;
            // Read moves to the next row and returns false once the rows are used up or the result
            // was empty. In that case every field keeps its earlier value.
            if (_reader.Read())
            {
                // Each column is found by name, so the column order of the loaded query does not
                // matter, but every named column must be present.
                ordinal = _reader.GetOrdinal("Id");
                _id = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("PageID");
                _pageId = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("Name");
                _name = _reader.GetString(ordinal);
                ordinal = _reader.GetOrdinal("Left");
                _left = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("Top");
                _top = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("VideoID");
                _videoId = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("FirstButtonID");
                _firstButtonId = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("NextButtonID");
                _nextButtonId = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("PreviousButtonID");
                _previousButtonId = _reader.GetInt32(ordinal);
                ordinal = _reader.GetOrdinal("LastButtonID");
                _lastButtonId = _reader.GetInt32(ordinal);
                // The database column is Transition, without the ID suffix that the field and the
                // TransitionID property use.
                ordinal = _reader.GetOrdinal("Transition");
                _transitionId = _reader.GetInt32(ordinal);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Do any row updating and then update the database from the in-memory DataSet object
        /// </summary>
        /// <returns>Returns does any row manipulation and then updates the database from the DataSet</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveRecord()
        {
            // Id is not in the column list, so a new row is written without an Id value from this
            // instance.
            string sqlCmd = @"INSERT INTO VideoGalleryModules (
					FirstButtonID,
					NextButtonID,
					Name,
					Left,
					Top,
					VideoID,
					PreviousButtonID,
					LastButtonID,
					PageID,
					Transition
				) VALUES (
					@FirstButtonID,
					@NextButtonID,
					@Name,
					@Left,
					@Top,
					@VideoID,
					@PreviousButtonID,
					@LastButtonID,
					@PageID,
					@Transition
				)";
            SQLiteCommand cmdInsert = new SQLiteCommand(meltaRo.App.Connection);
            cmdInsert.CommandText = sqlCmd;
            // The select loads the whole table into memory. That copy gives the DataSet its schema
            // and lets the update path find the existing row by Id.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(new SQLiteCommand(@"SELECT * FROM VideoGalleryModules", meltaRo.App.Connection));
            adapter.InsertCommand = cmdInsert;
            // Each parameter is tied to a source column by name, so adapter.Update takes its
            // values from the DataRow being saved rather than from the fields.
            adapter.InsertCommand.Parameters.Add("@Id", DbType.Int32, 4, "Id");
            adapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.InsertCommand.Parameters.Add("@Name", DbType.String, 255, "Name");
            adapter.InsertCommand.Parameters.Add("@Left", DbType.Int32, 4, "Left");
            adapter.InsertCommand.Parameters.Add("@Top", DbType.Int32, 4, "Top");
            adapter.InsertCommand.Parameters.Add("@VideoID", DbType.Int32, 4, "VideoID");
            adapter.InsertCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            adapter.InsertCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            adapter.InsertCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            adapter.InsertCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            adapter.InsertCommand.Parameters.Add("@Transition", DbType.Int32, 4, "Transition");
            string sqlUpdate = @"UPDATE VideoGalleryModules SET 
					FirstButtonID = @FirstButtonID,
					NextButtonID = @NextButtonID,
					Name = @Name,
					Left = @Left,
					Top = @Top,
					VideoID = @VideoID,
					PreviousButtonID = @PreviousButtonID,
					LastButtonID = @LastButtonID,
					PageID = @PageID,
					Transition = @Transition
				WHERE Id = @Id";
            // The update matches on Id alone, so PageID is rewritten along with the other columns
            // and a module can move to another page.
            adapter.UpdateCommand = new SQLiteCommand(sqlUpdate, meltaRo.App.Connection);
            adapter.UpdateCommand.Parameters.Add("@Id", DbType.Int32, 4, "Id");
            adapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.UpdateCommand.Parameters.Add("@Name", DbType.String, 255, "Name");
            adapter.UpdateCommand.Parameters.Add("@Left", DbType.Int32, 4, "Left");
            adapter.UpdateCommand.Parameters.Add("@Top", DbType.Int32, 4, "Top");
            adapter.UpdateCommand.Parameters.Add("@VideoID", DbType.Int32, 4, "VideoID");
            adapter.UpdateCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            adapter.UpdateCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            adapter.UpdateCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            adapter.UpdateCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            adapter.UpdateCommand.Parameters.Add("@Transition", DbType.Int32, 4, "Transition");
            DataSet ds = new DataSet("VideoGalleryModules");
            // Fill puts the table into the DataSet as its first table, which is why ds.Tables[0]
            // is used below.
            adapter.Fill(ds);
            DataTable table = ds.Tables[0];
            DataRow row;
            // A new row is added with state Added, so Update sends it through InsertCommand.
            // Otherwise Select with a filter such as "Id = 5" returns the matching rows and the
            // first is taken. If none matches, indexing the empty array throws.
            if (_output)
            {
                row = table.NewRow();
                table.Rows.Add(row);
            }
            else
            {
                row = table.Select("Id = " + _id.ToString())[0];
            }
            // Assigning the columns marks an existing row Modified. Rows left untouched stay
            // Unchanged, so Update sends only this one row to the database.
            row["Id"] = _id;
            row["PageID"] = _pageId;
            row["Name"] = _name;
            row["Left"] = _left;
            row["Top"] = _top;
            row["VideoID"] = _videoId;
            row["FirstButtonID"] = _firstButtonId;
            row["NextButtonID"] = _nextButtonId;
            row["PreviousButtonID"] = _previousButtonId;
            row["LastButtonID"] = _lastButtonId;
            row["Transition"] = _transitionId;
            // The method returns true whenever Update finishes without throwing. A failure
            // surfaces as an exception, not as false.
            adapter.Update(ds);
            return true;
        }
        /// <summary>
        /// Closes the reader if it is still open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseReaderIfOpen()
        {
            // Closes only an open reader but keeps the reference, unlike Dispose. The reader must
            // exist, so a Load method must have run first.
            if (!_reader.IsClosed)
                _reader.Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoGalleryModule()
        {
            // A new instance starts with an empty name and Transition at -1. All the other int
            // fields stay at 0 until they are set or read from a row.
            _name = "";
            _transitionId = -1;
            InitializeInstance(this);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string LookUpString(int id)
        {
            return (string)global::Resources.ResourceStrings.GetString(id);
        }
    }
}
