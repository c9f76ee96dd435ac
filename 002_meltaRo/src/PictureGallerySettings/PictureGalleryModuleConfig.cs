/*
 * Loads, saves, relinks and deletes PictureGallery rows through the application's shared SQLite
 * connection, keeping one row's values in public properties. A caller opens a reader with
 * OpenReader or OpenPictureReader, copies rows into the properties with ReadRecord, and releases
 * the reader with CloseReaderIfOpen or Dispose. Both open methods store their reader in the same
 * field, so the most recent call decides what ReadRecord sees. SaveRecord writes the properties
 * back as an insert or an update, chosen by the new-record flag. UpdateLink and DeleteById change
 * the table directly, without using the properties.
 */
using System;

namespace PictureGallerySettings
{
    /// <summary>
    /// Each property mirrors one PictureGallery column, by the names ReadRecord reads and
    /// SaveRecord writes.
    /// </summary>
    class PictureGalleryModuleConfig : IDisposable
    {
        // structure
        private bool isNewRecord = false;
        /// <summary>
        /// Reader shared by the open methods, ReadRecord and CloseReaderIfOpen; it must be opened
        /// before either of the last two is called, since neither checks it for null.
        /// </summary>
        private System.Data.SQLite.SQLiteDataReader dr;
        // identification data
        public int PictureGalleryModuleID { get; set; }
        /// <summary>
        /// Holds the Catalog_PagesID column, the value OpenReader filters on and DeleteById deletes
        /// by.
        /// </summary>
        public int PageID { get; set; }
        public string PictureGalleryModuleName { get; set; }
        // widget data
        public int PictureGalleryModuleLeft { get; set; }
        public int PictureGalleryModuleTop { get; set; }
        /// <summary>
        /// Maps to the PictureGalleryPictureID column, not a column named PictureID.
        /// </summary>
        public int PictureID { get; set; }
        public int FirstButtonID { get; set; }
        public int NextButtonID { get; set; }
        public int PreviousButtonID { get; set; }
        public int LastButtonID { get; set; }
        public int TransitionID { get; set; }

        #region constructor

        /// <summary>
        /// The name starts as an empty string rather than null, and TransitionID starts at -1, so a
        /// new record saved before any read carries these values; the other integers stay 0.
        /// </summary>
        public PictureGalleryModuleConfig()
        {
            PictureGalleryModuleName = "";
            TransitionID = -1;
        }

        #endregion

        /// <summary>
        /// Default false; SaveRecord reads this flag to choose between appending a row (insert) and
        /// editing an existing one (update).
        /// </summary>
        public bool GetIsNewRecord()
        {
            return isNewRecord;
        }

        public void SetIsNewRecord(bool value)
        {
            isNewRecord = value;
        }

        #region setup

        /// <summary>
        /// Releases only the reader; setting the field to null makes a second call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (dr != null)
            {
                dr.Dispose();
                dr = null;
            }
        }

        /// <summary>
        /// The argument is compared with Catalog_PagesID, so this yields every gallery row linked
        /// to that page; with no match the first ReadRecord returns false.
        /// </summary>
        public void OpenReader(int galleryId)
        {
            string query;
            query = "SELECT "
                        + "* "
                    + "FROM "
                        + "PictureGallery "
                    + "WHERE "
                        + "Catalog_PagesID = @galleryId";
            // ExecuteReader needs the shared connection to be open already.
            var cmd = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = query;
            cmd.Parameters.AddWithValue("@galleryId", galleryId);
            dr = cmd.ExecuteReader();
        }

