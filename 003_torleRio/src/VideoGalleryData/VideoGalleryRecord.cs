/*
 * Reads and writes video gallery rows in an SQLite database through the shared connection
 * torleRio.App.Connection, with one instance holding one row's values in its fields.
 * OpenVideoReader keeps a data reader in a field, and ReadNextVideo then copies each row's columns
 * into the fields. GetLastIndex reuses and closes that same field. SaveVideo loads a DataSet and,
 * depending on the isNew flag, either appends a new row or overwrites the first loaded row, then
 * lets a data adapter write it back. Dispose and CloseReaderIfOpen release the reader, and every
 * SQL text and column name comes from LookupText.
 */
using System;
using System.Data;

namespace VideoGalleryData
{
    class VideoGalleryRecord : IDisposable
    {
        /// <summary>
        /// Chooses in SaveVideo between adding a new row (insert) and changing the first loaded row
        /// (update).
        /// </summary>
        private bool isNew;
        private int videoGalleryModuleId;
        private int pageId;
        private string videoFileName;
        private int videoOrder;

        /// <summary>
        /// Shared by OpenVideoReader, ReadNextVideo, GetLastIndex and CloseReaderIfOpen, and owned
        /// by this instance until Dispose.
        /// </summary>
        private System.Data.SQLite.SQLiteDataReader reader;

        public VideoGalleryRecord()
        {
            // Starts as an empty string so VideoFileName is not null before it is set or a row is
            // read.
            this.videoFileName = "";
        }

        #region Dispose
        public void Dispose()
        {
            if (this.reader != null)
            {
                this.reader.Dispose();
                // Clearing the field lets Dispose be called again without disposing the reader
                // twice.
                this.reader = null;
            }
        }
        #endregion

        #region properties
        public bool GetIsNew()
        {
            return this.isNew;
        }

        public void SetIsNew(bool value)
        {
            this.isNew = value;
        }

        public int VideoGalleryModuleID
        {
            get { return this.videoGalleryModuleId; }
            set { this.videoGalleryModuleId = value; }
        }

        public int PageID
        {
            get { return this.pageId; }
            set { this.pageId = value; }
        }

        public string VideoFileName
        {
            get { return this.videoFileName; }
            set { this.videoFileName = value; }
        }

