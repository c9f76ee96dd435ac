/*
 * Static adapters that let callers holding items only as object read fields of a Flash, GIF or
 * message board record, and write fields, save or delete on the matching store object. Each method
 * casts its item argument to one concrete type and then touches a single member or makes a single
 * call. A wrong item type therefore throws InvalidCastException, and a null item throws
 * NullReferenceException at the member access. Readers cast to FlashData, GifData or
 * MessageBoardData, while writers, savers and deleters cast to FlashPage, GifPage or
 * PageSettingsStore, so a value read from a data object is written through a different store
 * object.
 */
using System.Management;
using FlashPageStore;
using MessageBoardExport;
using GifPageStore;
using meltaRo.DataClass;
using System.Security.Cryptography;
using DevExpress.Xpf.DocumentViewer;

namespace meltaRo
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Reads the transition number from an item cast to FlashData, the read-side type; the
        /// write-side counterpart below takes a FlashPage instead.
        /// </summary>
        internal static int GetFlashTransitionId(object item)
        {
            return ((FlashData)item).TransitionID;
        }

        /// <summary>
        /// Writes the transition number onto a FlashPage. To copy a value from a FlashData into a
        /// FlashPage, a caller calls GetFlashTransitionId on one object and this setter on the
        /// other.
        /// </summary>
        internal static void SetFlashPageTransitionId(object item, int value)
        {
            ((FlashPage)item).TransitionID = value;
        }

        /// <summary>
        /// Hands persistence to FlashPage.Save and returns its boolean unchanged, so what true or
        /// false means is decided by that method.
        /// </summary>
        internal static bool SaveFlashPage(object item)
        {
            return ((FlashPage)item).Save();
        }

        /// <summary>
        /// Forwards the page number to GifPage.DeleteByPage and returns its int result as is; zero
        /// or negative page numbers reach DeleteByPage untouched because this wrapper adds no
        /// check.
        /// </summary>
        internal static int DeleteGifsOfPage(object item, int value)
        {
            return ((GifPage)item).DeleteByPage(value);
        }

        /// <summary>
        /// Goes through the SetIsNew method rather than a property, unlike the other GIF setters
        /// here, so any extra work that method does happens as part of this call.
        /// </summary>
        internal static void SetGifIsNew(object item, bool value)
        {
            ((GifPage)item).SetIsNew(value);
        }

        /// <summary>
        /// Assigns the GIF record number; the next setter assigns the page number on the same
        /// GifPage object, and the two are set independently.
        /// </summary>
        internal static void SetGifId(object item, int value)
        {
            ((GifPage)item).GifID = value;
        }

        internal static void SetGifPageId(object item, int value)
        {
            ((GifPage)item).PageID = value;
        }

        /// <summary>
        /// The value arrives as object and is cast to string. A null value stores null, and a boxed
        /// non-string such as an int throws InvalidCastException instead of being converted to
        /// text. The same cast rule holds for every setter here whose value parameter is object.
        /// </summary>
        internal static void SetGifName(object item, object value)
        {
            ((GifPage)item).GifName = (string)value;
        }

        internal static void SetGifFileName(object item, object value)
        {
            ((GifPage)item).GifFileName = (string)value;
        }

        internal static void SetGifBackMode(object item, int value)
        {
            ((GifPage)item).BackMode = value;
        }

        /// <summary>
        /// Returns the colour text from a GifData as object, so a caller can pass the result
        /// straight into SetGifBackColor, whose object parameter is cast back to string.
        /// </summary>
        internal static object GetGifBackColorString(object item)
        {
            return ((GifData)item).BackColorString;
        }

        /// <summary>
        /// Stores the background colour as a string; no parsing happens here, so colour text in any
        /// form is accepted at this point.
        /// </summary>
        internal static void SetGifBackColor(object item, object value)
        {
            ((GifPage)item).BackColor = (string)value;
        }

        internal static object GetGifGradientColor1String(object item)
        {
            return ((GifData)item).GradientColorString1;
        }

        internal static void SetGifGradientColor1(object item, object value)
        {
            ((GifPage)item).GradientColor1 = (string)value;
        }

        internal static object GetGifGradientColor2String(object item)
        {
            return ((GifData)item).GradientColorString2;
        }

        internal static void SetGifGradientColor2(object item, object value)
        {
            ((GifPage)item).GradientColor2 = (string)value;
        }

        internal static void SetGifPictureFileName(object item, object value)
        {
            ((GifPage)item).PictureFileName = (string)value;
        }

        internal static object GetGifBorderColorString(object item)
        {
            return ((GifData)item).BorderColorString;
        }

        internal static void SetGifBorderColor(object item, object value)
        {
            ((GifPage)item).BorderColor = (string)value;
        }

        /// <summary>
        /// Border thickness is taken as an int, while the corner radius and padding setters take
        /// doubles; none of them limit the range.
        /// </summary>
        internal static void SetGifBorderThickness(object item, int value)
        {
            ((GifPage)item).BorderThickness = value;
        }

        /// <summary>
        /// Numeric setters such as this one pass the double through with no range check, so
        /// negative or NaN values are stored as given.
        /// </summary>
        internal static void SetGifCornerRadius(object item, double value)
        {
            ((GifPage)item).CornerRadius = value;
        }

        /// <summary>
        /// The shadow setters from here to SetGifBorderShadowColor each store one field: a bool for
        /// enabled, doubles for blur, depth, direction and opacity, and a string for the colour.
        /// </summary>
        internal static void SetGifBorderShadowEnabled(object item, bool value)
        {
            ((GifPage)item).BorderShadowEnabled = value;
        }

        internal static void SetGifBorderShadowBlurRadius(object item, double value)
        {
            ((GifPage)item).BorderShadowBlurRadius = value;
        }

        internal static void SetGifBorderShadowDepth(object item, double value)
        {
            ((GifPage)item).BorderShadowDepth = value;
        }

        internal static void SetGifBorderShadowDirection(object item, double value)
        {
            ((GifPage)item).BorderShadowDirection = value;
        }

        internal static void SetGifBorderShadowOpacity(object item, double value)
        {
            ((GifPage)item).BorderShadowOpacity = value;
        }

        internal static void SetGifBorderShadowColor(object item, object value)
        {
            ((GifPage)item).BorderShadowColor = (string)value;
        }

        internal static void SetGifBorderPadding(object item, double value)
        {
            ((GifPage)item).BorderPadding = value;
        }

        /// <summary>
        /// The position, size and angle setters from here to SetGifAngle write the GIF's placement
        /// one field at a time; each is independent, so callers can set any subset.
        /// </summary>
        internal static void SetGifLeft(object item, double value)
        {
            ((GifPage)item).GifLeft = value;
        }

        internal static void SetGifTop(object item, double value)
        {
            ((GifPage)item).GifTop = value;
        }

        internal static void SetGifWidth(object item, double value)
        {
            ((GifPage)item).GifWidth = value;
        }

        internal static void SetGifHeight(object item, double value)
        {
            ((GifPage)item).GifHeight = value;
        }

        internal static void SetGifAngle(object item, double value)
        {
            ((GifPage)item).Angle = value;
        }

        /// <summary>
        /// Reads the GIF transition number from GifData; SetGifTransitionId writes the matching
        /// field on a GifPage.
        /// </summary>
        internal static int GetGifTransitionId(object item)
        {
            return ((GifData)item).TransitionID;
        }

        internal static void SetGifTransitionId(object item, int value)
        {
            ((GifPage)item).TransitionID = value;
        }

        /// <summary>
        /// Calls SaveGif, not Save as the Flash wrapper does, and returns its boolean as is.
        /// </summary>
        internal static bool SaveGifPage(object item)
        {
            return ((GifPage)item).SaveGif();
        }

        /// <summary>
        /// Forwards the page number to RemoveMessageBoard and returns its int result; as with the
        /// GIF deleter, the wrapper adds no check on the number.
        /// </summary>
        internal static int DeleteMessageBoardsOfPage(object item, int value)
        {
            return ((PageSettingsStore)item).RemoveMessageBoard(value);
        }

        /// <summary>
        /// From here the message board writers target PageSettingsStore, while the readers below
        /// cast to MessageBoardData.
        /// </summary>
        internal static void SetMessageBoardIsNew(object item, bool value)
        {
            ((PageSettingsStore)item).IsNew = value;
        }

        internal static void SetMessageBoardRecordId(object item, int value)
        {
            ((PageSettingsStore)item).MessageBoardID = value;
        }

        internal static void SetMessageBoardRecordPageId(object item, int value)
        {
            ((PageSettingsStore)item).PageID = value;
        }

        internal static void SetMessageBoardName(object item, object value)
        {
            ((PageSettingsStore)item).MessageBoardName = (string)value;
        }

        /// <summary>
        /// Returns the output folder text as object; a null folder comes back as null.
        /// </summary>
        internal static object GetMessageBoardOutputFolder(object item)
        {
            return ((MessageBoardData)item).OutputFolder;
        }

        /// <summary>
        /// The folder path is stored as given, with no check that it exists or is well formed.
        /// </summary>
        internal static void SetMessageBoardOutputFolder(object item, object value)
        {
            ((PageSettingsStore)item).OutputFolder = (string)value;
        }

        /// <summary>
        /// BackMode is taken as a plain int and stored without limiting it to any set of values.
        /// </summary>
        internal static void SetMessageBoardBackMode(object item, int value)
        {
            ((PageSettingsStore)item).BackMode = value;
        }

        internal static object GetMessageBoardBackColorString(object item)
        {
            return ((MessageBoardData)item).BackColorString;
        }

        internal static void SetMessageBoardBackColor(object item, object value)
        {
            ((PageSettingsStore)item).BackColor = (string)value;
        }

        internal static object GetMessageBoardGradientColor1String(object item)
        {
            return ((MessageBoardData)item).GradientColorString1;
        }

        internal static void SetMessageBoardGradientColor1(object item, object value)
        {
            ((PageSettingsStore)item).GradientColor1 = (string)value;
        }

        internal static object GetMessageBoardGradientColor2String(object item)
        {
            return ((MessageBoardData)item).GradientColorString2;
        }

        internal static void SetMessageBoardGradientColor2(object item, object value)
        {
            ((PageSettingsStore)item).GradientColor2 = (string)value;
        }

        internal static void SetMessageBoardPictureFileName(object item, object value)
        {
            ((PageSettingsStore)item).PictureFileName = (string)value;
        }

        internal static object GetMessageBoardBorderColorString(object item)
        {
            return ((MessageBoardData)item).BorderColorString;
        }

        internal static void SetMessageBoardBorderColor(object item, object value)
        {
            ((PageSettingsStore)item).BorderColor = (string)value;
        }

        /// <summary>
        /// The border and shadow setters for message boards mirror the GIF ones above, with the
        /// same types and the same lack of range checks.
        /// </summary>
        internal static void SetMessageBoardBorderThickness(object item, int value)
        {
            ((PageSettingsStore)item).BorderThickness = value;
        }

        internal static void SetMessageBoardCornerRadius(object item, double value)
        {
            ((PageSettingsStore)item).CornerRadius = value;
        }

        internal static void SetMessageBoardBorderPadding(object item, double value)
        {
            ((PageSettingsStore)item).BorderPadding = value;
        }

        internal static void SetMessageBoardBorderShadowEnabled(object item, bool value)
        {
            ((PageSettingsStore)item).BorderShadowEnabled = value;
        }

        internal static void SetMessageBoardBorderShadowBlurRadius(object item, double value)
        {
            ((PageSettingsStore)item).BorderShadowBlurRadius = value;
        }

        internal static void SetMessageBoardBorderShadowDepth(object item, double value)
        {
            ((PageSettingsStore)item).BorderShadowDepth = value;
        }

        internal static void SetMessageBoardBorderShadowDirection(object item, double value)
        {
            ((PageSettingsStore)item).BorderShadowDirection = value;
        }

        internal static void SetMessageBoardBorderShadowOpacity(object item, double value)
        {
            ((PageSettingsStore)item).BorderShadowOpacity = value;
        }

        internal static void SetMessageBoardBorderShadowColor(object item, object value)
        {
            ((PageSettingsStore)item).BorderShadowColor = (string)value;
        }

        /// <summary>
        /// Placement setters write left, top, width, height and angle one at a time onto the
        /// PageSettingsStore.
        /// </summary>
        internal static void SetMessageBoardLeft(object item, double value)
        {
            ((PageSettingsStore)item).MessageBoardLeft = value;
        }

        internal static void SetMessageBoardTop(object item, double value)
        {
            ((PageSettingsStore)item).MessageBoardTop = value;
        }

        internal static void SetMessageBoardWidth(object item, double value)
        {
            ((PageSettingsStore)item).MessageBoardWidth = value;
        }

        internal static void SetMessageBoardHeight(object item, double value)
        {
            ((PageSettingsStore)item).MessageBoardHeight = value;
        }

        internal static void SetMessageBoardAngle(object item, double value)
        {
            ((PageSettingsStore)item).Angle = value;
        }

        /// <summary>
        /// The FTP group reads each setting from MessageBoardData and writes it to
        /// PageSettingsStore, one getter and one setter per field: the upload flag, server, server
        /// path, user and password.
        /// </summary>
        internal static bool GetMessageBoardUploadToFtpServer(object item)
        {
            return ((MessageBoardData)item).UploadToFtpServer;
        }

        internal static void SetMessageBoardUploadToFtpServer(object item, bool value)
        {
            ((PageSettingsStore)item).UploadToFtpServer = value;
        }

        internal static object GetMessageBoardFtpServer(object item)
        {
            return ((MessageBoardData)item).FtpServer;
        }

        internal static void SetMessageBoardFtpServer(object item, object value)
        {
            ((PageSettingsStore)item).FtpServer = (string)value;
        }

        internal static object GetMessageBoardFtpServerPath(object item)
        {
            return ((MessageBoardData)item).FtpServerPath;
        }

        internal static void SetMessageBoardFtpServerPath(object item, object value)
        {
            ((PageSettingsStore)item).FtpServerPath = (string)value;
        }

        internal static object GetMessageBoardFtpUser(object item)
        {
            return ((MessageBoardData)item).FtpUser;
        }

        internal static void SetMessageBoardFtpUser(object item, object value)
        {
            ((PageSettingsStore)item).FtpUser = (string)value;
        }

        /// <summary>
        /// The password is returned as the same object-typed string as the other FTP fields, with
        /// no transformation in this wrapper.
        /// </summary>
        internal static object GetMessageBoardFtpPassword(object item)
        {
            return ((MessageBoardData)item).FtpPassword;
        }

        internal static void SetMessageBoardFtpPassword(object item, object value)
        {
            ((PageSettingsStore)item).FtpPassword = (string)value;
        }

        /// <summary>
        /// The mail group follows the FTP pattern for the send flag, SMTP server, port, encryption
        /// flag and type, user, password, and sender address and name.
        /// </summary>
        internal static bool GetMessageBoardSendMail(object item)
        {
            return ((MessageBoardData)item).SendMail;
        }

        internal static void SetMessageBoardSendMail(object item, bool value)
        {
            ((PageSettingsStore)item).SendMail = value;
        }

        internal static object GetMessageBoardSmtpServer(object item)
        {
            return ((MessageBoardData)item).SmtpServer;
        }

        internal static void SetMessageBoardSmtpServer(object item, object value)
        {
            ((PageSettingsStore)item).SmtpServer = (string)value;
        }

        /// <summary>
        /// The port comes back as an int; the matching setter stores any int, including zero or
        /// values above 65535, without checks.
        /// </summary>
        internal static int GetMessageBoardSmtpPort(object item)
        {
            return ((MessageBoardData)item).SmtpPort;
        }

        internal static void SetMessageBoardSmtpPort(object item, int value)
        {
            ((PageSettingsStore)item).SmtpPort = value;
        }

        internal static bool GetMessageBoardSmtpUseEncryptedConnection(object item)
        {
            return ((MessageBoardData)item).SmtpUseEncryptedConnection;
        }

        internal static void SetMessageBoardSmtpUseEncryptedConnection(object item, bool value)
        {
            ((PageSettingsStore)item).SmtpUseEncryptedConnection = value;
        }

        /// <summary>
        /// Returns the enum value from MessageBoardData. The setter takes the same
        /// SmtpEncryptedConnectionTypes enum, so the value needs no cast and is stored as given.
        /// </summary>
        internal static SmtpEncryptedConnectionTypes GetMessageBoardSmtpEncryptedConnectionType(object item)
        {
            return ((MessageBoardData)item).SmtpEncryptedConnectionType;
        }

        internal static void SetMessageBoardSmtpEncryptedConnectionType(object item, SmtpEncryptedConnectionTypes value)
        {
            ((PageSettingsStore)item).SmtpEncryptedConnectionType = value;
        }

        internal static object GetMessageBoardSmtpUser(object item)
        {
            return ((MessageBoardData)item).SmtpUser;
        }

        internal static void SetMessageBoardSmtpUser(object item, object value)
        {
            ((PageSettingsStore)item).SmtpUser = (string)value;
        }

        internal static object GetMessageBoardSmtpPassword(object item)
        {
            return ((MessageBoardData)item).SmtpPassword;
        }

        internal static void SetMessageBoardSmtpPassword(object item, object value)
        {
            ((PageSettingsStore)item).SmtpPassword = (string)value;
        }

        internal static object GetMessageBoardFromAddress(object item)
        {
            return ((MessageBoardData)item).FromAddress;
        }

        internal static void SetMessageBoardFromAddress(object item, object value)
        {
            ((PageSettingsStore)item).FromAddress = (string)value;
        }

        internal static object GetMessageBoardFromName(object item)
        {
            return ((MessageBoardData)item).FromName;
        }

        internal static void SetMessageBoardFromName(object item, object value)
        {
            ((PageSettingsStore)item).FromName = (string)value;
        }

        /// <summary>
        /// Reads the recipient address as object from a MessageBoardData; a null address comes back
        /// as null.
        /// </summary>
        internal static object GetMessageBoardToAddress(object item)
        {
            return ((MessageBoardData)item).ToAddress;
        }
    }
}
