/*
 * Holds the settings of one GIF element (names, background, border, shadow, position, size, angle,
 * transition) and moves them between private fields and a SQLite database reached through
 * App.Connection. The query methods build SQL by appending integer arguments to fixed text and
 * keep the resulting reader in one shared field. LoadFieldsFromReader then copies a row from that
 * reader into the fields, so a query method has to run first. SaveToDatabase goes the other way:
 * it fills a DataSet through an adapter, adds a new row or edits the first fetched row depending
 * on the mode flag, copies the fields in, and writes the change back with parameterised insert or
 * update commands. The reader is released through CloseReaderIfOpen or Dispose.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using torleRio;

namespace GifPageModels
{
    /// <summary>
    /// Implements IDisposable so a using block can release the reader that the query methods leave
    /// open.
    /// </summary>
    class PageRecord : IDisposable
    {
        /// <summary>
        /// Shared by every query method and LoadFieldsFromReader. It stays null until LoadById,
        /// selectGif_withScreenID or ReadFirstRecordId runs, and each of them replaces it with a
        /// new reader.
        /// </summary>
        private SQLiteDataReader dataReader;

        /// <summary>
        /// Chooses the save path. When true, SaveToDatabase appends a new row, which is sent as an
        /// insert. When false, it edits the first fetched row, which is sent as an update. It
        /// starts as false.
        /// </summary>
        private bool _updateMode = false;
        /// <summary>
        /// Returns the mode flag. True means the next SaveToDatabase inserts a row.
        /// </summary>
        public bool GetIsNew()
        {
            return _updateMode;
        }

        /// <summary>
        /// Call before SaveToDatabase to choose between insert (true) and update (false).
        /// </summary>
        public void SetIsNew(bool value)
        {
            _updateMode = value;
        }

        /// <summary>
        /// Filled from the GifID column on load. On save this value is written into the row's
        /// ScreenID column, while the update's where clause uses the fetched row's own ID column
        /// instead.
        /// </summary>
        private int _gifID = 0;
        public int GifID
        {
            get { return _gifID; }
            set { _gifID = value; }
        }

        /// <summary>
        /// Read from the GifName column, and saved into the Name column with a 255-size parameter.
        /// </summary>
        private string _gifName = "";
        public string GifName
        {
            get { return _gifName; }
            set { _gifName = value; }
        }

        /// <summary>
        /// Loaded from PageID and saved to PageID unchanged.
        /// </summary>
        private int _pageID = 0;
        public int PageID
        {
            get { return _pageID; }
            set { _pageID = value; }
        }

        /// <summary>
        /// Read from GifFileName and saved into the FileName column.
        /// </summary>
        private string _gifFileName = "";
        public string GifFileName
        {
            get { return _gifFileName; }
            set { _gifFileName = value; }
        }

        /// <summary>
        /// Stored as an integer on both load and save. The code here does not interpret its values.
        /// </summary>
        private int _backMode = 0;
        public int BackMode
        {
            get { return _backMode; }
            set { _backMode = value; }
        }

        /// <summary>
        /// Colour values are kept as plain strings. Their insert and update parameters are declared
        /// with size 16.
        /// </summary>
        private string _backColor = "";
        public string BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        private string _gradientColor1 = "";
        public string GradientColor1
        {
            get { return _gradientColor1; }
            set { _gradientColor1 = value; }
        }

        private string _gradientColor2 = "";
        public string GradientColor2
        {
            get { return _gradientColor2; }
            set { _gradientColor2 = value; }
        }

        /// <summary>
        /// Saved with a 255-size string parameter, the same size as the name fields.
        /// </summary>
        private string _pictureFileName = "";
        public string PictureFileName
        {
            get { return _pictureFileName; }
            set { _pictureFileName = value; }
        }

        private string _borderColor = "";
        public string BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        /// <summary>
        /// An integer, unlike the other border measures, which are doubles.
        /// </summary>
        private int _borderThickness = 0;
        public int BorderThickness
        {
            get { return _borderThickness; }
            set { _borderThickness = value; }
        }
        
        private double _cornerRadius = 0;
        public double CornerRadius
        {
            get { return _cornerRadius; }
            set { _cornerRadius = value; }
        }

        private double _borderPadding = 0;
        public double BorderPadding
        {
            get { return _borderPadding; }
            set { _borderPadding = value; }
        }

        /// <summary>
        /// Loaded as true only when the column holds exactly 1. Any other integer, such as 0 or 2,
        /// gives false.
        /// </summary>
        private bool _borderShadowEnabled = false;
        public bool BorderShadowEnabled
        {
            get { return _borderShadowEnabled; }
            set { _borderShadowEnabled = value; }
        }

        private double _borderShadowDepth = 0;
        public double BorderShadowDepth
        {
            get { return _borderShadowDepth; }
            set { _borderShadowDepth = value; }
        }

        private double _borderShadowDirection = 0;
        public double BorderShadowDirection
        {
            get { return _borderShadowDirection; }
            set { _borderShadowDirection = value; }
        }

        private string _borderShadowColor = "";
        public string BorderShadowColor
        {
            get { return _borderShadowColor; }
            set { _borderShadowColor = value; }
        }

        private double _borderShadowOpacity = 0;
        public double BorderShadowOpacity
        {
            get { return _borderShadowOpacity; }
            set { _borderShadowOpacity = value; }
        }

        private double _borderShadowBlurRadius = 0;
        public double BorderShadowBlurRadius
        {
            get { return _borderShadowBlurRadius; }
            set { _borderShadowBlurRadius = value; }
        }

        /// <summary>
        /// Position and size are doubles here, but they are loaded with GetInt32 and saved through
        /// Int32 parameters. Loaded values are therefore always whole numbers.
        /// </summary>
        private double _gifWidth = 0;
        public double GifWidth
        {
            get { return _gifWidth; }
            set { _gifWidth = value; }
        }

        private double _gifHeight = 0;
        public double GifHeight
        {
            get { return _gifHeight; }
            set { _gifHeight = value; }
        }

        private double _gifLeft = 0;
        public double GifLeft
        {
            get { return _gifLeft; }
            set { _gifLeft = value; }
        }

        private double _gifTop = 0;
        public double GifTop
        {
            get { return _gifTop; }
            set { _gifTop = value; }
        }

        /// <summary>
        /// Loaded with GetDouble and saved through a Double parameter, so fractions survive a round
        /// trip.
        /// </summary>
        private double _angle = 0;
        public double Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        /// <summary>
        /// Starts at -1 until a record is loaded.
        /// </summary>
        private int _transitionID = -1;
        public int TransitionID
        {
            get { return _transitionID; }
            set { _transitionID = value; }
        }

        /// <summary>
        /// Matches the argument against the PageID column of tblgif. It only opens the reader;
        /// LoadFieldsFromReader must then be called to copy the row into the fields.
        /// </summary>
        public void LoadById(int gifID)
        {
            string sql = "select * from tblgif where PageID=" + gifID;

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            // The reader stays open after this method returns and remains in the shared field
            // until it is closed or disposed.
            dataReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Selects the Gif rows that match both keys. For example, screenID 3 and pageID 7 give a
        /// where clause of "ScreenID=3 and PageID=7". The rows are left in the shared reader for
        /// LoadFieldsFromReader.
        /// </summary>
        public void selectGif_withScreenID(int screenID, int pageID )
        {
            string sql = "select * from Gif where ScreenID=" + screenID + " and PageID=" + pageID;

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            dataReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Appends screenID, then " and PageID=" and pageID, to a fixed command prefix. It runs the
        /// result as a non-query and returns the count of affected rows that ExecuteNonQuery
        /// reports.
        /// </summary>
        public int ExecuteByTwoKeys(int screenID, int pageID)
        {
            string sql = "UNREADABLE_SQL" + screenID + " and PageID=" + pageID;

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Appends the single id to a fixed command prefix and returns the count of affected rows
        /// reported by ExecuteNonQuery.
        /// </summary>
        public int ExecuteById(int id)
        {
            string sql = "UNREADABLE_SQL" + id;

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// last_insert_rowid() gives the rowid of the latest insert made on this connection, such
        /// as a SaveToDatabase call in new mode. Selecting it "from Gif" yields one identical row
        /// for each Gif row, and only the first is read. An empty Gif table produces no rows, so
        /// the method returns 0.
        /// </summary>
        public int ReadFirstRecordId()
        {
            int id = 0;
            int nColumn = 0;
            string sql = "select last_insert_rowid() as [id] from Gif";

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            // This overwrites the shared reader. It is closed before returning, so
            // LoadFieldsFromReader cannot read from it afterwards.
            dataReader = cmd.ExecuteReader();

            if (dataReader.Read())
            {
                nColumn = dataReader.GetOrdinal("id");
                // A NULL result leaves id at 0, the same value returned when no row comes back.
                if (!dataReader.IsDBNull(nColumn))
                    id = dataReader.GetInt32(nColumn);
            }
            dataReader.Close();
            return id;
        }

        /// <summary>
        /// Copies at most one row: the return inside the loop exits after the first Read, so the
        /// while behaves like an if. It returns true when a row was copied and false when the
        /// reader had no row left. A second call advances to the next row. No column is checked for
        /// NULL here, and the names it reads (GifName, GifLeft and so on) are those of the query
        /// result, not the Name and Left columns that SaveToDatabase writes.
        /// </summary>
        public bool LoadFieldsFromReader()
        {
            int nColumn;
            while (dataReader.Read() == true)
            {
                // Each column is located by name through GetOrdinal, so the order of columns in
                // the select does not matter. A missing column name throws.
                nColumn = dataReader.GetOrdinal("GifID");
                _gifID = dataReader.GetInt32(nColumn);

                nColumn = dataReader.GetOrdinal("GifName");
                _gifName = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("PageID");
                _pageID = dataReader.GetInt32(nColumn);

                nColumn = dataReader.GetOrdinal("GifFileName");
                _gifFileName = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("BackMode");
                _backMode = dataReader.GetInt32(nColumn);

                nColumn = dataReader.GetOrdinal("BackColor");
                _backColor = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("GradientColor1");
                _gradientColor1 = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("GradientColor2");
                _gradientColor2 = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("PictureFileName");
                _pictureFileName = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("BorderColor");
                _borderColor = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("BorderThickness");
                _borderThickness = dataReader.GetInt32(nColumn);
                
                nColumn = dataReader.GetOrdinal("CornerRadius");
                _cornerRadius = dataReader.GetDouble(nColumn);

                nColumn = dataReader.GetOrdinal("BorderPadding");
                _borderPadding = dataReader.GetDouble(nColumn);

                nColumn = dataReader.GetOrdinal("BorderShadowEnabled");
                // The integer column becomes a bool: 1 gives true and every other value gives
                // false.
                _borderShadowEnabled = (dataReader.GetInt32(nColumn) == 1 ? true : false);

                nColumn = dataReader.GetOrdinal("BorderShadowDepth");
                _borderShadowDepth = dataReader.GetDouble(nColumn);

                nColumn = dataReader.GetOrdinal("BorderShadowDirection");
                _borderShadowDirection = dataReader.GetDouble(nColumn);

                nColumn = dataReader.GetOrdinal("BorderShadowColor");
                _borderShadowColor = dataReader.GetString(nColumn);

                nColumn = dataReader.GetOrdinal("BorderShadowOpacity");
                _borderShadowOpacity = dataReader.GetDouble(nColumn);

                nColumn = dataReader.GetOrdinal("BorderShadowBlurRadius");
                _borderShadowBlurRadius = dataReader.GetDouble(nColumn);

                // The int read by GetInt32 widens to double, so these four fields hold whole
                // numbers after a load.
                nColumn = dataReader.GetOrdinal("GifLeft");
                _gifLeft = dataReader.GetInt32(nColumn);

                nColumn = dataReader.GetOrdinal("GifTop");
                _gifTop = dataReader.GetInt32(nColumn);

                nColumn = dataReader.GetOrdinal("GifWidth");
                _gifWidth = dataReader.GetInt32(nColumn);

                nColumn = dataReader.GetOrdinal("GifHeight");
                _gifHeight = dataReader.GetInt32(nColumn);

                nColumn = dataReader.GetOrdinal("Angle");
                _angle = dataReader.GetDouble(nColumn);

                nColumn = dataReader.GetOrdinal("TransitionID");
                _transitionID = dataReader.GetInt32(nColumn);

                // Leaving here stops the loop after the first row. The false below is reached only
                // when Read found no row.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds an adapter whose select command defines the table's columns. Its insert and
        /// update commands take their parameter values from DataRow columns of the same names.
        /// After the DataSet is filled, one row is added or edited from the fields, and
        /// adapter.Update sends the matching insert or update. The method returns true whenever it
        /// finishes; failures surface as exceptions.
        /// </summary>
        public bool SaveToDatabase()
        {
            SQLiteCommand selectCmd = new SQLiteCommand(App.Connection);
            // The columns this select returns become the columns of tblGif. Every column assigned
            // further down has to exist in its result, and in update mode its first row is the one
            // that gets changed.
            selectCmd.CommandText = "UNREADABLE_SELECT_SQL";

            SQLiteDataAdapter adapter = new SQLiteDataAdapter(selectCmd);

            adapter.InsertCommand = new SQLiteCommand( "insert into Gif( ScreenID, PageID, Name, FileName, BackMode, BackColor, GradientColor1, GradientColor2, PictureFileName, BorderColor, " +
                                                                    "BorderThickness, CornerRadius, BorderPadding, " +
                                                                    "BorderShadowEnabled, BorderShadowDepth, BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, BorderShadowBlurRadius, " +
                                                                    "Left, Top, Width, Height, Angle, TransitionID ) " +
                                                             "values ( @ScreenID, @PageID, @Name, @FileName, @BackMode, @BackColor, @GradientColor1, @GradientColor2, @PictureFileName, @BorderColor, " +
                                                                    "@BorderThickness, @CornerRadius, @BorderPadding, " +
                                                                    "@BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, " +
                                                                    "@Left, @Top, @Width, @Height, @Angle, @TransitionID )",
                            App.Connection);

            // The fourth argument is the source column. At Update time, each parameter takes its
            // value from the DataRow column of that name. Parameters are named, so the order of
            // the Add calls need not follow the SQL.
            adapter.InsertCommand.Parameters.Add("@ScreenID", DbType.Int32, 4, "ScreenID");
            adapter.InsertCommand.Parameters.Add("@Name", DbType.String, 255, "Name");
            adapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.InsertCommand.Parameters.Add("@FileName", DbType.String, 255, "FileName");
            adapter.InsertCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            adapter.InsertCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            adapter.InsertCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            adapter.InsertCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            adapter.InsertCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            adapter.InsertCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            adapter.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            adapter.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            adapter.InsertCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            adapter.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            adapter.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            adapter.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            adapter.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.InsertCommand.Parameters.Add("@Left", DbType.Int32, 4, "Left");
            adapter.InsertCommand.Parameters.Add("@Top", DbType.Int32, 4, "Top");
            adapter.InsertCommand.Parameters.Add("@Width", DbType.Int32, 4, "Width");
            adapter.InsertCommand.Parameters.Add("@Height", DbType.Int32, 4, "Height");
            adapter.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            adapter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Sets every column from the row and finds the target through "where ID = @GifID".
            // That parameter is fed from the row's ID column below, so the fetched row keeps its
            // own ID.
            adapter.UpdateCommand = new SQLiteCommand( "Update Gif set ScreenID = @ScreenID, PageID = @PageID, Name = @Name, FileName = @FileName, BackMode = @BackMode, BackColor = @BackColor, GradientColor1 = @GradientColor1, GradientColor2 = @GradientColor2, " +
                                                                    "PictureFileName = @PictureFileName, BorderColor = @BorderColor, " +
                                                                    "BorderThickness = @BorderThickness, CornerRadius = @CornerRadius, BorderPadding = @BorderPadding, " +
                                                                    "BorderShadowEnabled = @BorderShadowEnabled, BorderShadowDepth = @BorderShadowDepth, BorderShadowDirection = @BorderShadowDirection, " +
                                                                    "BorderShadowColor = @BorderShadowColor, BorderShadowOpacity = @BorderShadowOpacity, BorderShadowBlurRadius = @BorderShadowBlurRadius, " +
                                                                    "Left = @Left, Top = @Top, Width = @Width, Height = @Height, Angle = @Angle, TransitionID = @TransitionID " +
                                                                    "where ID = @GifID",
                            App.Connection);

            adapter.UpdateCommand.Parameters.Add("@ScreenID", DbType.Int32, 4, "ScreenID");
            adapter.UpdateCommand.Parameters.Add("@Name", DbType.String, 255, "Name");
            adapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.UpdateCommand.Parameters.Add("@FileName", DbType.String, 255, "FileName");
            adapter.UpdateCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            adapter.UpdateCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            adapter.UpdateCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            adapter.UpdateCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            adapter.UpdateCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            adapter.UpdateCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            adapter.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            adapter.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            adapter.UpdateCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            adapter.UpdateCommand.Parameters.Add("@Left", DbType.Int32, 4, "Left");
            adapter.UpdateCommand.Parameters.Add("@Top", DbType.Int32, 4, "Top");
            adapter.UpdateCommand.Parameters.Add("@Width", DbType.Int32, 4, "Width");
            adapter.UpdateCommand.Parameters.Add("@Height", DbType.Int32, 4, "Height");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            adapter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            // The source column is "ID" rather than GifID, which ties the update to the key of the
            // row fetched by the select.
            adapter.UpdateCommand.Parameters.Add("@GifID", DbType.Int32, 4, "ID");

            DataSet dsGif = new DataSet("Gif");

            // By default, Fill leaves the fetched rows Unchanged, so only the row touched below
            // produces a command when Update runs.
            adapter.Fill(dsGif);

            DataTable tblGif = dsGif.Tables[0];

            DataRow rowGif;

            // A new row added here has the state Added, which makes the adapter use InsertCommand.
            // Otherwise the first fetched row is edited and becomes Modified, which uses
            // UpdateCommand. If the select returned no rows, Rows[0] throws.
            if (_updateMode)
            {
                rowGif = tblGif.NewRow();
                tblGif.Rows.Add(rowGif);
            }
            else
            {
                rowGif = tblGif.Rows[0];
            }

            // The ScreenID column receives the GifID value, not a separate screen field.
            rowGif["ScreenID"] = _gifID;
            rowGif["Name"] = _gifName;
            rowGif["PageID"] = _pageID;
            rowGif["FileName"] = _gifFileName;
            rowGif["BackMode"] = _backMode;
            rowGif["BackColor"] = _backColor;
            rowGif["GradientColor1"] = _gradientColor1;
            rowGif["GradientColor2"] = _gradientColor2;
            rowGif["PictureFileName"] = _pictureFileName;
            rowGif["BorderColor"] = _borderColor;
            rowGif["BorderThickness"] = _borderThickness;
            rowGif["CornerRadius"] = _cornerRadius;
            rowGif["BorderPadding"] = _borderPadding;
            // The bool goes into the row as it stands. The parameter it feeds is declared as
            // Int32.
            rowGif["BorderShadowEnabled"] = _borderShadowEnabled;
            rowGif["BorderShadowDepth"] = _borderShadowDepth;
            rowGif["BorderShadowDirection"] = _borderShadowDirection;
            rowGif["BorderShadowColor"] = _borderShadowColor;
            rowGif["BorderShadowOpacity"] = _borderShadowOpacity;
            rowGif["BorderShadowBlurRadius"] = _borderShadowBlurRadius;
            rowGif["Left"] = _gifLeft;
            rowGif["Top"] = _gifTop;
            rowGif["Width"] = _gifWidth;
            rowGif["Height"] = _gifHeight;
            rowGif["Angle"] = _angle;
            rowGif["TransitionID"] = _transitionID;

            // Sends one command for the single changed row: an insert in new mode or an update
            // otherwise.
            adapter.Update(dsGif);

            // Reached only when Update did not throw. No affected-row count is checked.
            return true;
        }

        /// <summary>
        /// Expects one of the query methods to have set the reader first. The IsClosed check makes
        /// repeated calls harmless, and the field is kept so that Dispose can release it later.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!dataReader.IsClosed)
                dataReader.Close();
        }

        /// <summary>
        /// The null check allows calls before any query and calls made more than once. Setting the
        /// field to null after disposing turns a second call into a no-op.
        /// </summary>
        public void Dispose()
        {
            if (dataReader != null)
            {
                dataReader.Dispose();
                dataReader = null;
            }
        }

    }
}
