using System;
using System.Data;
using System.Data.SQLite;

namespace VideoGalleryStorage
{
    internal class VideoGalleryDataAccess : IDisposable
    {
        private bool isNew;
        private int videoGalleryModuleID;
        private int pageID;
        private string videoFileName = "";
        private int videoOrder;
        private SQLiteDataReader reader;

        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        public bool IsNew
        {
            get => isNew;
            set => isNew = value;
        }

        public int VideoGalleryModuleID
        {
            get => videoGalleryModuleID;
            set => videoGalleryModuleID = value;
        }

        public int PageID
        {
            get => pageID;
            set => pageID = value;
        }

        public string VideoFileName
        {
            get => videoFileName;
            set => videoFileName = value;
        }

        public int VideoOrder
        {
            get => videoOrder;
            set => videoOrder = value;
        }

        public void OpenReaderByModuleAndOrder(int pageId, int order)
        {
            string commandText = "SELECT VideoGalleryModuleID,PageID,VideoFileName,VideoOrder  FROM ssi_VideoGalleryModules  WHERE PageID=@PageID AND VideoOrder=@VideoOrder ORDER BY VideoOrder";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection)
            {
                CommandText = commandText
            };
            cmd.Parameters.AddWithValue("@PageID", pageId);
            cmd.Parameters.AddWithValue("@VideoOrder", order);
            reader = cmd.ExecuteReader();
        }

        public int GetMaxOrder(int pageId, int order)
        {
            int result = 0;
            int ordinal = 0;

            string commandText = "SELECT  MAX(VideoOrder) as NewSortOrder FROM ssi_VideoGalleryModules WHERE PageID=@PageID AND VideoOrder=@VideoOrder";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection)
            {
                CommandText = commandText
            };
            cmd.Parameters.AddWithValue("@PageID", pageId);
            cmd.Parameters.AddWithValue("@VideoOrder", order);
            reader = cmd.ExecuteReader();

            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("NewSortOrder");

                if (!reader.IsDBNull(ordinal))
                {
                    result = reader.GetInt32(ordinal);
                }
            }

            reader.Close();
            return result;
        }

        public bool ExistsByFileName(string fileName)
        {
            int maxSortOrder = 0;
            int ordinal = 0;

            string commandText = "SELECT  MAX(VideoOrder) as NewSortOrder FROM ssi_VideoGalleryModules WHERE lower(VideoFileName)=@VideoFileName";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection)
            {
                CommandText = commandText
            };
            cmd.Parameters.AddWithValue("@VideoFileName", fileName.ToLower());
            reader = cmd.ExecuteReader();

            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("NewSortOrder");

                if (!reader.IsDBNull(ordinal))
                {
                    maxSortOrder = reader.GetInt32(ordinal);
                }
            }

            reader.Close();

            if (maxSortOrder <= 0)
            {
                return false;
            }
            return true;
        }

        public int UpdateOrder(int pageId, int order)
        {
            string commandText = "DELETE FROM ssi_VideoGalleryModules where PageID=@PageID and VideoOrder=@VideoOrder";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = commandText;
            cmd.Parameters.AddWithValue("@PageID", pageId);
            cmd.Parameters.AddWithValue("@VideoOrder", order);
            return cmd.ExecuteNonQuery();
        }

        public int DeleteRecord(int pageId)
        {
            string commandText = "DELETE FROM ssi_VideoGalleryModules where PageID=@PageID";
            SQLiteCommand cmd = new SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = commandText;
            cmd.Parameters.AddWithValue("@PageID", pageId);
            return cmd.ExecuteNonQuery();
        }

        public bool ReadCurrent()
        {
            int ordinal = 0;

            if (reader.Read())
            {
                ordinal = reader.GetOrdinal("VideoGalleryModuleID");
                videoGalleryModuleID = reader.GetInt32(ordinal);

                ordinal = reader.GetOrdinal("PageID");
                pageID = reader.GetInt32(ordinal);

                ordinal = reader.GetOrdinal("VideoFileName");
                videoFileName = reader.GetString(ordinal);

                ordinal = reader.GetOrdinal("VideoOrder");
                videoOrder = reader.GetInt32(ordinal);

                return true;
            }
            return false;
        }

        public bool Save()
        {
            string commandText = "SELECT * FROM ssi_VideoGalleryModules WHERE VideoGalleryModuleID = @VideoGalleryModuleID";
            var cmd = new SQLiteCommand(meltaRo.App.Connection) { CommandText = commandText };
            cmd.Parameters.AddWithValue("@VideoGalleryModuleID", videoGalleryModuleID);

            var dataAdapter = new SQLiteDataAdapter(cmd);

            // Add insert command
            dataAdapter.InsertCommand = new SQLiteCommand(
                "INSERT INTO ssi_VideoGalleryModules (VideoGalleryModuleID, PageID, VideoFileName, VideoOrder) VALUES (@VideoGalleryModuleID, @PageID, @VideoFileName, @VideoOrder)",
                meltaRo.App.Connection);

            dataAdapter.InsertCommand.Parameters.Add("VideoGalleryModuleID", DbType.Int32, 4, "VideoGalleryModuleID");
            dataAdapter.InsertCommand.Parameters.Add("PageID", DbType.Int32, 4, "PageID");
            dataAdapter.InsertCommand.Parameters.Add("VideoFileName", DbType.String, 255, "VideoFileName");
            dataAdapter.InsertCommand.Parameters.Add("VideoOrder", DbType.Int32, 4, "VideoOrder");

            // Add update command
            dataAdapter.UpdateCommand = new SQLiteCommand(
                "UPDATE ssi_VideoGalleryModules SET PageID=@PageID, VideoFileName=@VideoFileName, VideoOrder=@VideoOrder WHERE VideoGalleryModuleID=@VideoGalleryModuleID",
                meltaRo.App.Connection);

            dataAdapter.UpdateCommand.Parameters.Add("PageID", DbType.Int32, 4, "PageID");
            dataAdapter.UpdateCommand.Parameters.Add("VideoFileName", DbType.String, 255, "VideoFileName");
            dataAdapter.UpdateCommand.Parameters.Add("VideoOrder", DbType.Int32, 4, "VideoOrder");
            dataAdapter.UpdateCommand.Parameters.Add("VideoGalleryModuleID", DbType.Int32, 4, "VideoGalleryModuleID").SourceVersion = DataRowVersion.Original;

            var dataSet = new DataSet("dataset");
            dataAdapter.Fill(dataSet);
            var dataTable = dataSet.Tables[0];

            DataRow dataRow;
            if (isNew)
            {
                dataRow = dataTable.NewRow();
                dataTable.Rows.Add(dataRow);
            }
            else
            {
                dataRow = dataTable.Rows[0];
            }

            dataRow["VideoGalleryModuleID"] = videoGalleryModuleID;
            dataRow["PageID"] = pageID;
            dataRow["VideoFileName"] = videoFileName;
            dataRow["VideoOrder"] = videoOrder;

            dataAdapter.Update(dataSet);

            return true;
        }

        public void CloseReader()
        {
            if (!reader.IsClosed)
            {
                reader.Close();
            }
        }
    }
}
