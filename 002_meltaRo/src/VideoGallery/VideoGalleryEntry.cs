/*
 * Maps rows of the VideosGallery SQLite table (module id, page id, file name, order) to an
 * in-memory entry and back. Reads go through one reader field. OpenVideoReader opens it for a
 * module and page, then each ReadVideoRecord call copies the next row into the properties.
 * CloseReaderIfOpen or Dispose releases the reader afterwards. FindVideoId and HasVideoFile reuse
 * the same field and close it before returning, while SaveVideo writes the current properties back
 * as an insert or an update, chosen by the IsNew flag; every command runs on App.Connection.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using meltaRo;
namespace VideoGallery
{
    using App = meltaRo.App;
    class VideoGalleryEntry : IDisposable
    {
        /// <summary>
        /// Chooses SaveVideo's path: true adds a new row, false edits the existing row matching the
        /// current module id, page id and order.
        /// </summary>
        bool insertNew;
        int videoGalleryModuleID;
        int pageID;
        string videoFileName;
        int videoOrder;
        /// <summary>
        /// Holds at most one query's results at a time; each reading method assigns a new reader to
        /// this field.
        /// </summary>
        SQLiteDataReader RDR;

        public bool GetIsNew()
        {
            return insertNew;
        }
        public void SetIsNew(bool value)
        {
            insertNew = value;
        }
        public int VideoGalleryModuleID
        {
            get { return videoGalleryModuleID; }
            set { videoGalleryModuleID = value; }
        }
        public int PageID
        {
            get { return pageID; }
            set { pageID = value; }
        }
        public string VideoFileName
        {
            get { return videoFileName; }
            set { videoFileName = value; }
        }
        public int VideoOrder
        {
            get { return videoOrder; }
            set { videoOrder = value; }
        }

        public VideoGalleryEntry()
        {
            // Starts the name as empty rather than null, so SaveVideo writes an empty string if
            // the name is never set.
            videoFileName = "";
        }
        public void Dispose()
        {
            // Clearing the field after disposal lets Dispose be called again without acting twice
            // on the same reader.
            if (RDR != null)
            {
                RDR.Dispose();
                RDR = null;
            }
        }
        /// <summary>
        /// Leaves the reader open and positioned before the first row; step through it with
        /// ReadVideoRecord, then call CloseReaderIfOpen or Dispose.
        /// </summary>
        public void OpenVideoReader(int moduleid, int pageId)
        {
            string sqlstr = "select * from VideosGallery where videogalleryid=" + moduleid.ToString() + " and pageid=" + pageId.ToString();
            SQLiteCommand selectVideoGallery = new SQLiteCommand(sqlstr);
            selectVideoGallery.Connection = App.Connection;
            RDR = selectVideoGallery.ExecuteReader();
        }
        public int FindVideoId(int moduleid, int pgid)
        {
            string sqlstr = "select * from VideosGallery where videogalleryid=" + moduleid.ToString() + " and pageid=" + pgid.ToString();
            SQLiteCommand selectVideoGallery = new SQLiteCommand(sqlstr);
            selectVideoGallery.Connection = App.Connection;
            RDR = selectVideoGallery.ExecuteReader();

            int videoid = 0;
            // Only the first matching row is examined; 0 comes back when no row matches or its
            // videoid column is null.
            if (RDR.Read())
            {
                int ord = RDR.GetOrdinal("videoid");
                if (!RDR.IsDBNull(ord))
                    videoid = RDR.GetInt32(ord);
            }
            RDR.Close();
            return videoid;
        }
        public bool HasVideoFile(string filename)
        {
            // The match ignores case because both the stored name and the argument are lowercased,
            // so "Clip.MP4" counts a stored "clip.mp4".
            string sqlstr = "select count(*) as videocount from VideosGallery where lower(videofilename)=@videofilename";
            SQLiteCommand selectVideoGallery = new SQLiteCommand(App.Connection);
            selectVideoGallery.CommandText = sqlstr;
            selectVideoGallery.Parameters.AddWithValue("@videofilename", filename.ToLower());
            RDR = selectVideoGallery.ExecuteReader();

            int count = 0;
            if (RDR.Read())
            {
                int ord = RDR.GetOrdinal("videocount");
                if (!RDR.IsDBNull(ord))
                    count = RDR.GetInt32(ord);
            }
            RDR.Close();
            // True when at least one row, on any page or module, uses this file name.
            if (count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Deletes every row with this order in the module, across all of its pages, and returns
        /// how many rows were removed.
        /// </summary>
        public int DeleteGalleryVideo(int moduleid, int order)
        {
            string deletestr = "delete from VideosGallery where videogalleryid=" + moduleid.ToString() + " and videoorder=" + order.ToString();
            SQLiteCommand deleteVideoGallery = new SQLiteCommand(App.Connection);
            deleteVideoGallery.CommandText = deletestr;
            return deleteVideoGallery.ExecuteNonQuery();
        }
        /// <summary>
        /// Removes all videos of the page whatever module they belong to, returning the number of
        /// rows deleted.
        /// </summary>
        public int DeleteVideo(int pgid)
        {
            string deletestr = "delete from VideosGallery where pageid=" + pgid.ToString();
            SQLiteCommand deleteVideoGallery = new SQLiteCommand(deletestr);
            deleteVideoGallery.Connection = App.Connection;
            return deleteVideoGallery.ExecuteNonQuery();
        }


        public bool ReadVideoRecord()
        {
            int ord;
            // The body returns on its first pass, so each call consumes exactly one row; false
            // means the reader has no rows left.
            while (RDR.Read())
            {
                 ord = RDR.GetOrdinal("videogalleryid");
                 videoGalleryModuleID = RDR.GetInt32(ord);
                 ord = RDR.GetOrdinal("pageid");
                 pageID = RDR.GetInt32(ord);
                 ord = RDR.GetOrdinal("videofilename");
                 videoFileName = RDR.GetString(ord);
                 ord = RDR.GetOrdinal("videoorder");
                 videoOrder = RDR.GetInt32(ord);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Loads the whole table into a DataSet, edits one DataRow there, and lets the adapter send
        /// that change to the database.
        /// </summary>
        public bool SaveVideo()
        {
            string selectstr = "select * from VideosGallery";
            SQLiteCommand selectVideosGallery = new SQLiteCommand(App.Connection);
            selectVideosGallery.CommandText = selectstr;
            SQLiteDataAdapter DA = new SQLiteDataAdapter(selectVideosGallery);
            string str = "insert or replace into VideosGallery(videogalleryid,pageid,videofilename,videoorder)"
                         + " values(@videogalleryid,@pageid,@videofilename,@videoorder)";
            DA.InsertCommand = new SQLiteCommand(str, App.Connection);
            // The last argument of each parameter names the source column, so the adapter fills
            // the value from the changed row.
            DA.InsertCommand.Parameters.Add("@videogalleryid", System.Data.DbType.Int32, 4, "videogalleryid");
            DA.InsertCommand.Parameters.Add("@pageid", System.Data.DbType.Int32, 4, "pageid");
            DA.InsertCommand.Parameters.Add("@videofilename", System.Data.DbType.String, 255, "videofilename");
            DA.InsertCommand.Parameters.Add("@videoorder", System.Data.DbType.Int32, 4, "videoorder");
            DA.UpdateCommand = new SQLiteCommand("update VideosGallery set videofilename=@videofilename, videoorder=@videoorder"
                         + " where videogalleryid=@videogalleryid and pageid=@pageid and videoorder=@videoorder", App.Connection);
            DA.UpdateCommand.Parameters.Add("@videogalleryid", System.Data.DbType.Int32, 4, "videogalleryid");
            DA.UpdateCommand.Parameters.Add("@pageid", System.Data.DbType.Int32, 4, "pageid");
            DA.UpdateCommand.Parameters.Add("@videofilename", System.Data.DbType.String, 255, "videofilename");
            DA.UpdateCommand.Parameters.Add("@videoorder", System.Data.DbType.Int32, 4, "videoorder");
            DataSet ds = new System.Data.DataSet("videogs");
            DA.Fill(ds);
            DataTable DT;
            DataRow DR;
            DT = ds.Tables[0];
            // A row added here is in the Added state and goes through the insert-or-replace
            // command; an edited existing row is Modified and goes through the update command. If
            // Select finds no matching row, indexing its empty result throws.
            if (insertNew)
            {
                DR = DT.NewRow();
                DT.Rows.Add(DR);
            }
            else
                DR = DT.Select("videogalleryid=" + videoGalleryModuleID.ToString() + " and pageid=" + pageID.ToString() + " and videoorder=" + videoOrder.ToString())[0];
            
            DR["videogalleryid"] = videoGalleryModuleID;
            DR["pageid"] = pageID;
            DR["videofilename"] = videoFileName;
            DR["videoorder"] = videoOrder;

            // Update only sends rows whose state changed, so the rows loaded by Fill and left
            // untouched are not written.
            DA.Update(ds);
            return true;
        }
        public void CloseReaderIfOpen()
        {
            // Needs a reader set by an earlier query call; with the field still null this line
            // throws.
            if (!RDR.IsClosed)
                RDR.Close();
        }
    }
}
