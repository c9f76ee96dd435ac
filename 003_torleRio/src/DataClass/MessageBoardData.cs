/*
 * Holds the settings of one message board as a mutable bag of values: its identity, the page it
 * belongs to, ink color and width for drawing, strokes kept for undo, an output folder, background
 * fill, transition, border geometry and shadow, and options for FTP upload and mail sending. Every
 * field sits behind a public property whose getter returns the field and whose setter stores the
 * incoming value unchanged, with no validation, side effects or change notification. The
 * constructor sets nothing, so a new instance holds the language defaults until callers fill it:
 * zero for numbers, false for flags, and null for strings and for the stroke list. Nothing links
 * related values, such as a send flag and its server settings, so callers decide which values are
 * read together.
 */
using System.Collections.Generic;
using System.Windows.Ink;
using System.Windows.Media;

namespace torleRio.DataClass
{
    /// <summary>
    /// Instances carry no logic of their own. Every holder of a reference to the same instance sees
    /// writes made through any other reference at once, because each property reads and writes its
    /// field directly.
    /// </summary>
    public class MessageBoardData
    {
        /// <summary>
        /// Plain int with default 0, so this value alone cannot tell an instance that was never
        /// given an ID from one whose ID really is 0.
        /// </summary>
        int _messageBoardID;                                                                // 持続データで使うID
        /// <summary>
        /// Null until set; no length or emptiness rule is applied to it here.
        /// </summary>
        string _messageBoardName;                                                           // メッセージボード名

        // -------------------------------------------

        int _pageID;                                                                    // メッセージボード対象のページID
        /// <summary>
        /// A Color struct, so reading InkColor hands back a copy. Changing channels on the returned
        /// value does not alter this field; a whole new Color has to be assigned through the setter
        /// instead.
        /// </summary>
        System.Windows.Media.Color _inkColor;                                               // 描画色
        /// <summary>
        /// Integer width, so fractional widths cannot be stored; zero and negative values are
        /// accepted as given.
        /// </summary>
        int _inkWidth;                                                                      // 描画線幅
        /// <summary>
        /// Explicitly null rather than an empty list. A caller that adds to UndoStrokes before a
        /// list has been assigned gets a NullReferenceException, so a list must be set first.
        /// </summary>
        List<Stroke> _undoStrokes = null;                                                  // 取り消しした際のストローク

        // -------------------------------------------

        /// <summary>
        /// 保存用フォルダ名
        /// </summary>
        string _outputFolder;

        // -------------------------------------------

        /// <summary>
        /// 背景塗潰しの形態
        /// </summary>
        ElementBackModes _backMode;

        /// <summary>
        /// 塗潰しの色
        /// </summary>
        System.Windows.Media.Color _backColor;

        /// <summary>
        /// グラデーション方向の色１
        /// </summary>
        System.Windows.Media.Color _gradientColor1;

        /// <summary>
        /// グラデーション方向の色２
        /// </summary>
        System.Windows.Media.Color _gradientColor2;

        /// <summary>
        /// 塗潰しＢＭＰ画像のファイル名
        /// </summary>
        string _pictureFileName;

        // -------------------------------------------

        /// <summary>
        /// 要素の現れ方におけるトランジションＩＤ
        /// </summary>
        int _transitionID;

        // -------------------------------------------

        /// <summary>
        /// メッセージボードの枠線の色
        /// </summary>
        System.Windows.Media.Color _borderColor;

        /// <summary>
        /// メッセージボードの枠線の太さ
        /// </summary>
        int _borderThickness;

        /// <summary>
        /// メッセージボードの枠角丸度
        /// </summary>
        double _cornerRadius;

        /// <summary>
        /// メッセージボード内部の余白
        /// </summary>
        double _borderPadding;

        /// <summary>
        /// メッセージボードの左座標
        /// </summary>
        double _messageBoardLeft;

        /// <summary>
        /// メッセージボードの上座標
        /// </summary>
        double _messageBoardTop;

        /// <summary>
        /// メッセージボードの幅
        /// </summary>
        double _messageBoardWidth;

        /// <summary>
        /// メッセージボードの高さ
        /// </summary>
        double _messageBoardHeight;

