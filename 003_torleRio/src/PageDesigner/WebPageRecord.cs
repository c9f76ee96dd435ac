/*
 * Maps one row of the Webs table onto fields exposed as properties and moves it to and from SQLite
 * through the shared App.Connection. The row holds a URL plus background, border, shadow,
 * position, size, angle and transition settings. Reading goes through one reader field:
 * OpenReaderForWeb or OpenReaderForPage runs a SELECT and stores the reader, each LoadRecord call
 * copies the next row into the fields, and CloseReaderIfOpen or Dispose ends it. Writing goes
 * through Replace, which fills a DataSet from the whole table and then appends a row or edits one,
 * depending on the new-record flag. DeletePage and DeleteWebPage remove rows directly, and
 * SaveRecord reports the highest PageID.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Windows;
using System.Data;
using torleRio;

namespace PageDesigner
{
    /// <summary>
    /// Keeps the row's values in memory between loading and saving. The object owns whatever reader
    /// it opens, and Dispose releases that reader.
    /// </summary>
    class WebPageRecord : IDisposable
    {
        /// <summary>
        /// Despite its name, this is the new-record flag. Replace appends a row when it is true and
        /// edits an existing row when it is false. It defaults to false, so a fresh object edits
        /// unless SetIsNewRecord(true) is called.
        /// </summary>
        private bool _Selected;
        private int _WebID;
        private string _WebName;
        private int _PageID;
        private string _URL;
        private int _BackMode;
        private string _BackColor;
        private string _GradientColor1;
        private string _GradientColor2;
        private string _PictureFileName;
        private string _BorderColor;
        private int _BorderThickness;
        private double _CornerRadius;
        private double _BorderPadding;
        private bool _BorderShadowEnabled;
        private double _BorderShadowDepth;
        private double _BorderShadowDirection;
        private string _BorderShadowColor;
        private double _BorderShadowOpacity;
        private double _BorderShadowBlurRadius;
        private double _WebWidth;
        private double _WebHeight;
        private double _WebLeft;
        private double _WebTop;
        private double _Angle;
        private int _TransitionID;
        /// <summary>
        /// Cursor shared by the Open methods, SaveRecord, LoadRecord, CloseReaderIfOpen and
        /// Dispose. It is null until an Open method or SaveRecord assigns it, and null again after
        /// Dispose. Only one reader is held at a time, so opening another replaces the reference to
        /// the previous one.
        /// </summary>
        private SQLiteDataReader DbDataReader;

        /// <summary>
        /// String fields start as empty strings, so the string properties of a fresh record return
        /// "" rather than null. Numeric fields start at zero, except TransitionID.
        /// </summary>
        public WebPageRecord()
        {
            _WebName = "";
            _URL = "";
            _BackColor = "";
            _GradientColor1 = "";
            _GradientColor2 = "";
            _PictureFileName = "";
            _BorderColor = "";
            _BorderShadowColor = "";
            // TransitionID starts at -1 rather than 0, and LoadRecord overwrites it with the
            // stored value.
            _TransitionID = -1;
        }

        #region IDisposable Support
        /// <summary>
        /// Disposes the reader and clears the field, so a second Dispose call does nothing.
        /// CloseReaderIfOpen must not be called afterwards, because it dereferences the field
        /// without a null check.
        /// </summary>
        public void Dispose()
        {
            if (DbDataReader != null)
            {
                DbDataReader.Dispose();
                DbDataReader = null;
            }
        }
        #endregion

        /// <summary>
        /// Reports the flag that Replace uses to choose between inserting a row and editing one.
        /// </summary>
        public bool GetIsNewRecord()
        {
            return _Selected;
        }

        /// <summary>
        /// Set true before Replace to append this record as a new row; leave it false to overwrite
        /// an existing row.
        /// </summary>
        public void SetIsNewRecord(bool value)
        {
            _Selected = value;
        }

        /// <summary>
        /// WebID and PageID together identify the row. Replace's UPDATE matches on this pair and
        /// never rewrites either value.
        /// </summary>
        public int WebID
        {
            get
            {
                return this._WebID;
            }
            set
            {
                this._WebID = value;
            }
        }

        public string WebName
        {
            get
            {
                return this._WebName;
            }
            set
            {
                this._WebName = value;
            }
        }

        public int PageID
        {
            get
            {
                return this._PageID;
            }
            set
            {
                this._PageID = value;
            }
        }

        public string URL
        {
            get
            {
                return this._URL;
            }
            set
            {
                this._URL = value;
            }
        }

        public int BackMode
        {
            get
            {
                return this._BackMode;
            }
            set
            {
                this._BackMode = value;
            }
        }

        public string BackColor
        {
            get
            {
                return this._BackColor;
            }
            set
            {
                this._BackColor = value;
            }
        }

        public string GradientColor1
        {
            get
            {
                return this._GradientColor1;
            }
            set
            {
                this._GradientColor1 = value;
            }
        }

        public string GradientColor2
        {
            get
            {
                return this._GradientColor2;
            }
            set
            {
                this._GradientColor2 = value;
            }
        }

        public string PictureFileName
        {
            get
            {
                return this._PictureFileName;
            }
            set
            {
                this._PictureFileName = value;
            }
        }

        public string BorderColor
        {
            get
            {
                return this._BorderColor;
            }
            set
            {
                this._BorderColor = value;
            }
        }

        public int BorderThickness
        {
            get
            {
                return this._BorderThickness;
            }
            set
            {
                this._BorderThickness = value;
            }
        }

        public double CornerRadius
        {
            get
            {
                return this._CornerRadius;
            }
            set
            {
                this._CornerRadius = value;
            }
        }

        public double BorderPadding
        {
            get
            {
                return this._BorderPadding;
            }
            set
            {
                this._BorderPadding = value;
            }
        }

        /// <summary>
        /// Kept as a bool in memory. LoadRecord maps a stored 1 to true and every other integer to
        /// false, and Replace writes the bool back through a parameter declared as Int32.
        /// </summary>
        public bool BorderShadowEnabled
        {
            get
            {
                return this._BorderShadowEnabled;
            }
            set
            {
                this._BorderShadowEnabled = value;
            }
        }

        public double BorderShadowDepth
        {
            get
            {
                return this._BorderShadowDepth;
            }
            set
            {
                this._BorderShadowDepth = value;
            }
        }

        public double BorderShadowDirection
        {
            get
            {
                return this._BorderShadowDirection;
            }
            set
            {
                this._BorderShadowDirection = value;
            }
        }

        public string BorderShadowColor
        {
            get
            {
                return this._BorderShadowColor;
            }
            set
            {
                this._BorderShadowColor = value;
            }
        }

        public double BorderShadowOpacity
        {
            get
            {
                return this._BorderShadowOpacity;
            }
            set
            {
                this._BorderShadowOpacity = value;
            }
        }

        public double BorderShadowBlurRadius
        {
            get
            {
                return this._BorderShadowBlurRadius;
            }
            set
            {
                this._BorderShadowBlurRadius = value;
            }
        }

        /// <summary>
        /// Position and size are doubles in memory, but LoadRecord reads all four with GetInt32 and
        /// Replace binds them as Int32 parameters, so the values come back from the database as
        /// whole numbers.
        /// </summary>
        public double WebWidth
        {
            get
            {
                return this._WebWidth;
            }
            set
            {
                this._WebWidth = value;
            }
        }

        public double WebHeight
        {
            get
            {
                return this._WebHeight;
            }
            set
            {
                this._WebHeight = value;
            }
        }

        public double WebLeft
        {
            get
            {
                return this._WebLeft;
            }
            set
            {
                this._WebLeft = value;
            }
        }

        public double WebTop
        {
            get
            {
                return this._WebTop;
            }
            set
            {
                this._WebTop = value;
            }
        }

        public double Angle
        {
            get
            {
                return this._Angle;
            }
            set
            {
                this._Angle = value;
            }
        }

        /// <summary>
        /// Holds -1 from the constructor until it is set or loaded.
        /// </summary>
        public int TransitionID
        {
            get
            {
                return this._TransitionID;
            }
            set
            {
                this._TransitionID = value;
            }
        }

        /// <summary>
        /// Opens the shared reader over every row of tblweb with the given PageID; call LoadRecord
        /// repeatedly to walk those rows. This method queries tblweb while the other methods use
        /// Webs, so tblweb must also carry every column LoadRecord reads.
        /// </summary>
        public void OpenReaderForWeb(int nPageID)
        {
            String sSql;
            SQLiteCommand command;

            // The page number is an int concatenated straight into the SQL text, so no quoting is
            // involved.
            sSql = "SELECT * FROM tblweb WHERE PageID=" + nPageID.ToString();
            // The command runs on the application-wide App.Connection, which must already be open.
            // The reader is left open here and stays open until CloseReaderIfOpen or Dispose.
            command = new SQLiteCommand(App.Connection);
            command.CommandText = sSql;
            DbDataReader = command.ExecuteReader();
        }

        /// <summary>
        /// Opens the shared reader over the Webs rows that match both PageID and WebID. With no
        /// match, the first LoadRecord call returns false and the fields keep their current values.
        /// </summary>
        public void OpenReaderForPage(int nPageID, int nWebID)
        {
            String sSql;
            SQLiteCommand command;

            sSql = "SELECT * FROM Webs WHERE PageID=" + nPageID.ToString() + " AND WebID=" + nWebID.ToString();
            command = new SQLiteCommand(sSql, App.Connection);
            DbDataReader = command.ExecuteReader();
        }

        /// <summary>
        /// Deletes the Webs rows matching both PageID and WebID and returns how many were removed,
        /// which is 0 when none match. It leaves the shared reader and the record's fields
        /// untouched.
        /// </summary>
        public int DeletePage(int nPageID, int nWebID)
        {
            String strSQL;
            System.Data.SQLite.SQLiteCommand oCommand;

            strSQL = "DELETE FROM Webs WHERE PageID=" + nPageID.ToString() + " AND WebID=" + nWebID.ToString();
            oCommand = new System.Data.SQLite.SQLiteCommand(App.Connection);
            oCommand.CommandText = strSQL;
            return oCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes every Webs row with the given PageID, whatever its WebID, and returns the count
        /// removed. For example, a page holding three rows returns 3.
        /// </summary>
        public int DeleteWebPage(int nPageID)
        {
            String strSQL;
            System.Data.SQLite.SQLiteCommand oCommand;

            strSQL = "DELETE FROM Webs WHERE PageID=" + nPageID.ToString();
            oCommand = new System.Data.SQLite.SQLiteCommand(App.Connection);
            oCommand.CommandText = strSQL;
            return oCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Despite its name, this writes nothing: it returns the largest PageID currently in Webs,
        /// or 0 when the table is empty.
        /// </summary>
        public int SaveRecord()
        {
            String sSql;
            System.Data.SQLite.SQLiteCommand oCommand;
            int nColumnIndex;
            int nReturnPageID = 0;

            // MAX over an empty table still yields one row whose value is NULL, which is why the
            // IsDBNull check below is needed. For PageIDs 2, 5 and 9 the result is 9; with no rows
            // it stays 0.
            sSql = "SELECT MAX(PageID) AS PageID FROM Webs";
            oCommand = new System.Data.SQLite.SQLiteCommand(App.Connection);
            oCommand.CommandText = sSql;
            // The result reader goes into the shared field and replaces any reader an Open method
            // left there, so finish a LoadRecord loop before calling this. The reader is closed
            // before returning, so LoadRecord cannot be used afterwards until an Open method runs
            // again.
            DbDataReader = oCommand.ExecuteReader();
            if (DbDataReader.Read())
            {
                nColumnIndex = DbDataReader.GetOrdinal("PageID");
                if (DbDataReader.IsDBNull(nColumnIndex) == false)
                {
                    nReturnPageID = DbDataReader.GetInt32(nColumnIndex);
                }
            }
            DbDataReader.Close();
            return nReturnPageID;
        }

        /// <summary>
        /// Advances the shared reader one row, copies its columns into the fields and returns true.
        /// Once the rows are exhausted it returns false and leaves the fields as they were. An Open
        /// method must run first, otherwise the field is null. Columns are looked up by name with
        /// GetOrdinal, so their order in the table does not matter. No DBNull checks are made, so
        /// every column read here must hold a non-null value of the matching type.
        /// </summary>
        public bool LoadRecord()
        {
            int nColumnIndex;

            if (DbDataReader.Read())
            {
                nColumnIndex = DbDataReader.GetOrdinal("WebID");
                _WebID = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("WebName");
                _WebName = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("PageID");
                _PageID = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("URL");
                _URL = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BackMode");
                _BackMode = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BackColor");
                _BackColor = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("GradientColor1");
                _GradientColor1 = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("GradientColor2");
                _GradientColor2 = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("PictureFileName");
                _PictureFileName = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderColor");
                _BorderColor = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderThickness");
                _BorderThickness = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderCornerRadius");
                _CornerRadius = DbDataReader.GetDouble(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderPadding");
                _BorderPadding = DbDataReader.GetDouble(nColumnIndex);

                // Only an exact 1 counts as enabled; 0, 2 or any other stored integer loads as
                // false.
                nColumnIndex = DbDataReader.GetOrdinal("BorderShadowEnabled");
                _BorderShadowEnabled = (DbDataReader.GetInt32(nColumnIndex) == 1);

                nColumnIndex = DbDataReader.GetOrdinal("BorderShadowDepth");
                _BorderShadowDepth = DbDataReader.GetDouble(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderShadowDirection");
                _BorderShadowDirection = DbDataReader.GetDouble(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderShadowColor");
                _BorderShadowColor = DbDataReader.GetString(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderShadowOpacity");
                _BorderShadowOpacity = DbDataReader.GetDouble(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("BorderShadowBlurRadius");
                _BorderShadowBlurRadius = DbDataReader.GetDouble(nColumnIndex);

                // These four columns are read as integers and widened into the double fields, so a
                // stored 120 loads as 120.0.
                nColumnIndex = DbDataReader.GetOrdinal("WebLeft");
                _WebLeft = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("WebTop");
                _WebTop = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("WebWidth");
                _WebWidth = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("WebHeight");
                _WebHeight = DbDataReader.GetInt32(nColumnIndex);

                nColumnIndex = DbDataReader.GetOrdinal("Angle");
                _Angle = DbDataReader.GetDouble(nColumnIndex);

                // A stored TransitionID replaces the -1 set by the constructor.
                nColumnIndex = DbDataReader.GetOrdinal("TransitionID");
                _TransitionID = DbDataReader.GetInt32(nColumnIndex);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the in-memory fields to Webs through a data adapter. The whole table is loaded
        /// into a DataSet, one row is filled from the fields, and Update issues the INSERT or
        /// UPDATE for that row. Always returns true; database errors surface as exceptions.
        /// </summary>
        public bool Replace()
        {
            String sSql;
            System.Data.SQLite.SQLiteCommand oCommand;
            System.Data.SQLite.SQLiteDataAdapter myA;
            System.Data.DataSet ds;
            System.Data.DataTable dt;
            System.Data.DataRow dr;

            // Every row of Webs is read into memory on each call, so the cost grows with the size
            // of the table.
            sSql = "SELECT * FROM Webs";
            oCommand = new System.Data.SQLite.SQLiteCommand(App.Connection);
            oCommand.CommandText = sSql;
            myA = new System.Data.SQLite.SQLiteDataAdapter(oCommand);
            // Each parameter is tied to a DataTable column by its source-column name, so the
            // adapter binds values from the row being saved. These names must match the columns
            // that Fill produces.
            myA.InsertCommand = new SQLiteCommand("INSERT INTO Webs (WebID, WebName, PageID, URL, BackMode, BackColor, GradientColor1, GradientColor2, PictureFileName, BorderColor, BorderThickness, CornerRadius, BorderPadding, BorderShadowEnabled, BorderShadowDepth, BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, BorderShadowBlurRadius, WebWidth, WebHeight, WebLeft, WebTop, Angle, TransitionID) VALUES (@WebID, @WebName, @PageID, @URL, @BackMode, @BackColor, @GradientColor1, @GradientColor2, @PictureFileName, @BorderColor, @BorderThickness, @CornerRadius, @BorderPadding, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, @WebWidth, @WebHeight, @WebLeft, @WebTop, @Angle, @TransitionID)", App.Connection);
            myA.InsertCommand.Parameters.Add("@WebID", DbType.Int32, 4, "WebID");
            myA.InsertCommand.Parameters.Add("@WebName", DbType.String, 255, "WebName");
            myA.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            myA.InsertCommand.Parameters.Add("@URL", DbType.String, 255, "URL");
            myA.InsertCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            myA.InsertCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            myA.InsertCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            myA.InsertCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            myA.InsertCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            myA.InsertCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            myA.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            myA.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            myA.InsertCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            myA.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            myA.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            myA.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            myA.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            myA.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            myA.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            myA.InsertCommand.Parameters.Add("@WebWidth", DbType.Int32, 4, "WebWidth");
            myA.InsertCommand.Parameters.Add("@WebHeight", DbType.Int32, 4, "WebHeight");
            myA.InsertCommand.Parameters.Add("@WebLeft", DbType.Int32, 4, "WebLeft");
            myA.InsertCommand.Parameters.Add("@WebTop", DbType.Int32, 4, "WebTop");
            myA.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            myA.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // The WHERE clause binds @WebID and @PageID from the row's current values, which are
            // the ones assigned from the fields below. The database row changed is therefore the
            // one whose keys equal this record's WebID and PageID. Those two columns appear only
            // in the WHERE clause and are never rewritten.
            myA.UpdateCommand = new SQLiteCommand("UPDATE Webs SET WebName=@WebName, URL=@URL, BackMode=@BackMode, BackColor=@BackColor, GradientColor1=@GradientColor1, GradientColor2=@GradientColor2, PictureFileName=@PictureFileName, BorderColor=@BorderColor, BorderThickness=@BorderThickness, CornerRadius=@CornerRadius, BorderPadding=@BorderPadding, BorderShadowEnabled=@BorderShadowEnabled, BorderShadowDepth=@BorderShadowDepth, BorderShadowDirection=@BorderShadowDirection, BorderShadowColor=@BorderShadowColor, BorderShadowOpacity=@BorderShadowOpacity, BorderShadowBlurRadius=@BorderShadowBlurRadius, WebWidth=@WebWidth, WebHeight=@WebHeight, WebLeft=@WebLeft, WebTop=@WebTop, Angle=@Angle, TransitionID=@TransitionID WHERE WebID=@WebID AND PageID=@PageID", App.Connection);
            myA.UpdateCommand.Parameters.Add("@WebID", DbType.Int32, 4, "WebID");
            myA.UpdateCommand.Parameters.Add("@WebName", DbType.String, 255, "WebName");
            myA.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            myA.UpdateCommand.Parameters.Add("@URL", DbType.String, 255, "URL");
            myA.UpdateCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            myA.UpdateCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            myA.UpdateCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            myA.UpdateCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            myA.UpdateCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");
            myA.UpdateCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            myA.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            myA.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            myA.UpdateCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            myA.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            myA.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            myA.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            myA.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            myA.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            myA.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            myA.UpdateCommand.Parameters.Add("@WebWidth", DbType.Int32, 4, "WebWidth");
            myA.UpdateCommand.Parameters.Add("@WebHeight", DbType.Int32, 4, "WebHeight");
            myA.UpdateCommand.Parameters.Add("@WebLeft", DbType.Int32, 4, "WebLeft");
            myA.UpdateCommand.Parameters.Add("@WebTop", DbType.Int32, 4, "WebTop");
            myA.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            myA.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Fill creates a single table in the DataSet, so Tables[0] is the one just loaded. Its
            // rows start out Unchanged, so Update acts only on the row touched below.
            ds = new System.Data.DataSet("mydata");
            myA.Fill(ds);
            dt = ds.Tables[0];
            // For a new record, the added row is marked Added and Update runs InsertCommand for
            // it. Otherwise, the first row Fill returned is edited and becomes Modified, so Update
            // runs UpdateCommand. With an empty table, Rows[0] throws.
            if (_Selected == true)
            {
                dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            else
            {
                dr = dt.Rows[0];
            }
            // All 25 columns bound by the commands are assigned here. In a newly added row, any
            // column left unassigned would be sent as DBNull.
            dr["WebID"] = _WebID;
            dr["WebName"] = _WebName;
            dr["PageID"] = _PageID;
            dr["URL"] = _URL;
            dr["BackMode"] = _BackMode;
            dr["BackColor"] = _BackColor;
            dr["GradientColor1"] = _GradientColor1;
            dr["GradientColor2"] = _GradientColor2;
            dr["PictureFileName"] = _PictureFileName;
            dr["BorderColor"] = _BorderColor;
            dr["BorderThickness"] = _BorderThickness;
            dr["CornerRadius"] = _CornerRadius;
            dr["BorderPadding"] = _BorderPadding;
            dr["BorderShadowEnabled"] = _BorderShadowEnabled;
            dr["BorderShadowDepth"] = _BorderShadowDepth;
            dr["BorderShadowDirection"] = _BorderShadowDirection;
            dr["BorderShadowColor"] = _BorderShadowColor;
            dr["BorderShadowOpacity"] = _BorderShadowOpacity;
            dr["BorderShadowBlurRadius"] = _BorderShadowBlurRadius;
            dr["WebLeft"] = _WebLeft;
            dr["WebTop"] = _WebTop;
            dr["WebWidth"] = _WebWidth;
            dr["WebHeight"] = _WebHeight;
            dr["Angle"] = _Angle;
            dr["TransitionID"] = _TransitionID;
            // Update sends a command only for the Added or Modified row. It throws
            // DBConcurrencyException if the UPDATE affects no rows, for example when no row has
            // this WebID and PageID pair.
            myA.Update(ds);
            return true;
        }

        /// <summary>
        /// Closes the shared reader if it is still open, so another Open call can follow. The field
        /// must be non-null: calling this before any Open method or SaveRecord, or after Dispose,
        /// throws NullReferenceException.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!DbDataReader.IsClosed)
            {
                DbDataReader.Close();
            }
        }
    }
}
