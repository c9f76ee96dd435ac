/*
 * Holds one video placement on a page, with its border, shadow, geometry, loop and transition
 * settings, and moves it between these properties and the SQLite database reached through
 * App.Connection. Reading takes two steps: OpenVideoReader or OpenPageReader runs a query and
 * keeps the reader in _reader, then each ReadFields call copies the next row into the properties.
 * Save goes the other way. It fills a DataSet from v_Video and writes the properties back through
 * a data adapter, as an insert or, after SetIsUpdating(true), as an update. The other query
 * helpers reuse the same _reader field, and Dispose releases whatever reader is left.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Data;
using System.Data.SQLite;
using meltaRo;

namespace VideoPages
{
    using App = meltaRo.App;
    /// <summary>
    /// Implements IDisposable only to release _reader. Each method builds its own command on the
    /// shared App.Connection and leaves that connection open.
    /// </summary>
    internal class VideoPageRecord : IDisposable
    {
        // Fields
        private bool _isUpdating;
        /// <summary>
        /// Every query method assigns a new reader here, so rows from OpenVideoReader or
        /// OpenPageReader must be read with ReadFields before ExistsByFileName or ReadNextId
        /// replaces the reader.
        /// </summary>
        private SQLiteDataReader _reader;
       
        // Properties
        public int VideoID { get; set; }
        public string VideoName { get; set; }
        public int PageID { get; set; }

        public string VideoFileName { get; set; }

        public string BorderColor { get; set; }
        public int BorderThickness { get; set; }
        public double CornerRadius { get; set; }
        /// <summary>
        /// Stored in the database as an integer, and ReadFields treats only 1 as true.
        /// </summary>
        public bool BorderShadowEnabled { get; set; }
        public double BorderShadowDepth { get; set; }
        public double BorderShadowDirection { get; set; }
        public string BorderShadowColor { get; set; }
        public double BorderShadowOpacity { get; set; }
        public double BorderShadowBlurRadius { get; set; }

        /// <summary>
        /// Geometry is kept as double, but ReadFields fills it with GetInt32 and Save binds it with
        /// Int32 parameters, so values come back from the database as whole numbers.
        /// </summary>
        public double VideoWidth { get; set; }
        public double VideoHeight { get; set; }
        public double VideoLeft { get; set; }
        public double VideoTop { get; set; }
        public bool LoopPlay { get; set; }
        public double Angle { get; set; }
        public int TransitionID { get; set; }


        // Constructor
        public VideoPageRecord()
        {
            // The strings start non-null, so reading them before ReadFields never yields null.
            VideoName = "";
            VideoFileName = "";
            BorderColor = "";
            BorderShadowColor = "";

            // -1 is kept until ReadFields or a caller sets a value, and LoopPlay starts enabled.
            TransitionID = -1;
            LoopPlay = true;
        }


        // Functions
        public bool GetIsUpdating()
        {
            return _isUpdating;
        }

        /// <summary>
        /// Set this before Save. False appends a new row (INSERT), and true edits the first row
        /// that Fill returned (UPDATE).
        /// </summary>
        public void SetIsUpdating(bool value)
        {
            _isUpdating = value;
        }

        /// <summary>
        /// Selects the v_Video rows with this VideoID into _reader. No row is read yet, so follow
        /// with ReadFields.
        /// </summary>
        public void OpenVideoReader(int videoID)
        {
            string sql = "select * from v_Video where VideoID=" + videoID;
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            _reader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Works like OpenVideoReader, but queries v_PageImage and matches both ids. Each id goes
        /// into the SQL text as its decimal string.
        /// </summary>
        public void OpenPageReader(int videoID, int pageid)
        {
            string sql = "select * from v_PageImage where VideoID=" + videoID + " AND PageID=" + pageid;
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            _reader = cmd.ExecuteReader();
        }

        /// <summary>
        /// The file name is lower-cased before it goes into the command text. The method reads one
        /// integer from the first result row and closes the reader. If there is no row or the value
        /// is null, result stays 0 and the method returns false.
        /// </summary>
        public bool ExistsByFileName(string fileName)
        {
            int result = 0;
            int index = 0;

            string sql = "" + fileName.ToLower() + "";
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            _reader = cmd.ExecuteReader();

            if (_reader.Read())
            {
                index = _reader.GetOrdinal("");
                if (!_reader.IsDBNull(index))
                {
                    result = _reader.GetInt32(index);
                }
            }

            _reader.Close();

            return result > 0;
        }

        /// <summary>
        /// Deletes every v_PageImage row that matches both ids and returns the affected-row count
        /// from ExecuteNonQuery, which is 0 when nothing matched.
        /// </summary>
        public int ExecuteCountByIds(int videoID, int pageid)
        {
            string sql = "DELETE from v_PageImage where VideoID=" + videoID + " AND PageID=" + pageid;
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Executes a non-query built from the id and returns the affected-row count that
        /// ExecuteNonQuery reports.
        /// </summary>
        public int ExecuteCountById(int videoID)
        {
            string sql = "" + videoID;
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads one integer from the first row of the result and returns 0 when there is no row or
        /// the value is null. Like ExistsByFileName, it replaces _reader and closes it.
        /// </summary>
        public int ReadNextId()
        {
            int result = 0;
            int index = 0;

            string sql = "";
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            _reader = cmd.ExecuteReader();

            if (_reader.Read())
            {
                index = _reader.GetOrdinal("");
                if (!_reader.IsDBNull(index))
                {
                    result = _reader.GetInt32(index);
                }
            }

            _reader.Close();

            return result;
        }


        /// <summary>
        /// Advances _reader by one row and copies each column into its property, then returns true.
        /// It returns false once the rows run out, so callers can loop while it returns true. A
        /// reader must already be open. A DBNull column makes its typed getter throw, and the
        /// properties set before that column stay overwritten.
        /// </summary>
        public bool ReadFields()
        {
            int index;


            if (_reader.Read())
            {
                // Column positions are looked up by name on each row, so column order in the view
                // does not matter, but a missing name makes GetOrdinal throw.
                index = _reader.GetOrdinal("VideoID");
                VideoID = _reader.GetInt32(index);

                index = _reader.GetOrdinal("VideoName");
                VideoName = _reader.GetString(index);

                index = _reader.GetOrdinal("PageID");
                PageID = _reader.GetInt32(index);

                index = _reader.GetOrdinal("VideoFileName");
                VideoFileName = _reader.GetString(index);


                index = _reader.GetOrdinal("BorderColor");
                BorderColor = _reader.GetString(index);

                index = _reader.GetOrdinal("BorderThickness");
                BorderThickness = _reader.GetInt32(index);

                index = _reader.GetOrdinal("CornerRadius");
                CornerRadius = _reader.GetDouble(index);

                index = _reader.GetOrdinal("BorderShadowEnabled");
                // 1 becomes true, and 0 or any other integer becomes false.
                BorderShadowEnabled = (_reader.GetInt32(index) == 1);

                index = _reader.GetOrdinal("BorderShadowDepth");
                BorderShadowDepth = _reader.GetDouble(index);

                index = _reader.GetOrdinal("BorderShadowDirection");
                BorderShadowDirection = _reader.GetDouble(index);

                index = _reader.GetOrdinal("BorderShadowColor");
                BorderShadowColor = _reader.GetString(index);

                index = _reader.GetOrdinal("BorderShadowOpacity");
                BorderShadowOpacity = _reader.GetDouble(index);

                index = _reader.GetOrdinal("BorderShadowBlurRadius");
                BorderShadowBlurRadius = _reader.GetDouble(index);


                // These are read as integers and widened to double, so a stored 120 becomes 120.0.
                index = _reader.GetOrdinal("VideoLeft");
                VideoLeft = _reader.GetInt32(index);

                index = _reader.GetOrdinal("VideoTop");
                VideoTop = _reader.GetInt32(index);

                index = _reader.GetOrdinal("VideoWidth");
                VideoWidth = _reader.GetInt32(index);
                
                index = _reader.GetOrdinal("VideoHeight");
                VideoHeight = _reader.GetInt32(index);

                index = _reader.GetOrdinal("Angle");
                Angle = _reader.GetDouble(index);

                index = _reader.GetOrdinal("LoopPlay");
                LoopPlay = (_reader.GetInt32(index) == 1);

                index = _reader.GetOrdinal("TransitionID");
                TransitionID = _reader.GetInt32(index);

                return true;
            }

            return false;
        }


        /// <summary>
        /// Loads the whole v_Video table into a DataSet, adds or changes one row, and lets the
        /// adapter send the matching INSERT or UPDATE. It always returns true, and database errors
        /// surface as exceptions.
        /// </summary>
        public bool Save()
        {
            string sql = "select * from v_Video";
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

            // Each @name parameter is tied to a source column, so Update fills it from the
            // same-named column of the changed row. The Parameters.Add order differs from the SQL
            // text, but the parameters are matched by name.
            adapter.InsertCommand = new SQLiteCommand("INSERT INTO [v_Video] ([VideoID], [VideoName], [VideoFileName], [PageID], [BorderColor], [BorderThickness], [CornerRadius], [BorderShadowEnabled], [BorderShadowDepth], [BorderShadowDirection], [BorderShadowColor], [BorderShadowOpacity], [BorderShadowBlurRadius], [VideoWidth], [VideoHeight], [VideoLeft], [VideoTop], [LoopPlay], [Angle], [TransitionID]) VALUES (@VideoID, @VideoName, @VideoFileName, @PageID, @BorderColor, @BorderThickness, @CornerRadius, @BorderShadowEnabled, @BorderShadowDepth, @BorderShadowDirection, @BorderShadowColor, @BorderShadowOpacity, @BorderShadowBlurRadius, @VideoWidth, @VideoHeight, @VideoLeft, @VideoTop, @LoopPlay, @Angle, @TransitionID); ", App.Connection);

            adapter.InsertCommand.Parameters.Add("@VideoID", DbType.Int32,4,"VideoID");
            adapter.InsertCommand.Parameters.Add("@VideoName", DbType.String,255,"VideoName");
            adapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32,4,"PageID");
            adapter.InsertCommand.Parameters.Add("@VideoFileName", DbType.String, 255, "VideoFileName");
            adapter.InsertCommand.Parameters.Add("@BorderColor", DbType.String,16,"BorderColor");
            adapter.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32,4,"BorderThickness");
            adapter.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double,8,"CornerRadius");
            adapter.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32,4,"BorderShadowEnabled");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double,8,"BorderShadowDepth");
            adapter.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double,8,"BorderShadowDirection");
            adapter.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            adapter.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double,8,"BorderShadowOpacity");
            adapter.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double,8,"BorderShadowBlurRadius");
            adapter.InsertCommand.Parameters.Add("@VideoLeft", DbType.Int32,4,"VideoLeft");
            adapter.InsertCommand.Parameters.Add("@VideoTop", DbType.Int32,4,"VideoTop");
            adapter.InsertCommand.Parameters.Add("@VideoWidth", DbType.Int32,4,"VideoWidth");
            adapter.InsertCommand.Parameters.Add("@VideoHeight", DbType.Int32,4,"VideoHeight");
            adapter.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            adapter.InsertCommand.Parameters.Add("@LoopPlay", DbType.Int32,4,"LoopPlay");
            adapter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32,4,"TransitionID");

            // The WHERE clause finds the row by @VideoID, the same parameter the SET list writes.
            adapter.UpdateCommand = new SQLiteCommand("UPDATE [v_Video] SET [VideoID] = @VideoID, [VideoName] = @VideoName, [VideoFileName] = @VideoFileName, [PageID] = @PageID, [BorderColor] = @BorderColor, [BorderThickness] = @BorderThickness, [CornerRadius] = @CornerRadius, [BorderShadowEnabled] = @BorderShadowEnabled, [BorderShadowDepth] = @BorderShadowDepth, [BorderShadowDirection] = @BorderShadowDirection, [BorderShadowColor] = @BorderShadowColor, [BorderShadowOpacity] = @BorderShadowOpacity, [BorderShadowBlurRadius] = @BorderShadowBlurRadius, [VideoWidth] = @VideoWidth, [VideoHeight] = @VideoHeight, [VideoLeft] = @VideoLeft, [VideoTop] = @VideoTop, [LoopPlay] = @LoopPlay, [Angle] = @Angle, [TransitionID] = @TransitionID WHERE (([VideoID] = @VideoID)); ", App.Connection);

            adapter.UpdateCommand.Parameters.Add("@VideoID", DbType.Int32,4,"VideoID");
            adapter.UpdateCommand.Parameters.Add("@VideoName", DbType.String,255,"VideoName");
            adapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32,4,"PageID");
            adapter.UpdateCommand.Parameters.Add("@VideoFileName", DbType.String, 255, "VideoFileName");
            adapter.UpdateCommand.Parameters.Add("@BorderColor", DbType.String,16,"BorderColor");
            adapter.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32,4,"BorderThickness");
            adapter.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double,8,"CornerRadius");
            adapter.UpdateCommand.Parameters.Add("@VideoLeft", DbType.Int32,4,"VideoLeft");
            adapter.UpdateCommand.Parameters.Add("@VideoTop", DbType.Int32,4,"VideoTop");
            adapter.UpdateCommand.Parameters.Add("@VideoWidth", DbType.Int32,4,"VideoWidth");
            adapter.UpdateCommand.Parameters.Add("@VideoHeight", DbType.Int32,4,"VideoHeight");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32,4,"BorderShadowEnabled");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double,8,"BorderShadowDepth");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double,8,"BorderShadowDirection");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String,16,"BorderShadowColor");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double,8,"BorderShadowOpacity");
            adapter.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double,8,"BorderShadowBlurRadius");
            adapter.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");
            adapter.UpdateCommand.Parameters.Add("@LoopPlay", DbType.Int32,4,"LoopPlay");
            adapter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32,4,"TransitionID");



            DataSet ds = new DataSet("Dataset");
            // Fill pulls every row of v_Video, and adapter.Update later writes back only the rows
            // whose state changed.
            adapter.Fill(ds);

            DataRow dr;

            // When not updating, the new row is added in Added state, so Update issues the INSERT.
            // Otherwise the first row from Fill is edited, and the table must hold at least one
            // row or Rows[0] throws.
            if (!_isUpdating)
            {
                dr = ds.Tables[0].NewRow();
                ds.Tables[0].Rows.Add(dr);
            }
            else
            {
                dr = ds.Tables[0].Rows[0];
            }

            // Assigning values marks an existing row as Modified, which is what makes Update run
            // UpdateCommand for it.
            dr["VideoID"] = VideoID;
            dr["VideoName"] = VideoName;
            dr["PageID"] = PageID;
            dr["VideoFileName"] = VideoFileName;
            dr["BorderColor"] = BorderColor;
            dr["BorderThickness"] = (object)BorderThickness;
            dr["CornerRadius"] = (object)CornerRadius;
            // Booleans go in here as bool objects, while ReadFields reads these columns back as
            // integers where 1 means true.
            dr["BorderShadowEnabled"] = (object)BorderShadowEnabled;
            dr["BorderShadowDepth"] = (object)BorderShadowDepth;
            dr["BorderShadowDirection"] = (object)BorderShadowDirection;
            dr["BorderShadowColor"] = BorderShadowColor;
            dr["BorderShadowOpacity"] = (object)BorderShadowOpacity;
            dr["BorderShadowBlurRadius"] = (object)BorderShadowBlurRadius;
            dr["VideoWidth"] = (object)VideoWidth;
            dr["VideoHeight"] = (object)VideoHeight;
            dr["VideoLeft"] = (object)VideoLeft;
            dr["VideoTop"] = (object)VideoTop;
            dr["LoopPlay"] = (object)LoopPlay;
            dr["Angle"] = (object)Angle;
            dr["TransitionID"] = (object)TransitionID;

            // Sends an INSERT for the Added row or an UPDATE for the Modified row, using the
            // commands set up above.
            adapter.Update(ds);

            return true;
        }


        /// <summary>
        /// _reader must be non-null, meaning a query method has run and Dispose has not. An already
        /// closed reader is skipped.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!_reader.IsClosed) _reader.Close();
        }


        /// <summary>
        /// Setting _reader to null after disposing it makes a second Dispose call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (_reader != null)
            {
                _reader.Dispose();
                _reader = null;
            }
        }
    }
}
