/*
 * Maps one row of the video gallery module table to fields and moves it between the SQLite
 * database and the caller. Reading works in steps. LoadByPageId or OpenByPage runs a query and
 * keeps its reader in a field. Each FillFromReader call then copies the next row into the fields,
 * and CloseReader or Dispose releases the reader. Save writes the fields back through a data
 * adapter, inserting or updating according to IsNew, while the two delete methods run single
 * statements and return affected row counts. All commands go through the shared App.Connection,
 * and some of the SQL text comes from StringBlob by way of LookupString.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using torleRio;

namespace VideoGallery
{
    /// <summary>
    /// Disposable because it can hold an open data reader between method calls.
    /// </summary>
    class VideoGalleryModuleRecord : IDisposable
    {
        // internal data
        private bool isNewRecord = false;
        /// <summary>
        /// Each field mirrors one table column; FillFromReader and Save address the columns by
        /// these same names.
        /// </summary>
        private int videogallerymoduleid = 0;
        private int pageid = 0;
        private string videogallerymodulename = "";
        private int videogallerymoduleleft = 0;
        private int videogallerymoduletop = 0;
        private int videoid = 0;
        private int firstbuttonid = 0;
        private int nextbuttonid = 0;
        private int previousbuttonid = 0;
        private int lastbuttonid = 0;
        private int transitionid = 0;
        /// <summary>
        /// Set by the two open methods and consumed by FillFromReader. It stays null until one of
        /// them runs, so FillFromReader and CloseReader need an open call first.
        /// </summary>
        private SQLiteDataReader reader = null;

        // construcor
        public VideoGalleryModuleRecord()
        {
            videogallerymodulename = "";
            // The starting transition is -1 rather than 0, so a new record saved without setting
            // TransitionID stores -1.
            transitionid = -1;
        }

        // destructor
        public void Dispose()
        {
            // free any disposable resources
            if (reader != null)
            {
                reader.Dispose();
                // Cleared so that a second Dispose call does nothing.
                reader = null;
            }
        }

        // internal properties
        public bool IsNew
        {
            get
            {
                return isNewRecord;
            }
            set
            {
                isNewRecord = value;
            }
        }
        public int VideoGalleryModuleID
        {
            get
            {
                return videogallerymoduleid;
            }
            set
            {
                videogallerymoduleid = value;
            }
        }
        public int PageID
        {
            get
            {
                return pageid;
            }
            set
            {
                pageid = value;
            }
        }
        public string VideoGalleryModuleName
        {
            get
            {
                return videogallerymodulename;
            }
            set
            {
                videogallerymodulename = value;
            }
        }
        public int VideoGalleryModuleLeft
        {
            get
            {
                return videogallerymoduleleft;
            }
            set
            {
                videogallerymoduleleft = value;
            }
        }
        public int VideoGalleryModuleTop
        {
            get
            {
                return videogallerymoduletop;
            }
            set
            {
                videogallerymoduletop = value;
            }
        }
        public int VideoID
        {
            get
            {
                return videoid;
            }
            set
            {
                videoid = value;
            }
        }
        public int FirstButtonID
        {
            get
            {
                return firstbuttonid;
            }
            set
            {
                firstbuttonid = value;
            }
        }
        public int NextButtonID
        {
            get
            {
                return nextbuttonid;
            }
            set
            {
                nextbuttonid = value;
            }
        }
        public int PreviousButtonID
        {
            get
            {
                return previousbuttonid;
            }
            set
            {
                previousbuttonid = value;
            }
        }
        public int LastButtonID
        {
            get
            {
                return lastbuttonid;
            }
            set
            {
                lastbuttonid = value;
            }
        }
        public int TransitionID
        {
            get
            {
                return transitionid;
            }
            set
            {
                transitionid = value;
            }
        }

        /// <summary>
        /// The argument is matched against the PageID column and is concatenated into the SQL as
        /// decimal text. Rows are then pulled one at a time with FillFromReader.
        /// </summary>
        public void LoadByPageId(int videogallerymoduleid)
        {
            string strsql;
            SQLiteCommand command;

            strsql = "SELECT * FROM tblvideogallerymodule WHERE PageID = " + videogallerymoduleid.ToString();
            command = new SQLiteCommand(App.Connection);
            command.CommandText = strsql;
            reader = command.ExecuteReader();
        }

        public void OpenByPage(int pageid, int ordering)
        {
            string strsql;
            SQLiteCommand command;

            // The query is built from two stored fragments, with the page id and the ordering
            // inserted as decimal text. The result stays in reader for FillFromReader.
            strsql = LookupString(52282) + pageid.ToString() + LookupString(260) + ordering.ToString();
            command = new SQLiteCommand(App.Connection);
            command.CommandText = strsql;
            reader = command.ExecuteReader();
        }

        public int DeleteByPageAndVideo(int pageid, int videoid)
        {
            // Returns the number of rows the statement affected, as reported by ExecuteNonQuery,
            // so 0 means nothing matched.
            string strsql = LookupString(52412) + pageid.ToString() + LookupString(260) + videoid.ToString();
            SQLiteCommand command = new SQLiteCommand(App.Connection);
            command.CommandText = strsql;
            return command.ExecuteNonQuery();
        }

        public int DeleteByPageId(int pageid)
        {
            // Removes every module row on the given page and returns the affected row count, which
            // is 0 for a page with none.
            string strsql = "DELETE FROM tblvideogallerymodule WHERE PageID = " + pageid.ToString();
            SQLiteCommand command = new SQLiteCommand(App.Connection);
            command.CommandText = strsql;
            return command.ExecuteNonQuery();
        }

        public bool FillFromReader()
        {
            /* Get ordinals */
            int ordinal;

            ordinal = 0;
            // Read advances to the next row, so each call fills the fields from one row. False
            // means the result set is exhausted, and the fields keep their previous values.
            if (reader.Read())
            {
                // Columns are looked up by name, so the column order of the table does not matter
                // here.
                ordinal = reader.GetOrdinal("VideoGalleryModuleID");
                videogallerymoduleid = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("PageID");
                pageid = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("VideoGalleryModuleName");
                videogallerymodulename = reader.GetString(ordinal);
                ordinal = reader.GetOrdinal("VideoGalleryModuleLeft");
                videogallerymoduleleft = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("VideoGalleryModuleTop");
                videogallerymoduletop = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("VideoID");
                videoid = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("FirstButtonID");
                firstbuttonid = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("NextButtonID");
                nextbuttonid = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("PreviousButtonID");
                previousbuttonid = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("LastButtonID");
                lastbuttonid = reader.GetInt32(ordinal);
                ordinal = reader.GetOrdinal("TransitionID");
                transitionid = reader.GetInt32(ordinal);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool Save()
        {
            DataSet dataset;
            SQLiteCommand command;
            SQLiteDataAdapter dataadapter;
            DataRow datarow;

            // The dataset name has no effect on the SQL; the adapter fills and updates Tables[0].
            dataset = new DataSet("yaf");
            command = new SQLiteCommand(App.Connection);
            // Fill loads whatever this stored query returns. The adapter needs its table schema
            // and, for an existing record, the row at index 0.
            command.CommandText = LookupString(52778);
            dataadapter = new SQLiteDataAdapter(command);
            // Each parameter is bound to the DataRow column of the same name, so Update copies the
            // row's values into the parameters for each row it sends.
            dataadapter.InsertCommand = new SQLiteCommand("INSERT INTO VideoGalleryModules (PageID, VideoGalleryModuleID, VideoGalleryModuleName, VideoGalleryModuleLeft, VideoGalleryModuleTop, VideoID, FirstButtonID, NextButtonID, PreviousButtonID, LastButtonID, TransitionID) VALUES (@PageID, @VideoGalleryModuleID, @VideoGalleryModuleName, @VideoGalleryModuleLeft, @VideoGalleryModuleTop, @VideoID, @FirstButtonID, @NextButtonID, @PreviousButtonID, @LastButtonID, @TransitionID)", App.Connection);
            dataadapter.InsertCommand.Parameters.Add("@VideoGalleryModuleID", DbType.Int32, 4, "VideoGalleryModuleID");
            dataadapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            dataadapter.InsertCommand.Parameters.Add("@VideoGalleryModuleName", DbType.String, 255, "VideoGalleryModuleName");
            dataadapter.InsertCommand.Parameters.Add("@VideoGalleryModuleLeft", DbType.Int32, 4, "VideoGalleryModuleLeft");
            dataadapter.InsertCommand.Parameters.Add("@VideoGalleryModuleTop", DbType.Int32, 4, "VideoGalleryModuleTop");
            dataadapter.InsertCommand.Parameters.Add("@VideoID", DbType.Int32, 4, "VideoID");
            dataadapter.InsertCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            dataadapter.InsertCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            dataadapter.InsertCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            dataadapter.InsertCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            dataadapter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            // The WHERE clause reuses the @VideoGalleryModuleID parameter from the SET list, taken
            // from the row's current value. The stored row is therefore matched by whatever id the
            // videogallerymoduleid field holds.
            dataadapter.UpdateCommand = new SQLiteCommand("UPDATE VideoGalleryModules SET PageID = @PageID, VideoGalleryModuleID = @VideoGalleryModuleID, VideoGalleryModuleName = @VideoGalleryModuleName, VideoGalleryModuleLeft = @VideoGalleryModuleLeft, VideoGalleryModuleTop = @VideoGalleryModuleTop, VideoID = @VideoID, FirstButtonID = @FirstButtonID, NextButtonID = @NextButtonID, PreviousButtonID = @PreviousButtonID, LastButtonID = @LastButtonID, TransitionID = @TransitionID WHERE VideoGalleryModuleID = @VideoGalleryModuleID", App.Connection);
            dataadapter.UpdateCommand.Parameters.Add("@VideoGalleryModuleID", DbType.Int32, 4, "VideoGalleryModuleID");
            dataadapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            dataadapter.UpdateCommand.Parameters.Add("@VideoGalleryModuleName", DbType.String, 255, "VideoGalleryModuleName");
            dataadapter.UpdateCommand.Parameters.Add("@VideoGalleryModuleLeft", DbType.Int32, 4, "VideoGalleryModuleLeft");
            dataadapter.UpdateCommand.Parameters.Add("@VideoGalleryModuleTop", DbType.Int32, 4, "VideoGalleryModuleTop");
            dataadapter.UpdateCommand.Parameters.Add("@VideoID", DbType.Int32, 4, "VideoID");
            dataadapter.UpdateCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            dataadapter.UpdateCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            dataadapter.UpdateCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            dataadapter.UpdateCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            dataadapter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");
            dataadapter.Fill(dataset);
            datarow = null;
            // IsNew picks the path. A row newly added to the table is sent through InsertCommand,
            // while editing the first loaded row sends it through UpdateCommand.
            if (isNewRecord)
            {
                datarow = dataset.Tables[0].NewRow();
                dataset.Tables[0].Rows.Add(datarow);
            }
            else
            {
                // Rows[0] requires the query to return at least one row; an empty result throws
                // here.
                datarow = dataset.Tables[0].Rows[0];
            }
            // All eleven fields are copied, including the id. Save generates no id itself, so a
            // new record is inserted with whatever VideoGalleryModuleID holds.
            datarow["VideoGalleryModuleID"] = videogallerymoduleid;
            datarow["PageID"] = pageid;
            datarow["VideoGalleryModuleName"] = videogallerymodulename;
            datarow["VideoGalleryModuleLeft"] = videogallerymoduleleft;
            datarow["VideoGalleryModuleTop"] = videogallerymoduletop;
            datarow["VideoID"] = videoid;
            datarow["FirstButtonID"] = firstbuttonid;
            datarow["NextButtonID"] = nextbuttonid;
            datarow["PreviousButtonID"] = previousbuttonid;
            datarow["LastButtonID"] = lastbuttonid;
            datarow["TransitionID"] = transitionid;
            // Update runs one command for each added or modified row. The method returns true
            // unless a step throws, because failures surface as exceptions rather than as a return
            // value.
            dataadapter.Update(dataset);
            return true;
        }

        public void CloseReader()
        {
            // Needs a reader from LoadByPageId or OpenByPage; with none, reader is null and this
            // line throws. Unlike Dispose, it keeps the reader object in the field.
            if (!reader.IsClosed)
                reader.Close();
        }

        /// <summary>
        /// Resolves a numeric id to text through StringBlob. The ids used here supply SQL fragments
        /// for the open and delete methods and the query that Save fills from.
        /// </summary>
        private static string LookupString(int id)
        {
            return torleRio.StringBlob.Get(id);
        }
    }
}
