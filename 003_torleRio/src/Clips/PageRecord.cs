/*
 * Holds the settings of one video on a page (file, border, shadow, position and size, looping,
 * angle and transition) and moves them between its properties and a SQLite database reached
 * through the application's shared connection. Reading goes through one private data reader field:
 * a query method opens it, LoadPageFromReader copies the next row into the fields, and CloseReader
 * or Dispose releases it. Saving loads the whole slideshow_video table into a DataSet, writes the
 * fields into either a new row or the first existing row depending on the flag set by SetUpdate,
 * and lets a data adapter issue the INSERT or UPDATE. Other helpers count rows, delete rows and
 * read the last issued sequence number with direct SQL.
 */
namespace Clips
{
    using System;
    using System.Data;
    using System.Data.SQLite;

    /// <summary>
    /// Implements IDisposable only to release the shared reader, since Dispose touches no other
    /// field.
    /// </summary>
    class PageRecord : IDisposable
    {
        /// <summary>
        /// Selects the save path. True makes SaveToDatabase append a new row, so the adapter runs
        /// the INSERT; false makes it overwrite the first filled row, so the adapter runs the
        /// UPDATE. It starts false.
        /// </summary>
        private bool result;
        public bool IsUpdate()
        {
            return result;
        }
        public void SetUpdate(bool v)
        {
            result = v;
        }

        /// <summary>
        /// Value written to the VideoID column. The UPDATE in SaveToDatabase finds its target by
        /// it, and DeleteVideoRows removes rows by the same column.
        /// </summary>
        private int videoID;
        public int VideoID
        {
            get
            {
                return videoID;
            }
            set
            {
                videoID = value;
            }
        }

        private string videoName;
        public string VideoName
        {
            get
            {
                return videoName;
            }
            set
            {
                videoName = value;
            }
        }

        private int pageID;
        public int PageID
        {
            get
            {
                return pageID;
            }
            set
            {
                pageID = value;
            }
        }

        private string videoFileName;
        public string VideoFileName
        {
            get
            {
                return videoFileName;
            }
            set
            {
                videoFileName = value;
            }
        }
        
        private string borderColor;
        public string BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        private int borderThickness;
        public int BorderThickness
        {
            get
            {
                return borderThickness;
            }
            set
            {
                borderThickness = value;
            }
        }

        private double cornerRadius;
        public double CornerRadius
        {
            get
            {
                return cornerRadius;
            }
            set
            {
                cornerRadius = value;
            }
        }

        /// <summary>
        /// Persisted as an integer column; loading treats only exactly 1 as true, so a stored 2
        /// loads as false.
        /// </summary>
        private bool borderShadowEnabled;
        public bool BorderShadowEnabled
        {
            get
            {
                return borderShadowEnabled;
            }
            set
            {
                borderShadowEnabled = value;
            }
        }

        private double borderShadowDepth;
        public double BorderShadowDepth
        {
            get
            {
                return borderShadowDepth;
            }
            set
            {
                borderShadowDepth = value;
            }
        }

        private double borderShadowDirection;
        public double BorderShadowDirection
        {
            get
            {
                return borderShadowDirection;
            }
            set
            {
                borderShadowDirection = value;
            }
        }

        private string borderShadowColor;
        public string BorderShadowColor
        {
            get
            {
                return borderShadowColor;
            }
            set
            {
                borderShadowColor = value;
            }
        }

        private double borderShadowOpacity;
        public double BorderShadowOpacity
        {
            get
            {
                return borderShadowOpacity;
            }
            set
            {
                borderShadowOpacity = value;
            }
        }

        private double borderShadowBlurRadius;
        public double BorderShadowBlurRadius
        {
            get
            {
                return borderShadowBlurRadius;
            }
            set
            {
                borderShadowBlurRadius = value;
            }
        }

        private double videoWidth;
        public double VideoWidth
        {
            get
            {
                return videoWidth;
            }
            set
            {
                videoWidth = value;
            }
        }

        private double videoHeight;
        public double VideoHeight
        {
            get
            {
                return videoHeight;
            }
            set
            {
                videoHeight = value;
            }
        }

        private double videoLeft;
        public double VideoLeft
        {
            get
            {
                return videoLeft;
            }
            set
            {
                videoLeft = value;
            }
        }