        /// <summary>
        /// メッセージボードの回転角度
        /// </summary>
        double _angle;

        /// <summary>
        /// 陰影を表示するフラグ
        /// </summary>
        bool _borderShadowEnabled;

        /// <summary>
        /// 陰影の影の深さ
        /// </summary>
        double _borderShadowDepth;

        /// <summary>
        /// 陰影の影の方向
        /// </summary>
        double _borderShadowDirection;

        /// <summary>
        /// 陰影の影の色
        /// </summary>
        System.Windows.Media.Color _borderShadowColor;

        /// <summary>
        /// 陰影の影の濃さ
        /// </summary>
        double _borderShadowOpacity;

        /// <summary>
        /// 陰影の影のぼかし
        /// </summary>
        double _borderShadowBlurRadius;

        // -------------------------------------------
        // ＦＴＰでのアップロードをするかどうか
        bool _uploadToFtpServer;

        // ＦＴＰサーバー名
        string _ftpServer;

        // ＦＴＰサーバーのパス
        string _ftpServerPath;

        // ＦＴＰのユーザー名
        string _ftpUser;

        // ＦＴＰのパスワード
        string _ftpPassword;

        // Ｅメールを送信するかどうか
        bool _sendMail;

        // ＳＭＴＰサーバー名
        string _smtpServer;

        // ＳＭＴＰポート番号
        int _smtpPort;

        // ＳＭＴＰで暗号化接続するかどうか
        bool _smtpUseEncryptedConnection;

        // ＳＭＴＰの暗号化接続タイプ
        SmtpEncryptedConnectionTypes _smtpEncryptedConnectionType;

        // ＳＭＴＰのユーザー名
        string _smtpUser;

        // ＳＭＴＰのパスワード
        string _smtpPassword;

        // Ｅメールの送信者アドレス
        string _fromAddress;

        // Ｅメールの送信者名
        string _fromName;

        // Ｅメールの受信者アドレス
        string _toAddress;

        // Ｅメールの受信者名
        string _toName;

        // Ｅメールの件名
        string _subject;

        // -------------------------------------------

