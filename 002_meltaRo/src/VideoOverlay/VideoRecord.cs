/*
 * Maps one row of the XJEFVideoProperties table (a video's name, file, page, position, size,
 * border, shadow, angle, looping and transition) to a record object through the shared SQLite
 * connection in meltaRo.App.Connection. To read, call LoadByPage or GetVideoListFromPageGuid to
 * open a query, call ReadCurrent repeatedly to copy each row into the fields, then call
 * CloseReader or Dispose. To write, set the properties and call Save, which inserts or updates
 * depending on the new flag. ExistsByName, ReadCount, SetPageSequence and DeleteByPage are
 * one-shot queries. The open reader is held in one field, so only one query result can be read at
 * a time.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using meltaRo;

namespace VideoOverlay
{
    class VideoRecord : IDisposable
    {
        /// <summary>
        /// Chooses the path in Save: true adds a new row (INSERT), false edits an existing row
        /// (UPDATE). It defaults to false, so a record built with the constructor is treated as
        /// existing until SetIsNew(true) is called.
        /// </summary>
        private bool _newVideo;
        private int _intVideoID;
        private int _intPageID;
        private string _strVideoName;
        private string _strVideoFileName;
        private double _dblVideoLeft;
        private double _dblVideoTop;
        private double _dblVideoWidth;
        private double _dblVideoHeight;
        private bool _bLoopPlay;
        private string _strBorderColor;
        private int _intBorderThickness;
        private double _dblCornerRadius;
        private bool _bBorderShadowEnabled;
        private double _dblBorderShadowDepth;
        private double _dblBorderShadowDirection;
        private string _strBorderShadowColor;
        private double _dblBorderShadowOpacity;
        private double _dblBorderShadowBlurRadius;
        private double _dblAngle;
        private int _intTransitionID;

        /// <summary>
        /// Reader shared by every query method; the loaders leave it open for ReadCurrent, and
        /// Dispose and CloseReader release it.
        /// </summary>
        private SQLiteDataReader _DataReader=null;

        #region Pro/Dispose

        /// <summary>
        /// Releases only the shared reader and nulls it, so a second Dispose call does nothing; the
        /// commands and the connection are not touched.
        /// </summary>
        public void Dispose()
        {
            if (_DataReader != null)
            {
                _DataReader.Dispose();
                _DataReader = null;
            }

        }
        #endregion

        #region XJEFVideoProperties
        /// <summary>
        /// Reports the flag that makes Save insert rather than update.
        /// </summary>
        public bool GetIsNew()
        {
            return _newVideo;
        }

        public void SetIsNew(bool value)
        {
            _newVideo = value;
        }

        public int VideoID
        {
            get { return _intVideoID; }
            set { _intVideoID = value; }
        }

        public string VideoName
        {
            get { return _strVideoName; }
            set { _strVideoName = value; }
        }

        public int PageID
        {
            get { return _intPageID; }
            set { _intPageID = value; }
        }

        public string VideoFileName
        {
            get { return _strVideoFileName; }
            set { _strVideoFileName = value; }
        }

        public string BorderColor
        {
            get { return _strBorderColor; }
            set { _strBorderColor = value; }
        }

        public int BorderThickness
        {
            get { return _intBorderThickness; }
            set { _intBorderThickness = value; }
        }

        public double CornerRadius
        {
            get { return _dblCornerRadius; }
            set { _dblCornerRadius = value; }
        }

        public bool BorderShadowEnabled
        {
            get { return _bBorderShadowEnabled; }
            set { _bBorderShadowEnabled = value; }
        }

        public double BorderShadowDepth
        {
            get { return _dblBorderShadowDepth; }
            set { _dblBorderShadowDepth = value; }
        }
        public double BorderShadowDirection
        {
            get { return _dblBorderShadowDirection; }
            set { _dblBorderShadowDirection = value; }
        }
        public string BorderShadowColor
        {
            get { return _strBorderShadowColor; }
            set { _strBorderShadowColor = value; }
        }
        public double BorderShadowOpacity
        {
            get { return _dblBorderShadowOpacity; }
            set { _dblBorderShadowOpacity = value; }
        }
        public double BorderShadowBlurRadius
        {
            get { return _dblBorderShadowBlurRadius; }
            set { _dblBorderShadowBlurRadius = value; }
        }

        public double VideoWidth
        {
            get { return _dblVideoWidth; }
            set { _dblVideoWidth = value; }
        }

        public double VideoHeight
        {
            get { return _dblVideoHeight; }
            set { _dblVideoHeight = value; }
        }

        public double VideoLeft
        {
            get { return _dblVideoLeft; }
            set { _dblVideoLeft = value; }
        }

        public double VideoTop
        {
            get { return _dblVideoTop; }
            set { _dblVideoTop = value; }
        }

        public bool LoopPlay
        {
            get { return _bLoopPlay; }
            set { _bLoopPlay = value; }
        }
        public double Angle
        {
            get { return _dblAngle; }
            set { _dblAngle = value; }
        }

        public int TransitionID
        {
            get { return _intTransitionID; }
            set { _intTransitionID = value; }
        }

        #endregion

        #region Database
        /// <summary>
        /// Opens the shared reader over every video row whose PageID matches, and leaves it open;
        /// nothing is read yet. Call ReadCurrent in a loop to take the rows one by one, then
        /// CloseReader.
        /// </summary>
        public void LoadByPage(int mPageID)
        {
            string strDBAccess = @"SELECT * FROM XJEFVideoProperties WHERE PageID = " + mPageID.ToString();

            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = strDBAccess;

            _DataReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Opens the shared reader over the rows that match both PageID = mGuidID and VideoID =
        /// mGuidValue; as with LoadByPage, the rows are taken afterwards with ReadCurrent.
        /// </summary>
        public void GetVideoListFromPageGuid(int mGuidID, int mGuidValue)
        {
            string strDBAccess = @"SELECT * FROM XJEFVideoProperties WHERE PageID = " + mGuidID.ToString() + @" and VideoID = " + mGuidValue.ToString();

            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = strDBAccess;

            _DataReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Looks up the lowercased name in XJEFTransitionProperties, so the match ignores case
        /// ("Fade" and "fade" match the same row). The name goes in as a bound parameter rather
        /// than being pasted into the SQL. A null strTransitionName throws at ToLower before any
        /// query runs.
        /// </summary>
        public bool ExistsByName(string strTransitionName)
        {
            int Count = 0;
            int ID = 0;

            string strDBAccess = @"SELECT RowNr FROM XJEFTransitionProperties WHERE LOWER(TransitionName) = :TransitionName";

            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = strDBAccess;
            cmd.Parameters.AddWithValue(":TransitionName", strTransitionName.ToLower());

            // Replaces the shared reader, so calling this while a LoadByPage result is still being
            // read drops that result.
            _DataReader = cmd.ExecuteReader();

            // Only the first matching row is inspected. Its RowNr value, not a count of rows,
            // decides the answer: no row, a NULL RowNr or a RowNr of 0 or less all give false.
            if (_DataReader.Read())
            {
                ID = _DataReader.GetOrdinal("RowNr");
                if (!_DataReader.IsDBNull(ID))
                {
                    Count = _DataReader.GetInt32(ID);
                }
            }
            _DataReader.Close();
            if (Count <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the mPageID argument into the TransitionID column of the row with the given
        /// VideoID. It returns the number of rows changed, which is 0 when no row has that VideoID.
        /// </summary>
        public int SetPageSequence(int mPageID, int intVideoID)
        {
            string strDBAccess = @"UPDATE XJEFVideoProperties SET TransitionID = " + mPageID.ToString() + @" WHERE VideoID = " + intVideoID.ToString();
            DbCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = strDBAccess;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes by VideoID, not by PageID, and returns the number of rows removed (0 if the ID
        /// is absent).
        /// </summary>
        public int DeleteByPage(int IDNumber)
        {
            string strDBAccess = @"DELETE FROM XJEFVideoProperties  WHERE VideoID = " + IDNumber.ToString();

            DbCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = strDBAccess;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the highest VideoID in the table rather than a row count; with IDs 3, 7 and 9 it
        /// returns 9. An empty table makes MAX return NULL, which the IsDBNull check turns into 0.
        /// </summary>
        public int ReadCount()
        {
            int MaxID = 0;
            int intColumnID = 0;

            string strDBAccess = @"SELECT MAX(VideoID) FROM XJEFVideoProperties";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = strDBAccess;

            // Like ExistsByName, this reuses and then closes the shared reader, so it must not run
            // while a loaded result is still being read.
            _DataReader = cmd.ExecuteReader();

            if (_DataReader.Read())
            {
                // The ordinal is looked up by the column's generated name, which is the text of
                // the expression MAX(VideoID) because the query gives it no alias.
                intColumnID = _DataReader.GetOrdinal("MAX(VideoID)");
                if (!_DataReader.IsDBNull(intColumnID))
                {
                    MaxID = _DataReader.GetInt32(intColumnID);
                }
            }
            _DataReader.Close();
            return MaxID;
        }

        /// <summary>
        /// Moves the open reader forward one row and copies every column into the fields, returning
        /// true; at the end of the result it returns false and leaves the fields as they were. A
        /// loader must have opened the reader first. Typed getters are used without NULL checks, so
        /// a NULL in any column throws.
        /// </summary>
        public bool ReadCurrent()
        {
            int intColumnID = 0;

            if (_DataReader.Read())
            {
                intColumnID = _DataReader.GetOrdinal("VideoID");
                _intVideoID = _DataReader.GetInt32(intColumnID);

                intColumnID = _DataReader.GetOrdinal("VideoName");
                _strVideoName = _DataReader.GetString(intColumnID);

                intColumnID = _DataReader.GetOrdinal("PageID");
                _intPageID = _DataReader.GetInt32(intColumnID);

                intColumnID = _DataReader.GetOrdinal("VideoFileName");
                _strVideoFileName = _DataReader.GetString(intColumnID);

                intColumnID = _DataReader.GetOrdinal("BorderColor");
                _strBorderColor = _DataReader.GetString(intColumnID);

                intColumnID = _DataReader.GetOrdinal("BorderThickness");
                _intBorderThickness = _DataReader.GetInt32(intColumnID);

                intColumnID = _DataReader.GetOrdinal("CornerRadius");
                _dblCornerRadius = _DataReader.GetDouble(intColumnID);

                intColumnID = _DataReader.GetOrdinal("BorderShadowEnabled");
                // The integer column becomes a bool by comparing with 1: a value of 1 gives true,
                // while 0, 2 or any other value gives false.
                _bBorderShadowEnabled = (_DataReader.GetInt32(intColumnID) == 1);

                intColumnID = _DataReader.GetOrdinal("BorderShadowDepth");
                _dblBorderShadowDepth = _DataReader.GetDouble(intColumnID);

                intColumnID = _DataReader.GetOrdinal("BorderShadowDirection");
                _dblBorderShadowDirection = _DataReader.GetDouble(intColumnID);

                intColumnID = _DataReader.GetOrdinal("BorderShadowColor");
                _strBorderShadowColor = _DataReader.GetString(intColumnID);

                intColumnID = _DataReader.GetOrdinal("BorderShadowOpacity");
                _dblBorderShadowOpacity = _DataReader.GetDouble(intColumnID);

                intColumnID = _DataReader.GetOrdinal("BorderShadowBlurRadius");
                _dblBorderShadowBlurRadius = _DataReader.GetDouble(intColumnID);

                intColumnID = _DataReader.GetOrdinal("VideoLeft");
                // Position and size are read as integers and widened to double, so they come back
                // as whole numbers.
                _dblVideoLeft = _DataReader.GetInt32(intColumnID);

                intColumnID = _DataReader.GetOrdinal("VideoTop");
                _dblVideoTop = _DataReader.GetInt32(intColumnID);

                intColumnID = _DataReader.GetOrdinal("VideoWidth");
                _dblVideoWidth = _DataReader.GetInt32(intColumnID);

                intColumnID = _DataReader.GetOrdinal("VideoHeight");
                _dblVideoHeight = _DataReader.GetInt32(intColumnID);

                intColumnID = _DataReader.GetOrdinal("Angle");
                _dblAngle = _DataReader.GetDouble(intColumnID);

                intColumnID = _DataReader.GetOrdinal("LoopPlay");
                // Same rule as the shadow flag: only a stored 1 sets looping on.
                _bLoopPlay = (_DataReader.GetInt32(intColumnID) == 1);

                intColumnID = _DataReader.GetOrdinal("TransitionID");
                _intTransitionID = _DataReader.GetInt32(intColumnID);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the current field values to the database through a DataAdapter. Fill loads the
        /// whole table into a DataSet, one row is added or edited there, and Update sends only that
        /// row's change back. It always returns true when it finishes; database errors surface as
        /// exceptions.
        /// </summary>
        public bool Save()
        {
            string strDBAccess = @"SELECT * FROM XJEFVideoProperties";
            SQLiteDataAdapter ad = new SQLiteDataAdapter();
            ad.SelectCommand = new SQLiteCommand(strDBAccess, meltaRo.App.Connection);

            // INSERT template used by the adapter for rows in the Added state. Each parameter's
            // last argument names the DataTable column its value is taken from.
            ad.InsertCommand = new SQLiteCommand(@"INSERT INTO XJEFVideoProperties (VideoID, VideoName, PageID, VideoFileName, BorderColor, BorderThickness, CornerRadius, BorderShadowEnabled, BorderShadowDepth, 
                                                    BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, BorderShadowBlurRadius, VideoLeft, VideoTop, VideoWidth, VideoHeight, Angle, LoopPlay, TransitionID)
                                                     VALUES (:VideoID, :VideoName, :PageID, :VideoFileName, :BorderColor, :BorderThickness, :CornerRadius, :BorderShadowEnabled, :BorderShadowDepth, 
                                                    :BorderShadowDirection, :BorderShadowColor, :BorderShadowOpacity, :BorderShadowBlurRadius, :VideoLeft,
                                                     :VideoTop, :VideoWidth, :VideoHeight, :Angle, :LoopPlay, :TransitionID)", meltaRo.App.Connection);
            ad.InsertCommand.Parameters.Add(":VideoID", DbType.Int32, 4, "VideoID");
            ad.InsertCommand.Parameters.Add(":VideoName", DbType.String, 255, "VideoName");
            ad.InsertCommand.Parameters.Add(":PageID", DbType.Int32, 4, "PageID");
            ad.InsertCommand.Parameters.Add(":VideoFileName", DbType.String, 255, "VideoFileName");
            ad.InsertCommand.Parameters.Add(":BorderColor", DbType.String, 16, "BorderColor");
            ad.InsertCommand.Parameters.Add(":BorderThickness", DbType.Int32, 4, "BorderThickness");
            ad.InsertCommand.Parameters.Add(":CornerRadius", DbType.Double, 8, "CornerRadius");
            ad.InsertCommand.Parameters.Add(":BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            ad.InsertCommand.Parameters.Add(":BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            ad.InsertCommand.Parameters.Add(":BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            ad.InsertCommand.Parameters.Add(":BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            ad.InsertCommand.Parameters.Add(":BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            ad.InsertCommand.Parameters.Add(":BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            ad.InsertCommand.Parameters.Add(":VideoLeft", DbType.Int32, 4, "VideoLeft");
            ad.InsertCommand.Parameters.Add(":VideoTop", DbType.Int32, 4, "VideoTop");
            ad.InsertCommand.Parameters.Add(":VideoWidth", DbType.Int32, 4, "VideoWidth");
            ad.InsertCommand.Parameters.Add(":VideoHeight", DbType.Int32, 4, "VideoHeight");
            ad.InsertCommand.Parameters.Add(":Angle", DbType.Double, 8, "Angle");
            ad.InsertCommand.Parameters.Add(":LoopPlay", DbType.Int32, 4, "LoopPlay");
            ad.InsertCommand.Parameters.Add(":TransitionID", DbType.Int32, 4, "TransitionID");

            // UPDATE template used for rows in the Modified state; the row it touches is picked by
            // VideoID. The parameters are added in a different order from the SQL text, which
            // works because each one is matched by its name.
            ad.UpdateCommand = new SQLiteCommand(@"UPDATE XJEFVideoProperties SET VideoID=:VideoID, VideoName=:VideoName, PageID=:PageID, VideoFileName=:VideoFileName, BorderColor=:BorderColor, BorderThickness=:BorderThickness,
                                                CornerRadius=:CornerRadius, BorderShadowEnabled=:BorderShadowEnabled, BorderShadowDepth=:BorderShadowDepth,
                                                BorderShadowDirection=:BorderShadowDirection, BorderShadowColor=:BorderShadowColor,
                                                BorderShadowOpacity=:BorderShadowOpacity, BorderShadowBlurRadius=:BorderShadowBlurRadius, 
                                                VideoLeft=:VideoLeft, VideoTop=:VideoTop, VideoWidth=:VideoWidth,VideoHeight=:VideoHeight, Angle=:Angle, LoopPlay=:LoopPlay,
                                                TransitionID=:TransitionID WHERE VideoID=:VideoID", meltaRo.App.Connection);
            ad.UpdateCommand.Parameters.Add(":VideoID", DbType.Int32, 4, "VideoID");
            ad.UpdateCommand.Parameters.Add(":VideoName", DbType.String, 255, "VideoName");
            ad.UpdateCommand.Parameters.Add(":PageID", DbType.Int32, 4, "PageID");
            ad.UpdateCommand.Parameters.Add(":VideoFileName", DbType.String, 255, "VideoFileName");
            ad.UpdateCommand.Parameters.Add(":BorderColor", DbType.String, 16, "BorderColor");
            ad.UpdateCommand.Parameters.Add(":BorderThickness", DbType.Int32, 4, "BorderThickness");
            ad.UpdateCommand.Parameters.Add(":CornerRadius", DbType.Double, 8, "CornerRadius");
            ad.UpdateCommand.Parameters.Add(":VideoLeft", DbType.Int32, 4, "VideoLeft");
            ad.UpdateCommand.Parameters.Add(":VideoTop", DbType.Int32, 4, "VideoTop");
            ad.UpdateCommand.Parameters.Add(":VideoWidth", DbType.Int32, 4, "VideoWidth");
            ad.UpdateCommand.Parameters.Add(":VideoHeight", DbType.Int32, 4, "VideoHeight");
            ad.UpdateCommand.Parameters.Add(":BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            ad.UpdateCommand.Parameters.Add(":BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            ad.UpdateCommand.Parameters.Add(":BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            ad.UpdateCommand.Parameters.Add(":BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            ad.UpdateCommand.Parameters.Add(":BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            ad.UpdateCommand.Parameters.Add(":BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            ad.UpdateCommand.Parameters.Add(":Angle", DbType.Double, 8, "Angle");
            ad.UpdateCommand.Parameters.Add(":LoopPlay", DbType.Int32, 4, "LoopPlay");
            ad.UpdateCommand.Parameters.Add(":TransitionID", DbType.Int32, 4, "TransitionID");



            DataSet ds = new DataSet("XJEFVideoProperties");
            // Fill loads every row in the table into memory, and the column names and types of the
            // DataTable come from that SELECT *.
            ad.Fill(ds);
            DataTable dt = ds.Tables[0];
            DataRow dr;

            // A new record gets a fresh row, which Update will send as an INSERT. Otherwise the
            // first row the SELECT returned is edited, and Update sends it as an UPDATE.
            if (_newVideo)
            {
                dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            else
            {
                dr = dt.Rows[0];
            }

            // Every column is assigned, including the key, so the row holds exactly the in-memory
            // values.
            dr["VideoID"] = _intVideoID;
            dr["VideoName"] = _strVideoName;
            dr["PageID"] = _intPageID;
            dr["VideoFileName"] = _strVideoFileName;
            dr["BorderColor"] = _strBorderColor;
            dr["BorderThickness"] = _intBorderThickness;
            dr["CornerRadius"] = _dblCornerRadius;
            dr["BorderShadowEnabled"] = _bBorderShadowEnabled;
            dr["BorderShadowDepth"] = _dblBorderShadowDepth;
            dr["BorderShadowDirection"] = _dblBorderShadowDirection;
            dr["BorderShadowColor"] = _strBorderShadowColor;
            dr["BorderShadowOpacity"] = _dblBorderShadowOpacity;
            dr["BorderShadowBlurRadius"] = _dblBorderShadowBlurRadius;
            dr["VideoLeft"] = _dblVideoLeft;
            dr["VideoTop"] = _dblVideoTop;
            dr["VideoWidth"] = _dblVideoWidth;
            dr["VideoHeight"] = _dblVideoHeight;
            dr["Angle"] = _dblAngle;
            dr["LoopPlay"] = _bLoopPlay;
            dr["TransitionID"] = _intTransitionID;

            // Update runs the INSERT or UPDATE for each changed row of the DataSet; here there is
            // only one.
            ad.Update(ds);

            return true;
        }
        #endregion
        /// <summary>
        /// Closes the shared reader if it is still open, so calling it twice is harmless. It needs
        /// a query to have run first, because the field is null before any loader is called.
        /// </summary>
        public void CloseReader()
        {
            if (_DataReader.IsClosed == false)
            {
                _DataReader.Close();
            }
        }

        #region New
        /// <summary>
        /// Sets defaults so a new record has empty strings rather than nulls for names and colours.
        /// Looping is on, TransitionID -1 marks that no transition is set, and every number not
        /// listed here starts at 0.
        /// </summary>
        public VideoRecord()
        {
            _strVideoName = "";
            _strVideoFileName = "";
            _bLoopPlay = true;
            _strBorderColor = "";
            _strBorderShadowColor = "";
            _intTransitionID = -1;
        }
        #endregion
    }
}
