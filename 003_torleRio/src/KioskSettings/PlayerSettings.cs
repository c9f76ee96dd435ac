/*
 * Holds the kiosk player's configuration in memory and moves it to and from one row of a SQLite
 * table over the shared App.Connection. Reading takes three steps in order: OpenReader runs the
 * select query and keeps the reader in a field, ReadSettings copies the current row into the
 * private fields, and CloseOpenReader or Dispose releases that reader. SaveSettings does not use
 * that reader. It reloads the table through a data adapter, writes the fields into either a new
 * row or the first existing row, depending on the update-mode flag, and lets the adapter issue the
 * insert or update. On/off options are read back from integer columns, and only 1 counts as true.
 */
using System;
using System.Data.SQLite;
using torleRio;

namespace KioskSettings
{
    #region 类 PlayerSettings

    /// <summary>
    /// 配置参数序列化
    /// </summary>
    internal class PlayerSettings : IDisposable
    {
        #region 私有变量

        /// <summary>
        /// Update-mode flag read by SaveSettings. True appends a new row to the table; false, the
        /// default, overwrites the first row already stored. It is reachable only through
        /// GetUpdateMode and SetUpdateMode.
        /// </summary>
        private bool _isOpenSettings = false;

        /// <summary>
        /// Reader opened by OpenReader and consumed by ReadSettings. It stays null until OpenReader
        /// runs, so ReadSettings and CloseOpenReader need OpenReader to have been called first,
        /// while Dispose checks for null.
        /// </summary>
        private SQLiteDataReader _dataReader = null;

        #endregion

        #region 序列化参数

        /// <summary>
        /// 软件版本
        /// </summary>
        private string _version = "";

        /// <summary>
        /// 管理后台登录密码
        /// </summary>
        private string _password = "";

        /// <summary>
        /// 首页对应的相册编号
        /// </summary>
        private Int32 _homePageID = 0;

        /// <summary>
        /// 宽度
        /// </summary>
        private double _windowWidth = 0;

        /// <summary>
        /// 高度
        /// </summary>
        private double _windowHeight = 0;

        /// <summary>
        /// 位置X
        /// </summary>
        private double _windowLeft = 0;

        /// <summary>
        /// 位置Y
        /// </summary>
        private double _windowTop = 0;

        /// <summary>
        /// 是否全屏
        /// </summary>
        private bool _fullScreen = false;

        /// <summary>
        /// 是否启用定时关机
        /// </summary>
        private bool _autoShutdown = false;

        /// <summary>
        /// 定时关机的时间
        /// </summary>
        private DateTime _shutdownTime = DateTime.MinValue;

        /// <summary>
        /// 是否进入空闲播放页
        /// </summary>
        private bool _enableIdlePage = false;

        /// <summary>
        /// 进入空闲播放页的等待秒数
        /// </summary>
        private Int32 _idleSeconds = 0;

        /// <summary>
        /// 空闲播放的相册编号
        /// </summary>
        private Int32 _idlePageID = 0;

        /// <summary>
        /// 是否隐藏鼠标
        /// </summary>
        private bool _hideCursor = false;

        /// <summary>
        /// 是否隐藏右键菜单
        /// </summary>
        private bool _hideRightClickMenu = false;


        /// <summary>
        /// 授权签名
        /// </summary>
        private string _spk = "";

        #endregion

        #region 属性

        /// <summary>
        /// 保存时是否新增一行
        /// </summary>
        public bool GetUpdateMode()
        {
            return _isOpenSettings;
        }

