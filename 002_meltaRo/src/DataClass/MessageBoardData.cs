/*
 * Stores a message board element's settings: identity, ink, output folder, background, border and
 * shadow, position and size, FTP upload and SMTP mail details. They sit in private fields behind
 * properties grouped by Category for a property grid. Colors are kept as WPF Color values and
 * mirrored by *String properties that convert to and from text, and the background mode
 * round-trips through BackModeString using two private helpers. Only the position, size, angle,
 * UploadToFtpServer and SendMail setters raise PropertyChanged, so changes to any other setting
 * reach listeners without an event.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace meltaRo.DataClass {
    /// <summary>
    /// Each property reads and writes its own private field below, and no setter checks its value,
    /// so a negative width, thickness or opacity is stored unchanged.
    /// </summary>
    public class MessageBoardData : IDisposable, INotifyPropertyChanged {
        /// <summary>
        /// Selected background source; written both by BackMode and by BackModeString, which share
        /// this one field.
        /// </summary>
        private ElementBackModes backMode;
        private double messageBoardWidth;
        private double messageBoardHeight;
        private double messageBoardLeft;
        private double messageBoardTop;
        private double angle;
        private bool borderShadowEnabled;
        private bool sendMail;
        private int messageBoardID;
        private string messageBoardName;
        private int pageID;
        /// <summary>
        /// Ink, background, gradient, border and shadow colors are stored as Color structs, and
        /// each has a *String property that converts the same field to and from text.
        /// </summary>
        private Color inkColor;
        private int inkWidth;
        private string outputFolder;
        private Color backColor;
        private Color gradientColor1;
        private Color gradientColor2;
        private string pictureFileName;
        private int transitionID;
        private Color borderColor;
        private int borderThickness;
        private double cornerRadius;
        private double borderPadding;
        private double borderShadowDepth;
        private double borderShadowDirection;
        private Color borderShadowColor;
        private double borderShadowOpacity;
        private double borderShadowBlurRadius;
        /// <summary>
        /// FTP and SMTP settings, passwords included, are kept exactly as assigned, with no
        /// checking or conversion.
        /// </summary>
        private bool uploadToFtpServer;
        private string ftpServer;
        private string ftpServerPath;
        private string ftpUser;
        private string ftpPassword;
        private string smtpServer;
        private int smtpPort;
        private bool smtpUseEncryptedConnection;
        private SmtpEncryptedConnectionTypes smtpEncryptedConnectionType;
        private string smtpUser;
        private string smtpPassword;
        private string fromAddress;
        private string fromName;
        private string toAddress;
        private string toName;
        private string subject;

        /// <summary>
        /// Every field is a value or a string, so Dispose has nothing to release and does nothing.
        /// </summary>
        public void Dispose() {
        }

        /// <summary>
        /// A parameterless Category places the property in the attribute's default category rather
        /// than in a named group such as 背景 or 边框.
        /// </summary>
        [Category]
        public int MessageBoardID {
            get { return messageBoardID; }
            set { messageBoardID = value; }
        }

        [Category]
        public string MessageBoardName {
            get { return messageBoardName; }
            set { messageBoardName = value; }
        }

        [Category]
        public int PageID {
            get { return pageID; }
            set { pageID = value; }
        }

        /// <summary>
        /// Getting formats InkColor with Color.ToString, giving an #AARRGGBB hex string: opaque red
        /// reads "#FFFF0000". Setting parses the text with ColorConverter, which takes such hex
        /// strings or known color names, and writes it through InkColor, so both properties always
        /// show the same color. Text the converter cannot parse makes the setter throw.
        /// </summary>
        [Category]
        public string InkColorString {
            get { return InkColor.ToString(); }
            set { InkColor = (Color)ColorConverter.ConvertFromString(value); }
        }

        [Category]
        public Color InkColor {
            get { return inkColor; }
            set { inkColor = value; }
        }

        [Category]
        public int InkWidth {
            get { return inkWidth; }
            set { inkWidth = value; }
        }

        [Category]
        public string OutputFolder {
            get { return outputFolder; }
            set { outputFolder = value; }
        }

        [Category("背景")]
        public ElementBackModes BackMode {
            get { return backMode; }
            set { backMode = value; }
        }

        /// <summary>
        /// The getter maps the enum to its name with BackModeToString, and the setter maps text
        /// back with BackModeFromString, writing the field directly. Unknown text such as "Video"
        /// becomes SingleColor.
        /// </summary>
        [Category("背景")]
        public string BackModeString {
            get { return BackModeToString(); }
            set { backMode = BackModeFromString(value); }
        }

        [Category("背景")]
        public string BackColorString {
            // The same hex round trip as InkColorString, applied to BackColor.
            get { return BackColor.ToString(); }
            set { BackColor = (Color)ColorConverter.ConvertFromString(value); }
        }

        [Category("背景")]
        public Color BackColor {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// First gradient stop as text; the same conversion as InkColorString, writing
        /// GradientColor1.
        /// </summary>
        [Category("背景")]
        public string GradientColorString1 {
            get { return GradientColor1.ToString(); }
            set { GradientColor1 = (Color)ColorConverter.ConvertFromString(value); }
        }

        [Category("背景")]
        public Color GradientColor1 {
            get { return gradientColor1; }
            set { gradientColor1 = value; }
        }

        /// <summary>
        /// Second gradient stop as text, converted the same way into GradientColor2.
        /// </summary>
        [Category("背景")]
        public string GradientColorString2 {
            get { return GradientColor2.ToString(); }
            set { GradientColor2 = (Color)ColorConverter.ConvertFromString(value); }
        }

        [Category("背景")]
        public Color GradientColor2 {
            get { return gradientColor2; }
            set { gradientColor2 = value; }
        }

        [Category("背景")]
        public string PictureFileName {
            get { return pictureFileName; }
            set { pictureFileName = value; }
        }

        [Category]
        public int TransitionID {
            get { return transitionID; }
            set { transitionID = value; }
        }

        [Category("边框")]
        public string BorderColorString {
            // Border color as text, with the same ColorConverter round trip through BorderColor.
            get { return BorderColor.ToString(); }
            set { BorderColor = (Color)ColorConverter.ConvertFromString(value); }
        }

        [Category("边框")]
        public Color BorderColor {
            get { return borderColor; }
            set { borderColor = value; }
        }

        [Category("边框")]
        public int BorderThickness {
            get { return borderThickness; }
            set { borderThickness = value; }
        }

        [Category("边框")]
        public double CornerRadius {
            get { return cornerRadius; }
            set { cornerRadius = value; }
        }

        [Category("边框")]
        public double BorderPadding {
            get { return borderPadding; }
            set { borderPadding = value; }
        }

        /// <summary>
        /// Position and size setters store the value before raising PropertyChanged with the
        /// property's own name, so a handler that reads the property back sees the new number.
        /// </summary>
        [Category("位置")]
        public double MessageBoardLeft {
            get { return messageBoardLeft; }
            set {
                messageBoardLeft = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("MessageBoardLeft"));
            }
        }

        [Category("位置")]
        public double MessageBoardTop {
            get { return messageBoardTop; }
            set {
                messageBoardTop = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("MessageBoardTop"));
            }
        }

        [Category("位置")]
        public double MessageBoardWidth {
            get { return messageBoardWidth; }
            set {
                messageBoardWidth = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("MessageBoardWidth"));
            }
        }

        [Category("位置")]
        public double MessageBoardHeight {
            get { return messageBoardHeight; }
            set {
                messageBoardHeight = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("MessageBoardHeight"));
            }
        }

        /// <summary>
        /// Rotation raises the same kind of notification as the position and size setters.
        /// </summary>
        [Category("位置")]
        public double Angle {
            get { return angle; }
            set {
                angle = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Angle"));
            }
        }

        [Category("边框")]
        public bool BorderShadowEnabled {
            get { return borderShadowEnabled; }
            set { borderShadowEnabled = value; }
        }

        /// <summary>
        /// The getter returns "True" or "False" from BorderShadowEnabled, the same text
        /// bool.ToString produces.
        /// </summary>
        [Category("边框")]
        public string BorderShadowEnabledString {
            get { return BorderShadowEnabled ? "True" : "False"; }
            set { }
        }

        [Category("边框")]
        public double BorderShadowDepth {
            get { return borderShadowDepth; }
            set { borderShadowDepth = value; }
        }

        [Category("边框")]
        public double BorderShadowDirection {
            get { return borderShadowDirection; }
            set { borderShadowDirection = value; }
        }

        [Category("边框")]
        public string BorderShadowColorString {
            // Shadow color as text, converted through BorderShadowColor like the other color
            // strings.
            get { return BorderShadowColor.ToString(); }
            set { BorderShadowColor = (Color)ColorConverter.ConvertFromString(value); }
        }

        [Category("边框")]
        public Color BorderShadowColor {
            get { return borderShadowColor; }
            set { borderShadowColor = value; }
        }

        [Category("边框")]
        public double BorderShadowOpacity {
            get { return borderShadowOpacity; }
            set { borderShadowOpacity = value; }
        }

        [Category("边框")]
        public double BorderShadowBlurRadius {
            get { return borderShadowBlurRadius; }
            set { borderShadowBlurRadius = value; }
        }

        /// <summary>
        /// This is the only upload setting that raises PropertyChanged; changes to the server,
        /// path, user and password raise no event.
        /// </summary>
        [Category("上传")]
        public bool UploadToFtpServer {
            get { return uploadToFtpServer; }
            set {
                uploadToFtpServer = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("UploadToFtpServer"));
            }
        }

        [Category("上传")]
        public string FtpServer {
            get { return ftpServer; }
            set { ftpServer = value; }
        }

        [Category("上传")]
        public string FtpServerPath {
            get { return ftpServerPath; }
            set { ftpServerPath = value; }
        }

        [Category("上传")]
        public string FtpUser {
            get { return ftpUser; }
            set { ftpUser = value; }
        }

        [Category("上传")]
        public string FtpPassword {
            get { return ftpPassword; }
            set { ftpPassword = value; }
        }

        /// <summary>
        /// As with UploadToFtpServer, only this switch notifies; the SMTP and address fields below
        /// change without an event.
        /// </summary>
        [Category("发邮件")]
        public bool SendMail {
            get { return sendMail; }
            set {
                sendMail = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("SendMail"));
            }
        }

        [Category("发邮件")]
        public string SmtpServer {
            get { return smtpServer; }
            set { smtpServer = value; }
        }

        [Category("发邮件")]
        public int SmtpPort {
            get { return smtpPort; }
            set { smtpPort = value; }
        }

        /// <summary>
        /// The encryption flag and SmtpEncryptedConnectionType are stored independently, and
        /// neither setter changes the other.
        /// </summary>
        [Category("发邮件")]
        public bool SmtpUseEncryptedConnection {
            get { return smtpUseEncryptedConnection; }
            set { smtpUseEncryptedConnection = value; }
        }

        [Category("发邮件")]
        public SmtpEncryptedConnectionTypes SmtpEncryptedConnectionType {
            get { return smtpEncryptedConnectionType; }
            set { smtpEncryptedConnectionType = value; }
        }

        [Category("发邮件")]
        public string SmtpUser {
            get { return smtpUser; }
            set { smtpUser = value; }
        }

        [Category("发邮件")]
        public string SmtpPassword {
            get { return smtpPassword; }
            set { smtpPassword = value; }
        }

        [Category("发邮件")]
        public string FromAddress {
            get { return fromAddress; }
            set { fromAddress = value; }
        }

        [Category("发邮件")]
        public string FromName {
            get { return fromName; }
            set { fromName = value; }
        }

        [Category("发邮件")]
        public string ToAddress {
            get { return toAddress; }
            set { toAddress = value; }
        }

        [Category("发邮件")]
        public string ToName {
            get { return toName; }
            set { toName = value; }
        }

        [Category("发邮件")]
        public string Subject {
            get { return subject; }
            set { subject = value; }
        }

        /// <summary>
        /// Raised by the notifying setters after their field is updated; each setter skips raising
        /// it when no handler is subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Maps the backMode field to its enum name. A value that matches none of the three cases
        /// falls through the switch and yields the empty string it started with.
        /// </summary>
        string BackModeToString() {
            string result = "";
            switch (backMode) {
                case ElementBackModes.SingleColor:
                    result = "SingleColor";
                    break;
                case ElementBackModes.GradientColor:
                    result = "GradientColor";
                    break;
                case ElementBackModes.Picture:
                    result = "Picture";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Inverse of BackModeToString. The comparisons are exact and case-sensitive, so "picture",
        /// "" or null all keep the SingleColor default. The checks are separate ifs, but because
        /// the three strings differ, at most one can match.
        /// </summary>
        ElementBackModes BackModeFromString(string s) {
            ElementBackModes result = ElementBackModes.SingleColor;
            if (s == "SingleColor") result = ElementBackModes.SingleColor;
            if (s == "GradientColor") result = ElementBackModes.GradientColor;
            if (s == "Picture") result = ElementBackModes.Picture;
            return result;
        }
    }
}
