/*
 * Maps rows of the TBL_VIDEO table on App.Connection to an in-memory record of one video overlay's
 * page, file, position, size, rotation, border, shadow, looping and transition settings. A single
 * data-reader field is shared by the query methods. OpenPageReader or OpenVideoPageReader fill it,
 * ReadRecord then copies one row per call into the fields until it returns false, and
 * CloseReaderIfOpen or Dispose releases it. HasVideoNamed and GetMaxVideoId put their own short
 * queries in the same field and close them, so calling either inside a ReadRecord loop ends that
 * loop's reader. SaveRecord writes the fields back through a data adapter, as an insert or an
 * update depending on the new-record flag.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.Text;
using meltaRo;


namespace VideoOverlay
{
    using App = meltaRo.App;
    /// <summary>
    /// One instance stands for one TBL_VIDEO row at a time: after ReadRecord loads a row, the
    /// properties expose it and may be edited before SaveRecord writes it back.
    /// </summary>
    internal class VideoOverlayRecord : IDisposable
    {
        /// <summary>
        /// Chooses SaveRecord's path. True inserts a new row, and false updates the row matching
        /// videoId and pageId. It starts false and SaveRecord never changes it.
        /// </summary>
        private bool isNewRecord = false;
        private int videoId;
        private int pageId;
        /// <summary>
        /// String values are kept in object fields. The properties cast them back to string, and
        /// SaveRecord assigns them to the data row as they are.
        /// </summary>
        private object videoName;
        private object videoFileName;
        /// <summary>
        /// These are doubles here, but ReadRecord fills them with GetInt32, so values loaded from
        /// the table are always whole numbers.
        /// </summary>
        private double videoLeft;
        private double videoTop;
        private double videoWidth;
        private double videoHeight;
        /// <summary>
        /// Stored in the LOOP_PLAY column as a number, and ReadRecord treats only 1 as true. The
        /// shadow-enabled flag below works the same way.
        /// </summary>
        private bool loopPlay;
        private object borderColor;
        private int borderThickness;
        private double cornerRadius;
        private bool borderShadowEnabled;
        private double borderShadowDepth;
        private double borderShadowDirection;
        private object borderShadowColor;
        private double borderShadowOpacity;
        private double borderShadowBlurRadius;
        private double angle;
        /// <summary>
        /// The constructor sets this to -1, and ReadRecord replaces it with the column value.
        /// </summary>
        private int transitionId;
        /// <summary>
        /// Holds a SQLiteDataReader typed as object, and each use casts it back with as. It is null
        /// until a reader is opened, and only Dispose sets it back to null.
        /// </summary>
        private object reader;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // The null check lets Dispose run before any reader was opened, and clearing the field
            // afterwards makes a second call do nothing.
            if (this.reader != null)
            {
                DisposeReader(this.reader);
                this.reader = null;
            }
        }

        /// <summary>
        /// The as cast yields null for an argument of another type, and the Dispose call then
        /// throws NullReferenceException. The instance Dispose passes only its own non-null reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeReader(object e)
        {
            (e as SQLiteDataReader).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetIsNewRecord()
        {
            return this.isNewRecord;
        }

        /// <summary>
        /// Set this to true before SaveRecord for a row that does not exist yet. Otherwise
        /// SaveRecord's select looks for an existing row with these ids and finds none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIsNewRecord(bool e)
        {
            this.isNewRecord = e;
        }

        public int VideoID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.videoId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.videoId = value;
            }
        }

        public string VideoName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast returns null if the field was set to null. The constructor starts this
                // and the other string fields as empty strings.
                return (string)this.videoName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.videoName = value;
            }
        }

        public int PageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pageId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pageId = value;
            }
        }

        public string VideoFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)this.videoFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.videoFileName = value;
            }
        }

        public string BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)this.borderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderColor = value;
            }
        }

        public int BorderThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.borderThickness;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderThickness = value;
            }
        }

        public double CornerRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.cornerRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.cornerRadius = value;
            }
        }

        public bool BorderShadowEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.borderShadowEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderShadowEnabled = value;
            }
        }

        public double BorderShadowDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.borderShadowDepth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderShadowDepth = value;
            }
        }

        public double BorderShadowDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.borderShadowDirection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderShadowDirection = value;
            }
        }

        public string BorderShadowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)this.borderShadowColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderShadowColor = value;
            }
        }

        public double BorderShadowOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.borderShadowOpacity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderShadowOpacity = value;
            }
        }

        public double BorderShadowBlurRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.borderShadowBlurRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.borderShadowBlurRadius = value;
            }
        }

        public double VideoWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.videoWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.videoWidth = value;
            }
        }

        public double VideoHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.videoHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.videoHeight = value;
            }
        }

        public double VideoLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.videoLeft;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.videoLeft = value;
            }
        }

        public double VideoTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.videoTop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.videoTop = value;
            }
        }

        public bool LoopPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.loopPlay;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.loopPlay = value;
            }
        }

        public double Angle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.angle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.angle = value;
            }
        }

        public int TransitionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.transitionId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.transitionId = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenPageReader(int pageId)
        {
            // The id is an int, so the concatenated SQL holds only digits and an optional minus
            // sign. The query returns every column of every row for the page.
            string currentCommandText = "SELECT * FROM `TBL_VIDEO` WHERE (`PAGE_ID`=" + pageId.ToString() + ")";
            SQLiteCommand cmdDel = new SQLiteCommand(App.Connection);
            cmdDel.CommandText = currentCommandText;
            // The reader stays open on the shared connection, and it replaces any reader already
            // in the field without closing it. Rows are then taken one at a time with ReadRecord.
            this.reader = cmdDel.ExecuteReader();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenVideoPageReader(int videoId, int pageId)
        {
            // The query matches on both ids, so the reader yields the row that SaveRecord would
            // update for this pair. It yields none if the pair is absent.
            string currentCommandText = "SELECT * FROM `TBL_VIDEO` WHERE (`VIDEO_ID`=" + videoId.ToString() + " AND PAGE_ID=" + pageId.ToString() + ")";
            SQLiteCommand cmdDel = new SQLiteCommand(App.Connection);
            cmdDel.CommandText = currentCommandText;
            this.reader = cmdDel.ExecuteReader();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasVideoNamed(string fileName)
        {
            // This stays 0 when no row matches or the ID is null, and in either case the method
            // returns false.
            int foundId = 0;
            string str = "SELECT ID FROM TBL_VIDEO WHERE (VIDEO_FILE_NAME LIKE @fileName)";
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = str;
            // The argument is lowered, and SQLite's LIKE ignores ASCII case by default. Any % or _
            // in the name acts as a LIKE wildcard rather than as a literal character.
            cmd.Parameters.AddWithValue("@fileName", fileName.ToLower());
            this.reader = cmd.ExecuteReader();
            // Only the first matching row is checked, and further matches are ignored.
            if ((this.reader as SQLiteDataReader).Read())
            {
                int column = 0;
                if (!(this.reader as SQLiteDataReader).IsDBNull(column))
                    foundId = (this.reader as SQLiteDataReader).GetInt32(column);
            }
            (this.reader as SQLiteDataReader).Close();
            // The reader was closed just above but stays in the field, so a later
            // CloseReaderIfOpen sees it as closed and returns. An ID of 0 or less counts as not
            // found. For example, a matching row with ID 5 gives true.
            return foundId > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteVideoPageUpdate(int videoId, int pageId)
        {
            // Runs a SELECT on TBL_PAGE_VIDEO through ExecuteNonQuery and returns the count the
            // provider reports for it. No rows are read into the record and none are changed. Both
            // ids are ints, so the concatenated SQL holds only digits.
            return new SQLiteCommand(App.Connection)
            {
                CommandText = ("SELECT VIDEO_ID FROM TBL_PAGE_VIDEO WHERE (VIDEO_ID=" + videoId.ToString() + " AND PAGE_ID=" + pageId.ToString() + ")")
            }.ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoPages(int pageId)
        {
            // Removes every TBL_VIDEO row of the page and returns how many were deleted, which is
            // 0 when the page had none. The record's own fields are not touched.
            return new SQLiteCommand(App.Connection)
            {
                CommandText = ("DELETE FROM TBL_VIDEO WHERE PAGE_ID=" + pageId.ToString())
            }.ExecuteNonQuery();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMaxVideoId()
        {
            // Returned unchanged when the table is empty or the top ID is null.
            int maxId = 0;
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            // Sorting in descending order and taking one row yields the largest ID. For example,
            // with IDs 3, 7 and 5 the method returns 7.
            cmd.CommandText = "SELECT ID FROM TBL_VIDEO ORDER BY ID DESC LIMIT 1";
            this.reader = cmd.ExecuteReader();
            if ((this.reader as SQLiteDataReader).Read())
            {
                // The column is looked up by name. Because the query selects only ID, this
                // resolves to ordinal 0.
                int column = (this.reader as SQLiteDataReader).GetOrdinal("ID");
                if (!(this.reader as SQLiteDataReader).IsDBNull(column))
                    maxId = (this.reader as SQLiteDataReader).GetInt32(column);
                (this.reader as SQLiteDataReader).Close();
                // Both branches close the reader before returning, but it stays in the field.
                return maxId;
            }
            else
            {
                (this.reader as SQLiteDataReader).Close();
                return maxId;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadRecord()
        {
            // The reader field must hold an open reader from OpenPageReader or
            // OpenVideoPageReader. If the field is null, Read throws NullReferenceException. A
            // reader already closed by HasVideoNamed or GetMaxVideoId makes Read throw, and
            // HasVideoNamed's reader lacks these columns.
            SQLiteDataReader dataReader = this.reader as SQLiteDataReader;
            int column;
            // At the end of the result set the method returns false and leaves every field as it
            // was, so after a loop the fields still hold the last row read.
            if (!dataReader.Read())
                return false;
            // Each column is found by name, so the column order in the table does not matter. A
            // column missing from the result makes GetOrdinal throw.
            column = dataReader.GetOrdinal("VIDEO_ID");
            this.videoId = dataReader.GetInt32(column);
            column = dataReader.GetOrdinal("VIDEO_NAME");
            this.videoName = dataReader.GetString(column);
            column = dataReader.GetOrdinal("PAGE_ID");
            this.pageId = dataReader.GetInt32(column);
            column = dataReader.GetOrdinal("VIDEO_FILE_NAME");
            this.videoFileName = dataReader.GetString(column);
            column = dataReader.GetOrdinal("BORDER_COLOR");
            this.borderColor = dataReader.GetString(column);
            column = dataReader.GetOrdinal("BORDER_THICKNESS");
            this.borderThickness = dataReader.GetInt32(column);
            column = dataReader.GetOrdinal("CORNER_RADIUS");
            this.cornerRadius = dataReader.GetDouble(column);
            column = dataReader.GetOrdinal("BORDER_SHADOW_ENABLED");
            // Only a stored 1 gives true, so 0, 2 or any other number gives false.
            this.borderShadowEnabled = dataReader.GetInt32(column) == 1;
            column = dataReader.GetOrdinal("BORDER_SHADOW_DEPTH");
            this.borderShadowDepth = dataReader.GetDouble(column);
            column = dataReader.GetOrdinal("BORDER_SHADOW_DIRECTION");
            this.borderShadowDirection = dataReader.GetDouble(column);
            column = dataReader.GetOrdinal("BORDER_SHADOW_COLOR");
            this.borderShadowColor = dataReader.GetString(column);
            column = dataReader.GetOrdinal("BORDER_SHADOW_OPACITY");
            this.borderShadowOpacity = dataReader.GetDouble(column);
            column = dataReader.GetOrdinal("BORDER_SHADOW_BLUR_RADIUS");
            this.borderShadowBlurRadius = dataReader.GetDouble(column);
            column = dataReader.GetOrdinal("VIDEO_LEFT");
            // These are read as integers into double fields. For example, a stored left of 120
            // arrives as 120.0.
            this.videoLeft = dataReader.GetInt32(column);
            column = dataReader.GetOrdinal("VIDEO_TOP");
            this.videoTop = dataReader.GetInt32(column);
            column = dataReader.GetOrdinal("VIDEO_WIDTH");
            this.videoWidth = dataReader.GetInt32(column);
            column = dataReader.GetOrdinal("VIDEO_HEIGHT");
            this.videoHeight = dataReader.GetInt32(column);
            column = dataReader.GetOrdinal("Angle");
            this.angle = dataReader.GetDouble(column);
            column = dataReader.GetOrdinal("LOOP_PLAY");
            this.loopPlay = dataReader.GetInt32(column) == 1;
            column = dataReader.GetOrdinal("TRANSITION_ID");
            this.transitionId = dataReader.GetInt32(column);
            // True means every field now holds the row just read.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveRecord()
        {
            // For a new record, LIMIT 0 lets Fill learn the table's columns while loading no rows.
            // For an existing record, the select finds its row by both ids, built as digits-only
            // text.
            string selectCmdStr = this.isNewRecord ? "SELECT * FROM TBL_VIDEO LIMIT 0" : "SELECT * FROM TBL_VIDEO WHERE (VIDEO_ID=" + this.videoId.ToString() + " AND PAGE_ID=" + this.pageId.ToString() + ")";
            SQLiteCommand selectCommand = new SQLiteCommand(App.Connection);
            selectCommand.CommandText = selectCmdStr;
            SQLiteDataAdapter dbadapter = new SQLiteDataAdapter(selectCommand);
            // The adapter runs this insert for rows added to the data set. Each parameter takes
            // its value from the data-row column named as its source column.
            dbadapter.InsertCommand = new SQLiteCommand("INSERT INTO TBL_VIDEO(VIDEO_ID, VIDEO_NAME, PAGE_ID, VIDEO_FILE_NAME, BORDER_COLOR, BORDER_THICKNESS, CORNER_RADIUS, LOOP_PLAY, Angle, BORDER_SHADOW_ENABLED, BORDER_SHADOW_DEPTH, BORDER_SHADOW_DIRECTION, BORDER_SHADOW_COLOR, BORDER_SHADOW_OPACITY, BORDER_SHADOW_BLUR_RADIUS, VIDEO_LEFT, VIDEO_TOP, VIDEO_WIDTH, VIDEO_HEIGHT, TRANSITION_ID) VALUES (@VIDEO_ID, @VIDEO_NAME, @PAGE_ID, @VIDEO_FILE_NAME, @BORDER_COLOR, @BORDER_THICKNESS, @CORNER_RADIUS, @LOOP_PLAY, @Angle, @BORDER_SHADOW_ENABLED, @BORDER_SHADOW_DEPTH, @BORDER_SHADOW_DIRECTION, @BORDER_SHADOW_COLOR, @BORDER_SHADOW_OPACITY, @BORDER_SHADOW_BLUR_RADIUS, @VIDEO_LEFT, @VIDEO_TOP, @VIDEO_WIDTH, @VIDEO_HEIGHT, @TRANSITION_ID)", App.Connection);
            dbadapter.InsertCommand.Parameters.Add("@VIDEO_ID", DbType.Int32, 4, "VIDEO_ID");
            dbadapter.InsertCommand.Parameters.Add("@VIDEO_NAME", DbType.String, 255, "VIDEO_NAME");
            dbadapter.InsertCommand.Parameters.Add("@PAGE_ID", DbType.Int32, 4, "PAGE_ID");
            dbadapter.InsertCommand.Parameters.Add("@VIDEO_FILE_NAME", DbType.String, 255, "VIDEO_FILE_NAME");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_COLOR", DbType.String, 16, "BORDER_COLOR");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_THICKNESS", DbType.Int32, 4, "BORDER_THICKNESS");
            dbadapter.InsertCommand.Parameters.Add("@CORNER_RADIUS", DbType.Double, 8, "CORNER_RADIUS");
            dbadapter.InsertCommand.Parameters.Add("@LOOP_PLAY", DbType.Int32, 4, "LOOP_PLAY");
            dbadapter.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_SHADOW_ENABLED", DbType.Int32, 4, "BORDER_SHADOW_ENABLED");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_SHADOW_DEPTH", DbType.Double, 8, "BORDER_SHADOW_DEPTH");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_SHADOW_DIRECTION", DbType.Double, 8, "BORDER_SHADOW_DIRECTION");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_SHADOW_COLOR", DbType.String, 16, "BORDER_SHADOW_COLOR");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_SHADOW_OPACITY", DbType.Double, 8, "BORDER_SHADOW_OPACITY");
            dbadapter.InsertCommand.Parameters.Add("@BORDER_SHADOW_BLUR_RADIUS", DbType.Double, 8, "BORDER_SHADOW_BLUR_RADIUS");
            dbadapter.InsertCommand.Parameters.Add("@VIDEO_LEFT", DbType.Int32, 4, "VIDEO_LEFT");
            dbadapter.InsertCommand.Parameters.Add("@VIDEO_TOP", DbType.Int32, 4, "VIDEO_TOP");
            dbadapter.InsertCommand.Parameters.Add("@VIDEO_WIDTH", DbType.Int32, 4, "VIDEO_WIDTH");
            dbadapter.InsertCommand.Parameters.Add("@VIDEO_HEIGHT", DbType.Int32, 4, "VIDEO_HEIGHT");
            dbadapter.InsertCommand.Parameters.Add("@TRANSITION_ID", DbType.Int32, 4, "TRANSITION_ID");
            // The WHERE clause takes VIDEO_ID and PAGE_ID from the row itself, and these equal the
            // values the select used, so the update targets the row that was filled.
            string updateCMdStr = "UPDATE TBL_VIDEO SET VIDEO_NAME = @VIDEO_NAME, VIDEO_FILE_NAME = @VIDEO_FILE_NAME, BORDER_COLOR = @BORDER_COLOR, BORDER_THICKNESS = @BORDER_THICKNESS, CORNER_RADIUS = @CORNER_RADIUS, LOOP_PLAY = @LOOP_PLAY, Angle = @Angle, BORDER_SHADOW_ENABLED = @BORDER_SHADOW_ENABLED, BORDER_SHADOW_DEPTH = @BORDER_SHADOW_DEPTH, BORDER_SHADOW_DIRECTION = @BORDER_SHADOW_DIRECTION, BORDER_SHADOW_COLOR = @BORDER_SHADOW_COLOR, BORDER_SHADOW_OPACITY = @BORDER_SHADOW_OPACITY, BORDER_SHADOW_BLUR_RADIUS = @BORDER_SHADOW_BLUR_RADIUS, VIDEO_LEFT = @VIDEO_LEFT, VIDEO_TOP = @VIDEO_TOP, VIDEO_WIDTH = @VIDEO_WIDTH, VIDEO_HEIGHT = @VIDEO_HEIGHT, TRANSITION_ID = @TRANSITION_ID WHERE (VIDEO_ID = @VIDEO_ID AND PAGE_ID = @PAGE_ID)";
            SQLiteCommand updateCommand = new SQLiteCommand(updateCMdStr, App.Connection);
            dbadapter.UpdateCommand = updateCommand;
            dbadapter.UpdateCommand.Parameters.Add("@VIDEO_ID", DbType.Int32, 4, "VIDEO_ID");
            dbadapter.UpdateCommand.Parameters.Add("@VIDEO_NAME", DbType.String, 255, "VIDEO_NAME");
            dbadapter.UpdateCommand.Parameters.Add("@PAGE_ID", DbType.Int32, 4, "PAGE_ID");
            dbadapter.UpdateCommand.Parameters.Add("@VIDEO_FILE_NAME", DbType.String, 255, "VIDEO_FILE_NAME");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_COLOR", DbType.String, 16, "BORDER_COLOR");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_THICKNESS", DbType.Int32, 4, "BORDER_THICKNESS");
            dbadapter.UpdateCommand.Parameters.Add("@CORNER_RADIUS", DbType.Double, 8, "CORNER_RADIUS");
            dbadapter.UpdateCommand.Parameters.Add("@LOOP_PLAY", DbType.Int32, 4, "LOOP_PLAY");
            dbadapter.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_SHADOW_ENABLED", DbType.Int32, 4, "BORDER_SHADOW_ENABLED");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_SHADOW_DEPTH", DbType.Double, 8, "BORDER_SHADOW_DEPTH");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_SHADOW_DIRECTION", DbType.Double, 8, "BORDER_SHADOW_DIRECTION");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_SHADOW_COLOR", DbType.String, 16, "BORDER_SHADOW_COLOR");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_SHADOW_OPACITY", DbType.Double, 8, "BORDER_SHADOW_OPACITY");
            dbadapter.UpdateCommand.Parameters.Add("@BORDER_SHADOW_BLUR_RADIUS", DbType.Double, 8, "BORDER_SHADOW_BLUR_RADIUS");
            dbadapter.UpdateCommand.Parameters.Add("@VIDEO_LEFT", DbType.Int32, 4, "VIDEO_LEFT");
            dbadapter.UpdateCommand.Parameters.Add("@VIDEO_TOP", DbType.Int32, 4, "VIDEO_TOP");
            dbadapter.UpdateCommand.Parameters.Add("@VIDEO_WIDTH", DbType.Int32, 4, "VIDEO_WIDTH");
            dbadapter.UpdateCommand.Parameters.Add("@VIDEO_HEIGHT", DbType.Int32, 4, "VIDEO_HEIGHT");
            dbadapter.UpdateCommand.Parameters.Add("@TRANSITION_ID", DbType.Int32, 4, "TRANSITION_ID");
            DataSet dbset = new DataSet("DataSet1");
            // Fill creates one table whose columns match TBL_VIDEO, and for an existing record
            // that table holds the matching rows.
            dbadapter.Fill(dbset);
            DataRow currentdatarow;
            // If isNewRecord is false and no row matches the two ids, Rows[0] throws
            // IndexOutOfRangeException. With several matches, only the first one is changed.
            if (this.isNewRecord)
            {
                // A row added to the table is marked Added, so Update sends it through
                // InsertCommand.
                currentdatarow = dbset.Tables[0].NewRow();
                dbset.Tables[0].Rows.Add(currentdatarow);
            }
            else
                currentdatarow = dbset.Tables[0].Rows[0];
            // Setting values on a filled row marks it Modified, so Update sends it through
            // UpdateCommand. Every field is copied whether or not it changed.
            currentdatarow["VIDEO_ID"] = this.videoId;
            currentdatarow["VIDEO_NAME"] = this.videoName;
            currentdatarow["PAGE_ID"] = this.pageId;
            currentdatarow["VIDEO_FILE_NAME"] = this.videoFileName;
            currentdatarow["BORDER_COLOR"] = this.borderColor;
            currentdatarow["BORDER_THICKNESS"] = this.borderThickness;
            currentdatarow["CORNER_RADIUS"] = this.cornerRadius;
            currentdatarow["BORDER_SHADOW_ENABLED"] = this.borderShadowEnabled;
            currentdatarow["BORDER_SHADOW_DEPTH"] = this.borderShadowDepth;
            currentdatarow["BORDER_SHADOW_DIRECTION"] = this.borderShadowDirection;
            currentdatarow["BORDER_SHADOW_COLOR"] = this.borderShadowColor;
            currentdatarow["BORDER_SHADOW_OPACITY"] = this.borderShadowOpacity;
            currentdatarow["BORDER_SHADOW_BLUR_RADIUS"] = this.borderShadowBlurRadius;
            currentdatarow["VIDEO_LEFT"] = this.videoLeft;
            currentdatarow["VIDEO_TOP"] = this.videoTop;
            currentdatarow["VIDEO_WIDTH"] = this.videoWidth;
            currentdatarow["VIDEO_HEIGHT"] = this.videoHeight;
            currentdatarow["Angle"] = this.angle;
            currentdatarow["LOOP_PLAY"] = this.loopPlay;
            currentdatarow["TRANSITION_ID"] = this.transitionId;
            // Sends the one added or modified row to the database, and any failure surfaces as an
            // exception.
            dbadapter.Update(dbset);
            // Returns true on every path that does not throw. isNewRecord is left as it was, so
            // calling again while it is true inserts another row.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseReaderIfOpen()
        {
            // A reader already closed, for example by HasVideoNamed or GetMaxVideoId, returns
            // here. The field must not be null, which it is before any reader is opened and after
            // Dispose.
            if ((this.reader as SQLiteDataReader).IsClosed)
				return;
            (this.reader as SQLiteDataReader).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoOverlayRecord()
        {
            // Looping defaults to on and the transition id to -1 until a row is read or the caller
            // sets them.
            loopPlay = true;
            TransitionID = -1;
            // Strings start empty rather than null, so the string properties return empty text and
            // SaveRecord writes empty values for names and colours that were never set.
            this.videoName = "";
            this.videoFileName = "";
            this.borderColor = "";
            this.borderShadowColor = "";
        }
    }
}
