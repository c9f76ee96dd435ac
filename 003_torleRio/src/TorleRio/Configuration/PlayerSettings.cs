/*
 * Keeps the player's configuration in memory and moves it to and from the SQLite database reached
 * through App.Connection. Loading takes three steps: OpenReader runs the query and keeps the
 * reader in a field, LoadSettings copies the first row into the properties, and CloseReader or
 * Dispose releases the reader. Saving is separate: SaveSettings fills a DataSet from the Settings
 * table, writes the properties into one row and lets a data adapter send it back. The NewSetting
 * flag, set through SetLoaded, decides whether that save adds a new row or rewrites the first
 * existing one.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows;
using torleRio;

namespace TorleRio.Configuration
{
    class PlayerSettings : IDisposable
    {
        /// <summary>
        /// When true, SaveSettings appends a new row instead of editing the first one; only
        /// SetLoaded changes it, and it starts false.
        /// </summary>
        private bool NewSetting;
        /// <summary>
        /// Reader opened by OpenReader and shared with LoadSettings and CloseReader; it is null
        /// until OpenReader runs and again after Dispose.
        /// </summary>
        private IDataReader reader;

        //Version
        public string Version { get; set; }

        //Geral
        public int HomePageID { get; set; }
        public double WindowWidth { get; set; }
        public double WindowHeight { get; set; }
        public double WindowLeft { get; set; }
        public double WindowTop { get; set; }
        public bool FullScreen { get; set; }
        public bool AutoShutdown { get; set; }
        public DateTime ShutdownTime { get; set; }

        //Idle
        public bool EnableIdlePage { get; set; }
        public int IdleSeconds { get; set; }
        public int IdlePageID { get; set; }

        //Avançado
        public bool HideCursor { get; set; }
        public bool HideRightClickMenu { get; set; }

        //Servidor
        public string SPK { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Defaults used when no stored row is read: empty strings, zeros, false flags and
        /// DateTime.MinValue, so a fresh instance can be saved without null strings.
        /// </summary>
        public PlayerSettings()
        {
            //reinicia os valores.
            Version = "1.0.0.0";
            Password = "";
            HomePageID = 0;
            WindowWidth = 0;
            WindowHeight = 0;
            WindowLeft = 0;
            WindowTop = 0;
            FullScreen = false;
            AutoShutdown = false;
            ShutdownTime = DateTime.MinValue;
            EnableIdlePage = false;
            IdleSeconds = 0;
            IdlePageID = 0;
            HideCursor = false;
            HideRightClickMenu = false;
            SPK = "";
        }

        /// <summary>
        /// Returns the NewSetting flag, the same value SaveSettings checks to choose between adding
        /// and editing a row.
        /// </summary>
        public bool GetLoaded()
        {
            return NewSetting;
        }

        public void SetLoaded(bool value)
        {
            NewSetting = value;
        }

        /// <summary>
        /// Setting the field to null after disposing makes a second call do nothing.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        #region Load
        /// <summary>
        /// Must run before LoadSettings or CloseReader, which use the reader without a null check;
        /// ExecuteReader needs the connection held by App to be open already.
        /// </summary>
        public void OpenReader()
        {
            //inicia consulta
            SQLiteCommand myCommand = new SQLiteCommand(App.Connection);
            myCommand.CommandText = "SELECT * FROM preferences";

            //inicia o leitor
            reader = myCommand.ExecuteReader();
        }

        /// <summary>
        /// Copies only the current row of the open reader into the properties, and returns false
        /// with the properties unchanged when no row is left. Each column is looked up by name, so
        /// a missing column makes GetOrdinal throw. A second call moves on to the next row.
        /// </summary>
        public bool LoadSettings()
        {
            //texto código
            int code = 0;

            //le o arquivo
            if (!reader.Read())
                return false;

            code = reader.GetOrdinal("Version");
            // The typed getters do not accept NULL, so every column read here needs a stored value
            // or the read throws.
            Version = reader.GetString(code);

            code = reader.GetOrdinal("Password");
            Password = reader.GetString(code);

            code = reader.GetOrdinal("AutoShutdown");
            // Flags are stored as integers and only 1 counts as true, so a stored 2 or -1 loads as
            // false.
            AutoShutdown = (reader.GetInt32(code) == 1);

            code = reader.GetOrdinal("WindowWidth");
            WindowWidth = reader.GetDouble(code);

            code = reader.GetOrdinal("WindowHeight");
            WindowHeight = reader.GetDouble(code);

            code = reader.GetOrdinal("WindowLeft");
            WindowLeft = reader.GetDouble(code);

            code = reader.GetOrdinal("WindowTop");
            WindowTop = reader.GetDouble(code);

            code = reader.GetOrdinal("FullScreen");
            FullScreen = (reader.GetInt32(code) == 1);

            code = reader.GetOrdinal("ShutdownTime");
            ShutdownTime = reader.GetDateTime(code);

            code = reader.GetOrdinal("EnableIdlePage");
            EnableIdlePage = (reader.GetInt32(code) == 1);

            code = reader.GetOrdinal("IdleSeconds");
            IdleSeconds = reader.GetInt32(code);

            code = reader.GetOrdinal("IdlePageID");
            IdlePageID = reader.GetInt32(code);

            code = reader.GetOrdinal("HideCursor");
            HideCursor = (reader.GetInt32(code) == 1);

            code = reader.GetOrdinal("HideRightClickMenu");
            HideRightClickMenu = (reader.GetInt32(code) == 1);

            code = reader.GetOrdinal("HomePageID");
            HomePageID = reader.GetInt32(code);

            code = reader.GetOrdinal("SPK");
            SPK = reader.GetString(code);

            return true;
        }

        /// <summary>
        /// Needs OpenReader to have run first; the closed reader stays in the field until Dispose
        /// releases it.
        /// </summary>
        public void CloseReader()
        {
            if (!reader.IsClosed)
                reader.Close();
        }
        #endregion

        #region Save
        /// <summary>
        /// Loads every row of the Settings table, edits or adds one row from the properties and
        /// writes it back. It returns true whenever it finishes, and database errors come out as
        /// exceptions.
        /// </summary>
        public bool SaveSettings()
        {

            string query = "SELECT * FROM Settings";
            SQLiteCommand command = new SQLiteCommand(App.Connection);
            command.CommandText = query;
            // The adapter's select command only fills the DataSet; the insert and update commands
            // below do the writing.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);

            //Insert
            adapter.InsertCommand = new SQLiteCommand("INSERT OR REPLACE INTO Settings (Version, Password, WindowWidth, WindowHeight, WindowLeft, WindowTop, FullScreen, AutoShutdown, ShutdownTime, EnableIdlePage, IdleSeconds, IdlePageID, HideCursor, HideRightClickMenu, HomePageID, SPK) VALUES (@Version, @Password, @WindowWidth, @WindowHeight, @WindowLeft, @WindowTop, @FullScreen, @AutoShutdown, @ShutdownTime, @EnableIdlePage, @IdleSeconds, @IdlePageID, @HideCursor, @HideRightClickMenu, @HomePageID, @SPK)", App.Connection);

            adapter.InsertCommand.Parameters.Add("@Version", DbType.String, 8, "Version");
            adapter.InsertCommand.Parameters.Add("@Password", DbType.String, 255, "Password");
            adapter.InsertCommand.Parameters.Add("@HomePageID", DbType.Int32, 4, "HomePageID");
            adapter.InsertCommand.Parameters.Add("@WindowWidth", DbType.Double, 8, "WindowWidth");
            adapter.InsertCommand.Parameters.Add("@WindowHeight", DbType.Double, 8, "WindowHeight");
            adapter.InsertCommand.Parameters.Add("@WindowLeft", DbType.Double, 8, "WindowLeft");
            adapter.InsertCommand.Parameters.Add("@WindowTop", DbType.Double, 8, "WindowTop");
            adapter.InsertCommand.Parameters.Add("@FullScreen", DbType.Int32, 4, "FullScreen");
            adapter.InsertCommand.Parameters.Add("@AutoShutdown", DbType.Int32, 4, "AutoShutdown");
            adapter.InsertCommand.Parameters.Add("@ShutdownTime", DbType.DateTime, 8, "ShutdownTime");
            adapter.InsertCommand.Parameters.Add("@EnableIdlePage", DbType.Int32, 4, "EnableIdlePage");
            adapter.InsertCommand.Parameters.Add("@IdleSeconds", DbType.Int32, 4, "IdleSeconds");
            adapter.InsertCommand.Parameters.Add("@IdlePageID", DbType.Int32, 4, "IdlePageID");
            adapter.InsertCommand.Parameters.Add("@HideCursor", DbType.Int32, 4, "HideCursor");
            adapter.InsertCommand.Parameters.Add("@HideRightClickMenu", DbType.Int32, 4, "HideRightClickMenu");
            adapter.InsertCommand.Parameters.Add("@SPK", DbType.String, 512, "SPK");

            //Update
            query = "UPDATE Settings SET Version = @Version, Password = @Password, WindowWidth = @WindowWidth, WindowHeight = @WindowHeight, WindowLeft = @WindowLeft, WindowTop = @WindowTop, FullScreen = @FullScreen, AutoShutdown = @AutoShutdown, ShutdownTime = @ShutdownTime, EnableIdlePage = @EnableIdlePage, IdleSeconds = @IdleSeconds, IdlePageID = @IdlePageID, HideCursor = @HideCursor, HideRightClickMenu = @HideRightClickMenu, HomePageID = @HomePageID, SPK = @SPK WHERE Version = @Version";

            adapter.UpdateCommand = new SQLiteCommand(query, App.Connection);
            adapter.UpdateCommand.Parameters.Add("@Version", DbType.String, 8, "Version");
            adapter.UpdateCommand.Parameters.Add("@Password", DbType.String, 255, "Password");
            adapter.UpdateCommand.Parameters.Add("@HomePageID", DbType.Int32, 4, "HomePageID");
            adapter.UpdateCommand.Parameters.Add("@WindowWidth", DbType.Double, 8, "WindowWidth");
            adapter.UpdateCommand.Parameters.Add("@WindowHeight", DbType.Double, 8, "WindowHeight");
            adapter.UpdateCommand.Parameters.Add("@WindowLeft", DbType.Double, 8, "WindowLeft");
            adapter.UpdateCommand.Parameters.Add("@WindowTop", DbType.Double, 8, "WindowTop");
            adapter.UpdateCommand.Parameters.Add("@FullScreen", DbType.Int32, 4, "FullScreen");
            adapter.UpdateCommand.Parameters.Add("@AutoShutdown", DbType.Int32, 4, "AutoShutdown");
            adapter.UpdateCommand.Parameters.Add("@ShutdownTime", DbType.DateTime, 8, "ShutdownTime");
            adapter.UpdateCommand.Parameters.Add("@EnableIdlePage", DbType.Int32, 4, "EnableIdlePage");
            adapter.UpdateCommand.Parameters.Add("@IdleSeconds", DbType.Int32, 4, "IdleSeconds");
            adapter.UpdateCommand.Parameters.Add("@IdlePageID", DbType.Int32, 4, "IdlePageID");
            adapter.UpdateCommand.Parameters.Add("@HideCursor", DbType.Int32, 4, "HideCursor");
            adapter.UpdateCommand.Parameters.Add("@HideRightClickMenu", DbType.Int32, 4, "HideRightClickMenu");
            adapter.UpdateCommand.Parameters.Add("@SPK", DbType.String, 512, "SPK");

            //Executa comandos
            DataSet ds = new DataSet("Settings");
            // Fill leaves the loaded rows marked unchanged, so Update later sends only the row
            // added or edited below.
            adapter.Fill(ds);

            DataTable dt = ds.Tables[0];
            DataRow row;

            // With NewSetting false the table must already hold a row; an empty table makes
            // Rows[0] throw.
            if (NewSetting)
            {
                //Nova linha na tabela
                row = dt.NewRow();
                // Adding the row marks it as Added, so Update sends it through the insert command;
                // an edited existing row is Modified and goes through the update command instead.
                dt.Rows.Add(row);
            }
            else
            {
                //Pega a primeira linha na tabela
                row = dt.Rows[0];
            }

            row["Version"] = Version;
            row["Password"] = Password;
            row["HomePageID"] = HomePageID;
            row["WindowWidth"] = WindowWidth;
            row["WindowHeight"] = WindowHeight;
            row["WindowLeft"] = WindowLeft;
            row["WindowTop"] = WindowTop;
            // FullScreen and AutoShutdown go in as 1 or 0, the integer form LoadSettings turns
            // back into flags.
            row["FullScreen"] = FullScreen ? 1 : 0;
            row["AutoShutdown"] = AutoShutdown ? 1 : 0;
            row["ShutdownTime"] = ShutdownTime;
            row["EnableIdlePage"] = EnableIdlePage;
            row["IdleSeconds"] = IdleSeconds;
            row["IdlePageID"] = IdlePageID;
            row["HideCursor"] = HideCursor;
            row["HideRightClickMenu"] = HideRightClickMenu;
            row["SPK"] = SPK;

            // For each added or modified row, Update runs the matching command, then accepts the
            // changes in the DataSet.
            adapter.Update(ds);
            return true;
        }
        #endregion
    }
}