        private double videoTop;
        public double VideoTop
        {
            get
            {
                return videoTop;
            }
            set
            {
                videoTop = value;
            }
        }

        /// <summary>
        /// Same integer-to-bool rule as the shadow flag, but the constructor starts it at true.
        /// </summary>
        private bool loopPlay;
        public bool LoopPlay
        {
            get
            {
                return loopPlay;
            }
            set
            {
                loopPlay = value;
            }
        }

        private double angle;
        public double Angle
        {
            get
            {
                return angle;
            }
            set
            {
                angle = value;
            }
        }

        /// <summary>
        /// Holds -1 after construction until it is set or loaded.
        /// </summary>
        private int transitionID;
        public int TransitionID
        {
            get
            {
                return transitionID;
            }
            set
            {
                transitionID = value;
            }
        }

        /// <summary>
        /// Points the shared reader at every row whose PAGE_ID equals id, aliasing each column to
        /// the name LoadPageFromReader looks up. Call LoadPageFromReader until it returns false,
        /// then CloseReader. Calling this again replaces the field without closing the earlier
        /// reader.
        /// </summary>
        public void OpenPageReader(int id)
        {
            string sql;
            SQLiteCommand cmd;
            // The id is formatted straight into the text, so id 7 gives WHERE PAGE_ID=7. Angle
            // needs no alias because the column already has the name read later.
            sql = "SELECT " + "VIDEO_ID AS VideoID, VIDEO_NAME AS VideoName, PAGE_ID AS PageID, VIDEO_FILE_NAME AS VideoFileName, BORDER_COLOR AS BorderColor, BORDER_THICKNESS AS BorderThickness, " +
                    "CORNER_RADIUS AS CornerRadius, BORDER_SHADOW_ENABLED AS BorderShadowEnabled, BORDER_SHADOW_DEPTH AS BorderShadowDepth, BORDER_SHADOW_DIRECTION AS BorderShadowDirection, BORDER_SHADOW_COLOR AS BorderShadowColor, BORDER_SHADOW_OPACITY AS BorderShadowOpacity, " +
                    "BORDER_SHADOW_BLUR_RADIUS AS BorderShadowBlurRadius, VIDEO_WIDTH AS VideoWidth, VIDEO_HEIGHT AS VideoHeight, VIDEO_LEFT AS VideoLeft, VIDEO_TOP AS VideoTop, " +
                    "LOOP_PLAY AS LoopPlay, Angle, TRANSITION_ID AS TransitionID " +
                    "FROM TBL_VIDEO " + "WHERE PAGE_ID=" + id.ToString();
            // Every command here runs on torleRio.App.Connection, which must already be open; no
            // method in this class opens or closes it.
            cmd = new SQLiteCommand(torleRio.App.Connection);
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Leaves the shared reader on slideshow_video rows that match both ids, carrying only the
        /// TransitionID column. LoadPageFromReader looks up every aliased column of
        /// OpenPageReader's query, so it needs that reader rather than this one.
        /// </summary>
        public void RunPageQuery(int scriptID, int pageID)
        {
            string sql;
            SQLiteCommand cmd;

            sql = "SELECT TransitionID FROM slideshow_video " + "WHERE ScriptID = " + scriptID.ToString() + " AND PageID = " + pageID.ToString();
            cmd = new SQLiteCommand(torleRio.App.Connection);
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Counts slideshow_video rows that match both the script and the page id, without touching
        /// the shared reader. ExecuteScalar yields the COUNT as a 64-bit value that Convert.ToInt32
        /// narrows, so 3 matching rows return 3 and none return 0.
        /// </summary>
        public int UpdateRowsFor(int scriptID, int pageID)
        {
            string sql = "SELECT COUNT(*) FROM slideshow_video " + "WHERE ScriptID = " + scriptID.ToString() + " AND PageID = " + pageID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(torleRio.App.Connection);
            cmd.CommandText = sql;
            return Convert.ToInt32(cmd.ExecuteScalar());
        }
        
        /// <summary>
        /// Removes every slideshow_video row with this VideoID and returns the count
        /// ExecuteNonQuery reports, which is 0 when nothing matched.
        /// </summary>
        public int DeleteVideoRows(int id)
        {
            string sql;
            SQLiteCommand cmd;
            sql = "DELETE FROM slideshow_video WHERE VideoID = " + id.ToString();
            cmd = new SQLiteCommand(torleRio.App.Connection);
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Returns the last AUTOINCREMENT value SQLite recorded in sqlite_sequence for
        /// slideshow_video. If rows once got ids up to 41, it returns 41 even after that row is
        /// deleted. It returns 0 when there is no sequence entry yet or seq is NULL. It reuses the
        /// shared reader field and closes it before returning, so any reader opened earlier is
        /// replaced.
        /// </summary>
        public int LoadNextPageId()
        {
            int id = 0;
            int ordinal = 0;
            string sql;
            SQLiteCommand cmd;
            sql = "SELECT seq AS VideoID FROM `sqlite_sequence` WHERE name = 'slideshow_video'";
            cmd = new SQLiteCommand(torleRio.App.Connection);
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("VideoID");
                if (!reader.IsDBNull(ordinal))
                {
                    id = reader.GetInt32(ordinal);
                }
            }
            reader.Close();
            return id;
        }

        /// <summary>
        /// Advances the shared reader one row and copies it into the fields. Once rows run out it
        /// returns false and leaves the fields unchanged. Each column is found by its alias, so the
        /// reader must come from OpenPageReader, and it must be non-null.
        /// </summary>
        public bool LoadPageFromReader()
        {
            int ordinal = 0;
            if (!reader.Read())
            {
                return false;
            }
            ordinal = reader.GetOrdinal("VideoID");
            videoID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("VideoName");
            videoName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("PageID");
            pageID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("VideoFileName");
            videoFileName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("BorderColor");
            borderColor = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("BorderThickness");
            borderThickness = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("CornerRadius");
            cornerRadius = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowEnabled");
            borderShadowEnabled = reader.GetInt32(ordinal) == 1;
            ordinal = reader.GetOrdinal("BorderShadowDepth");
            borderShadowDepth = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowDirection");
            borderShadowDirection = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowColor");
            borderShadowColor = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowOpacity");
            borderShadowOpacity = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("BorderShadowBlurRadius");
            borderShadowBlurRadius = reader.GetDouble(ordinal);
            // The four position and size columns are read as Int32 and widened to double, so a
            // loaded value is always a whole number.
            ordinal = reader.GetOrdinal("VideoLeft");
            videoLeft = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("VideoTop");
            videoTop = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("VideoWidth");
            videoWidth = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("VideoHeight");
            videoHeight = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Angle");
            angle = reader.GetDouble(ordinal);
            ordinal = reader.GetOrdinal("LoopPlay");
            loopPlay = reader.GetInt32(ordinal) == 1;
            ordinal = reader.GetOrdinal("TransitionID");
            transitionID = reader.GetInt32(ordinal);
            return true;
        }
        
        /// <summary>
        /// Copies the current property values into one DataRow and has the adapter send that change
        /// back. It returns true whenever it completes; database errors come out as exceptions from
        /// Fill or Update.
        /// </summary>
        public bool SaveToDatabase()
        {
            string sql = "SELECT " + "VideoID, VideoName, PageID, VideoFileName, BorderColor, BorderThickness, " +
                "CornerRadius, BorderShadowEnabled, BorderShadowDepth, BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, " +
                "BorderShadowBlurRadius, VideoWidth, VideoHeight, VideoLeft, VideoTop, " +
                "LoopPlay, Angle, TransitionID " +
                "FROM slideshow_video";
            SQLiteCommand cmd = new SQLiteCommand(torleRio.App.Connection);
            cmd.CommandText = sql;

            // The adapter runs this select in Fill. Update then picks InsertCommand for added rows
            // and UpdateCommand for modified ones.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

            SQLiteCommand updateCmd = new SQLiteCommand(
                "INSERT INTO slideshow_video (VideoID, VideoName, PageID, VideoFileName, BorderColor, BorderThickness, " +
                "CornerRadius, BorderShadowEnabled, BorderShadowDepth, BorderShadowDirection, BorderShadowColor, BorderShadowOpacity, " +
                "BorderShadowBlurRadius, VideoWidth, VideoHeight, VideoLeft, VideoTop, LoopPlay, Angle, TransitionID) " +
                "VALUES (@VideoID, @VideoName, @PageID, @VideoFileName, @BorderColor, @BorderThickness, " +
                "@CornerRadius, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, " +
                "@BorderShadowBlurRadius, @VideoWidth, @VideoHeight, @VideoLeft, @VideoTop, @LoopPlay, @Angle, @TransitionID)", torleRio.App.Connection);
            adapter.InsertCommand = updateCmd;

            // Each parameter's source column ties it to the DataRow column of the same name, so at
            // Update time the adapter takes the values straight from the row written below.
            adapter.InsertCommand.Parameters.Add("VideoID", DbType.Int32, 4, "VideoID");
            adapter.InsertCommand.Parameters.Add("VideoName", DbType.String, 255, "VideoName");
            adapter.InsertCommand.Parameters.Add("PageID", DbType.Int32, 4, "PageID");
            adapter.InsertCommand.Parameters.Add("VideoFileName", DbType.String, 255, "VideoFileName");
            adapter.InsertCommand.Parameters.Add("BorderColor", DbType.String, 16, "BorderColor");
            adapter.InsertCommand.Parameters.Add("BorderThickness", DbType.Int32, 4, "BorderThickness");
            adapter.InsertCommand.Parameters.Add("CornerRadius", DbType.Double, 8, "CornerRadius");
            adapter.InsertCommand.Parameters.Add("BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            adapter.InsertCommand.Parameters.Add("BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            adapter.InsertCommand.Parameters.Add("BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            adapter.InsertCommand.Parameters.Add("BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            adapter.InsertCommand.Parameters.Add("BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            adapter.InsertCommand.Parameters.Add("BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.InsertCommand.Parameters.Add("VideoLeft", DbType.Int32, 4, "VideoLeft");
            adapter.InsertCommand.Parameters.Add("VideoTop", DbType.Int32, 4, "VideoTop");
            adapter.InsertCommand.Parameters.Add("VideoWidth", DbType.Int32, 4, "VideoWidth");
            adapter.InsertCommand.Parameters.Add("VideoHeight", DbType.Int32, 4, "VideoHeight");
            adapter.InsertCommand.Parameters.Add("Angle", DbType.Double, 8, "Angle");
            adapter.InsertCommand.Parameters.Add("LoopPlay", DbType.Int32, 4, "LoopPlay");
            adapter.InsertCommand.Parameters.Add("TransitionID", DbType.Int32, 4, "TransitionID");

            // Because @VideoID carries the row's current value, the WHERE clause targets the
            // database row whose VideoID equals the value assigned below.
            SQLiteCommand updateCmd0 = new SQLiteCommand(
                "UPDATE slideshow_video SET VideoID = @VideoID, VideoName = @VideoName, PageID = @PageID, VideoFileName = @VideoFileName, BorderColor = @BorderColor, BorderThickness = @BorderThickness, " +
                "CornerRadius = @CornerRadius, BorderShadowEnabled = @BorderShadowEnabled, BorderShadowDepth = @BorderShadowDepth, BorderShadowDirection = @BorderShadowDirection, BorderShadowColor = @BorderShadowColor, BorderShadowOpacity = @BorderShadowOpacity, " +
                "BorderShadowBlurRadius = @BorderShadowBlurRadius, VideoWidth = @VideoWidth, VideoHeight = @VideoHeight, VideoLeft = @VideoLeft, VideoTop = @VideoTop, " +
                "LoopPlay = @LoopPlay, Angle = @Angle, TransitionID = @TransitionID " +
                "WHERE VideoID = @VideoID", torleRio.App.Connection);
            adapter.UpdateCommand = updateCmd0;

            adapter.UpdateCommand.Parameters.Add("VideoID", DbType.Int32, 4, "VideoID");
            adapter.UpdateCommand.Parameters.Add("VideoName", DbType.String, 255, "VideoName");
            adapter.UpdateCommand.Parameters.Add("PageID", DbType.Int32, 4, "PageID");
            adapter.UpdateCommand.Parameters.Add("VideoFileName", DbType.String, 255, "VideoFileName");
            adapter.UpdateCommand.Parameters.Add("BorderColor", DbType.String, 16, "BorderColor");
            adapter.UpdateCommand.Parameters.Add("BorderThickness", DbType.Int32, 4, "BorderThickness");
            adapter.UpdateCommand.Parameters.Add("CornerRadius", DbType.Double, 8, "CornerRadius");
            adapter.UpdateCommand.Parameters.Add("VideoLeft", DbType.Int32, 4, "VideoLeft");
            adapter.UpdateCommand.Parameters.Add("VideoTop", DbType.Int32, 4, "VideoTop");
            adapter.UpdateCommand.Parameters.Add("VideoWidth", DbType.Int32, 4, "VideoWidth");
            adapter.UpdateCommand.Parameters.Add("VideoHeight", DbType.Int32, 4, "VideoHeight");
            adapter.UpdateCommand.Parameters.Add("BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            adapter.UpdateCommand.Parameters.Add("BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            adapter.UpdateCommand.Parameters.Add("BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            adapter.UpdateCommand.Parameters.Add("BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            adapter.UpdateCommand.Parameters.Add("BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            adapter.UpdateCommand.Parameters.Add("BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            adapter.UpdateCommand.Parameters.Add("Angle", DbType.Double, 8, "Angle");
            adapter.UpdateCommand.Parameters.Add("LoopPlay", DbType.Int32, 4, "LoopPlay");
            adapter.UpdateCommand.Parameters.Add("TransitionID", DbType.Int32, 4, "TransitionID");

            DataSet ds = new DataSet("slideshow_video");
            // Fill puts the whole table into ds.Tables[0] with every row Unchanged, so Update
            // sends only the row edited or added below.
            adapter.Fill(ds);

            DataTable t = ds.Tables[0];
            DataRow r;
            // With the flag set, a new row is appended in state Added, and INSERT runs with the
            // given VideoID. Otherwise the first filled row is overwritten and becomes Modified,
            // so UPDATE runs. The else path needs at least one row in the table.
            if (result)
            {
                r = t.NewRow();
                t.Rows.Add(r);
            } else
            {
                r = t.Rows[0];
            }
            r["VideoID"] = VideoID;
            r["VideoName"] = VideoName;
            r["PageID"] = PageID;
            r["VideoFileName"] = VideoFileName;
            r["BorderColor"] = BorderColor;
            r["BorderThickness"] = BorderThickness;
            r["CornerRadius"] = CornerRadius;
            r["BorderShadowEnabled"] = BorderShadowEnabled;
            r["BorderShadowDepth"] = BorderShadowDepth;
            r["BorderShadowDirection"] = BorderShadowDirection;
            r["BorderShadowColor"] = BorderShadowColor;
            r["BorderShadowOpacity"] = BorderShadowOpacity;
            r["BorderShadowBlurRadius"] = BorderShadowBlurRadius;
            r["VideoLeft"] = VideoLeft;
            r["VideoTop"] = VideoTop;
            r["VideoWidth"] = VideoWidth;
            r["VideoHeight"] = VideoHeight;
            r["Angle"] = Angle;
            r["LoopPlay"] = LoopPlay;
            r["TransitionID"] = TransitionID;

            // Update issues one command for each changed row, using the parameters bound above.
            adapter.Update(ds);

            return true;
        }
        
        /// <summary>
        /// Closes the shared reader if it is still open. A query method must have set it first,
        /// because the field is null before the first query and after Dispose.
        /// </summary>
        public void CloseReader()
        {
            if (!reader.IsClosed)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Shared by the query methods, LoadPageFromReader, CloseReader and Dispose. Each query
        /// method replaces it, and only Dispose sets it back to null.
        /// </summary>
        private SQLiteDataReader reader;

        /// <summary>
        /// String properties start empty rather than null and TransitionID at -1. LoopPlay starts
        /// true, while the other flags, the save-path flag and the numbers keep their zero
        /// defaults.
        /// </summary>
        public PageRecord()
        {
            this.VideoName = "";
            this.VideoFileName = "";
            this.LoopPlay = true;
            this.BorderColor = "";
            this.BorderShadowColor = "";
            this.TransitionID = -1;
        }

        /// <summary>
        /// Disposes the reader and clears the field, so a second Dispose does nothing. Commands and
        /// adapters are created inside each call and never stored on the instance.
        /// </summary>
        public void Dispose()
        {
            if (this.reader != null)
            {
                this.reader.Dispose();
                this.reader = null;
            }
        }
    }
}
