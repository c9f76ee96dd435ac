/*
 * Maps one row of the SQLite MessageBoards table onto plain properties and moves it both ways over
 * the shared App.Connection. Reading takes two steps. OpenBoardById or OpenPageReader runs a
 * SELECT and keeps the resulting reader in the dr field, then LoadSettingsFromReader advances that
 * reader one row and copies its columns into the properties. Writing goes through SaveSettings,
 * which fills a DataSet from the table and lets a data adapter send an INSERT or an UPDATE, chosen
 * by the IsNew flag. ExecutePageUpdate and ExecuteById delete rows, ReadBoardId returns the
 * highest ID, and CloseReaderIfOpen or Dispose releases the kept reader.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using torleRio;

namespace MessageBoardData
{
    /// <summary>
    /// Every command here is built on App.Connection. The only disposable object kept in a field is
    /// the reader in dr, and Dispose exists to release it.
    /// </summary>
    class MessageBoardSettings : IDisposable
    {
        /// <summary>
        /// This reader is shared across calls. OpenBoardById, OpenPageReader and ReadBoardId each
        /// set it, replacing the previous one. LoadSettingsFromReader consumes it row by row, and
        /// CloseReaderIfOpen or Dispose releases it. It is null until one of the first three
        /// methods runs.
        /// </summary>
        private SQLiteDataReader dr;

        /// <summary>
        /// Chooses SaveSettings' path. True appends a new row, so the adapter runs the INSERT;
        /// false edits an existing row, so it runs the UPDATE. It starts false and changes only
        /// through SetIsNew. LoadSettingsFromReader does not touch it, so a caller saving a
        /// brand-new board must call SetIsNew(true) first.
        /// </summary>
        private bool _IsNew;

        public bool GetIsNew()
        {
            return _IsNew;
        }

        public void SetIsNew(bool value)
        {
            _IsNew = value;
        }

        private int _MessageBoardID;

        /// <summary>
        /// Maps to the MesgBoardID column. OpenPageReader, ExecutePageUpdate and the UPDATE's WHERE
        /// clause match on that column. It is distinct from the ID column used by OpenBoardById,
        /// ExecuteById and ReadBoardId.
        /// </summary>
        public int MessageBoardID
        {
            get { return _MessageBoardID; }
            set { _MessageBoardID = value; }
        }

        private string _MessageBoardName;

        public string MessageBoardName
        {
            get { return _MessageBoardName; }
            set { _MessageBoardName = value; }
        }

        private int _PageID;

        /// <summary>
        /// Together with MessageBoardID this selects the rows SaveSettings updates. The UPDATE
        /// filters on both, and PageID also appears in its SET list, bound to the same value.
        /// </summary>
        public int PageID
        {
            get { return _PageID; }
            set { _PageID = value; }
        }

        private string _OutputFolder;

        public string OutputFolder
        {
            get { return _OutputFolder; }
            set { _OutputFolder = value; }
        }

        /// <summary>
        /// Stored and read as a plain integer; this class gives its values no meaning of its own.
        /// </summary>
        private int _BackMode;

        public int BackMode
        {
            get { return _BackMode; }
            set { _BackMode = value; }
        }

        private string _BackColor;

        public string BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        private string _GradientColor1;

        public string GradientColor1
        {
            get { return _GradientColor1; }
            set { _GradientColor1 = value; }
        }

        private string _GradientColor2;

        public string GradientColor2
        {
            get { return _GradientColor2; }
            set { _GradientColor2 = value; }
        }

        private string _PictureFileName;

        public string PictureFileName
        {
            get { return _PictureFileName; }
            set { _PictureFileName = value; }
        }

        private string _BorderColor;

        public string BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        private int _BorderThickness;

        public int BorderThickness
        {
            get { return _BorderThickness; }
            set { _BorderThickness = value; }
        }

        private double _CornerRadius;

        public double CornerRadius
        {
            get { return _CornerRadius; }
            set { _CornerRadius = value; }
        }

        private double _BorderPadding;

        public double BorderPadding
        {
            get { return _BorderPadding; }
            set { _BorderPadding = value; }
        }

        private bool _BorderShadowEnabled;

        public bool BorderShadowEnabled
        {
            get { return _BorderShadowEnabled; }
            set { _BorderShadowEnabled = value; }
        }

        private double _BorderShadowDepth;

        public double BorderShadowDepth
        {
            get { return _BorderShadowDepth; }
            set { _BorderShadowDepth = value; }
        }

        private double _BorderShadowDirection;

        public double BorderShadowDirection
        {
            get { return _BorderShadowDirection; }
            set { _BorderShadowDirection = value; }
        }

        private string _BorderShadowColor;

        public string BorderShadowColor
        {
            get { return _BorderShadowColor; }
            set { _BorderShadowColor = value; }
        }

        private double _BorderShadowOpacity;

        public double BorderShadowOpacity
        {
            get { return _BorderShadowOpacity; }
            set { _BorderShadowOpacity = value; }
        }

        private double _BorderShadowBlurRadius;

        public double BorderShadowBlurRadius
        {
            get { return _BorderShadowBlurRadius; }
            set { _BorderShadowBlurRadius = value; }
        }

        private double _MessageBoardWidth;

        /// <summary>
        /// SaveSettings binds this and the other three position and size values (left, top, height)
        /// as Int32 parameters, although the properties hold doubles.
        /// </summary>
        public double MessageBoardWidth
        {
            get { return _MessageBoardWidth; }
            set { _MessageBoardWidth = value; }
        }

        private double _MessageBoardHeight;

        public double MessageBoardHeight
        {
            get { return _MessageBoardHeight; }
            set { _MessageBoardHeight = value; }
        }

        private double _MessageBoardLeft;

        public double MessageBoardLeft
        {
            get { return _MessageBoardLeft; }
            set { _MessageBoardLeft = value; }
        }

        private double _MessageBoardTop;

        public double MessageBoardTop
        {
            get { return _MessageBoardTop; }
            set { _MessageBoardTop = value; }
        }

        private double _Angle;

        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        private bool _UploadToFtpServer;

        public bool UploadToFtpServer
        {
            get { return _UploadToFtpServer; }
            set { _UploadToFtpServer = value; }
        }

        private string _FtpServer;

        public string FtpServer
        {
            get { return _FtpServer; }
            set { _FtpServer = value; }
        }

        private string _FtpServerPath;

        public string FtpServerPath
        {
            get { return _FtpServerPath; }
            set { _FtpServerPath = value; }
        }

        private string _FtpUser;

        public string FtpUser
        {
            get { return _FtpUser; }
            set { _FtpUser = value; }
        }

        private string _FtpPassword;

        public string FtpPassword
        {
            get { return _FtpPassword; }
            set { _FtpPassword = value; }
        }

        private bool _SendMail;

        public bool SendMail
        {
            get { return _SendMail; }
            set { _SendMail = value; }
        }

        private string _SmtpServer;

        public string SmtpServer
        {
            get { return _SmtpServer; }
            set { _SmtpServer = value; }
        }

        private int _SmtpPort;

        /// <summary>
        /// Defaults to 25 in the constructor until a load overwrites it with the stored column.
        /// </summary>
        public int SmtpPort
        {
            get { return _SmtpPort; }
            set { _SmtpPort = value; }
        }

        private bool _SmtpUseEncryptedConnection;

        public bool SmtpUseEncryptedConnection
        {
            get { return _SmtpUseEncryptedConnection; }
            set { _SmtpUseEncryptedConnection = value; }
        }

        private SmtpEncryptedConnectionTypes _SmtpEncryptedConnectionType;

        public SmtpEncryptedConnectionTypes SmtpEncryptedConnectionType
        {
            get { return _SmtpEncryptedConnectionType; }
            set { _SmtpEncryptedConnectionType = value; }
        }

        private string _SmtpUser;

        public string SmtpUser
        {
            get { return _SmtpUser; }
            set { _SmtpUser = value; }
        }

        private string _SmtpPassword;

        public string SmtpPassword
        {
            get { return _SmtpPassword; }
            set { _SmtpPassword = value; }
        }

        private string _FromAddress;

        public string FromAddress
        {
            get { return _FromAddress; }
            set { _FromAddress = value; }
        }

        private string _FromName;

        public string FromName
        {
            get { return _FromName; }
            set { _FromName = value; }
        }

        private string _ToAddress;

        public string ToAddress
        {
            get { return _ToAddress; }
            set { _ToAddress = value; }
        }

        private string _ToName;

        public string ToName
        {
            get { return _ToName; }
            set { _ToName = value; }
        }

        private string _Subject;

        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }

        private string _InkColor;

        public string InkColor
        {
            get { return _InkColor; }
            set { _InkColor = value; }
        }

        private int _InkWidth;

        /// <summary>
        /// Defaults to 3 in the constructor; a successful load replaces it.
        /// </summary>
        public int InkWidth
        {
            get { return _InkWidth; }
            set { _InkWidth = value; }
        }

        private int _TransitionID;

        /// <summary>
        /// Starts at -1 rather than 0, so a fresh object can be told apart from one whose stored
        /// TransitionID is 0.
        /// </summary>
        public int TransitionID
        {
            get { return _TransitionID; }
            set { _TransitionID = value; }
        }

        /// <summary>
        /// Gives every string property an empty string instead of null, so no text property of a
        /// fresh object is null. It also sets three numeric defaults: SmtpPort 25, InkWidth 3 and
        /// TransitionID -1. Every other number and the enum start at their zero value, the booleans
        /// and IsNew at false, and dr at null.
        /// </summary>
        public MessageBoardSettings()
        {
            _MessageBoardName = "";
            _OutputFolder = "";
            _BackColor = "";
            _GradientColor1 = "";
            _GradientColor2 = "";
            _PictureFileName = "";
            _BorderColor = "";
            _BorderShadowColor = "";
            _FtpServer = "";
            _FtpServerPath = "";
            _FtpUser = "";
            _FtpPassword = "";
            _SmtpServer = "";
            _SmtpPort = 25;
            _SmtpUser = "";
            _SmtpPassword = "";
            _FromAddress = "";
            _FromName = "";
            _ToAddress = "";
            _ToName = "";
            _Subject = "";
            _InkColor = "";
            _InkWidth = 3;
            _TransitionID = -1;
        }

        /// <summary>
        /// Selects rows whose ID column equals the argument and leaves the open reader in dr
        /// without reading from it. The caller follows with LoadSettingsFromReader and later closes
        /// the reader with CloseReaderIfOpen or Dispose.
        /// </summary>
        public void OpenBoardById(int MessageBoardID)
        {
            string strSelect = "SELECT * FROM MessageBoards WHERE ID=" + MessageBoardID.ToString();

            SQLiteCommand cmdRead = new SQLiteCommand(App.Connection);

            cmdRead.CommandText = strSelect;


            // Assigning dr replaces any reader from an earlier call, so close that one first with
            // CloseReaderIfOpen.
            dr = cmdRead.ExecuteReader();

        }

        /// <summary>
        /// Follows the same two-step pattern as OpenBoardById but matches on both PageID and
        /// MesgBoardID, the same pair SaveSettings' UPDATE uses. The page comes first:
        /// OpenPageReader(2, 5) selects PageID=2 AND MesgBoardID=5.
        /// </summary>
        public void OpenPageReader(int PageID, int MessageBoardID)
        {
            string strSelectCommand = "SELECT * FROM MessageBoards WHERE PageID=" + PageID.ToString() +
                " AND MesgBoardID=" + MessageBoardID.ToString();

            SQLiteCommand cmdRead = new SQLiteCommand(App.Connection);

            cmdRead.CommandText = strSelectCommand;

            dr = cmdRead.ExecuteReader();
        }

        /// <summary>
        /// Deletes every row with the given PageID and MesgBoardID, page first, and returns the
        /// number of rows removed, which is 0 when nothing matches. It does not touch dr or any
        /// property.
        /// </summary>
        public int ExecutePageUpdate(int PageID, int MessageBoardID)
        {
            string strDelete = "DELETE FROM MessageBoards WHERE PageID=" + PageID.ToString() +
                " AND MesgBoardID=" + MessageBoardID.ToString();

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = strDelete;
            // For a DELETE, ExecuteNonQuery reports the affected row count, which becomes the
            // return value.
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes by the ID column and returns the affected row count, 0 if no row has that ID.
        /// Like ExecutePageUpdate, it leaves dr and the properties unchanged.
        /// </summary>
        public int ExecuteById(int ID)
        {
            string strDelete = "DELETE FROM MessageBoards WHERE ID=" + ID.ToString();

            SQLiteCommand cmd = new SQLiteCommand(App.Connection);
            cmd.CommandText = strDelete;
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the largest value in the ID column, or 0 when the table is empty. With IDs 3, 7
        /// and 12 the query yields 12 and the method returns 12.
        /// </summary>
        public int ReadBoardId()
        {
            int boardID = 0;

            string SelectSQL = "SELECT MAX(ID) AS ID FROM MessageBoards";

            SQLiteCommand SelectCommand = new SQLiteCommand(App.Connection);

            SelectCommand.CommandText = SelectSQL;

            // Reuses the dr field, replacing any reader an open method left there. The reader is
            // closed before returning, so dr ends up closed rather than null.
            dr = SelectCommand.ExecuteReader();

            // MAX over an empty table still produces one row whose value is NULL. Read therefore
            // succeeds, and the IsDBNull test keeps the initial 0.
            if (dr.Read())
            {
                // The lookup by "ID" works because the query aliases MAX(ID) AS ID.
                int ordinal = dr.GetOrdinal("ID");
                if (!dr.IsDBNull(ordinal))
                {
                    boardID = dr.GetInt32(ordinal);
                }
            }

            dr.Close();

            return boardID;
        }

        /// <summary>
        /// Advances dr by one row, copies that row's columns into the properties and returns true.
        /// When no row is left it returns false and leaves every property unchanged. It needs a
        /// reader opened by OpenBoardById or OpenPageReader and does not close it, so repeated
        /// calls walk the remaining rows, each overwriting the previous values.
        /// </summary>
        public bool LoadSettingsFromReader()
        {
            if (dr.Read())
            {
                // Columns are found by name through GetOrdinal, so their order in the table does
                // not matter. Unlike ReadBoardId, the values are read without IsDBNull checks.
                this.MessageBoardID = dr.GetInt32(dr.GetOrdinal("MesgBoardID"));
                this.MessageBoardName = dr.GetString(dr.GetOrdinal("MesgBoardName"));
                this.PageID = dr.GetInt32(dr.GetOrdinal("PageID"));
                this.OutputFolder = dr.GetString(dr.GetOrdinal("OutputFolder"));

                this.BackMode = dr.GetInt32(dr.GetOrdinal("BackMode"));
                this.BackColor = dr.GetString(dr.GetOrdinal("BackColor"));
                this.GradientColor1 = dr.GetString(dr.GetOrdinal("GradientColor1"));
                this.GradientColor2 = dr.GetString(dr.GetOrdinal("GradientColor2"));
                this.PictureFileName = dr.GetString(dr.GetOrdinal("PictureFileName"));

                this.BorderColor = dr.GetString(dr.GetOrdinal("BorderColor"));
                this.BorderThickness = dr.GetInt32(dr.GetOrdinal("BorderThickness"));
                this.CornerRadius = dr.GetDouble(dr.GetOrdinal("CornerRadius"));
                this.BorderPadding = dr.GetDouble(dr.GetOrdinal("BorderPadding"));
                // Integer flag rule, used for all four boolean columns: only a stored 1 becomes
                // true. A stored 0, 2 or -1 all read back as false.
                this.BorderShadowEnabled = (dr.GetInt32(dr.GetOrdinal("BorderShadowEnabled")) == 1);

                this.BorderShadowDepth = dr.GetDouble(dr.GetOrdinal("BorderShadowDepth"));
                this.BorderShadowDirection = dr.GetDouble(dr.GetOrdinal("BorderShadowDirection"));
                this.BorderShadowColor = dr.GetString(dr.GetOrdinal("BorderShadowColor"));
                this.BorderShadowOpacity = dr.GetDouble(dr.GetOrdinal("BorderShadowOpacity"));
                this.BorderShadowBlurRadius = dr.GetDouble(dr.GetOrdinal("BorderShadowBlurRadius"));

                // The position and size columns are read as 32-bit integers and widened to double
                // on assignment, so a stored 120 becomes 120.0.
                this.MessageBoardLeft = dr.GetInt32(dr.GetOrdinal("MesgBoardLeft"));
                this.MessageBoardTop = dr.GetInt32(dr.GetOrdinal("MesgBoardTop"));
                this.MessageBoardWidth = dr.GetInt32(dr.GetOrdinal("MesgBoardWidth"));
                this.MessageBoardHeight = dr.GetInt32(dr.GetOrdinal("MesgBoardHeight"));
                this.Angle = dr.GetDouble(dr.GetOrdinal("Angle"));

                this.UploadToFtpServer = (dr.GetInt32(dr.GetOrdinal("UploadToFtpServer")) == 1);
                this.FtpServer = dr.GetString(dr.GetOrdinal("FtpServer"));
                this.FtpServerPath = dr.GetString(dr.GetOrdinal("FtpServerPath"));
                this.FtpUser = dr.GetString(dr.GetOrdinal("FtpUser"));
                this.FtpPassword = dr.GetString(dr.GetOrdinal("FtpPassword"));

                this.SendMail = (dr.GetInt32(dr.GetOrdinal("SendMail")) == 1);
                this.SmtpServer = dr.GetString(dr.GetOrdinal("SmtpServer"));
                this.SmtpPort = dr.GetInt32(dr.GetOrdinal("SmtpPort"));
                this.SmtpUseEncryptedConnection = (dr.GetInt32(dr.GetOrdinal("SmtpUseEncryptedConnection")) == 1);
                // The stored integer is cast directly, so whatever number is in the column becomes
                // the property value with no range check.
                this.SmtpEncryptedConnectionType = (SmtpEncryptedConnectionTypes)dr.GetInt32(dr.GetOrdinal("SmtpEncryptedConnectionType"));

                this.SmtpUser = dr.GetString(dr.GetOrdinal("SmtpUser"));
                this.SmtpPassword = dr.GetString(dr.GetOrdinal("SmtpPassword"));
                this.FromAddress = dr.GetString(dr.GetOrdinal("FromAddress"));
                this.FromName = dr.GetString(dr.GetOrdinal("FromName"));
                this.ToAddress = dr.GetString(dr.GetOrdinal("ToAddress"));
                this.ToName = dr.GetString(dr.GetOrdinal("ToName"));
                this.Subject = dr.GetString(dr.GetOrdinal("Subject"));

                this.InkColor = dr.GetString(dr.GetOrdinal("InkColor"));
                this.InkWidth = dr.GetInt32(dr.GetOrdinal("InkWidth"));
                this.TransitionID = dr.GetInt32(dr.GetOrdinal("TransitionID"));

                // IsNew is not set here, so it keeps the value it had before loading.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the properties to MessageBoards through a data adapter. It fills a DataSet with
        /// the whole table, then either appends a new row (IsNew true) or takes the first row
        /// returned (IsNew false). It copies the properties into that row and calls Update, which
        /// sends the INSERT for an added row or the UPDATE for a modified one. It returns true once
        /// Update finishes, and database errors surface as exceptions rather than as false.
        /// </summary>
        public bool SaveSettings()
        {
            // Inserts a new record or updates the existing one in the MessageBoards table

            string strSQLSelect = "SELECT * FROM MessageBoards";

            SQLiteCommand SelectCommand = new SQLiteCommand(App.Connection);
            SelectCommand.CommandText = strSQLSelect;
            // Fill below uses this adapter's SelectCommand. The insert and update commands are
            // attached before Fill so that Update can use them afterwards.
            SQLiteDataAdapter DataAdapter = new SQLiteDataAdapter(SelectCommand);

            // Uses positional ? placeholders: 44 columns, 44 placeholders and 44 parameters added
            // below in the same column order. Position, not the @ names, links each parameter to
            // its placeholder, so a new column needs its Add call at the matching place in the
            // list.
            string strSQLInsert = "INSERT INTO MessageBoards(MesgBoardID,MesgBoardName,PageID," +
                "OutputFolder, BackMode,BackColor,GradientColor1,GradientColor2,PictureFileName," +
                "BorderColor, BorderThickness,CornerRadius,BorderPadding,BorderShadowEnabled," +
                "BorderShadowDepth,BorderShadowDirection,BorderShadowColor,BorderShadowOpacity,BorderShadowBlurRadius,MesgBoardLeft,MesgBoardTop,MesgBoardWidth,MesgBoardHeight,Angle," +
                "UploadToFtpServer,FtpServer,FtpServerPath,FtpUser,FtpPassword,SendMail,SmtpServer,SmtpPort,SmtpUseEncryptedConnection, SmtpEncryptedConnectionType,SmtpUser,SmtpPassword," +
                "FromAddress,FromName,ToAddress,ToName,Subject,InkColor,InkWidth,TransitionID)" +
                "VALUES(?,?,?,?,?,?,?,?,   ?,?,?,?,?,    ?,?,?,?,?, ?,?,?,?,?,    ?,?,?,?,?,?,?,?, ?,?, ?,?,    ?,?,?,?,?,?,?,?,?)";

            DataAdapter.InsertCommand = new SQLiteCommand(strSQLInsert, App.Connection);

            // Each Add gives a name, a DbType, a size and a source column. For each inserted row,
            // the adapter pulls the value from that source column of the DataRow.
            DataAdapter.InsertCommand.Parameters.Add("@MesgBoardID", DbType.Int32, 4, "MesgBoardID");
            DataAdapter.InsertCommand.Parameters.Add("@MesgBoardName", DbType.String, 255, "MesgBoardName");
            DataAdapter.InsertCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            DataAdapter.InsertCommand.Parameters.Add("@OutputFolder", DbType.String, 255, "OutputFolder");

            DataAdapter.InsertCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            DataAdapter.InsertCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            DataAdapter.InsertCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            DataAdapter.InsertCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            DataAdapter.InsertCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");

            DataAdapter.InsertCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            DataAdapter.InsertCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            DataAdapter.InsertCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            DataAdapter.InsertCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");
            DataAdapter.InsertCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");

            DataAdapter.InsertCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            DataAdapter.InsertCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            DataAdapter.InsertCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            DataAdapter.InsertCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            DataAdapter.InsertCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");

            DataAdapter.InsertCommand.Parameters.Add("@MesgBoardLeft", DbType.Int32, 4, "MesgBoardLeft");
            DataAdapter.InsertCommand.Parameters.Add("@MesgBoardTop", DbType.Int32, 4, "MesgBoardTop");
            DataAdapter.InsertCommand.Parameters.Add("@MesgBoardWidth", DbType.Int32, 4, "MesgBoardWidth");
            DataAdapter.InsertCommand.Parameters.Add("@MesgBoardHeight", DbType.Int32, 4, "MesgBoardHeight");
            DataAdapter.InsertCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");

            DataAdapter.InsertCommand.Parameters.Add("@UploadToFtpServer", DbType.Int32, 4, "UploadToFtpServer");
            DataAdapter.InsertCommand.Parameters.Add("@FtpServer", DbType.String, 128, "FtpServer");
            DataAdapter.InsertCommand.Parameters.Add("@FtpServerPath", DbType.String, 255, "FtpServerPath");
            DataAdapter.InsertCommand.Parameters.Add("@FtpUser", DbType.String, 128, "FtpUser");
            DataAdapter.InsertCommand.Parameters.Add("@FtpPassword", DbType.String, 128, "FtpPassword");

            DataAdapter.InsertCommand.Parameters.Add("@SendMail", DbType.Int32, 4, "SendMail");
            DataAdapter.InsertCommand.Parameters.Add("@SmtpServer", DbType.String, 128, "SmtpServer");
            DataAdapter.InsertCommand.Parameters.Add("@SmtpPort", DbType.Int32, 4, "SmtpPort");
            DataAdapter.InsertCommand.Parameters.Add("@SmtpUseEncryptedConnection", DbType.Int32, 4, "SmtpUseEncryptedConnection");
            DataAdapter.InsertCommand.Parameters.Add("@SmtpEncryptedConnectionType", DbType.Int32, 4, "SmtpEncryptedConnectionType");
            DataAdapter.InsertCommand.Parameters.Add("@SmtpUser", DbType.String, 128, "SmtpUser");
            DataAdapter.InsertCommand.Parameters.Add("@SmtpPassword", DbType.String, 128, "SmtpPassword");

            DataAdapter.InsertCommand.Parameters.Add("@FromAddress", DbType.String, 128, "FromAddress");
            DataAdapter.InsertCommand.Parameters.Add("@FromName", DbType.String, 128, "FromName");
            DataAdapter.InsertCommand.Parameters.Add("@ToAddress", DbType.String, 128, "ToAddress");
            DataAdapter.InsertCommand.Parameters.Add("@ToName", DbType.String, 128, "ToName");
            DataAdapter.InsertCommand.Parameters.Add("@Subject", DbType.String, 128, "Subject");

            DataAdapter.InsertCommand.Parameters.Add("@InkColor", DbType.String, 16, "InkColor");
            DataAdapter.InsertCommand.Parameters.Add("@InkWidth", DbType.Int32, 4, "InkWidth");
            DataAdapter.InsertCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // This statement uses named @ parameters, so the order of the Add calls below does not
            // have to follow the SET list. MesgBoardID is never assigned; it appears only in the
            // WHERE clause. PageID appears in both SET and WHERE, bound to one parameter and so to
            // one value.
            string strSQLUpdate = "UPDATE MessageBoards SET MesgBoardName=@MesgBoardName,PageID=@PageID,OutputFolder=@OutputFolder," +
                "BackMode=@BackMode,BackColor=@BackColor,GradientColor1=@GradientColor1,GradientColor2=@GradientColor2,PictureFileName=@PictureFileName," +
                "BorderColor=@BorderColor,BorderThickness=@BorderThickness,CornerRadius=@CornerRadius,BorderPadding=@BorderPadding," +
                "MesgBoardLeft=@MesgBoardLeft,MesgBoardTop=@MesgBoardTop,MesgBoardWidth=@MesgBoardWidth,MesgBoardHeight=@MesgBoardHeight," +
                "BorderShadowEnabled=@BorderShadowEnabled,BorderShadowDepth=@BorderShadowDepth,BorderShadowDirection=@BorderShadowDirection,BorderShadowColor=@BorderShadowColor," +
                "BorderShadowOpacity=@BorderShadowOpacity,BorderShadowBlurRadius=@BorderShadowBlurRadius,Angle=@Angle," +
                "UploadToFtpServer=@UploadToFtpServer,FtpServer=@FtpServer,FtpServerPath=@FtpServerPath,FtpUser=@FtpUser,FtpPassword=@FtpPassword," +
                "SendMail=@SendMail,SmtpServer=@SmtpServer,SmtpPort=@SmtpPort,SmtpUseEncryptedConnection=@SmtpUseEncryptedConnection," +
                "SmtpEncryptedConnectionType=@SmtpEncryptedConnectionType,SmtpUser=@SmtpUser,SmtpPassword=@SmtpPassword," +
                "FromAddress=@FromAddress,FromName=@FromName,ToAddress=@ToAddress,ToName=@ToName,Subject=@Subject," +
                "InkColor=@InkColor,InkWidth=@InkWidth,TransitionID=@TransitionID WHERE MesgBoardID=@MesgBoardID AND PageID=@PageID";

            DataAdapter.UpdateCommand = new SQLiteCommand(strSQLUpdate, App.Connection);

            // Parameters take the row's current values by default, so the WHERE clause matches
            // this object's MessageBoardID and PageID, not the values the edited row held before.
            DataAdapter.UpdateCommand.Parameters.Add("@MesgBoardID", DbType.Int32, 4, "MesgBoardID");
            DataAdapter.UpdateCommand.Parameters.Add("@MesgBoardName", DbType.String, 255, "MesgBoardName");
            DataAdapter.UpdateCommand.Parameters.Add("@PageID", DbType.Int32, 4, "PageID");
            DataAdapter.UpdateCommand.Parameters.Add("@OutputFolder", DbType.String, 255, "OutputFolder");

            DataAdapter.UpdateCommand.Parameters.Add("@BackMode", DbType.Int32, 4, "BackMode");
            DataAdapter.UpdateCommand.Parameters.Add("@BackColor", DbType.String, 16, "BackColor");
            DataAdapter.UpdateCommand.Parameters.Add("@GradientColor1", DbType.String, 16, "GradientColor1");
            DataAdapter.UpdateCommand.Parameters.Add("@GradientColor2", DbType.String, 16, "GradientColor2");
            DataAdapter.UpdateCommand.Parameters.Add("@PictureFileName", DbType.String, 255, "PictureFileName");

            DataAdapter.UpdateCommand.Parameters.Add("@BorderColor", DbType.String, 16, "BorderColor");
            DataAdapter.UpdateCommand.Parameters.Add("@BorderThickness", DbType.Int32, 4, "BorderThickness");
            DataAdapter.UpdateCommand.Parameters.Add("@CornerRadius", DbType.Double, 8, "CornerRadius");
            DataAdapter.UpdateCommand.Parameters.Add("@BorderPadding", DbType.Double, 8, "BorderPadding");

            DataAdapter.UpdateCommand.Parameters.Add("@MesgBoardLeft", DbType.Int32, 4, "MesgBoardLeft");
            DataAdapter.UpdateCommand.Parameters.Add("@MesgBoardTop", DbType.Int32, 4, "MesgBoardTop");
            DataAdapter.UpdateCommand.Parameters.Add("@MesgBoardWidth", DbType.Int32, 4, "MesgBoardWidth");
            DataAdapter.UpdateCommand.Parameters.Add("@MesgBoardHeight", DbType.Int32, 4, "MesgBoardHeight");

            DataAdapter.UpdateCommand.Parameters.Add("@BorderShadowEnabled", DbType.Int32, 4, "BorderShadowEnabled");
            DataAdapter.UpdateCommand.Parameters.Add("@BorderShadowDepth", DbType.Double, 8, "BorderShadowDepth");
            DataAdapter.UpdateCommand.Parameters.Add("@BorderShadowDirection", DbType.Double, 8, "BorderShadowDirection");
            DataAdapter.UpdateCommand.Parameters.Add("@BorderShadowColor", DbType.String, 16, "BorderShadowColor");
            DataAdapter.UpdateCommand.Parameters.Add("@BorderShadowOpacity", DbType.Double, 8, "BorderShadowOpacity");
            DataAdapter.UpdateCommand.Parameters.Add("@BorderShadowBlurRadius", DbType.Double, 8, "BorderShadowBlurRadius");
            DataAdapter.UpdateCommand.Parameters.Add("@Angle", DbType.Double, 8, "Angle");

            DataAdapter.UpdateCommand.Parameters.Add("@UploadToFtpServer", DbType.Int32, 4, "UploadToFtpServer");
            DataAdapter.UpdateCommand.Parameters.Add("@FtpServer", DbType.String, 128, "FtpServer");
            DataAdapter.UpdateCommand.Parameters.Add("@FtpServerPath", DbType.String, 255, "FtpServerPath");
            DataAdapter.UpdateCommand.Parameters.Add("@FtpUser", DbType.String, 128, "FtpUser");
            DataAdapter.UpdateCommand.Parameters.Add("@FtpPassword", DbType.String, 128, "FtpPassword");

            DataAdapter.UpdateCommand.Parameters.Add("@SendMail", DbType.Int32, 4, "SendMail");
            DataAdapter.UpdateCommand.Parameters.Add("@SmtpServer", DbType.String, 128, "SmtpServer");
            DataAdapter.UpdateCommand.Parameters.Add("@SmtpPort", DbType.Int32, 4, "SmtpPort");
            DataAdapter.UpdateCommand.Parameters.Add("@SmtpUseEncryptedConnection", DbType.Int32, 4, "SmtpUseEncryptedConnection");
            DataAdapter.UpdateCommand.Parameters.Add("@SmtpEncryptedConnectionType", DbType.Int32, 4, "SmtpEncryptedConnectionType");
            DataAdapter.UpdateCommand.Parameters.Add("@SmtpUser", DbType.String, 128, "SmtpUser");
            DataAdapter.UpdateCommand.Parameters.Add("@SmtpPassword", DbType.String, 128, "SmtpPassword");

            DataAdapter.UpdateCommand.Parameters.Add("@FromAddress", DbType.String, 128, "FromAddress");
            DataAdapter.UpdateCommand.Parameters.Add("@FromName", DbType.String, 128, "FromName");
            DataAdapter.UpdateCommand.Parameters.Add("@ToAddress", DbType.String, 128, "ToAddress");
            DataAdapter.UpdateCommand.Parameters.Add("@ToName", DbType.String, 128, "ToName");
            DataAdapter.UpdateCommand.Parameters.Add("@Subject", DbType.String, 128, "Subject");

            DataAdapter.UpdateCommand.Parameters.Add("@InkColor", DbType.String, 16, "InkColor");
            DataAdapter.UpdateCommand.Parameters.Add("@InkWidth", DbType.Int32, 4, "InkWidth");
            DataAdapter.UpdateCommand.Parameters.Add("@TransitionID", DbType.Int32, 4, "TransitionID");

            // Create a new DataSet.
            DataSet MyDataSet3 = new DataSet("MessageBoards");

            // Fill runs the SELECT * and builds Tables[0] with one DataRow per stored row. Its
            // column names are the ones the NewRow[...] assignments and the parameters' source
            // columns refer to.
            DataAdapter.Fill(MyDataSet3);

            DataTable SummaryTable = MyDataSet3.Tables[0];
            DataRow NewRow;

            // With IsNew true, the appended row gets RowState Added, and Update sends it through
            // the INSERT.
            if (_IsNew)
            {
                NewRow = SummaryTable.NewRow();
                SummaryTable.Rows.Add(NewRow);
            }
            else
            {
                // With IsNew false, the first filled row is edited, which needs at least one row
                // in the table: on an empty table Rows[0] throws. The edits mark the row Modified,
                // so Update runs the UPDATE, whose WHERE picks target rows by this object's
                // MessageBoardID and PageID.
                NewRow = SummaryTable.Rows[0];
            }

            // Columns are addressed by name, so a name not present in the filled table throws at
            // this point.
            NewRow["MesgBoardID"] = this.MessageBoardID;
            NewRow["MesgBoardName"] = this.MessageBoardName;
            NewRow["PageID"] = this.PageID;
            NewRow["OutputFolder"] = this.OutputFolder;

            NewRow["BackMode"] = this.BackMode;
            NewRow["BackColor"] = this.BackColor;
            NewRow["GradientColor1"] = this.GradientColor1;
            NewRow["GradientColor2"] = this.GradientColor2;
            NewRow["PictureFileName"] = this.PictureFileName;

            NewRow["BorderColor"] = this.BorderColor;
            NewRow["BorderThickness"] = this.BorderThickness;
            NewRow["CornerRadius"] = this.CornerRadius;
            NewRow["BorderPadding"] = this.BorderPadding;
            // This bool goes into the flag column that LoadSettingsFromReader reads back with the
            // equals-1 test; the same applies to the other three boolean properties below.
            NewRow["BorderShadowEnabled"] = this.BorderShadowEnabled;

            NewRow["BorderShadowDepth"] = this.BorderShadowDepth;
            NewRow["BorderShadowDirection"] = this.BorderShadowDirection;
            NewRow["BorderShadowColor"] = this.BorderShadowColor;
            NewRow["BorderShadowOpacity"] = this.BorderShadowOpacity;
            NewRow["BorderShadowBlurRadius"] = this.BorderShadowBlurRadius;

            NewRow["MesgBoardWidth"] = this.MessageBoardWidth;
            NewRow["MesgBoardHeight"] = this.MessageBoardHeight;
            NewRow["MesgBoardLeft"] = this.MessageBoardLeft;
            NewRow["MesgBoardTop"] = this.MessageBoardTop;
            NewRow["Angle"] = this.Angle;

            NewRow["UploadToFtpServer"] = this.UploadToFtpServer;
            NewRow["FtpServer"] = this.FtpServer;
            NewRow["FtpServerPath"] = this.FtpServerPath;
            NewRow["FtpUser"] = this.FtpUser;
            NewRow["FtpPassword"] = this.FtpPassword;

            NewRow["SendMail"] = this.SendMail;
            NewRow["SmtpServer"] = this.SmtpServer;
            NewRow["SmtpPort"] = this.SmtpPort;
            NewRow["SmtpUseEncryptedConnection"] = this.SmtpUseEncryptedConnection;
            NewRow["SmtpEncryptedConnectionType"] = this.SmtpEncryptedConnectionType;
            NewRow["SmtpUser"] = this.SmtpUser;
            NewRow["SmtpPassword"] = this.SmtpPassword;

            NewRow["FromAddress"] = this.FromAddress;
            NewRow["FromName"] = this.FromName;
            NewRow["ToAddress"] = this.ToAddress;
            NewRow["ToName"] = this.ToName;
            NewRow["Subject"] = this.Subject;

            NewRow["InkColor"] = this.InkColor;
            NewRow["InkWidth"] = this.InkWidth;
            NewRow["TransitionID"] = this.TransitionID;

            // Update sends only rows whose state changed. Every other filled row is still
            // Unchanged, so one INSERT or one UPDATE statement runs.
            DataAdapter.Update(MyDataSet3);

            return true;

        }

        /// <summary>
        /// Closes dr when it is still open and does nothing when it is already closed, as after
        /// ReadBoardId. It reads IsClosed without a null check, so dr must already have been set by
        /// an open method or by ReadBoardId.
        /// </summary>
        public void CloseReaderIfOpen()
        {
            if (!dr.IsClosed)
                dr.Close();
        }

        /// <summary>
        /// Releases the reader and sets dr to null, so a second Dispose call does nothing. The
        /// shared App.Connection is not closed here.
        /// </summary>
        public void Dispose()
        {
            if (dr != null)
            {
                dr.Dispose();
                dr = null;
            }
        }
    }
}
