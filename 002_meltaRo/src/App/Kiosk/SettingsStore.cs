/*
 * Holds one row of kiosk preferences in fields and copies it to and from an SQLite table. Reading
 * takes two steps: OpenReader runs the preferences select and keeps the open reader in a field,
 * then ReadSettings copies the current row's columns into the fields. SaveSettings does not use
 * that reader; it fills a DataSet with the same select, picks a new or existing row according to
 * IsNew, copies the fields into it and lets a data adapter write it back. ReleaseReader closes the
 * kept reader and Dispose disposes it.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Data;

namespace App.Kiosk
{
    class SettingsStore : IDisposable
    {
        /// <summary>
        /// Decides in SaveSettings whether a fresh row is appended and sent through the insert
        /// command, or the first loaded row is edited and sent through the update command.
        /// </summary>
        bool mIsNew;

        /// <summary>
        /// Keeps these initial values until ReadSettings finds a row and overwrites them.
        /// </summary>
        string mVersion = PrefVersion.Version;
        string mPassword = string.Empty;
        int mHomePageID;
        double mWindowWidth;
        double mWindowHeight;
        double mWindowLeft;
        double mWindowTop;
        bool mFullScreen = false;
        bool mAutoShutdown = false;
        DateTime mShutdownTime = DateTime.MinValue;
        bool mEnableIdlePage = false;
        int mIdleSeconds;
        int mIdlePageID;
        bool mHideCursor;
        bool mHideRightClickMenu;
        string mSPK = string.Empty;
        /// <summary>
        /// Null until OpenReader runs and again after Dispose; ReadSettings and ReleaseReader both
        /// dereference it without a null check.
        /// </summary>
        SQLiteDataReader mReader;

        public bool IsNew
        {
            get { return mIsNew; }
            set { mIsNew = value; }
        }

        public string Version { get { return mVersion; } set { mVersion = value; } }
        public string Password { get { return mPassword; } set { mPassword = value; } }
        public int HomePageID { get { return mHomePageID; } set { mHomePageID = value; } }
        public double WindowWidth { get { return mWindowWidth; } set { mWindowWidth = value; } }
        public double WindowHeight { get { return mWindowHeight; } set { mWindowHeight = value; } }
        public double WindowLeft { get { return mWindowLeft; } set { mWindowLeft = value; } }
        public double WindowTop { get { return mWindowTop; } set { mWindowTop = value; } }
        public bool FullScreen { get { return mFullScreen; } set { mFullScreen = value; } }
        public bool AutoShutdown { get { return mAutoShutdown; } set { mAutoShutdown = value; } }
        public DateTime ShutdownTime { get { return mShutdownTime; } set { mShutdownTime = value; } }
        public bool EnableIdlePage { get { return mEnableIdlePage; } set { mEnableIdlePage = value; } }
        public int IdleSeconds { get { return mIdleSeconds; } set { mIdleSeconds = value; } }
        public int IdlePageID { get { return mIdlePageID; } set { mIdlePageID = value; } }
        public bool HideCursor { get { return mHideCursor; } set { mHideCursor = value; } }
        public bool HideRightClickMenu { get { return mHideRightClickMenu; } set { mHideRightClickMenu = value; } }
        public string SPK { get { return mSPK; } set { mSPK = value; } }

        /// <summary>
        /// The connection must already be open for ExecuteReader; the reader stays open on it after
        /// this returns, until ReleaseReader or Dispose.
        /// </summary>
        public void OpenReader(SQLiteConnection mConn)
        {
            SQLiteCommand cmd = new SQLiteCommand(mConn);
            cmd.CommandText = meltaRo.Properties.Resources.SQL_SELECT_PREFERENCES;
            mReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// Each call advances the reader by one row; when no row is left it returns false and
        /// leaves every field as it was, so a missing preferences row keeps the initial values.
        /// </summary>
        public bool ReadSettings()
        {
            int idx;
            if (!mReader.Read())
                return false;

            // Columns are found by name through GetOrdinal, so their order in the select text does
            // not matter, only their names.
            idx = mReader.GetOrdinal("Version");
            mVersion = mReader.GetString(idx);

            idx = mReader.GetOrdinal("Password");
            mPassword = mReader.GetString(idx);

            idx = mReader.GetOrdinal("HomePageID");
            mHomePageID = mReader.GetInt32(idx);

            idx = mReader.GetOrdinal("WindowWidth");
            mWindowWidth = mReader.GetDouble(idx);

            idx = mReader.GetOrdinal("WindowHeight");
            mWindowHeight = mReader.GetDouble(idx);

            idx = mReader.GetOrdinal("WindowLeft");
            mWindowLeft = mReader.GetDouble(idx);

            idx = mReader.GetOrdinal("WindowTop");
            mWindowTop = mReader.GetDouble(idx);

            idx = mReader.GetOrdinal("FullScreen");
            // Flags are stored as integers and only exactly 1 counts as true, so 0, 2 or -1 all
            // read as false.
            mFullScreen = mReader.GetInt32(idx) == 1 ? true : false;

            idx = mReader.GetOrdinal("AutoShutdown");
            mAutoShutdown = mReader.GetInt32(idx) == 1 ? true : false;

            idx = mReader.GetOrdinal("ShutdownTime");
            mShutdownTime = mReader.GetDateTime(idx);

            idx = mReader.GetOrdinal("EnableIdlePage");
            mEnableIdlePage = mReader.GetInt32(idx) == 1 ? true : false;

            idx = mReader.GetOrdinal("IdleSeconds");
            mIdleSeconds = mReader.GetInt32(idx);

            idx = mReader.GetOrdinal("IdlePageID");
            mIdlePageID = mReader.GetInt32(idx);

            idx = mReader.GetOrdinal("HideCursor");
            mHideCursor = mReader.GetInt32(idx) == 1 ? true : false;

            idx = mReader.GetOrdinal("HideRightClickMenu");
            mHideRightClickMenu = mReader.GetInt32(idx) == 1 ? true : false;

            idx = mReader.GetOrdinal("SPK");
            mSPK = mReader.GetString(idx);

            return true;
        }

        /// <summary>
        /// Returns true whenever it finishes; any failure from Fill, the row lookup or Update comes
        /// out as an exception instead of false.
        /// </summary>
        public bool SaveSettings(SQLiteConnection mConn)
        {
            string commandText = meltaRo.Properties.Resources.SQL_SELECT_PREFERENCES;
            SQLiteCommand selectCmd = new SQLiteCommand(commandText, mConn);

            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(selectCmd);
            {
                // The insert gives no column list, so @var1 to @var16 are matched to the table's
                // columns by position and must follow the table's column order.
                dataAdapter.InsertCommand = new SQLiteCommand("insert into preferences " +
                    "values (@var1, @var2, @var3, @var4, @var5, @var6, @var7, @var8, @var9, @var10, @var11, @var12, @var13, @var14, @var15, @var16)", mConn);
                // The last argument names the DataTable column the adapter reads the value from
                // for each changed row; the number before it is the declared size.
                dataAdapter.InsertCommand.Parameters.Add("@var1", System.Data.DbType.String, 8, "Version");
                dataAdapter.InsertCommand.Parameters.Add("@var2", System.Data.DbType.String, 255, "Password");
                dataAdapter.InsertCommand.Parameters.Add("@var3", System.Data.DbType.Int32, 4, "HomePageID");
                dataAdapter.InsertCommand.Parameters.Add("@var4", System.Data.DbType.Double, 8, "WindowWidth");
                dataAdapter.InsertCommand.Parameters.Add("@var5", System.Data.DbType.Double, 8, "WindowHeight");
                dataAdapter.InsertCommand.Parameters.Add("@var6", System.Data.DbType.Double, 8, "WindowLeft");
                dataAdapter.InsertCommand.Parameters.Add("@var7", System.Data.DbType.Double, 8, "WindowTop");
                dataAdapter.InsertCommand.Parameters.Add("@var8", System.Data.DbType.Int32, 4, "FullScreen");
                dataAdapter.InsertCommand.Parameters.Add("@var9", System.Data.DbType.Int32, 4, "AutoShutdown");
                dataAdapter.InsertCommand.Parameters.Add("@var10", System.Data.DbType.DateTime, 8, "ShutdownTime");
                dataAdapter.InsertCommand.Parameters.Add("@var11", System.Data.DbType.Int32, 4, "EnableIdlePage");
                dataAdapter.InsertCommand.Parameters.Add("@var12", System.Data.DbType.Int32, 4, "IdleSeconds");
                dataAdapter.InsertCommand.Parameters.Add("@var13", System.Data.DbType.Int32, 4, "IdlePageID");
                dataAdapter.InsertCommand.Parameters.Add("@var14", System.Data.DbType.Int32, 4, "HideCursor");
                dataAdapter.InsertCommand.Parameters.Add("@var15", System.Data.DbType.Int32, 4, "HideRightClickMenu");
                dataAdapter.InsertCommand.Parameters.Add("@var16", System.Data.DbType.String, 512, "SPK");
            }
            // The update has no where clause, so it sets these columns on every row of the table;
            // this fits a table holding a single preferences row.
            dataAdapter.UpdateCommand = new SQLiteCommand("update preferences set " +
                "Version = @var1, " +
                "Password = @var2, " +
                "HomePageID = @var3, " +
                "WindowWidth = @var4, " +
                "WindowHeight = @var5, " +
                "WindowLeft = @var6, " +
                "WindowTop = @var7, " +
                "FullScreen = @var8, " +
                "AutoShutdown = @var9, " +
                "ShutdownTime = @var10, " +
                "EnableIdlePage = @var11, " +
                "IdleSeconds = @var12, " +
                "IdlePageID = @var13, " +
                "HideCursor = @var14, " +
                "HideRightClickMenu = @var15, " +
                "SPK = @var16", mConn);
            dataAdapter.UpdateCommand.Parameters.Add("@var1", System.Data.DbType.String, 8, "Version");
            dataAdapter.UpdateCommand.Parameters.Add("@var2", System.Data.DbType.String, 255, "Password");
            dataAdapter.UpdateCommand.Parameters.Add("@var3", System.Data.DbType.Int32, 4, "HomePageID");
            dataAdapter.UpdateCommand.Parameters.Add("@var4", System.Data.DbType.Double, 8, "WindowWidth");
            dataAdapter.UpdateCommand.Parameters.Add("@var5", System.Data.DbType.Double, 8, "WindowHeight");
            dataAdapter.UpdateCommand.Parameters.Add("@var6", System.Data.DbType.Double, 8, "WindowLeft");
            dataAdapter.UpdateCommand.Parameters.Add("@var7", System.Data.DbType.Double, 8, "WindowTop");
            dataAdapter.UpdateCommand.Parameters.Add("@var8", System.Data.DbType.Int32, 4, "FullScreen");
            dataAdapter.UpdateCommand.Parameters.Add("@var9", System.Data.DbType.Int32, 4, "AutoShutdown");
            dataAdapter.UpdateCommand.Parameters.Add("@var10", System.Data.DbType.DateTime, 8, "ShutdownTime");
            dataAdapter.UpdateCommand.Parameters.Add("@var11", System.Data.DbType.Int32, 4, "EnableIdlePage");
            dataAdapter.UpdateCommand.Parameters.Add("@var12", System.Data.DbType.Int32, 4, "IdleSeconds");
            dataAdapter.UpdateCommand.Parameters.Add("@var13", System.Data.DbType.Int32, 4, "IdlePageID");
            dataAdapter.UpdateCommand.Parameters.Add("@var14", System.Data.DbType.Int32, 4, "HideCursor");
            dataAdapter.UpdateCommand.Parameters.Add("@var15", System.Data.DbType.Int32, 4, "HideRightClickMenu");
            dataAdapter.UpdateCommand.Parameters.Add("@var16", System.Data.DbType.String, 512, "SPK");
            // Fill loads all rows returned by the select into one table, which becomes Tables[0].
            DataSet ds = new DataSet("hsoedb");
            dataAdapter.Fill(ds);
            DataTable dt = ds.Tables[0];
            DataRow r;
            // A row added with NewRow and Rows.Add is in the Added state, so Update runs the
            // insert command for it; an existing row changed below becomes Modified and goes
            // through the update command. With IsNew false, the select must return at least one
            // row, or Rows[0] throws.
            if (mIsNew)
            {
                r = dt.NewRow();
                dt.Rows.Add(r);
            }
            else
            {
                r = dt.Rows[0];
            }

            // Assigning by column name requires the select to return columns with exactly these
            // names.
            r["Version"] = mVersion;
            r["Password"] = mPassword;
            r["HomePageID"] = mHomePageID;
            r["WindowWidth"] = mWindowWidth;
            r["WindowHeight"] = mWindowHeight;
            r["WindowLeft"] = mWindowLeft;
            r["WindowTop"] = mWindowTop;
            // Booleans are written as 1 or 0 so that the == 1 test in ReadSettings reads them back
            // unchanged; for example true stores 1 and reads back as true.
            r["FullScreen"] = mFullScreen ? 1 : 0;
            r["AutoShutdown"] = mAutoShutdown ? 1 : 0;
            r["ShutdownTime"] = mShutdownTime;
            r["EnableIdlePage"] = mEnableIdlePage;
            r["IdleSeconds"] = mIdleSeconds;
            r["IdlePageID"] = mIdlePageID;
            r["HideCursor"] = mHideCursor;
            r["HideRightClickMenu"] = mHideRightClickMenu;
            r["SPK"] = mSPK;

            // Update sends only rows whose state is Added or Modified, using the matching command,
            // and maps each parameter to its source column in that row.
            dataAdapter.Update(ds);
            return true;

        }

        /// <summary>
        /// Closes the reader but keeps the object, so a later Dispose still disposes it; the
        /// IsClosed check lets this run more than once, but it needs OpenReader to have run first.
        /// </summary>
        public void ReleaseReader()
        {
            if (!mReader.IsClosed)
                mReader.Close();
        }

        /// <summary>
        /// The null check and the reset to null make repeated calls harmless; after this,
        /// ReleaseReader and ReadSettings would meet a null reader until OpenReader runs again.
        /// </summary>
        public void Dispose()
        {
            if (mReader != null)
            {
                mReader.Dispose();
                mReader = null;
            }
        }
    }
}
