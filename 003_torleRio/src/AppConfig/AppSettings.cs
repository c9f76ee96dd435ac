/*
 * Loads and saves one row of window, shutdown, idle-page and display settings from an SQLite table
 * named Option, through the shared connection exposed by torleRio.App. Reading takes two steps:
 * OpenReader runs a one-row query and keeps the data reader in a field, then LoadSettings copies
 * that row into the properties. CloseReaderIfOpen or Dispose releases the reader afterwards.
 * SaveSettings does not use that reader: it fills a DataSet with the same query, writes the
 * properties into a row, and lets a data adapter insert or update depending on the new-record
 * flag.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows;

namespace AppConfig
{
    class AppSettings : IDisposable
    {
        /// <summary>
        /// Chooses the write path in SaveSettings: true adds a new row, which the adapter inserts,
        /// and false edits the first row that was read, which the adapter updates.
        /// </summary>
        bool IsCreated = false;
        string _Version;
        string _Password;
        int _HomePageID;
        double _WindowWidth;
        double _WindowHeight;
        double _WindowLeft;
        double _WindowTop;
        bool _FullScreen;
        bool _AutoShutdown;
        DateTime _ShutdownTime;
        bool _EnableIdlePage;
        int _IdleSeconds;
        int _IdlePageID;
        bool _HideCursor;
        bool _HideRightClickMenu;
        string _PlayerKey;
        /// <summary>
        /// Set by OpenReader and read by LoadSettings and CloseReaderIfOpen, so OpenReader must run
        /// first or those calls dereference null.
        /// </summary>
        SQLiteDataReader _Reader;

        /// <summary>
        /// Defaults used when no stored row exists; the fields not set here keep zero, false or
        /// 0.0.
        /// </summary>
        public AppSettings()
        {
            _Version = "VERSION";
            _Password = "";
            _ShutdownTime = DateTime.MinValue;
            _PlayerKey = "";
        }

        /// <summary>
        /// Exposes the IsCreated flag; callers set it to true before SaveSettings when the table
        /// has no row yet.
        /// </summary>
        public bool GetIsNewRecord() { return IsCreated; }
        public void SetIsNewRecord(bool value) { IsCreated = value; }

        public string Version { get { return _Version; } set { _Version = value; } }
        public string Password { get { return _Password; } set { _Password = value; } }
        public int HomePageID { get { return _HomePageID; } set { _HomePageID = value; } }
        public double WindowWidth { get { return _WindowWidth; } set { _WindowWidth = value; } }
        public double WindowHeight { get { return _WindowHeight; } set { _WindowHeight = value; } }
        public double WindowLeft { get { return _WindowLeft; } set { _WindowLeft = value; } }
        public double WindowTop { get { return _WindowTop; } set { _WindowTop = value; } }
        public bool FullScreen { get { return _FullScreen; } set { _FullScreen = value; } }
        public bool AutoShutdown { get { return _AutoShutdown; } set { _AutoShutdown = value; } }
        public DateTime ShutdownTime { get { return _ShutdownTime; } set { _ShutdownTime = value; } }
        public bool EnableIdlePage { get { return _EnableIdlePage; } set { _EnableIdlePage = value; } }
        public int IdleSeconds { get { return _IdleSeconds; } set { _IdleSeconds = value; } }
        public int IdlePageID { get { return _IdlePageID; } set { _IdlePageID = value; } }
        public bool HideCursor { get { return _HideCursor; } set { _HideCursor = value; } }
        public bool HideRightClickMenu { get { return _HideRightClickMenu; } set { _HideRightClickMenu = value; } }
        public string PlayerKey { get { return _PlayerKey; } set { _PlayerKey = value; } }
        /// <summary>
        /// The command runs on the shared connection, and the reader stays open until
        /// CloseReaderIfOpen or Dispose is called.
        /// </summary>
        public void OpenReader()
        {
            // Limit 1 keeps only the first row, so settings behave as a single record.
            string sql = "Select Version, Password, HomePageID, WindowWidth, WindowHeight, WindowLeft, WindowTop, FullScreen, AutoShutdown, ShutdownTime, EnableIdlePage, IdleSeconds, IdlePageID, HideCursor, HideRightClickMenu, SPK from Option Limit 1";
            var command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = sql;
            _Reader = command.ExecuteReader();
        }
        /// <summary>
        /// Returns false when the query gave no row, and the properties then keep their earlier
        /// values. A second call after a successful one also returns false, because the reader has
        /// moved past its only row.
        /// </summary>
        public bool LoadSettings()
        {
            // Advances the reader onto the row; without this the Get calls below have no current
            // row to read.
            if (!_Reader.Read())
                return false;
            // Columns are looked up by name, so their order in the SELECT does not matter. A NULL
            // in any column makes the typed Get call throw.
            Version = _Reader.GetString(_Reader.GetOrdinal("Version"));
            Password = _Reader.GetString(_Reader.GetOrdinal("Password"));
            HomePageID = _Reader.GetInt32(_Reader.GetOrdinal("HomePageID"));
            WindowWidth = _Reader.GetDouble(_Reader.GetOrdinal("WindowWidth"));
            WindowHeight = _Reader.GetDouble(_Reader.GetOrdinal("WindowHeight"));
            WindowLeft = _Reader.GetDouble(_Reader.GetOrdinal("WindowLeft"));
            WindowTop = _Reader.GetDouble(_Reader.GetOrdinal("WindowTop"));
            // Integer flags are stored as 1 or 0; any value other than 1, such as 2, loads as
            // false.
            FullScreen = _Reader.GetInt32(_Reader.GetOrdinal("FullScreen")) == 1;
            AutoShutdown = _Reader.GetInt32(_Reader.GetOrdinal("AutoShutdown")) == 1;
            ShutdownTime = _Reader.GetDateTime(_Reader.GetOrdinal("ShutdownTime"));
            EnableIdlePage = _Reader.GetInt32(_Reader.GetOrdinal("EnableIdlePage")) == 1;
            IdleSeconds = _Reader.GetInt32(_Reader.GetOrdinal("IdleSeconds"));
            IdlePageID = _Reader.GetInt32(_Reader.GetOrdinal("IdlePageID"));
            HideCursor = _Reader.GetInt32(_Reader.GetOrdinal("HideCursor")) == 1;
            HideRightClickMenu = _Reader.GetInt32(_Reader.GetOrdinal("HideRightClickMenu")) == 1;
            // The column SPK feeds the PlayerKey property.
            PlayerKey = _Reader.GetString(_Reader.GetOrdinal("SPK"));
            return true;
        }
        /// <summary>
        /// Always returns true when it finishes; database errors propagate as exceptions.
        /// </summary>
        public bool SaveSettings()
        {
            string sql = "Select Version, Password, HomePageID, WindowWidth, WindowHeight, WindowLeft, WindowTop, FullScreen, AutoShutdown, ShutdownTime, EnableIdlePage, IdleSeconds, IdlePageID, HideCursor, HideRightClickMenu, SPK from Option Limit 1";
            var command = new SQLiteCommand(torleRio.App.Connection);
            command.CommandText = sql;
            // The adapter uses the SELECT only to fill the DataSet with the table schema and the
            // current row.
            var da = new SQLiteDataAdapter(command);
            da.InsertCommand = new SQLiteCommand("Insert Into Option(Version, Password, HomePageID, WindowWidth, WindowHeight, WindowLeft, WindowTop, FullScreen, AutoShutdown, ShutdownTime, EnableIdlePage, IdleSeconds, IdlePageID, HideCursor, HideRightClickMenu, SPK) Values (@Version, @Password, @HomePageID, @WindowWidth, @WindowHeight, @WindowLeft, @WindowTop, @FullScreen, @AutoShutdown, @ShutdownTime, @EnableIdlePage, @IdleSeconds, @IdlePageID, @HideCursor, @HideRightClickMenu, @SPK)", torleRio.App.Connection);
            // The last argument is the source column, which binds each parameter to the DataRow
            // column of the same name when the adapter writes a row. The sizes are length hints
            // for the provider.
            da.InsertCommand.Parameters.Add("@Version", DbType.String, 8, "Version");
            da.InsertCommand.Parameters.Add("@Password", DbType.String, 255, "Password");
            da.InsertCommand.Parameters.Add("@HomePageID", DbType.Int32, 4, "HomePageID");
            da.InsertCommand.Parameters.Add("@WindowWidth", DbType.Double, 8, "WindowWidth");
            da.InsertCommand.Parameters.Add("@WindowHeight", DbType.Double, 8, "WindowHeight");
            da.InsertCommand.Parameters.Add("@WindowLeft", DbType.Double, 8, "WindowLeft");
            da.InsertCommand.Parameters.Add("@WindowTop", DbType.Double, 8, "WindowTop");
            da.InsertCommand.Parameters.Add("@FullScreen", DbType.Int32, 4, "FullScreen");
            da.InsertCommand.Parameters.Add("@AutoShutdown", DbType.Int32, 4, "AutoShutdown");
            da.InsertCommand.Parameters.Add("@ShutdownTime", DbType.DateTime, 8, "ShutdownTime");
            da.InsertCommand.Parameters.Add("@EnableIdlePage", DbType.Int32, 4, "EnableIdlePage");
            da.InsertCommand.Parameters.Add("@IdleSeconds", DbType.Int32, 4, "IdleSeconds");
            da.InsertCommand.Parameters.Add("@IdlePageID", DbType.Int32, 4, "IdlePageID");
            da.InsertCommand.Parameters.Add("@HideCursor", DbType.Int32, 4, "HideCursor");
            da.InsertCommand.Parameters.Add("@HideRightClickMenu", DbType.Int32, 4, "HideRightClickMenu");
            da.InsertCommand.Parameters.Add("@SPK", DbType.String, 512, "SPK");
            // This statement has no WHERE clause, so it writes these values into every row of
            // Option.
            da.UpdateCommand = new SQLiteCommand("Update Option Set Version = @Version, Password = @Password, HomePageID = @HomePageID, WindowWidth = @WindowWidth, WindowHeight = @WindowHeight, WindowLeft = @WindowLeft, WindowTop = @WindowTop, FullScreen = @FullScreen, AutoShutdown = @AutoShutdown, ShutdownTime = @ShutdownTime, EnableIdlePage = @EnableIdlePage, IdleSeconds = @IdleSeconds, IdlePageID = @IdlePageID, HideCursor = @HideCursor, HideRightClickMenu = @HideRightClickMenu, SPK = @SPK", torleRio.App.Connection);
            da.UpdateCommand.Parameters.Add("@Version", DbType.String, 8, "Version");
            da.UpdateCommand.Parameters.Add("@Password", DbType.String, 255, "Password");
            da.UpdateCommand.Parameters.Add("@HomePageID", DbType.Int32, 4, "HomePageID");
            da.UpdateCommand.Parameters.Add("@WindowWidth", DbType.Double, 8, "WindowWidth");
            da.UpdateCommand.Parameters.Add("@WindowHeight", DbType.Double, 8, "WindowHeight");
            da.UpdateCommand.Parameters.Add("@WindowLeft", DbType.Double, 8, "WindowLeft");
            da.UpdateCommand.Parameters.Add("@WindowTop", DbType.Double, 8, "WindowTop");
            da.UpdateCommand.Parameters.Add("@FullScreen", DbType.Int32, 4, "FullScreen");
            da.UpdateCommand.Parameters.Add("@AutoShutdown", DbType.Int32, 4, "AutoShutdown");
            da.UpdateCommand.Parameters.Add("@ShutdownTime", DbType.DateTime, 8, "ShutdownTime");
            da.UpdateCommand.Parameters.Add("@EnableIdlePage", DbType.Int32, 4, "EnableIdlePage");
            da.UpdateCommand.Parameters.Add("@IdleSeconds", DbType.Int32, 4, "IdleSeconds");
            da.UpdateCommand.Parameters.Add("@IdlePageID", DbType.Int32, 4, "IdlePageID");
            da.UpdateCommand.Parameters.Add("@HideCursor", DbType.Int32, 4, "HideCursor");
            da.UpdateCommand.Parameters.Add("@HideRightClickMenu", DbType.Int32, 4, "HideRightClickMenu");
            da.UpdateCommand.Parameters.Add("@SPK", DbType.String, 512, "SPK");
            var ds = new DataSet("dsOption");
            // After Fill, every loaded row is Unchanged; only rows that are added or edited later
            // are written by Update.
            da.Fill(ds);
            var dt = ds.Tables[0];
            DataRow row;
            // When the flag is false, the table must already hold a row, because Rows[0] on an
            // empty table throws IndexOutOfRangeException.
            if (IsCreated)
            {
                // A row added through Rows.Add is marked Added, which makes da.Update run
                // InsertCommand for it.
                row = dt.NewRow();
                dt.Rows.Add(row);
            }
            else
                row = dt.Rows[0];
            row["Version"] = Version;
            row["Password"] = Password;
            row["HomePageID"] = HomePageID;
            row["WindowWidth"] = WindowWidth;
            row["WindowHeight"] = WindowHeight;
            row["WindowLeft"] = WindowLeft;
            row["WindowTop"] = WindowTop;
            // Writes 1 or 0 to match the integer comparison in LoadSettings.
            row["FullScreen"] = FullScreen ? 1 : 0;
            row["AutoShutdown"] = AutoShutdown ? 1 : 0;
            row["ShutdownTime"] = ShutdownTime;
            row["EnableIdlePage"] = EnableIdlePage;
            row["IdleSeconds"] = IdleSeconds;
            row["IdlePageID"] = IdlePageID;
            row["HideCursor"] = HideCursor;
            row["HideRightClickMenu"] = HideRightClickMenu;
            row["SPK"] = PlayerKey;
            // Sends the pending Added or Modified row to the database. The flag is left as it is,
            // so a second save with it still true adds another row.
            da.Update(ds);
            return true;
        }
        /// <summary>
        /// Assumes OpenReader ran; closing an already closed reader is skipped.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!_Reader.IsClosed)
                _Reader.Close();
        }
        public void Dispose()
        {
            // Setting the field to null makes a second Dispose call do nothing.
            if (_Reader != null)
            {
                _Reader.Dispose();
                _Reader = null;
            }
        }
    }
}
