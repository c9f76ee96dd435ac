using System;
using System.Data.SQLite;
using System.Data;
using System.Runtime.CompilerServices;
using torleRio;

namespace PictureGalleryData
{
    /// <summary>
    /// Diese Klasse ermöglicht den Zugriff auf die Picture Gallery Daten.
    /// </summary>
    internal class PictureGallery : IDisposable
    {
        private bool _finalePictureHidden;

        private SQLiteDataReader reader;

        /// <summary>
        /// Unveränderliche Eigenschaften der Picture Gallery (Player):
        /// </summary>
        public int PictureGalleryModuleID { get; set; }
        public int PageID { get; set; }
        /// <summary>
        /// Ende unveränderliche Eigenschaften
        /// </summary>
        /// 
        /// <summary>
        /// Änderbare Eigenschaften:
        /// </summary>
        public string PictureGalleryModuleName { get; set; }
        public int PictureGalleryModuleLeft { get; set; }
        public int PictureGalleryModuleTop { get; set; }
        public int PictureID { get; set; }
        public int FirstButtonID { get; set; }
        public int NextButtonID { get; set; }
        public int PreviousButtonID { get; set; }
        public int LastButtonID { get; set; }
        public int TransitionID { get; set; }
        /// <summary>
        /// Ende änderbare Eigenschaften
        /// </summary>

        /// <summary>
        /// Gibt den offenen Reader frei.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        /// <summary>
        /// Liefert, ob beim Speichern ein neuer Datensatz angelegt wird.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetIsNew()
        {
            return _finalePictureHidden;
        }

        /// <summary>
        /// Legt fest, ob beim Speichern ein neuer Datensatz angelegt wird.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIsNew(bool isNew)
        {
            _finalePictureHidden = isNew;
        }