        /// <summary>
        /// Joins Catalog to Catalog_Pages and returns the catalog folders plus the page columns for
        /// one page of one catalog; these columns are not the PictureGallery columns ReadRecord
        /// looks up.
        /// </summary>
        public void OpenPictureReader(int galleryId, int pageId)
        {
            string query;
            query = "SELECT "
                        + "Catalog.CatalogId, "
                        + "Catalog.CatalogName, "
                        + "Catalog.EditorFolder, "
                        + "Catalog.ExportFolder, "
                        + "Catalog_Pages.PageID, "
                        + "Catalog_Pages.Page, "
                        + "Catalog_Pages.PageDescriptor, "
                        + "Catalog_Pages.PageXML "
                    + "FROM "
                        + "Catalog "
                        + "INNER JOIN Catalog_Pages ON Catalog.CatalogId = Catalog_Pages.CatalogId "
                    + "WHERE "
                        + "Catalog.catalogID = @galleryId "
                    + "AND "
                        + "Catalog_Pages.PageID = @pageId";
            var cmd = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = query;
            cmd.Parameters.AddWithValue("@galleryId", galleryId);
            cmd.Parameters.AddWithValue("@pageId", pageId);
            dr = cmd.ExecuteReader();
        }

        /// <summary>
        /// Moves the module whose PictureGalleryID equals moduleId onto another page; returns the
        /// affected row count, 0 when no such module exists.
        /// </summary>
        public int UpdateLink(int pageId, int moduleId)
        {
            string query = "UPDATE "
                            + "PictureGallery "
                          + "SET "
                            + "Catalog_PagesID = @pageId "
                          + "WHERE "
                            + "PictureGalleryID = @moduleId";
            var cmd = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = query;
            cmd.Parameters.AddWithValue("@pageId", pageId);
            cmd.Parameters.AddWithValue("@moduleId", moduleId);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The id is matched against Catalog_PagesID, so every gallery row linked to that page is
        /// removed; the return value is how many.
        /// </summary>
        public int DeleteById(int ID)
        {
            string query;
            query = "DELETE from "
                        + "PictureGallery "
                    + "WHERE "
                        + "Catalog_PagesID = @id";

            var cmd = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = query;
            cmd.Parameters.AddWithValue("@id", ID);
            return cmd.ExecuteNonQuery();
        }
        #endregion

        /// <summary>
        /// Advances the reader one row and copies each column, looked up by name, into its
        /// property; once the rows run out it returns false and the properties keep the last row's
        /// values. A NULL in any of these columns makes the typed getter throw.
        /// </summary>
        public bool ReadRecord()
        {
            if (dr.Read())
            {
                PictureGalleryModuleID = dr.GetInt32(dr.GetOrdinal("PictureGalleryID"));
                PageID = dr.GetInt32(dr.GetOrdinal("Catalog_PagesID"));
                PictureGalleryModuleName = dr.GetString(dr.GetOrdinal("PictureGalleryModuleName"));
                PictureGalleryModuleLeft = dr.GetInt32(dr.GetOrdinal("PictureGalleryModuleLeft"));
                PictureGalleryModuleTop = dr.GetInt32(dr.GetOrdinal("PictureGalleryModuleTop"));
                PictureID = dr.GetInt32(dr.GetOrdinal("PictureGalleryPictureID"));
                FirstButtonID = dr.GetInt32(dr.GetOrdinal("FirstButtonID"));
                NextButtonID = dr.GetInt32(dr.GetOrdinal("NextButtonID"));
                PreviousButtonID = dr.GetInt32(dr.GetOrdinal("PreviousButtonID"));
                LastButtonID = dr.GetInt32(dr.GetOrdinal("LastButtonID"));
                TransitionID = dr.GetInt32(dr.GetOrdinal("TransitionID"));
                return true;
            }

            else
                return false;
        }

        /// <summary>
        /// Fills a DataSet with the whole PictureGallery table, then either appends a new row or
        /// takes Rows[0], copies the properties into it, and lets the adapter run InsertCommand for
        /// an added row or UpdateCommand for a modified one. With the flag false and an empty
        /// table, Rows[0] throws. Errors surface as exceptions, so the result is always true.
        /// </summary>
        public bool SaveRecord()
        {
            var cmd = new System.Data.SQLite.SQLiteCommand(meltaRo.App.Connection);
            cmd.CommandText = "SELECT * FROM PictureGallery";
            System.Data.SQLite.SQLiteDataAdapter odaInsertCmds = new System.Data.SQLite.SQLiteDataAdapter(cmd);
            odaInsertCmds.InsertCommand = new System.Data.SQLite.SQLiteCommand("INSERT INTO PictureGallery (" +
                "PictureGalleryID, " +
                "Catalog_PagesID, " +
                "PictureGalleryModuleName, " +
                "PictureGalleryModuleLeft, " +
                "PictureGalleryModuleTop, " +
                "PictureGalleryPictureID, " +
                "NextButtonID, " +
                "PreviousButtonID, " +
                "FirstButtonID, " +
                "LastButtonID, " +
                "TransitionID) " +
                "VALUES (@pictureGalleryModuleId, " +
                "@pageId, " +
                "@pictureGalleryModuleName, " +
                "@pictureGalleryModuleLeft, " +
                "@pictureGalleryModuleTop, " +
                "@pictureGalleryPictureId, " +
                "@nextButtonId, " +
                "@previousButtonId, " +
                "@firstButtonId, " +
                "@lastButtonId, " +
                "@transitionId)",
                meltaRo.App.Connection);
            // Each parameter is bound to a source column, so the adapter fills it from the row at
            // update time; named placeholders make the order here independent of the column order
            // in the SQL.
            odaInsertCmds.InsertCommand.Parameters.Add("@pictureGalleryModuleId", System.Data.DbType.Int32, 4, "PictureGalleryID");
            odaInsertCmds.InsertCommand.Parameters.Add("@pageId", System.Data.DbType.Int32, 4, "Catalog_PagesID");
            odaInsertCmds.InsertCommand.Parameters.Add("@pictureGalleryModuleName", System.Data.DbType.String, 255, "PictureGalleryModuleName");
            odaInsertCmds.InsertCommand.Parameters.Add("@pictureGalleryModuleLeft", System.Data.DbType.Int32, 4, "PictureGalleryModuleLeft");
            odaInsertCmds.InsertCommand.Parameters.Add("@pictureGalleryModuleTop", System.Data.DbType.Int32, 4, "PictureGalleryModuleTop");
            odaInsertCmds.InsertCommand.Parameters.Add("@pictureGalleryPictureId", System.Data.DbType.Int32, 4, "PictureGalleryPictureID");
            odaInsertCmds.InsertCommand.Parameters.Add("@firstButtonId", System.Data.DbType.Int32, 4, "FirstButtonID");
            odaInsertCmds.InsertCommand.Parameters.Add("@nextButtonId", System.Data.DbType.Int32, 4, "NextButtonID");
            odaInsertCmds.InsertCommand.Parameters.Add("@previousButtonId", System.Data.DbType.Int32, 4, "PreviousButtonID");
            odaInsertCmds.InsertCommand.Parameters.Add("@lastButtonId", System.Data.DbType.Int32, 4, "LastButtonID");
            odaInsertCmds.InsertCommand.Parameters.Add("@transitionId", System.Data.DbType.Int32, 4, "TransitionID");

            // The WHERE clause takes PictureGalleryID from the row's current value, which is
            // PictureGalleryModuleID once copied below, so the update targets that module's row
            // whatever row Rows[0] originally held; if nothing matches, the adapter reports a
            // concurrency error.
            odaInsertCmds.UpdateCommand = new System.Data.SQLite.SQLiteCommand("UPDATE PictureGallery set " +
                    "Catalog_PagesID = @pageId, " +
                    "PictureGalleryModuleName = @pictureGalleryModuleName, " +
                    "PictureGalleryModuleLeft = @pictureGalleryModuleLeft, " +
                    "PictureGalleryModuleTop = @pictureGalleryModuleTop, " +
                    "PictureGalleryPictureID = @pictureGalleryPictureId, " +
                    "NextButtonID = @nextButtonId, " +
                    "PreviousButtonID = @previousButtonId, " +
                    "FirstButtonID = @firstButtonId, " +
                    "LastButtonID = @lastButtonId, " +
                    "TransitionID = @transitionId WHERE PictureGalleryID = @pictureGalleryModuleId",
             meltaRo.App.Connection);
            odaInsertCmds.UpdateCommand.Parameters.Add("@pictureGalleryModuleId", System.Data.DbType.Int32, 4, "PictureGalleryID");
            odaInsertCmds.UpdateCommand.Parameters.Add("@pageId", System.Data.DbType.Int32, 4, "Catalog_PagesID");
            odaInsertCmds.UpdateCommand.Parameters.Add("@pictureGalleryModuleName", System.Data.DbType.String, 255, "PictureGalleryModuleName");
            odaInsertCmds.UpdateCommand.Parameters.Add("@pictureGalleryModuleLeft", System.Data.DbType.Int32, 4, "PictureGalleryModuleLeft");
            odaInsertCmds.UpdateCommand.Parameters.Add("@pictureGalleryModuleTop", System.Data.DbType.Int32, 4, "PictureGalleryModuleTop");
            odaInsertCmds.UpdateCommand.Parameters.Add("@pictureGalleryPictureId", System.Data.DbType.Int32, 4, "PictureGalleryPictureID");
            odaInsertCmds.UpdateCommand.Parameters.Add("@firstButtonId", System.Data.DbType.Int32, 4, "FirstButtonID");
            odaInsertCmds.UpdateCommand.Parameters.Add("@nextButtonId", System.Data.DbType.Int32, 4, "NextButtonID");
            odaInsertCmds.UpdateCommand.Parameters.Add("@previousButtonId", System.Data.DbType.Int32, 4, "PreviousButtonID");
            odaInsertCmds.UpdateCommand.Parameters.Add("@lastButtonId", System.Data.DbType.Int32, 4, "LastButtonID");
            odaInsertCmds.UpdateCommand.Parameters.Add("@transitionId", System.Data.DbType.Int32, 4, "TransitionID");
            System.Data.DataSet ds = new System.Data.DataSet("PictureGallery");

            // Reads every gallery row, so the cost grows with the table even though only one row
            // is written.
            odaInsertCmds.Fill(ds);
            //Add row to your local table
            System.Data.DataTable modTable = ds.Tables[0];
            System.Data.DataRow modRow;
            // For example, with the flag true and PictureGalleryModuleID 7, a row with ID 7 is
            // inserted; with it false, the row with ID 7 is updated.
            if (isNewRecord)
            {
                modRow = modTable.NewRow();
                modTable.Rows.Add(modRow);
            }
            else
                modRow = modTable.Rows[0];
            // insert or update module
            modRow["PictureGalleryID"] = PictureGalleryModuleID;
            modRow["Catalog_PagesID"] = PageID;
            modRow["PictureGalleryModuleName"] = PictureGalleryModuleName;
            modRow["PictureGalleryModuleLeft"] = PictureGalleryModuleLeft;
            modRow["PictureGalleryModuleTop"] = PictureGalleryModuleTop;
            modRow["PictureGalleryPictureID"] = PictureID;
            modRow["FirstButtonID"] = FirstButtonID;
            modRow["NextButtonID"] = NextButtonID;
            modRow["PreviousButtonID"] = PreviousButtonID;
            modRow["LastButtonID"] = LastButtonID;
            modRow["TransitionID"] = TransitionID;
            // Sends only the rows changed since Fill, here the single added or modified row.
            odaInsertCmds.Update(ds);
            return true;
        }

        /// <summary>
        /// Closes but keeps the reader, so a later Dispose still disposes it; calling this before
        /// any open method throws, since the field is null.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!dr.IsClosed) dr.Close();
        }
    }
}
