/*
 * Holds one row of the VIDEOS table in memory: where a video sits on a page, its size, rotation,
 * border, shadow, looping and transition settings. Reading is two-step: a LoadBy method runs a
 * query on the shared torleRio.App.Connection and keeps the open reader in a field, then each
 * LoadFromReader call advances that reader one row and copies its columns into the fields. Writing
 * goes the other way through SaveToDatabase, which fills a DataSet from the table and lets a data
 * adapter insert or update, as the isNewRecord flag decides. The reader field is the state shared
 * between calls: ReadStoredId reuses it and closes it itself, while CloseIfOpen or Dispose release
 * what a LoadBy call left open.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace VideoPlayerData
{
    /// <summary>
    /// Dispose releases only the stored reader field; the commands and adapters created inside the
    /// methods are not kept on the object.
    /// </summary>
    class VideoRecord : IDisposable
    {
        /// <summary>
        /// Chooses between insert and update in SaveToDatabase. It starts false, so a new object is
        /// saved as an update unless SetIsNewRecord(true) is called first.
        /// </summary>
        private bool isNewRecord;

        /// <summary>
        /// Clearing the field after disposing makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        public bool GetIsNewRecord()
        {
            return isNewRecord;
        }
        
        public void SetIsNewRecord(bool v)
        {
            isNewRecord = v;
        }

        private int videoId;
        private int pageId;
        private string videoName;
        private string videoFileName;
        /// <summary>
        /// Position and size are held as doubles, but LoadFromReader reads them with GetInt32 and
        /// the save parameters are typed Int32.
        /// </summary>
        private double videoLeft;
        private double videoTop;
        private double videoWidth;
        private double videoHeight;
        /// <summary>
        /// The constructor sets this to true, so a record that is never loaded loops by default.
        /// </summary>
        private bool loopPlay;
        /// <summary>
        /// Kept in the FILLCOLOR column, both on load and on save.
        /// </summary>
        private string borderColor;
        private int borderThickness;
        private double cornerRadius;
        /// <summary>
        /// Stored as an integer column. On load only the value 1 gives true.
        /// </summary>
        private bool borderShadowEnabled;
        private double borderShadowDepth;
        private double borderShadowDirection;
        private string borderShadowColor;
        private double borderShadowOpacity;
        private double borderShadowBlurRadius;
        private double angle;
        /// <summary>
        /// The constructor starts this at -1, not 0.
        /// </summary>
        private int transitionId;
        /// <summary>
        /// Set by LoadByVideoId, LoadByVideoAndPage and ReadStoredId. LoadFromReader and
        /// CloseIfOpen read it, so one of the setters must run before either of them.
        /// </summary>
        private SQLiteDataReader reader;

        public int VideoID
        {
            get { return videoId; }
            set { videoId = value; }
        }

        public string VideoName
        {
            get { return videoName; }
            set { videoName = value; }
        }

        public int PageID
        {
            get { return pageId; }
            set { pageId = value; }
        }

        public string VideoFileName
        {
            get { return videoFileName; }
            set { videoFileName = value; }
        }

        /// <summary>
        /// Exposes the value saved in FILLCOLOR.
        /// </summary>
        public string BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        public int BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value; }
        }

        public double CornerRadius
        {
            get { return cornerRadius; }
            set { cornerRadius = value; }
        }

        public bool BorderShadowEnabled
        {
            get { return borderShadowEnabled; }
            set { borderShadowEnabled = value; }
        }

        public double BorderShadowDepth
        {
            get { return borderShadowDepth; }
            set { borderShadowDepth = value; }
        }

        public double BorderShadowDirection
        {
            get { return borderShadowDirection; }
            set { borderShadowDirection = value; }
        }

        public string BorderShadowColor
        {
            get { return borderShadowColor; }
            set { borderShadowColor = value; }
        }

        public double BorderShadowOpacity
        {
            get { return borderShadowOpacity; }
            set { borderShadowOpacity = value; }
        }

        public double BorderShadowBlurRadius
        {
            get { return borderShadowBlurRadius; }
            set { borderShadowBlurRadius = value; }
        }

        public double VideoWidth
        {
            get { return videoWidth; }
            set { videoWidth = value; }
        }

        public double VideoHeight
        {
            get { return videoHeight; }
            set { videoHeight = value; }
        }

        public double VideoLeft
        {
            get { return videoLeft; }
            set { videoLeft = value; }
        }

        public double VideoTop
        {
            get { return videoTop; }
            set { videoTop = value; }
        }

        public bool LoopPlay
        {
            get { return loopPlay; }
            set { loopPlay = value; }
        }

        public double Angle
        {
            get { return angle; }
            set { angle = value; }
        }

        public int TransitionID
        {
            get { return transitionId; }
            set { transitionId = value; }
        }

        /// <summary>
        /// Only opens the reader; no row is read until LoadFromReader is called. The integer is
        /// pasted into the text, so LoadByVideoId(7) runs "select * from VIDEOS where VIDEOID is
        /// 7". IS works like = for non-null values. Every matching row is reachable by calling
        /// LoadFromReader until it returns false.
        /// </summary>
        public void LoadByVideoId(int id)
        {
            string sql = "select * from VIDEOS where VIDEOID is " + id;
            SQLiteCommand lCommand = new SQLiteCommand(torleRio.App.Connection);
            lCommand.CommandText = sql;
            reader = lCommand.ExecuteReader();
        }

        /// <summary>
        /// Narrows the query to one page as well. For LoadByVideoAndPage(7, 2) the text is "...
        /// where VIDEOID is 7 and PAGEID = 2". For non-null integers, IS and = match the same rows.
        /// </summary>
        public void LoadByVideoAndPage(int videoID, int pageID)
        {
            string sql = "select * from VIDEOS where VIDEOID is " + videoID + " and PAGEID = " + pageID;
            SQLiteCommand lCommand = new SQLiteCommand(torleRio.App.Connection);
            lCommand.CommandText = sql;
            reader = lCommand.ExecuteReader();
        }
        
        /// <summary>
        /// Returns the number of rows deleted, which is 0 when nothing matched. Neither the reader
        /// nor the fields are touched.
        /// </summary>
        public int DeleteByVideoAndPage(int videoID, int pageID)
        {
            string sql = "delete from VIDEOS where VIDEOID is " + videoID + " and PAGEID = " + pageID;
            SQLiteCommand lCommand = new SQLiteCommand(torleRio.App.Connection);
            lCommand.CommandText = sql;
            return lCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes every row with this VIDEOID on any page and returns how many rows went.
        /// </summary>
        public int DeleteByVideoId(int id)
        {
            string sql = "delete from VIDEOS where VIDEOID is " + id;
            SQLiteCommand lCommand = new SQLiteCommand(torleRio.App.Connection);
            lCommand.CommandText = sql;
            return lCommand.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Returns the number of rows in VIDEOS, not an id read from a row. For example, a table
        /// with 3 rows gives 3 and an empty table gives 0.
        /// </summary>
        public int ReadStoredId()
        {
            int result = 0;
            int lNum = 0;
            string sql = "select count(*) as COUNT1 from VIDEOS";
            SQLiteCommand lCommand = new SQLiteCommand(torleRio.App.Connection);
            lCommand.CommandText = sql;
            // This replaces the reader field, so whatever reader a LoadBy call left there is no
            // longer reachable through the object.
            reader = lCommand.ExecuteReader();
            // count(*) yields one row. The else branch closes the reader and returns 0 if no row
            // comes back.
            if (reader.Read())
            {
                lNum = reader.GetOrdinal("COUNT1");
            }
            else
            {
                reader.Close();
                return result;
            }
            // A null count leaves result at 0.
            if (!reader.IsDBNull(lNum))
            {
                result = reader.GetInt32(lNum);
            }
            // The field now points to a closed reader, so a later CloseIfOpen has nothing to do.
            reader.Close();
            return result;
        }

        /// <summary>
        /// Advances the stored reader by one row per call and returns false once the rows run out.
        /// The fields then keep the values of the last row read. Columns are found by name with
        /// GetOrdinal, so their order in the table does not matter.
        /// </summary>
        public bool LoadFromReader()
        {
            int lNum;
            if (!reader.Read())
            {
                return false;
            }
            lNum = reader.GetOrdinal("VIDEOID");
            videoId = reader.GetInt32(lNum);
            lNum = reader.GetOrdinal("VIDEONAME");
            videoName = reader.GetString(lNum);
            lNum = reader.GetOrdinal("PAGEID");
            pageId = reader.GetInt32(lNum);
            lNum = reader.GetOrdinal("VIDEOFILENAME");
            videoFileName = reader.GetString(lNum);
            // The FILLCOLOR column feeds borderColor; the two names differ but carry the same
            // value.
            lNum = reader.GetOrdinal("FILLCOLOR");
            borderColor = reader.GetString(lNum);
            lNum = reader.GetOrdinal("BORDERTHICKNESS");
            borderThickness = reader.GetInt32(lNum);
            lNum = reader.GetOrdinal("CORNERRADIUS");
            cornerRadius = reader.GetDouble(lNum);
            lNum = reader.GetOrdinal("BORDERSHADOWENABLED");
            // Any stored value other than 1, such as 0 or 2, becomes false.
            borderShadowEnabled = reader.GetInt32(lNum)==1? true:false;
            lNum = reader.GetOrdinal("BORDERSHADOWDEPTH");
            borderShadowDepth = reader.GetDouble(lNum);
            lNum = reader.GetOrdinal("BORDERSHADOWDIRECTION");
            borderShadowDirection = reader.GetDouble(lNum);
            lNum = reader.GetOrdinal("BORDERSHADOWCOLOR");
            borderShadowColor = reader.GetString(lNum);
            lNum = reader.GetOrdinal("BORDERSHADOWOPACITY");
            borderShadowOpacity = reader.GetDouble(lNum);
            lNum = reader.GetOrdinal("BORDERSHADOWBLURRADIUS");
            borderShadowBlurRadius = reader.GetDouble(lNum);
            // The four layout columns are read as integers and widened into the double fields.
            lNum = reader.GetOrdinal("VIDEOLEFT");
            videoLeft = reader.GetInt32(lNum);
            lNum = reader.GetOrdinal("VIDEOTOP");
            videoTop = reader.GetInt32(lNum);
            lNum = reader.GetOrdinal("VIDEOWIDTH");
            videoWidth = reader.GetInt32(lNum);
            lNum = reader.GetOrdinal("VIDEOHEIGHT");
            videoHeight = reader.GetInt32(lNum);
            lNum = reader.GetOrdinal("ANGLE");
            angle = reader.GetDouble(lNum);
            lNum = reader.GetOrdinal("LOOPPLAY");
            // The same rule as the shadow flag: only 1 means looping.
            loopPlay = reader.GetInt32(lNum)==1 ? true : false;
            lNum = reader.GetOrdinal("TRANSITIONID");
            transitionId = reader.GetInt32(lNum);
            return true;
        }

        /// <summary>
        /// Fills a DataSet from the whole VIDEOS table and changes one row in it. Then
        /// DataAdapter.Update runs InsertCommand for an added row or UpdateCommand for a modified
        /// one. It returns true whenever it finishes; database errors surface as exceptions
        /// instead.
        /// </summary>
        public bool SaveToDatabase()
        {
            string sql = "select * from VIDEOS";
            SQLiteCommand mCommand = new SQLiteCommand(torleRio.App.Connection);
            mCommand.CommandText = sql;
            SQLiteDataAdapter mDataAdapter = new SQLiteDataAdapter(mCommand);
            // VIDEOID is not in the insert column list, so the VIDEOID placed on a new row is not
            // written by the insert.
            mDataAdapter.InsertCommand = new SQLiteCommand("insert into VIDEOS(PAGEID,VIDEONAME,PRESENTATIONID,VIDEOFILENAME,FILLCOLOR,BORDERTHICKNESS,CORNERRADIUS,BORDERSHADOWENABLED,BORDERSHADOWDEPTH,BORDERSHADOWDIRECTION,BORDERSHADOWCOLOR,BORDERSHADOWOPACITY,BORDERSHADOWBLURRADIUS,VIDEOLEFT,VIDEOTOP,VIDEOWIDTH,VIDEOHEIGHT,ANGLE,LOOPPLAY,TRANSITIONID) VALUES(@PAGEID,@VIDEONAME,@PRESENTATIONID,@VIDEOFILENAME,@FILLCOLOR,@BORDERTHICKNESS,@CORNERRADIUS,@BORDERSHADOWENABLED,@BORDERSHADOWDEPTH,@BORDERSHADOWDIRECTION,@BORDERSHADOWCOLOR,@BORDERSHADOWOPACITY,@BORDERSHADOWBLURRADIUS,@VIDEOLEFT,@VIDEOTOP,@VIDEOWIDTH,@VIDEOHEIGHT,@ANGLE,@LOOPPLAY,@TRANSITIONID)", torleRio.App.Connection);
            // Each Add ties a named parameter to a DataRow column of the same name. When Update
            // runs, the adapter copies that row's values into the parameters.
            mDataAdapter.InsertCommand.Parameters.Add("@VIDEOID", DbType.Int32, 4, "VIDEOID");
            mDataAdapter.InsertCommand.Parameters.Add("@PAGEID", DbType.Int32, 4, "PAGEID");
            mDataAdapter.InsertCommand.Parameters.Add("@VIDEONAME", DbType.String, 255, "VIDEONAME");
            mDataAdapter.InsertCommand.Parameters.Add("@PRESENTATIONID", DbType.Int32, 4, "PRESENTATIONID");
            mDataAdapter.InsertCommand.Parameters.Add("@VIDEOFILENAME", DbType.String, 255, "VIDEOFILENAME");
            mDataAdapter.InsertCommand.Parameters.Add("@FILLCOLOR", DbType.String, 16, "FILLCOLOR");
            mDataAdapter.InsertCommand.Parameters.Add("@BORDERTHICKNESS", DbType.Int32, 4, "BORDERTHICKNESS");
            mDataAdapter.InsertCommand.Parameters.Add("@CORNERRADIUS", DbType.Double, 8, "CORNERRADIUS");
            mDataAdapter.InsertCommand.Parameters.Add("@BORDERSHADOWENABLED", DbType.Int32, 4, "BORDERSHADOWENABLED");
            mDataAdapter.InsertCommand.Parameters.Add("@BORDERSHADOWDEPTH", DbType.Double, 8, "BORDERSHADOWDEPTH");
            mDataAdapter.InsertCommand.Parameters.Add("@BORDERSHADOWDIRECTION", DbType.Double, 8, "BORDERSHADOWDIRECTION");
            mDataAdapter.InsertCommand.Parameters.Add("@BORDERSHADOWCOLOR", DbType.String, 16, "BORDERSHADOWCOLOR");
            mDataAdapter.InsertCommand.Parameters.Add("@BORDERSHADOWOPACITY", DbType.Double, 8, "BORDERSHADOWOPACITY");
            mDataAdapter.InsertCommand.Parameters.Add("@BORDERSHADOWBLURRADIUS", DbType.Double, 8, "BORDERSHADOWBLURRADIUS");
            mDataAdapter.InsertCommand.Parameters.Add("@VIDEOLEFT", DbType.Int32, 4, "VIDEOLEFT");
            mDataAdapter.InsertCommand.Parameters.Add("@VIDEOTOP", DbType.Int32, 4, "VIDEOTOP");
            mDataAdapter.InsertCommand.Parameters.Add("@VIDEOWIDTH", DbType.Int32, 4, "VIDEOWIDTH");
            mDataAdapter.InsertCommand.Parameters.Add("@VIDEOHEIGHT", DbType.Int32, 4, "VIDEOHEIGHT");
            mDataAdapter.InsertCommand.Parameters.Add("@ANGLE", DbType.Double, 8, "ANGLE");
            mDataAdapter.InsertCommand.Parameters.Add("@LOOPPLAY", DbType.Int32, 4, "LOOPPLAY");
            mDataAdapter.InsertCommand.Parameters.Add("@TRANSITIONID", DbType.Int32, 4, "TRANSITIONID");
            // The WHERE clause is bound to the row's VIDEOID column. That column is overwritten
            // with videoId below, so the statement changes the database row whose VIDEOID equals
            // videoId.
            mDataAdapter.UpdateCommand = new SQLiteCommand("update VIDEOS set PAGEID=@PAGEID,VIDEONAME=@VIDEONAME,PRESENTATIONID=@PRESENTATIONID,VIDEOFILENAME=@VIDEOFILENAME,FILLCOLOR=@FILLCOLOR,BORDERTHICKNESS=@BORDERTHICKNESS,CORNERRADIUS=@CORNERRADIUS,BORDERSHADOWENABLED=@BORDERSHADOWENABLED,BORDERSHADOWDEPTH=@BORDERSHADOWDEPTH,BORDERSHADOWDIRECTION=@BORDERSHADOWDIRECTION,BORDERSHADOWCOLOR=@BORDERSHADOWCOLOR,BORDERSHADOWOPACITY=@BORDERSHADOWOPACITY,BORDERSHADOWBLURRADIUS=@BORDERSHADOWBLURRADIUS,VIDEOLEFT=@VIDEOLEFT,VIDEOTOP=@VIDEOTOP,VIDEOWIDTH=@VIDEOWIDTH,VIDEOHEIGHT=@VIDEOHEIGHT,ANGLE=@ANGLE,LOOPPLAY=@LOOPPLAY,TRANSITIONID=@TRANSITIONID where VIDEOID=@VIDEOID", torleRio.App.Connection);
            mDataAdapter.UpdateCommand.Parameters.Add("@VIDEOID", DbType.Int32, 4, "VIDEOID");
            mDataAdapter.UpdateCommand.Parameters.Add("@PAGEID", DbType.Int32, 4, "PAGEID");
            mDataAdapter.UpdateCommand.Parameters.Add("@VIDEONAME", DbType.String, 255, "VIDEONAME");
            mDataAdapter.UpdateCommand.Parameters.Add("@PRESENTATIONID", DbType.Int32, 4, "PRESENTATIONID");
            mDataAdapter.UpdateCommand.Parameters.Add("@VIDEOFILENAME", DbType.String, 255, "VIDEOFILENAME");
            mDataAdapter.UpdateCommand.Parameters.Add("@FILLCOLOR", DbType.String, 16, "FILLCOLOR");
            mDataAdapter.UpdateCommand.Parameters.Add("@BORDERTHICKNESS", DbType.Int32, 4, "BORDERTHICKNESS");
            mDataAdapter.UpdateCommand.Parameters.Add("@CORNERRADIUS", DbType.Double, 8, "CORNERRADIUS");
            mDataAdapter.UpdateCommand.Parameters.Add("@BORDERSHADOWENABLED", DbType.Int32, 4, "BORDERSHADOWENABLED");
            mDataAdapter.UpdateCommand.Parameters.Add("@BORDERSHADOWDEPTH", DbType.Double, 8, "BORDERSHADOWDEPTH");
            mDataAdapter.UpdateCommand.Parameters.Add("@BORDERSHADOWDIRECTION", DbType.Double, 8, "BORDERSHADOWDIRECTION");
            mDataAdapter.UpdateCommand.Parameters.Add("@BORDERSHADOWCOLOR", DbType.String, 16, "BORDERSHADOWCOLOR");
            mDataAdapter.UpdateCommand.Parameters.Add("@BORDERSHADOWOPACITY", DbType.Double, 8, "BORDERSHADOWOPACITY");
            mDataAdapter.UpdateCommand.Parameters.Add("@BORDERSHADOWBLURRADIUS", DbType.Double, 8, "BORDERSHADOWBLURRADIUS");
            mDataAdapter.UpdateCommand.Parameters.Add("@VIDEOLEFT", DbType.Int32, 4, "VIDEOLEFT");
            mDataAdapter.UpdateCommand.Parameters.Add("@VIDEOTOP", DbType.Int32, 4, "VIDEOTOP");
            mDataAdapter.UpdateCommand.Parameters.Add("@VIDEOWIDTH", DbType.Int32, 4, "VIDEOWIDTH");
            mDataAdapter.UpdateCommand.Parameters.Add("@VIDEOHEIGHT", DbType.Int32, 4, "VIDEOHEIGHT");
            mDataAdapter.UpdateCommand.Parameters.Add("@ANGLE", DbType.Double, 8, "ANGLE");
            mDataAdapter.UpdateCommand.Parameters.Add("@LOOPPLAY", DbType.Int32, 4, "LOOPPLAY");
            mDataAdapter.UpdateCommand.Parameters.Add("@TRANSITIONID", DbType.Int32, 4, "TRANSITIONID");
            DataSet lDataSet = new DataSet("VIDEOS");
            // Fill loads every row, and the column names come from "select *", so the names used
            // in the row assignments below must exist in the table.
            mDataAdapter.Fill(lDataSet);
            DataTable mDataTable = lDataSet.Tables[0];
            DataRow mDataRow;
            if (isNewRecord)
            {
                // NewRow plus Rows.Add marks the row as Added, which makes Update choose the
                // insert statement.
                mDataRow = mDataTable.NewRow();
                mDataTable.Rows.Add(mDataRow);
            }
            else
            {
                // Takes the first filled row, so the table must hold at least one row here or the
                // indexer throws. Assigning the fields marks that row Modified. The update's WHERE
                // then uses the assigned VIDEOID to pick the row that is actually changed.
                mDataRow = mDataTable.Rows[0];
            }
            // Every field is copied in, so the row fully reflects the object's current state
            // before it is written.
            mDataRow["VIDEOID"] = videoId;
            mDataRow["VIDEONAME"] = videoName;
            mDataRow["PAGEID"] = pageId;
            mDataRow["VIDEOFILENAME"] = videoFileName;
            mDataRow["FILLCOLOR"] = borderColor;
            mDataRow["BORDERTHICKNESS"] = borderThickness;
            mDataRow["CORNERRADIUS"] = cornerRadius;
            mDataRow["BORDERSHADOWENABLED"] = borderShadowEnabled;
            mDataRow["BORDERSHADOWDEPTH"] = borderShadowDepth;
            mDataRow["BORDERSHADOWDIRECTION"] = borderShadowDirection;
            mDataRow["BORDERSHADOWCOLOR"] = borderShadowColor;
            mDataRow["BORDERSHADOWOPACITY"] = borderShadowOpacity;
            mDataRow["BORDERSHADOWBLURRADIUS"] = borderShadowBlurRadius;
            mDataRow["VIDEOLEFT"] = videoLeft;
            mDataRow["VIDEOTOP"] = videoTop;
            mDataRow["VIDEOWIDTH"] = videoWidth;
            mDataRow["VIDEOHEIGHT"] = videoHeight;
            mDataRow["ANGLE"] = angle;
            mDataRow["LOOPPLAY"] = loopPlay;
            mDataRow["TRANSITIONID"] = transitionId;
            // Update sends statements only for rows whose state changed. The other filled rows
            // stay Unchanged and produce no SQL.
            mDataAdapter.Update(lDataSet);
            return true;
        }

        /// <summary>
        /// Needs the reader field to be set. Call it only after a LoadBy method or ReadStoredId.
        /// </summary>
        public void CloseIfOpen()
        {
            if (reader.IsClosed==false)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Strings start as empty text rather than null, numbers start at zero, transitionId at -1,
        /// loopPlay at true and isNewRecord at false. A record saved without setting anything
        /// therefore writes these defaults.
        /// </summary>
        public VideoRecord()
        {
            videoName = "";
            videoFileName = "";
            borderColor = "";
            borderShadowColor = "";
            loopPlay = true;
            transitionId = -1;
        }
    }
}