        public int VideoOrder
        {
            get { return this.videoOrder; }
            set { this.videoOrder = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Must run before ReadNextVideo or CloseReaderIfOpen, because both use the reader it
        /// stores without checking it for null.
        /// </summary>
        public void OpenVideoReader(int first, int second)
        {
            // The query is built by joining the two numbers between fixed text pieces, with the
            // same middle piece used in GetLastIndex and ExecuteVideoCommand.
            string SQL = string.Concat(new string[] { LookupText(13232), first.ToString(), LookupText(260), second.ToString(), LookupText(13350) });

            System.Data.SQLite.SQLiteCommand Command = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

            Command.CommandText = SQL;
            this.reader = Command.ExecuteReader();
        }

        /// <summary>
        /// Returns 0 when the query gives no row or a NULL value, for example on an empty table;
        /// otherwise it returns the first row's integer.
        /// </summary>
        public int GetLastIndex(int first, int second)
        {
            int result = 0;
            string SQL = LookupText(13394) + first.ToString() + LookupText(260) + second.ToString();

            System.Data.SQLite.SQLiteCommand Command = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

            Command.CommandText = SQL;
            // Replaces any reader opened earlier by OpenVideoReader, so a running ReadNextVideo
            // loop loses its rows after this call.
            this.reader = Command.ExecuteReader();

            if (this.reader.Read())
            {
                int ordinal = this.reader.GetOrdinal(LookupText(12398));
                if (!this.reader.IsDBNull(ordinal))
                    result = this.reader.GetInt32(ordinal);
            }

            this.reader.Close();
            return result;
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery.
        /// </summary>
        public int ExecuteVideoCommand(int first, int second)
        {
            string SQL = LookupText(13554) + first.ToString() + LookupText(260) + second.ToString();

            System.Data.SQLite.SQLiteCommand Command = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

            Command.CommandText = SQL;
            return Command.ExecuteNonQuery();
        }

        public int ExecuteModuleCommand(int id)
        {
            string SQL = LookupText(13668) + id.ToString();

            System.Data.SQLite.SQLiteCommand Command = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

            Command.CommandText = SQL;
            return Command.ExecuteNonQuery();
        }

        public bool ReadNextVideo()
        {
            if (this.reader.Read())
            {
                int ordinal = this.reader.GetOrdinal(LookupText(13754));
                // GetInt32 and GetString expect non-NULL values here, unlike GetLastIndex, which
                // checks IsDBNull first.
                this.videoGalleryModuleId = this.reader.GetInt32(ordinal);

                ordinal = this.reader.GetOrdinal(LookupText(614));
                this.pageId = this.reader.GetInt32(ordinal);

                ordinal = this.reader.GetOrdinal(LookupText(13798));
                this.videoFileName = this.reader.GetString(ordinal);

                ordinal = this.reader.GetOrdinal(LookupText(13828));
                this.videoOrder = this.reader.GetInt32(ordinal);
                return true;
            }
            return false;
        }

        public bool SaveVideo()
        {
            string SQL = LookupText(13852);

            System.Data.SQLite.SQLiteCommand Command = new System.Data.SQLite.SQLiteCommand(torleRio.App.Connection);

            Command.CommandText = SQL;

            System.Data.SQLite.SQLiteDataAdapter adapter = new System.Data.SQLite.SQLiteDataAdapter(Command);
            // Each parameter names a source column, so adapter.Update takes its values from the
            // DataRow filled below rather than from the fields directly.
            adapter.InsertCommand = new System.Data.SQLite.SQLiteCommand(LookupText(13914), torleRio.App.Connection);
            adapter.InsertCommand.Parameters.Add(LookupText(14226), DbType.Int32, 4, LookupText(13754));
            adapter.InsertCommand.Parameters.Add(LookupText(4060), DbType.Int32, 4, LookupText(614));
            adapter.InsertCommand.Parameters.Add(LookupText(14272), DbType.String, 255, LookupText(13798));
            adapter.InsertCommand.Parameters.Add(LookupText(14304), DbType.Int32, 4, LookupText(13828));
            // Only the file name is changed, and the WHERE clause matches on the row's current
            // gallery, page and order values.
            adapter.UpdateCommand = new System.Data.SQLite.SQLiteCommand("UPDATE VideosGallery SET videofilename=@VideoFileName WHERE videogalleryid=@videogalleryid AND pageid=@PageID AND videoorder=@VideoOrder", torleRio.App.Connection);
            adapter.UpdateCommand.Parameters.Add(LookupText(14226), DbType.Int32, 4, LookupText(13754));
            adapter.UpdateCommand.Parameters.Add(LookupText(4060), DbType.Int32, 4, LookupText(614));
            adapter.UpdateCommand.Parameters.Add(LookupText(14272), DbType.String, 255, LookupText(13798));
            adapter.UpdateCommand.Parameters.Add(LookupText(14304), DbType.Int32, 4, LookupText(13828));

            DataSet dataSet = new DataSet(LookupText(14330));
            adapter.Fill(dataSet);

            DataTable table = dataSet.Tables[0];
            DataRow row;
            if (this.isNew)
            {
                row = table.NewRow();
                table.Rows.Add(row);
            }
            else
            {
                // An existing record needs the query to return at least one row, and it always
                // overwrites the first one.
                row = table.Rows[0];
            }

            row[LookupText(13754)] = this.videoGalleryModuleId;
            row[LookupText(614)] = this.pageId;
            row[LookupText(13798)] = this.videoFileName;
            row[LookupText(13828)] = this.videoOrder;

            // Update sends added rows through InsertCommand and modified rows through
            // UpdateCommand. Any exception passes to the caller, so the true below is returned
            // only after a completed write.
            adapter.Update(dataSet);
            return true;
        }

        public void CloseReaderIfOpen()
        {
            // Closes only a reader that is still open, so a reader GetLastIndex already closed is
            // left alone.
            if (this.reader.IsClosed != true)
                this.reader.Close();
        }
        #endregion

        private static string LookupText(int id)
        {
            return torleRio.StringBlob.Get(id);
        }
    }
}