        /// <summary>
        /// null不可能型引数のsetterとgetter
        /// </summary>
        public int MessageBoardID
        {
            get
            {
                return _messageBoardID;
            }

            // Stores the value as given; uniqueness among boards is not checked here.
            set
            {
                _messageBoardID = value;
            }
        }
        /// <summary>
        /// Can be set to null or to an empty string; the getter returns whatever was last assigned.
        /// </summary>
        public string MessageBoardName
        {
            get
            {
                return _messageBoardName;
            }

            set
            {
                _messageBoardName = value;
            }
        }
        // -------------------------------------------
        public int PageID
        {
            get
            {
                return _pageID;
            }

            // Only the number is kept; nothing here checks that a page with this ID exists.
            set
            {
                _pageID = value;
            }
        }
        public System.Windows.Media.Color InkColor
        {
            get
            {
                return _inkColor;
            }

            // Replaces the whole color value at once. Because the getter returns a copy, this is
            // the only way to change the stored color.
            set
            {
                _inkColor = value;
            }
        }
        public int InkWidth
        {
            get
            {
                return _inkWidth;
            }

            set
            {
                _inkWidth = value;
            }
        }
        /// <summary>
        /// Hands out the list reference itself, not a copy: strokes added or removed through the
        /// returned list change what every holder of this instance sees.
        /// </summary>
        public List<Stroke> UndoStrokes
        {
            get
            {
                return _undoStrokes;
            }

            // Stores the caller's list reference, so later edits the caller makes to that list
            // show up here too. Assigning null makes the getter return null again.
            set
            {
                _undoStrokes = value;
            }
        }
        // -------------------------------------------
        public string OutputFolder
        {
            get
            {
                return _outputFolder;
            }

            // Taken as a plain string; nothing checks that the folder exists or that the path is
            // well formed.
            set
            {
                _outputFolder = value;
            }
        }
        // -------------------------------------------
        public ElementBackModes BackMode
        {
            // Until set, this holds the ElementBackModes member whose underlying value is 0.
            get
            {
                return _backMode;
            }

            set
            {
                _backMode = value;
            }
        }
        /// <summary>
        /// BackColor, GradientColor1, GradientColor2 and PictureFileName are all kept regardless of
        /// BackMode. Code that reads BackMode decides which of them apply; switching the mode here
        /// clears none of them.
        /// </summary>
        public System.Windows.Media.Color BackColor
        {
            get
            {
                return _backColor;
            }

            set
            {
                _backColor = value;
            }
        }
        public System.Windows.Media.Color GradientColor1
        {
            get
            {
                return _gradientColor1;
            }

            set
            {
                _gradientColor1 = value;
            }
        }
        public System.Windows.Media.Color GradientColor2
        {
            get
            {
                return _gradientColor2;
            }

            set
            {
                _gradientColor2 = value;
            }
        }
        /// <summary>
        /// Only a name string is kept; no file is opened or checked here, and the value stays null
        /// until set.
        /// </summary>
        public string PictureFileName
        {
            get
            {
                return _pictureFileName;
            }

            set
            {
                _pictureFileName = value;
            }
        }
        // -------------------------------------------
        public int TransitionID
        {
            get
            {
                return _transitionID;
            }

            // Any int is stored; nothing here maps the number to a transition.
            set
            {
                _transitionID = value;
            }
        }
        // -------------------------------------------
        public System.Windows.Media.Color BorderColor
        {
            get
            {
                return _borderColor;
            }

            set
            {
                _borderColor = value;
            }
        }
        /// <summary>
        /// An int, unlike CornerRadius and BorderPadding, which are doubles, so a thickness such as
        /// 1.5 cannot be kept here.
        /// </summary>
        public int BorderThickness
        {
            get
            {
                return _borderThickness;
            }

            set
            {
                _borderThickness = value;
            }
        }
        public double CornerRadius
        {
            get
            {
                return _cornerRadius;
            }

            set
            {
                _cornerRadius = value;
            }
        }
        public double BorderPadding
        {
            get
            {
                return _borderPadding;
            }

            set
            {
                _borderPadding = value;
            }
        }
        /// <summary>
        /// Left, top, width and height are four independent doubles. Negative, zero or NaN sizes
        /// are stored as given, and nothing keeps the board inside any page bounds.
        /// </summary>
        public double MessageBoardLeft
        {
            get
            {
                return _messageBoardLeft;
            }

            set
            {
                _messageBoardLeft = value;
            }
        }
        public double MessageBoardTop
        {
            get
            {
                return _messageBoardTop;
            }

            set
            {
                _messageBoardTop = value;
            }
        }
        public double MessageBoardWidth
        {
            get
            {
                return _messageBoardWidth;
            }

            set
            {
                _messageBoardWidth = value;
            }
        }
        public double MessageBoardHeight
        {
            get
            {
                return _messageBoardHeight;
            }

            set
            {
                _messageBoardHeight = value;
            }
        }
        /// <summary>
        /// Stored with no wrapping into a range, so a value of 370 stays 370 rather than becoming
        /// 10.
        /// </summary>
        public double Angle
        {
            get
            {
                return _angle;
            }

            set
            {
                _angle = value;
            }
        }
        /// <summary>
        /// The setter touches only this flag. Turning it off leaves depth, direction, color,
        /// opacity and blur radius unchanged, so turning it back on brings back the earlier shadow
        /// settings.
        /// </summary>
        public bool BorderShadowEnabled
        {
            get
            {
                return _borderShadowEnabled;
            }

            set
            {
                _borderShadowEnabled = value;
            }
        }
        public double BorderShadowDepth
        {
            get
            {
                return _borderShadowDepth;
            }

            set
            {
                _borderShadowDepth = value;
            }
        }
        public double BorderShadowDirection
        {
            get
            {
                return _borderShadowDirection;
            }

            set
            {
                _borderShadowDirection = value;
            }
        }
        public System.Windows.Media.Color BorderShadowColor
        {
            get
            {
                return _borderShadowColor;
            }

            set
            {
                _borderShadowColor = value;
            }
        }
        /// <summary>
        /// No clamping is applied, so any double, including values outside the usual opacity scale,
        /// is kept exactly as given.
        /// </summary>
        public double BorderShadowOpacity
        {
            get
            {
                return _borderShadowOpacity;
            }

            set
            {
                _borderShadowOpacity = value;
            }
        }
        public double BorderShadowBlurRadius
        {
            get
            {
                return _borderShadowBlurRadius;
            }

            set
            {
                _borderShadowBlurRadius = value;
            }
        }