        /// <summary>
        /// 设置保存时是否新增一行
        /// </summary>
        public void SetUpdateMode(bool value)
        {
            // SaveSettings reads the flag when it chooses the target row, so set it before saving.
            // The value stays in place across saves until it is changed again.
            _isOpenSettings = value;
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// 管理后台登录密码
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// 首页对应的相册编号
        /// </summary>
        public Int32 HomePageID
        {
            get { return _homePageID; }
            set { _homePageID = value; }
        }

        /// <summary>
        /// 窗口宽度
        /// </summary>
        public double WindowWidth
        {
            get { return _windowWidth; }
            set { _windowWidth = value; }
        }

        /// <summary>
        /// 窗口高度
        /// </summary>
        public double WindowHeight
        {
            get { return _windowHeight; }
            set { _windowHeight = value; }
        }

        /// <summary>
        /// 窗口位置
        /// </summary>
        public double WindowLeft
        {
            get { return _windowLeft; }
            set { _windowLeft = value; }
        }

        /// <summary>
        /// 窗口位置
        /// </summary>
        public double WindowTop
        {
            get { return _windowTop; }
            set { _windowTop = value; }
        }

        /// <summary>
        /// 是否全屏
        /// </summary>
        public bool FullScreen
        {
            get { return _fullScreen; }
            set { _fullScreen = value; }
        }

        /// <summary>
        /// 是否启用定时关机
        /// </summary>
        public bool AutoShutdown
        {
            get { return _autoShutdown; }
            set { _autoShutdown = value; }
        }

        /// <summary>
        /// 定时关机的时间
        /// </summary>
        public DateTime ShutdownTime
        {
            // Stays DateTime.MinValue until ReadSettings fills it from the ShutdownTime column.
            get { return _shutdownTime; }
            set { _shutdownTime = value; }
        }

        /// <summary>
        /// 是否进入空闲播放页
        /// </summary>
        public bool EnableIdlePage
        {
            get { return _enableIdlePage; }
            set { _enableIdlePage = value; }
        }

        /// <summary>
        /// 进入空闲播放页的等待秒数
        /// </summary>
        public Int32 IdleSeconds
        {
            get { return _idleSeconds; }
            set { _idleSeconds = value; }
        }

        /// <summary>
        /// 空闲播放的相册编号
        /// </summary>
        public Int32 IdlePageID
        {
            get { return _idlePageID; }
            set { _idlePageID = value; }
        }

        /// <summary>
        /// 是否隐藏鼠标
        /// </summary>
        public bool HideCursor
        {
            get { return _hideCursor; }
            set { _hideCursor = value; }
        }

        /// <summary>
        /// 是否隐藏右键菜单
        /// </summary>
        public bool HideRightClickMenu
        {
            get { return _hideRightClickMenu; }
            set { _hideRightClickMenu = value; }
        }

        /// <summary>
        /// 授权签名
        /// </summary>
        public string LicenseSignature
        {
            // Backed by _spk, which ReadSettings and SaveSettings map to the SPK column.
            get { return _spk; }
            set { _spk = value; }
        }
        #endregion
    
        #region 参数存取
        /// <summary>
        /// 打开参数读取器
        /// </summary>
        public void OpenReader()
        {
            // The same select text also feeds the adapter in SaveSettings, so reading and saving
            // see the same set of columns.
            String sql = SqlText.SerializeSelect;

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;

            // The reader is kept open in a field rather than consumed here, and each ReadSettings
            // call then advances it by one row. The command object itself is not kept.
            _dataReader = cmd.ExecuteReader();
        }

        /// <summary>
        /// 从读取器读取参数
        /// </summary>
        public bool ReadSettings()
        {
            SQLiteDataReader dr = _dataReader;
            // Read moves to the next row, so the first call loads the first row and later calls
            // load the rows after it. Once no row remains, the method returns false and the fields
            // keep their previous values.
            if (dr.Read())
            {
                Int32 ColumnIndex = 0;
                
                // Each column is found by name through GetOrdinal, so the column order in the
                // select does not matter, but every named column must be present in the result.
                ColumnIndex = dr.GetOrdinal("Version");
                _version = dr.GetString(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("Password");
                _password = dr.GetString(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("HomePageID");
                _homePageID = dr.GetInt32(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("WindowWidth");
                _windowWidth = dr.GetDouble(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("WindowHeight");
                _windowHeight = dr.GetDouble(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("WindowLeft");
                _windowLeft = dr.GetDouble(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("WindowTop");
                _windowTop = dr.GetDouble(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("FullScreen");
                // Only a stored 1 counts as true; 0 or any other integer, for example 2, gives
                // false. The same rule applies to the other on/off columns below.
                _fullScreen = dr.GetInt32(ColumnIndex) == 1 ? true : false;

                ColumnIndex = dr.GetOrdinal("AutoShutdown");
                _autoShutdown = dr.GetInt32(ColumnIndex) == 1 ? true : false;

                ColumnIndex = dr.GetOrdinal("ShutdownTime");
                _shutdownTime = dr.GetDateTime(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("EnableIdlePage");
                _enableIdlePage = dr.GetInt32(ColumnIndex) == 1 ? true : false;

                ColumnIndex = dr.GetOrdinal("IdleSeconds");
                _idleSeconds = dr.GetInt32(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("IdlePageID");
                _idlePageID = dr.GetInt32(ColumnIndex);

                ColumnIndex = dr.GetOrdinal("HideCursor");
                _hideCursor = dr.GetInt32(ColumnIndex) == 1 ? true : false;

                ColumnIndex = dr.GetOrdinal("HideRightClickMenu");
                _hideRightClickMenu = dr.GetInt32(ColumnIndex) == 1 ? true : false;

                ColumnIndex = dr.GetOrdinal("SPK");
                _spk = dr.GetString(ColumnIndex);

                // True tells the caller that one row was copied into all sixteen fields.
                return true;
            }

            // False means the reader was already past its last row, for example on an empty table,
            // and no field was changed.
            return false;
        }

        /// <summary>
        /// 保存参数到数据库表
        /// </summary>
        public bool SaveSettings()
        {
            //加载已保存参数
            string sql = SqlText.SerializeSelect;
            // A fresh command on the shared connection; the adapter uses it to load the current
            // rows before the changes are written back.
            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = sql;

            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);

            // The last argument of each parameter is its source column, so at Update time the
            // adapter copies that column's value from the changed DataRow into the parameter. The
            // trailing index comments count the sixteen columns.
            da.InsertCommand = new SQLiteCommand(SqlText.SerializeInsert, App.Connection);

            da.InsertCommand.Parameters.Add("@Version", System.Data.DbType.String, 8, "Version");//0
            da.InsertCommand.Parameters.Add("@Password", System.Data.DbType.String, 255, "Password");//1
            da.InsertCommand.Parameters.Add("@HomePageID", System.Data.DbType.Int32, 4, "HomePageID");//2
            da.InsertCommand.Parameters.Add("@WindowWidth", System.Data.DbType.Double, 8, "WindowWidth");//3
            da.InsertCommand.Parameters.Add("@WindowHeight", System.Data.DbType.Double, 8, "WindowHeight");//4
            da.InsertCommand.Parameters.Add("@WindowLeft", System.Data.DbType.Double, 8, "WindowLeft");//5
            da.InsertCommand.Parameters.Add("@WindowTop", System.Data.DbType.Double, 8, "WindowTop");//6
            da.InsertCommand.Parameters.Add("@FullScreen", System.Data.DbType.Int32, 4, "FullScreen");//7
            da.InsertCommand.Parameters.Add("@AutoShutdown", System.Data.DbType.Int32, 4, "AutoShutdown");//8
            da.InsertCommand.Parameters.Add("@ShutdownTime", System.Data.DbType.DateTime, 8, "ShutdownTime");//9
            da.InsertCommand.Parameters.Add("@EnableIdlePage", System.Data.DbType.Int32, 4, "EnableIdlePage");//10
            da.InsertCommand.Parameters.Add("@IdleSeconds", System.Data.DbType.Int32, 4, "IdleSeconds");//11
            da.InsertCommand.Parameters.Add("@IdlePageID", System.Data.DbType.Int32, 4, "IdlePageID");//12
            da.InsertCommand.Parameters.Add("@HideCursor", System.Data.DbType.Int32, 4, "HideCursor");//13
            da.InsertCommand.Parameters.Add("@HideRightClickMenu", System.Data.DbType.Int32, 4, "HideRightClickMenu");//14
            da.InsertCommand.Parameters.Add("@SPK", System.Data.DbType.String, 512, "SPK");//15


            // The update command binds the same sixteen columns in the same way and differs only
            // in its SQL text. The adapter runs it for rows that were edited in place.
            da.UpdateCommand = new SQLiteCommand(SqlText.SerializeUpdate, App.Connection);

            da.UpdateCommand.Parameters.Add("@Version", System.Data.DbType.String, 8, "Version");//0
            da.UpdateCommand.Parameters.Add("@Password", System.Data.DbType.String, 255, "Password");//1
            da.UpdateCommand.Parameters.Add("@HomePageID", System.Data.DbType.Int32, 4, "HomePageID");//2
            da.UpdateCommand.Parameters.Add("@WindowWidth", System.Data.DbType.Double, 8, "WindowWidth");//3
            da.UpdateCommand.Parameters.Add("@WindowHeight", System.Data.DbType.Double, 8, "WindowHeight");//4
            da.UpdateCommand.Parameters.Add("@WindowLeft", System.Data.DbType.Double, 8, "WindowLeft");//5
            da.UpdateCommand.Parameters.Add("@WindowTop", System.Data.DbType.Double, 8, "WindowTop");//6
            da.UpdateCommand.Parameters.Add("@FullScreen", System.Data.DbType.Int32, 4, "FullScreen");//7
            da.UpdateCommand.Parameters.Add("@AutoShutdown", System.Data.DbType.Int32, 4, "AutoShutdown");//8
            da.UpdateCommand.Parameters.Add("@ShutdownTime", System.Data.DbType.DateTime, 8, "ShutdownTime");//9
            da.UpdateCommand.Parameters.Add("@EnableIdlePage", System.Data.DbType.Int32, 4, "EnableIdlePage");//10
            da.UpdateCommand.Parameters.Add("@IdleSeconds", System.Data.DbType.Int32, 4, "IdleSeconds");//11
            da.UpdateCommand.Parameters.Add("@IdlePageID", System.Data.DbType.Int32, 4, "IdlePageID");//12
            da.UpdateCommand.Parameters.Add("@HideCursor", System.Data.DbType.Int32, 4, "HideCursor");//13
            da.UpdateCommand.Parameters.Add("@HideRightClickMenu", System.Data.DbType.Int32, 4, "HideRightClickMenu");//14
            da.UpdateCommand.Parameters.Add("@SPK", System.Data.DbType.String, 512, "SPK");//15


            // Fill puts the select result into ds.Tables[0]. The column names there come from the
            // query and must match the names used below and in the parameter mappings.
            var ds = new System.Data.DataSet("LoadSettings");

            da.Fill(ds);

            System.Data.DataRow dr;
            // Chooses the target row. With the flag set, a blank row is appended and becomes an
            // insert; otherwise the first loaded row is edited and becomes an update.
            if (_isOpenSettings)	//新增一行保存
            {
                dr = ds.Tables[0].NewRow();//创建新的空值行
                // Adding the row marks it as Added, which is what makes the adapter's Update run
                // the insert command for it.
                ds.Tables[0].Rows.Add(dr);
            }
            else//否则更新第一行
            {
                // Requires at least one row in the loaded table. Any rows after the first are left
                // unchanged.
                dr = ds.Tables[0].Rows[0];//取第一行的数据
            }

            // All sixteen columns are overwritten from the fields, so a save writes the whole
            // in-memory state, including values that were never read from the database.
            dr["Version"] = _version;
            dr["Password"] = _password;
            dr["HomePageID"] = _homePageID;
            dr["WindowWidth"] = _windowWidth;
            dr["WindowHeight"] = _windowHeight;
            dr["WindowLeft"] = _windowLeft;
            dr["WindowTop"] = _windowTop;
            // FullScreen and AutoShutdown are written as 1 or 0, which matches the rule in
            // ReadSettings that only 1 means true.
            dr["FullScreen"] = _fullScreen ? 1 : 0;
            dr["AutoShutdown"] = _autoShutdown ? 1 : 0;
            dr["ShutdownTime"] = _shutdownTime;
            dr["EnableIdlePage"] = _enableIdlePage;
            dr["IdleSeconds"] = _idleSeconds;
            dr["IdlePageID"] = _idlePageID;
            dr["HideCursor"] = _hideCursor;
            dr["HideRightClickMenu"] = _hideRightClickMenu;
            dr["SPK"] = _spk;

            //进行更新到数据库
            da.Update(ds);

            // Returns true whenever the adapter's Update finishes without throwing. Failures reach
            // the caller as exceptions, not as false.
            return true;
        }

        /// <summary>
        /// 关闭读取器
        /// </summary>
        public void CloseOpenReader()
        {
            // The IsClosed check lets this be called more than once without closing twice. The
            // field is kept, so Dispose can still release the reader afterwards.
            if (!_dataReader.IsClosed)
            {
                _dataReader.Close();
            }
        }
        #endregion
        #region 析构函数
        /// <summary>
        /// Releases the reader if one was opened and then clears the field, so a second Dispose
        /// call finds null and does nothing. The commands and adapters created in the other methods
        /// are not tracked or released here.
        /// </summary>
        public void Dispose()
        {
            if (_dataReader != null)
            {
                _dataReader.Dispose();
            }
            _dataReader = null;
        }
        #endregion
    }
    #endregion
}
