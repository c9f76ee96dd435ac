/*
 * Maps one row of the SQLite Videos table onto a plain object that holds a video's page placement,
 * size, rotation, border, shadow, looping and transition settings. Callers open a reader with
 * OpenPageReader or OpenVideoReader and then call LoadFromReader to copy one row into the
 * properties. To write, they set the properties, set IsNewRecord and call SaveToDatabase. The
 * private reader aRec is shared by every read method, so each read method replaces whatever reader
 * was there before. Dispose and CloseReaderIfOpen release that reader, and all SQL runs on the
 * shared App.Connection.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Windows;
using System.Data;
using meltaRo;

namespace VideoStore
{
    using App = meltaRo.App;
    /// <summary>
    /// Holds one video row. The open reader is kept between calls, so a single instance should not
    /// interleave a load with HasVideoNamed or ReadNextVideoId.
    /// </summary>
    class VideoRecord : IDisposable
    {
        /// <summary>
        /// Stored as an integer column; LoadFromReader treats only 1 as true.
        /// </summary>
        public bool LoopPlay { get; set; }

        public string BorderColor { get; set; }

        public string BorderShadowColor { get; set; }

        /// <summary>
        /// Backing field that SaveToDatabase reads directly to choose between adding a new row and
        /// changing an existing one.
        /// </summary>
        bool isNewRecord;
        public bool IsNewRecord { get { return isNewRecord; } set { isNewRecord = value; } }

        public int VideoID { get; set; }

        public string VideoName { get; set; }

        public int PageID { get; set; }

        public string VideoFileName { get; set; }

        public int BorderThickness { get; set; }

        public double CornerRadius { get; set; }

        public bool BorderShadowEnabled { get; set; }

        public double BorderShadowDepth { get; set; }

        public double BorderShadowDirection { get; set; }

        public double BorderShadowOpacity { get; set; }

        public double BorderShadowBlurRadius { get; set; }

        public double VideoWidth { get; set; }

        public double VideoHeight { get; set; }

        public double VideoLeft { get; set; }

        public double VideoTop { get; set; }

        public double Angle { get; set; }

        public int TransitionID { get; set; }

        /// <summary>
        /// Shared reader. OpenPageReader, OpenVideoReader, HasVideoNamed and ReadNextVideoId assign
        /// it, LoadFromReader consumes it, and Dispose or CloseReaderIfOpen release it. It stays
        /// null until one of the open methods runs.
        /// </summary>
        SQLiteDataReader aRec;

        /// <summary>
        /// Strings start empty rather than null so they can be saved without null checks. LoopPlay
        /// defaults to on, and TransitionID starts at -1, a value a real ID from the table is not
        /// expected to have.
        /// </summary>
        public VideoRecord()
        {
            VideoName = "";
            VideoFileName = "";
            LoopPlay = true;
            BorderColor = "";
            BorderShadowColor = "";
            TransitionID = -1;
        }

        /// <summary>
        /// Selects the rows whose PageID equals ptid and whose VideoID equals prID, then leaves the
        /// reader open in aRec for LoadFromReader. Both ids are integers formatted into the SQL
        /// text.
        /// </summary>
        public void OpenPageReader(int ptid, int prID)
        {
            string sqlQuery;
            SQLiteCommand sqlComm = new SQLiteCommand(App.Connection);
            sqlQuery = "SELECT Videos.VideoID,VideoName,PageID,VideoFileName,BorderColor,BorderThickness,CornerRadius,BorderShadowEnabled,BorderShadowDepth,BorderShadowDirection,BorderShadowColor,BorderShadowOpacity,BorderShadowBlurRadius,VideoWidth,VideoHeight,VideoLeft,VideoTop,LoopPlay,Angle,TransitionID FROM Videos WHERE PageID=" + ptid.ToString() + " AND VideoID=" + prID.ToString();
            sqlComm.CommandText = sqlQuery;
            aRec = sqlComm.ExecuteReader();
        }

        /// <summary>
        /// Releases only the shared reader and then nulls it, so calling Dispose a second time does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            // Dispose managed resources.
            if (aRec != null)
            {
                aRec.Dispose();
                aRec = null;
            }
        }

        /// <summary>
        /// Same column list as OpenPageReader but filtered on VideoID alone, so the video is found
        /// whatever page it sits on.
        /// </summary>
        public void OpenVideoReader(int prID)
        {
            string sqlQuery;
            SQLiteCommand sqlComm = new SQLiteCommand(App.Connection);
            sqlQuery = "SELECT Videos.VideoID,VideoName,PageID,VideoFileName,BorderColor,BorderThickness,CornerRadius,BorderShadowEnabled,BorderShadowDepth,BorderShadowDirection,BorderShadowColor,BorderShadowOpacity,BorderShadowBlurRadius,VideoWidth,VideoHeight,VideoLeft,VideoTop,LoopPlay,Angle,TransitionID from Videos WHERE Videos.VideoID=" + prID.ToString();
            sqlComm.CommandText = sqlQuery;
            aRec = sqlComm.ExecuteReader();
        }

        /// <summary>
        /// Checks case-insensitively whether a video name is already used. Both sides are lowered,
        /// the input in .NET and the column with SQLite lower(), so "Intro" matches a stored
        /// "INTRO". This reuses aRec and closes it before returning, so any reader opened earlier
        /// is no longer held in aRec.
        /// </summary>
        public bool HasVideoNamed(string name)
        {
            int count = 0;
            int col = 0;
            string sqlQuery;
            string lowerName = name.ToLower();
            sqlQuery = "SELECT COUNT(*) AS VideoCount FROM Videos WHERE lower(VideoName)=@VideoName";
            SQLiteCommand sqlComm = new SQLiteCommand(App.Connection);
            sqlComm.CommandText = sqlQuery;
            sqlComm.Parameters.AddWithValue("@VideoName", lowerName);
            aRec = sqlComm.ExecuteReader();
            // COUNT(*) always yields exactly one row, so this branch runs every time; the null
            // check is purely defensive.
            if (aRec.Read())
            {
                col = aRec.GetOrdinal("VideoCount");
                if (!aRec.IsDBNull(col))
                    count = aRec.GetInt32(col);
            }
            aRec.Close();
            return count > 0;
        }

        /// <summary>
        /// Deletes the rows matching both ptid as PageID and prID as VideoID, and returns the
        /// affected row count reported by ExecuteNonQuery, so 0 means nothing matched.
        /// </summary>
        public int ExecutePageNonQuery(int ptid, int prID)
        {
            string sqlQuery;
            sqlQuery = "DELETE FROM Videos WHERE PageID=" + ptid.ToString() + " AND VideoID=" + prID.ToString();
            SQLiteCommand sqlComm = new SQLiteCommand(App.Connection);
            sqlComm.CommandText = sqlQuery;
            return sqlComm.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes by VideoID alone, whatever the page, and returns the number of rows removed.
        /// </summary>
        public int DeleteVideo(int prID)
        {
            string sqlQuery;
            sqlQuery = "DELETE FROM Videos WHERE VideoID=" + prID.ToString();
            SQLiteCommand sqlComm = new SQLiteCommand(App.Connection);
            sqlComm.CommandText = sqlQuery;
            return sqlComm.ExecuteNonQuery();
        }

        /// <summary>
        /// Proposes the next id as one more than the largest existing one. For example, with ids 3
        /// and 7 it returns 8. On an empty table MAX is NULL, so NULL+1 is NULL and the method
        /// returns 0. Two callers asking before either saves would get the same number.
        /// </summary>
        public int ReadNextVideoId()
        {
            int nextID = 0;
            int col = 0;
            string sqlQuery;
            sqlQuery = "SELECT MAX(VideoID)+1 AS NextVideoID FROM Videos";
            SQLiteCommand sqlComm = new SQLiteCommand(App.Connection);
            sqlComm.CommandText = sqlQuery;
            aRec = sqlComm.ExecuteReader();
            if (aRec.Read())
            {
                col = aRec.GetOrdinal("NextVideoID");
                // A NULL here means the table has no rows; nextID then keeps its initial 0.
                if (!aRec.IsDBNull(col))
                    nextID = aRec.GetInt32(col);
            }
            aRec.Close();
            return nextID;
        }

        /// <summary>
        /// Advances the open reader by one row and copies every column into the properties. It
        /// returns false once no rows remain, leaving the properties unchanged. One of the open
        /// methods must run first; otherwise aRec is null and Read throws.
        /// </summary>
        public bool LoadFromReader()
        {
            if (aRec.Read())
            {
                int col;

                // Columns are looked up by name with GetOrdinal, so the order of the SELECT list
                // does not matter. None of these reads checks for NULL, so a NULL in any column
                // makes the typed getter throw.
                col = aRec.GetOrdinal("VideoID");
                VideoID = aRec.GetInt32(col);

                col = aRec.GetOrdinal("VideoName");
                VideoName = aRec.GetString(col);

                col = aRec.GetOrdinal("PageID");
                PageID = aRec.GetInt32(col);

                col = aRec.GetOrdinal("VideoFileName");
                VideoFileName = aRec.GetString(col);

                col = aRec.GetOrdinal("BorderColor");
                BorderColor = aRec.GetString(col);

                col = aRec.GetOrdinal("BorderThickness");
                BorderThickness = aRec.GetInt32(col);

                col = aRec.GetOrdinal("CornerRadius");
                CornerRadius = aRec.GetDouble(col);

                col = aRec.GetOrdinal("BorderShadowEnabled");
                // Integer flag mapped to bool: 1 is true and any other value, including 2 or -1,
                // is false.
                BorderShadowEnabled = (aRec.GetInt32(col) == 1) ? true : false;

                col = aRec.GetOrdinal("BorderShadowDepth");
                BorderShadowDepth = aRec.GetDouble(col);

                col = aRec.GetOrdinal("BorderShadowDirection");
                BorderShadowDirection = aRec.GetDouble(col);

                col = aRec.GetOrdinal("BorderShadowColor");
                BorderShadowColor = aRec.GetString(col);

                col = aRec.GetOrdinal("BorderShadowOpacity");
                BorderShadowOpacity = aRec.GetDouble(col);

                col = aRec.GetOrdinal("BorderShadowBlurRadius");
                BorderShadowBlurRadius = aRec.GetDouble(col);

                // Position and size are read as integers and widened into double properties,
                // matching the Int32 parameters SaveToDatabase binds for them.
                col = aRec.GetOrdinal("VideoLeft");
                VideoLeft = aRec.GetInt32(col);

                col = aRec.GetOrdinal("VideoTop");
                VideoTop = aRec.GetInt32(col);

                col = aRec.GetOrdinal("VideoWidth");
                VideoWidth = aRec.GetInt32(col);

                col = aRec.GetOrdinal("VideoHeight");
                VideoHeight = aRec.GetInt32(col);

                col = aRec.GetOrdinal("LoopPlay");
                LoopPlay = (aRec.GetInt32(col) == 1) ? true : false;

                col = aRec.GetOrdinal("Angle");
                Angle = aRec.GetDouble(col);

                col = aRec.GetOrdinal("TransitionID");
                TransitionID = aRec.GetInt32(col);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the whole Videos table into a DataSet and then edits a single row in it.
        /// SQLiteDataAdapter.Update then sends the row with InsertCommand if it was added or with
        /// UpdateCommand if it was modified; unchanged rows are not written. It returns true
        /// whenever it completes, and database errors propagate as exceptions.
        /// </summary>
        public bool SaveToDatabase()
        {
            string stSQL;
            stSQL = "select * from Videos";

            SQLiteCommand aComm = new SQLiteCommand(App.Connection);
            aComm.CommandText = stSQL;
            SQLiteDataAdapter aAdapt = new SQLiteDataAdapter(aComm);
            // Each parameter is bound to a DataTable column by its source-column name, so Update
            // fills the values from the row being saved. Parameters are matched by name, so the
            // order of the Add calls need not follow the column order in the SQL.
            aAdapt.InsertCommand = new SQLiteCommand(
                "INSERT INTO Videos ('VideoID','VideoName','PageID','VideoFileName','BorderThickness','CornerRadius','BorderShadowEnabled','BorderShadowDepth','BorderShadowDirection','BorderShadowBlurRadius','BorderShadowColor','BorderShadowOpacity','VideoLeft','VideoTop','VideoWidth','VideoHeight','LoopPlay','Angle','TransitionID','BorderColor')VALUES(@VideoID,@VideoName,@PageID,@VideoFileName,@BorderThickness,@CornerRadius,@BorderShadowEnabled,@BorderShadowDepth,@BorderShadowDirection,@BorderShadowBlurRadius,@BorderShadowColor,@BorderShadowOpacity,@VideoLeft,@VideoTop,@VideoWidth,@VideoHeight,@LoopPlay, @Angle,@TransitionID,@BorderColor)", App.Connection);
            aAdapt.InsertCommand.Parameters.Add("@VideoID", DbType.Int32, 4, "VideoID");
            aAdapt.InsertCommand.Parameters.Add("@VideoName", DbType.String, 255, "VideoName");
            aAdapt.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            aAdapt.InsertCommand.Parameters.Add("@VideoFileName", DbType.String, 255, "VideoFileName");
            aAdapt.InsertCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            aAdapt.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            aAdapt.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            aAdapt.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            aAdapt.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            aAdapt.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            aAdapt.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            aAdapt.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            aAdapt.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            aAdapt.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            aAdapt.InsertCommand.Parameters.Add("@VideoWidth", DbType.Int32, 4, "VideoWidth");
            aAdapt.InsertCommand.Parameters.Add("@VideoHeight", DbType.Int32, 4, "VideoHeight");
            aAdapt.InsertCommand.Parameters.Add("@VideoLeft", DbType.Int32, 4, "VideoLeft");
            aAdapt.InsertCommand.Parameters.Add("@VideoTop", DbType.Int32, 4, "VideoTop");
            aAdapt.InsertCommand.Parameters.Add("@LoopPlay", DbType.Int32, 4, "LoopPlay");
            aAdapt.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // The VideoID parameter appears both in the SET list and in the WHERE clause, and both
            // take the row's current VideoID value.
            aAdapt.UpdateCommand = new SQLiteCommand(
            "Update Videos set VideoID=@VideoID,VideoName=@VideoName,PageID=@PageID,VideoFileName=@VideoFileName,BorderThickness=@BorderThickness,CornerRadius=@CornerRadius,BorderShadowEnabled=@BorderShadowEnabled,BorderShadowDepth=@BorderShadowDepth,BorderShadowDirection=@BorderShadowDirection,BorderShadowBlurRadius=@BorderShadowBlurRadius,BorderShadowColor=@BorderShadowColor,BorderShadowOpacity=@BorderShadowOpacity,VideoLeft=@VideoLeft,VideoTop=@VideoTop,VideoWidth=@VideoWidth,VideoHeight=@VideoHeight,LoopPlay=@LoopPlay,Angle=@Angle,TransitionID=@TransitionID,BorderColor=@BorderColor WHERE VideoID=@VideoID", App.Connection);
            aAdapt.UpdateCommand.Parameters.Add("@VideoID", DbType.Int32, 4, "VideoID");
            aAdapt.UpdateCommand.Parameters.Add("@VideoName", DbType.String, 255, "VideoName");
            aAdapt.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            aAdapt.UpdateCommand.Parameters.Add("@VideoFileName", DbType.String, 255, "VideoFileName");
            aAdapt.UpdateCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            aAdapt.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            aAdapt.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            aAdapt.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            aAdapt.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            aAdapt.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            aAdapt.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            aAdapt.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            aAdapt.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            aAdapt.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            aAdapt.UpdateCommand.Parameters.Add("@VideoWidth", DbType.Int32, 4, "VideoWidth");
            aAdapt.UpdateCommand.Parameters.Add("@VideoHeight", DbType.Int32, 4, "VideoHeight");
            aAdapt.UpdateCommand.Parameters.Add("@VideoLeft", DbType.Int32, 4, "VideoLeft");
            aAdapt.UpdateCommand.Parameters.Add("@VideoTop", DbType.Int32, 4, "VideoTop");
            aAdapt.UpdateCommand.Parameters.Add("@LoopPlay", DbType.Int32, 4, "LoopPlay");
            aAdapt.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            DataSet aDataSet = new DataSet("Video");

            // Fill creates the table schema from select * and loads every row, so the columns
            // indexed by name below exist.
            int recsCount = aAdapt.Fill(aDataSet);

            DataTable table = aDataSet.Tables[0];
            DataRow aRow;

            // A new row is added first and filled afterwards, so the adapter sees it as Added.
            // Filling an existing row instead marks it as Modified.
            if (isNewRecord)
            {
                aRow = table.NewRow();
                table.Rows.Add(aRow);
            }
            else
            {
                aRow = table.Rows[0];
            }

            aRow["VideoID"] = VideoID;
            aRow["VideoName"] = VideoName;
            aRow["PageID"] = PageID;

            aRow["VideoFileName"] = VideoFileName;
            aRow["BorderColor"] = BorderColor;
            aRow["BorderThickness"] = BorderThickness;
            aRow["CornerRadius"] = CornerRadius;
            // Bool properties are stored into columns that the Int32 parameters later read for
            // LoopPlay and BorderShadowEnabled.
            aRow["BorderShadowEnabled"] = BorderShadowEnabled;
            aRow["BorderShadowDepth"] = BorderShadowDepth;
            aRow["BorderShadowDirection"] = BorderShadowDirection;
            aRow["BorderShadowBlurRadius"] = BorderShadowBlurRadius;
            aRow["BorderShadowColor"] = BorderShadowColor;
            aRow["BorderShadowOpacity"] = BorderShadowOpacity;
            aRow["VideoLeft"] = VideoLeft;
            aRow["VideoTop"] = VideoTop;
            aRow["VideoWidth"] = VideoWidth;
            aRow["VideoHeight"] = VideoHeight;
            aRow["LoopPlay"] = LoopPlay;
            aRow["Angle"] = Angle;
            aRow["TransitionID"] = TransitionID;

            // This is the only write to the database in the method; every row assignment above
            // changes only the in-memory DataSet.
            aAdapt.Update(aDataSet);

            return true;
        }

        /// <summary>
        /// aRec must already have been assigned, because a null reader throws here. A reader that
        /// is already closed is left alone.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!aRec.IsClosed)
                aRec.Close();
        }
    }
}