        // -------------------------------------------

        public bool UploadToFtpServer
        {
            // A plain flag. Setting it to true does not require FtpServer, FtpServerPath, FtpUser
            // or FtpPassword to be filled, and clearing it leaves those values in place.
            get
            {
                return _uploadToFtpServer;
            }

            set
            {
                _uploadToFtpServer = value;
            }
        }
        public string FtpServer
        {
            get
            {
                return _ftpServer;
            }

            set
            {
                _ftpServer = value;
            }
        }
        public string FtpServerPath
        {
            get
            {
                return _ftpServerPath;
            }

            set
            {
                _ftpServerPath = value;
            }
        }
        public string FtpUser
        {
            get
            {
                return _ftpUser;
            }

            set
            {
                _ftpUser = value;
            }
        }
        /// <summary>
        /// Returned exactly as it was set, with no transformation on either get or set.
        /// </summary>
        public string FtpPassword
        {
            get
            {
                return _ftpPassword;
            }

            set
            {
                _ftpPassword = value;
            }
        }

        // -------------------------------------------

        public bool SendMail
        {
            // Like UploadToFtpServer, this flag is independent of the SMTP and address values
            // stored beside it; each must be set on its own.
            get
            {
                return _sendMail;
            }

            set
            {
                _sendMail = value;
            }
        }
        public string SmtpServer
        {
            get
            {
                return _smtpServer;
            }

            set
            {
                _smtpServer = value;
            }
        }
        /// <summary>
        /// Any int is accepted, including 0, negative values and values above 65535. The default 0
        /// remains until a port is assigned.
        /// </summary>
        public int SmtpPort
        {
            get
            {
                return _smtpPort;
            }

            set
            {
                _smtpPort = value;
            }
        }
        /// <summary>
        /// Stored separately from SmtpEncryptedConnectionType. Setting this to false does not reset
        /// the type, which keeps its last value, or the enum member with value 0 if it was never
        /// set.
        /// </summary>
        public bool SmtpUseEncryptedConnection
        {
            get
            {
                return _smtpUseEncryptedConnection;
            }

            set
            {
                _smtpUseEncryptedConnection = value;
            }
        }
        public SmtpEncryptedConnectionTypes SmtpEncryptedConnectionType
        {
            get
            {
                return _smtpEncryptedConnectionType;
            }

            set
            {
                _smtpEncryptedConnectionType = value;
            }
        }
        public string SmtpUser
        {
            get
            {
                return _smtpUser;
            }

            set
            {
                _smtpUser = value;
            }
        }
        public string SmtpPassword
        {
            get
            {
                return _smtpPassword;
            }

            set
            {
                _smtpPassword = value;
            }
        }
        /// <summary>
        /// Address and display name are separate strings, and no address format is checked here.
        /// </summary>
        public string FromAddress
        {
            get
            {
                return _fromAddress;
            }

            set
            {
                _fromAddress = value;
            }
        }
        public string FromName
        {
            get
            {
                return _fromName;
            }

            set
            {
                _fromName = value;
            }
        }
        /// <summary>
        /// Holds a single string, and nothing here splits it or checks its form.
        /// </summary>
        public string ToAddress
        {
            get
            {
                return _toAddress;
            }

            set
            {
                _toAddress = value;
            }
        }
        public string ToName
        {
            get
            {
                return _toName;
            }

            set
            {
                _toName = value;
            }
        }
        /// <summary>
        /// Null until set; no length limit or encoding is applied here.
        /// </summary>
        public string Subject
        {
            get
            {
                return _subject;
            }

            set
            {
                _subject = value;
            }
        }

        // -------------------------------------------

        public MessageBoardData()
        {
        }
    }
}
