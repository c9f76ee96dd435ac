using System;
using System.Data;
using System.Data.SQLite;

namespace PageModels
{
    /// <summary>
    /// A folder of the page tree, one row of tblfolders (the FOLDER_ID that tblpages refers to)
    /// </summary>
    class Folder2 : IDisposable
    {
        private bool mIsNew;
        private int mFolder_ID;
        private string mFolderName;
        private int mFolder_Order;
        private SQLiteDataReader data_reader;

        public void Dispose()
        {
            if (data_reader != null)
            {
                data_reader.Dispose();
                data_reader = null;
            }
        }

        #region "Constructors"

        public Folder2()
        {
            mIsNew = false;
            mFolder_ID = 0;
            mFolderName = "";
            mFolder_Order = 0;
        }

        #endregion

        #region "Properties"

        public int FolderID
        {
            get { return mFolder_ID; }
            set { mFolder_ID = value; }
        }

        public string FolderName
        {
            get { return mFolderName; }
            set { mFolderName = value; }
        }

        public int FolderOrder
        {
            get { return mFolder_Order; }
            set { mFolder_Order = value; }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Marks the folder as new (saved with INSERT) or existing (saved with UPDATE)
        /// </summary>
        public void SetIsNew(bool isNew)
        {
            mIsNew = isNew;
        }

        public void OpenReader()
        {
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();
            command.CommandText = "SELECT * FROM tblfolders ORDER BY FOLDER_ORDER";
            data_reader = command.ExecuteReader();
        }

        /// <summary>
        /// Opens the reader on the folder with the given id
        /// </summary>
        public void OpenReaderById(int folderId)
        {
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();
            command.CommandText = "SELECT * FROM tblfolders WHERE FOLDER_ID = " + folderId.ToString();
            data_reader = command.ExecuteReader();
        }

        public bool ReadFolderFields()
        {
            if (data_reader.Read())
            {
                mFolder_ID = data_reader.GetInt32(data_reader.GetOrdinal("FOLDER_ID"));
                mFolderName = data_reader.GetString(data_reader.GetOrdinal("FOLDER_NAME"));
                mFolder_Order = data_reader.GetInt32(data_reader.GetOrdinal("FOLDER_ORDER"));
                return true;
            }
            else
            {
                return false;
            }
        }

        public void CloseReaderIfOpen()
        {
            if (data_reader != null && data_reader.IsClosed == false)
            {
                data_reader.Close();
            }
        }

        /// <summary>
        /// Highest folder id in use (0 when there is none)
        /// </summary>
        public int GetMaxFolderId()
        {
            int maxId = 0;
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();
            command.CommandText = "SELECT MAX(FOLDER_ID) AS max_id FROM tblfolders";

            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                if (reader.Read() && !reader.IsDBNull(reader.GetOrdinal("max_id")))
                    maxId = reader.GetInt32(reader.GetOrdinal("max_id"));
            }

            return maxId;
        }

        /// <summary>
        /// Deletes the folder with the given id
        /// </summary>
        public int DeleteFolder(int folderId)
        {
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();
            command.CommandText = "DELETE FROM tblfolders WHERE FOLDER_ID = " + folderId.ToString();
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Saves the folder: a new one is inserted, an existing one updated
        /// </summary>
        public bool SaveFolder()
        {
            SQLiteCommand command = meltaRo.App.Connection.CreateCommand();

            if (mIsNew == true)
                command.CommandText = "INSERT INTO tblfolders (FOLDER_ID, FOLDER_NAME, FOLDER_ORDER) VALUES (@id, @foldername, @folderorder)";
            else
                command.CommandText = "UPDATE tblfolders SET FOLDER_NAME = @foldername, FOLDER_ORDER = @folderorder WHERE FOLDER_ID = @id";

            command.Parameters.Add("@id", DbType.Int32).Value = mFolder_ID;
            command.Parameters.Add("@foldername", DbType.String, 255).Value = mFolderName;
            command.Parameters.Add("@folderorder", DbType.Int32).Value = mFolder_Order;

            return command.ExecuteNonQuery() == 1;
        }

        #endregion
    }
}
