/*
 * Holds one row of application settings in memory and moves it to and from a SQLite table named
 * SystemSettings. Loading takes three calls in order: OpenSettingsReader runs the select and keeps
 * the reader in a field, ReadSettings copies the current row into the fields, and
 * CloseReaderIfOpen or Dispose ends the read. Saving goes through a data adapter. SaveSettings
 * fills a DataSet, then either appends a new row or edits the first row, depending on the
 * record-exists flag, and lets the adapter send an INSERT or an UPDATE. On-off settings are stored
 * as integer columns, and the properties expose each field to the rest of the program.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace App.Configuration
{
    /// <summary>
    /// The fields keep their initializer defaults until ReadSettings overwrites them, so a save
    /// made before any read writes those defaults to the table.
    /// </summary>
    class AppSettings : IDisposable
    {
        /// <summary>
        /// Chooses the save path: false makes SaveSettings add a new row, true makes it edit the
        /// first row already in the table. ReadSettings does not change this flag, so the caller
        /// sets it.
        /// </summary>
        private bool _recordExists;
        /// <summary>
        /// Kept as object but always assigned strings, because the Version getter casts it back to
        /// string. The adapter parameter for this column has size 8.
        /// </summary>
        private object _version = "V4.0";
        private object _password = "";
        private int _homePageID;
        private double _windowWidth;
        private double _windowHeight;
        private double _windowLeft;
        private double _windowTop;
        private bool _fullScreen;
        private bool _autoShutdown;
        /// <summary>
        /// DateTime.MinValue marks a shutdown time that has not been set or read yet.
        /// </summary>
        private DateTime _shutdownTime = DateTime.MinValue;
        private bool _enableIdlePage;
        private int _idleSeconds;
        private int _idlePageID;
        private bool _hideCursor;
        private bool _hideRightClickMenu;
        /// <summary>
        /// Backs the ExtraData property and is stored in the SPK column, with a parameter size of
        /// 512.
        /// </summary>
        private object _spk = "";
        /// <summary>
        /// Set only by OpenSettingsReader. ReadSettings and CloseReaderIfOpen use it without a null
        /// check, so both must come after it is opened.
        /// </summary>
        private SQLiteDataReader sqliteDatareader;

        /// <summary>
        /// Releases only the stored reader. Nulling the field makes a second call do nothing, but
        /// after that CloseReaderIfOpen would fail on the null reader.
        /// </summary>
        public void Dispose()
        {
            if (sqliteDatareader != null)
            {
                sqliteDatareader.Dispose();
                sqliteDatareader = null;
            }
        }

        public bool GetRecordExists()
        {
            return _recordExists;
        }

        public void SetRecordExists(bool value)
        {
            _recordExists = value;
        }

        /// <summary>
        /// Saves the in-memory settings by running the adapter's disconnected edit cycle. It reads
        /// the whole table into a DataSet, changes one row, and writes back only that change. It
        /// returns true whenever it finishes, and any database error comes out as an exception.
        /// </summary>
        public bool SaveSettings(SQLiteConnection conn)
        {
            String sql = "select * from [SystemSettings]";
            SQLiteCommand cmd = new SQLiteCommand(conn);
            cmd.CommandText = sql;

            // The select query lets Fill learn the table's columns, so new rows created later have
            // the right schema.
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);

            SQLiteCommand cmdinsert = new SQLiteCommand("INSERT INTO [SystemSettings] (Version, Password, HomePageID, WindowWidth, WindowHeight, WindowLeft, WindowTop, FullScreen, AutoShutdown,ShutdownTime, EnableIdlePage, IdleSeconds, IdlePageID, HideCursor, HideRightClickMenu, SPK) Values (@Version, @Password, @HomePageID, @WindowWidth, @WindowHeight, @WindowLeft, @WindowTop, @FullScreen, @AutoShutdown,@ShutdownTime, @EnableIdlePage, @IdleSeconds, @IdlePageID, @HideCursor, @HideRightClickMenu, @SPK)", conn);
            da.InsertCommand = cmdinsert;
            // Each parameter is linked by name to a source column. During Update the adapter
            // copies that column's value from the changed row into the parameter.
            da.InsertCommand.Parameters.Add("@Version", System.Data.DbType.String, 8, "Version");
            da.InsertCommand.Parameters.Add("@Password", System.Data.DbType.String, 255, "Password");
            da.InsertCommand.Parameters.Add("@HomePageID", System.Data.DbType.Int32, 4, "HomePageID");
            da.InsertCommand.Parameters.Add("@WindowWidth", System.Data.DbType.Double, 8, "WindowWidth");
            da.InsertCommand.Parameters.Add("@WindowHeight", System.Data.DbType.Double, 8, "WindowHeight");
            da.InsertCommand.Parameters.Add("@WindowLeft", System.Data.DbType.Double, 8, "WindowLeft");
            da.InsertCommand.Parameters.Add("@WindowTop", System.Data.DbType.Double, 8, "WindowTop");
            da.InsertCommand.Parameters.Add("@FullScreen", System.Data.DbType.Int32, 4, "FullScreen");
            da.InsertCommand.Parameters.Add("@AutoShutdown", System.Data.DbType.Int32, 4, "AutoShutdown");
            da.InsertCommand.Parameters.Add("@ShutdownTime", System.Data.DbType.DateTime, 8, "ShutdownTime");
            da.InsertCommand.Parameters.Add("@EnableIdlePage", System.Data.DbType.Int32, 4, "EnableIdlePage");
            da.InsertCommand.Parameters.Add("@IdleSeconds", System.Data.DbType.Int32, 4, "IdleSeconds");
            da.InsertCommand.Parameters.Add("@IdlePageID", System.Data.DbType.Int32, 4, "IdlePageID");
            da.InsertCommand.Parameters.Add("@HideCursor", System.Data.DbType.Int32, 4, "HideCursor");
            da.InsertCommand.Parameters.Add("@HideRightClickMenu", System.Data.DbType.Int32, 4, "HideRightClickMenu");
            da.InsertCommand.Parameters.Add("@SPK", System.Data.DbType.String, 512, "SPK");

            // The UPDATE parameter set is built to match the INSERT one, so either command can
            // take its values from the same row.
            SQLiteCommand cmdupdate = new SQLiteCommand("UPDATE [SystemSettings] SET Version = @Version, Password = @Password, HomePageID = @HomePageID, WindowWidth = @WindowWidth, WindowHeight = @WindowHeight, WindowLeft = @WindowLeft, WindowTop = @WindowTop, FullScreen = @FullScreen, AutoShutdown = @AutoShutdown,ShutdownTime = @ShutdownTime, EnableIdlePage = @EnableIdlePage, IdleSeconds = @IdleSeconds, IdlePageID = @IdlePageID, HideCursor = @HideCursor, HideRightClickMenu = @HideRightClickMenu,SPK = @SPK", conn);
            da.UpdateCommand = cmdupdate;
            da.UpdateCommand.Parameters.Add("@Version", System.Data.DbType.String, 8, "Version");
            da.UpdateCommand.Parameters.Add("@Password", System.Data.DbType.String, 255, "Password");
            da.UpdateCommand.Parameters.Add("@HomePageID", System.Data.DbType.Int32, 4, "HomePageID");
            da.UpdateCommand.Parameters.Add("@WindowWidth", System.Data.DbType.Double, 8, "WindowWidth");
            da.UpdateCommand.Parameters.Add("@WindowHeight", System.Data.DbType.Double, 8, "WindowHeight");
            da.UpdateCommand.Parameters.Add("@WindowLeft", System.Data.DbType.Double, 8, "WindowLeft");
            da.UpdateCommand.Parameters.Add("@WindowTop", System.Data.DbType.Double, 8, "WindowTop");
            da.UpdateCommand.Parameters.Add("@FullScreen", System.Data.DbType.Int32, 4, "FullScreen");
            da.UpdateCommand.Parameters.Add("@AutoShutdown", System.Data.DbType.Int32, 4, "AutoShutdown");
            da.UpdateCommand.Parameters.Add("@ShutdownTime", System.Data.DbType.DateTime, 8, "ShutdownTime");
            da.UpdateCommand.Parameters.Add("@EnableIdlePage", System.Data.DbType.Int32, 4, "EnableIdlePage");
            da.UpdateCommand.Parameters.Add("@IdleSeconds", System.Data.DbType.Int32, 4, "IdleSeconds");
            da.UpdateCommand.Parameters.Add("@IdlePageID", System.Data.DbType.Int32, 4, "IdlePageID");
            da.UpdateCommand.Parameters.Add("@HideCursor", System.Data.DbType.Int32, 4, "HideCursor");
            da.UpdateCommand.Parameters.Add("@HideRightClickMenu", System.Data.DbType.Int32, 4, "HideRightClickMenu");
            da.UpdateCommand.Parameters.Add("@SPK", System.Data.DbType.String, 512, "SPK");

            DataSet ds = new DataSet("SystemSettings");
            // Fill places the table's rows, possibly none, in the first table of the DataSet.
            da.Fill(ds);
            DataTable changeTable = ds.Tables[0];
            DataRow dr;
            // A row added here is marked Added, so Update sends it with the INSERT command.
            if (!_recordExists)
            {
                dr = changeTable.NewRow();
                changeTable.Rows.Add(dr);
            }
            else
            {
                // If the flag is true but the table is empty, indexing row 0 throws instead of
                // inserting. A row edited here is marked Modified and goes through the UPDATE
                // command.
                dr = changeTable.Rows[0];
            }
            dr["Version"] = _version;
            dr["Password"] = _password;
            dr["HomePageID"] = _homePageID;
            dr["WindowWidth"] = _windowWidth;
            dr["WindowHeight"] = _windowHeight;
            dr["WindowLeft"] = _windowLeft;
            dr["WindowTop"] = _windowTop;
            // Booleans become 1 or 0 here, and ReadSettings reads them back with a check for
            // exactly 1.
            dr["FullScreen"] = _fullScreen ? 1 : 0;
            dr["AutoShutdown"] = _autoShutdown ? 1 : 0;
            dr["ShutdownTime"] = _shutdownTime;
            dr["EnableIdlePage"] = _enableIdlePage;
            dr["IdleSeconds"] = _idleSeconds;
            dr["IdlePageID"] = _idlePageID;
            dr["HideCursor"] = _hideCursor;
            dr["HideRightClickMenu"] = _hideRightClickMenu;
            dr["SPK"] = _spk;
            // The adapter picks the command from each row's state: Added runs cmdinsert, Modified
            // runs cmdupdate, and unchanged rows are skipped.
            da.Update(ds);
            return true;
        }

        /// <summary>
        /// Starts a forward-only read of all settings rows. The connection must already be open,
        /// because ExecuteReader needs one. The reader stays open in the field until
        /// CloseReaderIfOpen or Dispose.
        /// </summary>
        public void OpenSettingsReader(SQLiteConnection conn)
        {
            String sql = "select * from [SystemSettings]";

            SQLiteCommand cmd = new SQLiteCommand(conn);
            cmd.CommandText = sql;
            sqliteDatareader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Moves the reader forward one row and copies every column into the fields. It returns
        /// false when no row is left, and the fields then keep their old values. Calling it again
        /// reads the next row, so with several rows the last one read wins.
        /// </summary>
        public bool ReadSettings()
        {
            if (!sqliteDatareader.Read())
                return false;

            // Columns are found by name, not position, so the order of columns in the table does
            // not matter.
            int n = sqliteDatareader.GetOrdinal("Version");
            _version = sqliteDatareader.GetString(n);
            n = sqliteDatareader.GetOrdinal("Password");
            _password = sqliteDatareader.GetString(n);
            n = sqliteDatareader.GetOrdinal("HomePageID");
            _homePageID = sqliteDatareader.GetInt32(n);
            n = sqliteDatareader.GetOrdinal("WindowWidth");
            _windowWidth = sqliteDatareader.GetDouble(n);
            n = sqliteDatareader.GetOrdinal("WindowHeight");
            _windowHeight = sqliteDatareader.GetDouble(n);
            n = sqliteDatareader.GetOrdinal("WindowLeft");
            _windowLeft = sqliteDatareader.GetDouble(n);
            n = sqliteDatareader.GetOrdinal("WindowTop");
            _windowTop = sqliteDatareader.GetDouble(n);
            n = sqliteDatareader.GetOrdinal("FullScreen");
            // Only a stored value of exactly 1 turns the flag on. A 0, 2 or -1 all read as false.
            _fullScreen = (sqliteDatareader.GetInt32(n) == 1) ? true : false;
            n = sqliteDatareader.GetOrdinal("AutoShutdown");
            _autoShutdown = (sqliteDatareader.GetInt32(n) == 1) ? true : false;
            n = sqliteDatareader.GetOrdinal("ShutdownTime");
            // The stored value must convert to DateTime; the default DateTime.MinValue is replaced
            // by whatever the row holds.
            _shutdownTime = sqliteDatareader.GetDateTime(n);
            n = sqliteDatareader.GetOrdinal("EnableIdlePage");
            _enableIdlePage = (sqliteDatareader.GetInt32(n) == 1) ? true : false;
            n = sqliteDatareader.GetOrdinal("IdleSeconds");
            _idleSeconds = sqliteDatareader.GetInt32(n);
            n = sqliteDatareader.GetOrdinal("IdlePageID");
            _idlePageID = sqliteDatareader.GetInt32(n);
            n = sqliteDatareader.GetOrdinal("HideCursor");
            _hideCursor = (sqliteDatareader.GetInt32(n) == 1) ? true : false;
            n = sqliteDatareader.GetOrdinal("HideRightClickMenu");
            _hideRightClickMenu = (sqliteDatareader.GetInt32(n) == 1) ? true : false;
            n = sqliteDatareader.GetOrdinal("SPK");
            _spk = sqliteDatareader.GetString(n);
            return true;
        }

        /// <summary>
        /// Closes the reader but keeps the object in the field, so Dispose can still run afterward.
        /// It throws if OpenSettingsReader was never called or Dispose already cleared the field.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!sqliteDatareader.IsClosed)
                sqliteDatareader.Close();
        }

        public string Version
        {
            // The cast works because _version only ever holds strings, from its initializer, this
            // setter or ReadSettings.
            get { return (string)_version; }
            set { _version = value; }
        }

        public string Password
        {
            get { return (string)_password; }
            set { _password = value; }
        }

        public int HomePageID
        {
            get { return _homePageID; }
            set { _homePageID = value; }
        }

        public double WindowWidth
        {
            get { return _windowWidth; }
            set { _windowWidth = value; }
        }

        public double WindowHeight
        {
            get { return _windowHeight; }
            set { _windowHeight = value; }
        }

        public double WindowLeft
        {
            get { return _windowLeft; }
            set { _windowLeft = value; }
        }

        public double WindowTop
        {
            get { return _windowTop; }
            set { _windowTop = value; }
        }

        public bool FullScreen
        {
            get { return _fullScreen; }
            set { _fullScreen = value; }
        }

        public bool AutoShutdown
        {
            get { return _autoShutdown; }
            set { _autoShutdown = value; }
        }

        public DateTime ShutdownTime
        {
            get { return _shutdownTime; }
            set { _shutdownTime = value; }
        }

        public bool EnableIdlePage
        {
            get { return _enableIdlePage; }
            set { _enableIdlePage = value; }
        }

        public int IdleSeconds
        {
            get { return _idleSeconds; }
            set { _idleSeconds = value; }
        }

        public int IdlePageID
        {
            get { return _idlePageID; }
            set { _idlePageID = value; }
        }

        public bool HideCursor
        {
            get { return _hideCursor; }
            set { _hideCursor = value; }
        }

        public bool HideRightClickMenu
        {
            get { return _hideRightClickMenu; }
            set { _hideRightClickMenu = value; }
        }

        /// <summary>
        /// Exposes the SPK column's value under a different name. The getter casts the object field
        /// back to string.
        /// </summary>
        public string ExtraData
        {
            get { return (string)_spk; }
            set { _spk = value; }
        }
    }
}