        /// <summary>
        /// Öffnet einen Reader für die betreffende Gallery
        /// </summary>
        /// <param name="galleryID">Das Idenitfikationsmerkmal der betreffenden Gallery (pictureModuleID)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenPictureGalleryReader(int galleryID)
        {
            // Erstelle SQL Command
            string sqlCmdStr = "SELECT PictureGalleryModuleID, PageID, PictureGalleryModuleName, PictureGalleryModuleLeft, PictureGalleryModuleTop, PictureID, FirstButtonID, PreviousButtonID, NextButtonID, LastButtonID, TransitionID FROM PictureGalleryModules WHERE PictureGalleryModuleID = " + galleryID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sqlCmdStr;

            reader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Öffnet einen Reader für die Gallery in der betreffenden Präsentation
        /// </summary>
        /// <param name="galleryID">Das Idenitfikationsmerkmal der betreffenden Gallery (pictureModuleID)</param>
        /// <param name="pageID">Das Idenitfikationsmerkmal der Präsentation, in der die Gallery steckt (PageID)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenPageButtonReader(int galleryID, int pageID)
        {
            string sqlCmdStr = "SELECT PictureGalleryModules.PictureGalleryModuleID, PictureGalleryModules.PageID, PictureGalleryModules.PictureGalleryModuleName, PictureGalleryModules.PictureGalleryModuleLeft, PictureGalleryModules.PictureGalleryModuleTop, PictureGalleryModules.PictureID, PictureGalleryModules.FirstButtonID, PictureGalleryModules.PreviousButtonID, PictureGalleryModules.NextButtonID, PictureGalleryModules.LastButtonID, PictureGalleryModules.TransitionID FROM PictureGalleryModulePictures INNER JOIN PictureGalleryModules ON PictureGalleryModulePictures.PictureGalleryModuleID = PictureGalleryModules.PictureGalleryModuleID WHERE PictureGalleryModulePictures.PictureGalleryModuleID = " + galleryID.ToString() + " AND PageID = " + pageID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sqlCmdStr;

            reader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Führt den Befehl für die Gallery in der betreffenden Präsentation aus
        /// </summary>
        /// <param name="galleryID">Das Idenitfikationsmerkmal der betreffenden Gallery (pictureModuleID)</param>
        /// <param name="pageID">Das Idenitfikationsmerkmal der Präsentation, in der die Gallery steckt (PageID)</param>
        /// <returns>Die Anzahl der betroffenen Datensätze</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecutePageCommand(int galleryID, int pageID)
        {
            // Erstelle SQL Command
            string sqlCmdStr = "UPDATE PictureGalleryModules SET PictureID = 1 WHERE PictureGalleryModuleID = " + galleryID.ToString() + " AND PageID = " + pageID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sqlCmdStr;

            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Führt den Befehl für die betreffende Gallery aus
        /// </summary>
        /// <param name="galleryID">Das Idenitfikationsmerkmal der betreffenden Gallery (pictureModuleID)</param>
        /// <returns>Die Anzahl der betroffenen Datensätze</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ExecuteModuleCommand(int galleryID)
        {
            // Erstelle SQL Command
            string sqlCmdStr = "UPDATE PictureGalleryModules SET PictureID = 1 WHERE PictureGalleryModuleID = " + galleryID.ToString();
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sqlCmdStr;

            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the meta data for the player.
        /// </summary>
        /// <returns>Returns a boolean (sucess or no sucess)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoadSettingsFromReader()
        {
            int i;

            if (!reader.Read())
                return false;

            i = reader.GetOrdinal("PictureGalleryModuleID");
            PictureGalleryModuleID = reader.GetInt32(i);

            i = reader.GetOrdinal("PageID");
            PageID = reader.GetInt32(i);

            i = reader.GetOrdinal("PictureGalleryModuleName");
            PictureGalleryModuleName = reader.GetString(i);

            i = reader.GetOrdinal("PictureGalleryModuleLeft");
            PictureGalleryModuleLeft = reader.GetInt32(i);

            i = reader.GetOrdinal("PictureGalleryModuleTop");
            PictureGalleryModuleTop = reader.GetInt32(i);

            i = reader.GetOrdinal("PictureID");
            PictureID = reader.GetInt32(i);

            i = reader.GetOrdinal("FirstButtonID");
            FirstButtonID = reader.GetInt32(i);

            i = reader.GetOrdinal("NextButtonID");
            NextButtonID = reader.GetInt32(i);

            i = reader.GetOrdinal("PreviousButtonID");
            PreviousButtonID = reader.GetInt32(i);

            i = reader.GetOrdinal("LastButtonID");
            LastButtonID = reader.GetInt32(i);

            i = reader.GetOrdinal("TransitionID");
            TransitionID = reader.GetInt32(i);

            return true;
        }

        /// <summary>
        /// Speichert die Eigenschaften der Picture Gallery in der Datenbank
        /// </summary>
        /// <returns>Immer true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveSettings()
        {
            // Erzeuge SQL Abfrage
            string sqlCmdStr = "SELECT PictureGalleryModuleID, PageID, PictureID, PreviousButtonID, NextButtonID, PictureGalleryModuleName, PictureGalleryModuleLeft, PictureGalleryModuleTop, FirstButtonID, LastButtonID, TransitionID FROM PictureGalleryModules";
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sqlCmdStr;

            // Erzeuge den Insert-Command
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

            adapter.InsertCommand = new SQLiteCommand("INSERT INTO PictureGalleryModules (PictureGalleryModuleID, PageID, PictureGalleryModuleName, PictureID, NextButtonID, PreviousButtonID, PictureGalleryModuleLeft, PictureGalleryModuleTop, FirstButtonID, LastButtonID, TransitionID) VALUES (@PictureGalleryModuleID, @PageID, @PictureGalleryModuleName, @PictureID, @NextButtonID, @PreviousButtonID, @PictureGalleryModuleLeft, @PictureGalleryModuleTop, @FirstButtonID, @LastButtonID, @TransitionID)", App.Connection);
            adapter.InsertCommand.Parameters.Add("@PictureGalleryModuleID", DbType.Int32, 4, "PictureGalleryModuleID");
            adapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.InsertCommand.Parameters.Add("@PictureGalleryModuleName", DbType.String, 255, "PictureGalleryModuleName");
            adapter.InsertCommand.Parameters.Add("@PictureGalleryModuleLeft", DbType.Int32, 4, "PictureGalleryModuleLeft");
            adapter.InsertCommand.Parameters.Add("@PictureGalleryModuleTop", DbType.Int32, 4, "PictureGalleryModuleTop");
            adapter.InsertCommand.Parameters.Add("@PictureID", DbType.Int32, 4, "PictureID");
            adapter.InsertCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            adapter.InsertCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            adapter.InsertCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            adapter.InsertCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            adapter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Erzeuge den Update-Command
            adapter.UpdateCommand = new SQLiteCommand("UPDATE PictureGalleryModules SET PictureGalleryModuleName = @PictureGalleryModuleName, PictureID = @PictureID, NextButtonID = @NextButtonID, PreviousButtonID = @PreviousButtonID, PictureGalleryModuleLeft = @PictureGalleryModuleLeft, PictureGalleryModuleTop = @PictureGalleryModuleTop, FirstButtonID = @FirstButtonID, LastButtonID = @LastButtonID, TransitionID = @TransitionID WHERE PictureGalleryModuleID = @PictureGalleryModuleID", App.Connection);
            adapter.UpdateCommand.Parameters.Add("@PictureGalleryModuleID", DbType.Int32, 4, "PictureGalleryModuleID");
            adapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            adapter.UpdateCommand.Parameters.Add("@PictureGalleryModuleName", DbType.String, 255, "PictureGalleryModuleName");
            adapter.UpdateCommand.Parameters.Add("@PictureGalleryModuleLeft", DbType.Int32, 4, "PictureGalleryModuleLeft");
            adapter.UpdateCommand.Parameters.Add("@PictureGalleryModuleTop", DbType.Int32, 4, "PictureGalleryModuleTop");
            adapter.UpdateCommand.Parameters.Add("@PictureID", DbType.Int32, 4, "PictureID");
            adapter.UpdateCommand.Parameters.Add("@FirstButtonID", DbType.Int32, 4, "FirstButtonID");
            adapter.UpdateCommand.Parameters.Add("@NextButtonID", DbType.Int32, 4, "NextButtonID");
            adapter.UpdateCommand.Parameters.Add("@PreviousButtonID", DbType.Int32, 4, "PreviousButtonID");
            adapter.UpdateCommand.Parameters.Add("@LastButtonID", DbType.Int32, 4, "LastButtonID");
            adapter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Erzeuge das DataSet
            DataSet ds = new DataSet("CloudPictureGalleryModules");

            // Fülle das DataSet mit der Adapter-Get- / Insert-Command
            adapter.Fill(ds);

            // Patching der Datenwerte
            DataTable table = ds.Tables[0];
            DataRow newRow;

            if (_finalePictureHidden)
            {
                newRow = table.NewRow();
                table.Rows.Add(newRow);
            }
            else
            {
                newRow = table.Rows[0];
            }

            newRow["PictureGalleryModuleID"] = PictureGalleryModuleID;
            newRow["PageID"] = PageID;
            newRow["PictureGalleryModuleName"] = PictureGalleryModuleName;
            newRow["PictureGalleryModuleLeft"] = PictureGalleryModuleLeft;
            newRow["PictureGalleryModuleTop"] = PictureGalleryModuleTop;
            newRow["PictureID"] = PictureID;
            newRow["FirstButtonID"] = FirstButtonID;
            newRow["NextButtonID"] = NextButtonID;
            newRow["PreviousButtonID"] = PreviousButtonID;
            newRow["LastButtonID"] = LastButtonID;
            newRow["TransitionID"] = TransitionID;

            // Update der aktuelle Änderung in die Tabellen
            adapter.Update(ds);

            return true;
        }

        /// <summary>
        /// Schließt den Reader, falls er noch offen ist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseReaderIfOpen()
        {
            if (!reader.IsClosed)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PictureGallery()
        {
            // Initialisiere Properties-Werte
            PictureGalleryModuleName = string.Empty;
            TransitionID = -1;
        }
    }
}
