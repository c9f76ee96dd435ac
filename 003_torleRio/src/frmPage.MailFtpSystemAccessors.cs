/*
 * Static helpers that take loosely typed object arguments, cast them to the WPF, file, process,
 * BackgroundWorker or Chilkat type they expect, and make one call or read one property. They share
 * no state: every method is internal static, so callers elsewhere in the page pass in each object
 * they work on. Data flows outward from MessageBoardData and ProjectData getters into setters on a
 * Chilkat MailMan, Email or Ftp2 object, or into ink, bitmap, text and window calls. The helpers
 * impose no call order, but the objects behind them do, as the comments below note. NoInlining
 * keeps each helper a separate call, so it appears as its own frame in stack traces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows.Media.Animation;
using torleRio.DataClass;

namespace torleRio
{
    /// <summary>
    /// Interaction logic for frmPage.xaml
    /// </summary>
    public partial class frmPage : Window
    {
        // Declare a "CallBack" delegate that will be used to setup the hook.
        private delegate IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The argument must be an InkCanvas; any other type throws InvalidCastException, and null
        /// throws NullReferenceException when Strokes is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInkCanvasStrokes(object inkCanvas)
        {
            // The StrokeCollection is returned as the live instance, so removals made through the
            // helpers below change what the canvas shows.
            return ((InkCanvas)inkCanvas).Strokes;
        }
        /// <summary>
        /// Accepts an InkCanvas StrokeCollection, because StrokeCollection derives from
        /// Collection&lt;Stroke&gt; and the cast succeeds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStrokeCollectionCount(object strokes)
        {
            // An empty collection gives 0, which lets a caller skip any removal step.
            return ((System.Collections.ObjectModel.Collection<Stroke>)strokes).Count;
        }
        /// <summary>
        /// Valid indexes run from 0 to Count - 1; anything else throws ArgumentOutOfRangeException.
        /// Removing index 0 shifts the later strokes down, so removing the last stroke of three
        /// means passing 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveStrokeCollectionAt(object strokes, int index)
        {
            ((System.Collections.ObjectModel.Collection<Stroke>)strokes).RemoveAt(index);
        }
        /// <summary>
        /// The argument must really be a List&lt;Stroke&gt;. A StrokeCollection is not one, so
        /// canvas strokes must go to GetStrokeCollectionCount instead, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStrokeListCount(object strokes)
        {
            // Count of the list as it is now; it drops by one after each RemoveStrokeListAt.
            return ((List<Stroke>)strokes).Count;
        }
        /// <summary>
        /// Same index rule as RemoveStrokeCollectionAt: for a list of 3, valid indexes are 0, 1 and
        /// 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveStrokeListAt(object strokes, int index)
        {
            ((List<Stroke>)strokes).RemoveAt(index);
        }
        /// <summary>
        /// Clearing an empty collection is allowed and does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearStrokeCollection(object strokes)
        {
            ((System.Collections.ObjectModel.Collection<Stroke>)strokes).Clear();
        }
        /// <summary>
        /// Reads the folder setting from the message board data; a cast to MessageBoardData fails
        /// for any other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOutputFolder(object data)
        {
            // Returned as object, so callers cast it back to string before using it as a path.
            return ((MessageBoardData)data).OutputFolder;
        }
        /// <summary>
        /// Null text throws NullReferenceException when Length is read, so it is never treated as
        /// 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            // Counts UTF-16 code units, so a character outside the Basic Multilingual Plane adds
            // 2.
            return ((string)text).Length;
        }
        /// <summary>
        /// Needs 0 &lt;= start and start + length &lt;= Length, or it throws
        /// ArgumentOutOfRangeException. For example, "abcdef" with start 2 and length 3 gives
        /// "cde".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int start, int length)
        {
            // Length 0 with start equal to Length is allowed and gives an empty string.
            return ((string)text).Substring(start, length);
        }
        /// <summary>
        /// Comparison is by value, ordinal and case-sensitive, not by reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDifferentString(object first, object second)
        {
            // For example, "Abc" against "abc" gives true, null against null gives false, and null
            // against "" gives true.
            return (string)first != (string)second;
        }
        /// <summary>
        /// The argument must be a Visual. The rectangle covers the visual's descendants in its own
        /// coordinate space, which callers can use to size a bitmap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Rect GetVisualBounds(object visual)
        {
            // Reads only the current visual tree, so layout must already have run for the bounds
            // to reflect what is on screen.
            return VisualTreeHelper.GetDescendantBounds((Visual)visual);
        }
        /// <summary>
        /// The result is meant for a bitmap constructor; RenderTargetBitmap accepts Default and
        /// Pbgra32.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Media.PixelFormat GetDefaultPixelFormat()
        {
            // Default lets WPF choose the actual format.
            return System.Windows.Media.PixelFormats.Default;
        }
        /// <summary>
        /// Either the brush or the pen may be null: a null brush leaves the rectangle unfilled, and
        /// a null pen leaves it without an outline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawRectangleOnContext(object context, object brush, object pen, Rect rectangle)
        {
            ((DrawingContext)context).DrawRectangle((Brush)brush, (Pen)pen, rectangle);
        }
        /// <summary>
        /// Render draws over whatever the bitmap already holds, so repeated calls layer visuals on
        /// top of each other rather than replacing them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RenderVisualToBitmap(object bitmap, object visual)
        {
            ((RenderTargetBitmap)bitmap).Render((Visual)visual);
        }
        /// <summary>
        /// Wraps a rendered BitmapSource as a frame, the form an encoder's Frames collection
        /// accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateBitmapFrame(object source)
        {
            // The source must already be rendered; a frame made before Render holds the earlier
            // pixels.
            return System.Windows.Media.Imaging.BitmapFrame.Create((BitmapSource)source);
        }
        /// <summary>
        /// The encoder needs at least one frame added before this call. A BitmapEncoder can be
        /// saved only once, and a second Save throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveEncoderToStream(object encoder, object stream)
        {
            ((BitmapEncoder)encoder).Save((Stream)stream);
        }
        /// <summary>
        /// WriteTo copies the whole buffer regardless of Position, so a stream just written by an
        /// encoder needs no rewind first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CopyMemoryStreamTo(object memoryStream, object stream)
        {
            ((MemoryStream)memoryStream).WriteTo((Stream)stream);
        }
        /// <summary>
        /// The owner must have been shown already, or setting Owner throws
        /// InvalidOperationException. After that, the owned window stays above the owner and closes
        /// with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOwnerWindow(object window, object owner)
        {
            ((Window)window).Owner = (Window)owner;
        }
        /// <summary>
        /// The first argument must be a frmAutoCloseMessage. The text is cast to string and passed
        /// through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowAutoCloseMessage(object messageWindow, object text)
        {
            ((frmAutoCloseMessage)messageWindow).ShowText((string)text);
        }
        /// <summary>
        /// This flag and GetUploadToFtpEnabled are read separately, so mail sending and FTP upload
        /// are switched on independently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetSendMailEnabled(object data)
        {
            // Reading the flag has no side effects.
            return ((MessageBoardData)data).SendMail;
        }
        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is busy, so check this
        /// flag first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsWorkerBusy(object worker)
        {
            // IsBusy turns false only after RunWorkerCompleted has been raised.
            return ((BackgroundWorker)worker).IsBusy;
        }
        /// <summary>
        /// Starts DoWork on a thread-pool thread and returns at once. The work must not touch WPF
        /// objects except through their Dispatcher.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartWorkerAsync(object worker)
        {
            ((BackgroundWorker)worker).RunWorkerAsync();
        }
        /// <summary>
        /// Checked on its own, independent of GetSendMailEnabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetUploadToFtpEnabled(object data)
        {
            // Reading the flag has no side effects.
            return ((MessageBoardData)data).UploadToFtpServer;
        }
        /// <summary>
        /// A false result means the unlock failed. GetMailLastError then holds the reason, and the
        /// MailMan should not be used further.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UnlockMailComponent(object mailMan, object unlockCode)
        {
            // The unlock code is passed through as given, with no check here.
            return ((Chilkat.MailMan)mailMan).UnlockComponent((string)unlockCode);
        }
        /// <summary>
        /// Forwards to the class's static DoLog, so this helper can be called from the worker code
        /// without an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            // A non-string message throws InvalidCastException before DoLog runs.
            DoLog((string)message);
        }
        /// <summary>
        /// The host comes back as object; callers pass it through TrimString before
        /// SetMailSmtpHost.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSmtpServer(object data)
        {
            // Returned as stored, without trimming.
            return ((MessageBoardData)data).SmtpServer;
        }
        /// <summary>
        /// Removes leading and trailing white space only, so "  x y  " becomes "x y"; null throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            // Returns a new string; the argument itself is unchanged.
            return ((string)text).Trim();
        }
        /// <summary>
        /// Set the host, user, password, port and encryption flags before SendMailMessage, which
        /// uses whatever values the MailMan holds at that moment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMailSmtpHost(object mailMan, object host)
        {
            ((Chilkat.MailMan)mailMan).SmtpHost = (string)host;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSmtpUser(object data)
        {
            // Returned as object, to be cast back to string by the setter.
            return ((MessageBoardData)data).SmtpUser;
        }
        /// <summary>
        /// The value is passed through untrimmed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMailSmtpUsername(object mailMan, object username)
        {
            ((Chilkat.MailMan)mailMan).SmtpUsername = (string)username;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSmtpPassword(object data)
        {
            // Returned as object, like the other settings getters.
            return ((MessageBoardData)data).SmtpPassword;
        }
        /// <summary>
        /// Kept on the MailMan until it is overwritten by another call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMailSmtpPassword(object mailMan, object password)
        {
            ((Chilkat.MailMan)mailMan).SmtpPassword = (string)password;
        }
        /// <summary>
        /// Decides whether one of the two encryption flags below is turned on;
        /// GetSmtpEncryptedConnectionType then selects which one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetSmtpUseEncryption(object data)
        {
            // Reading the flag has no side effects.
            return ((MessageBoardData)data).SmtpUseEncryptedConnection;
        }
        /// <summary>
        /// An enum value, returned without boxing, unlike the string getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static SmtpEncryptedConnectionTypes GetSmtpEncryptedConnectionType(object data)
        {
            // Reading the value has no side effects.
            return ((MessageBoardData)data).SmtpEncryptedConnectionType;
        }
        /// <summary>
        /// StartTLS begins in plain text and upgrades the connection after connecting. It is
        /// commonly paired with port 587.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMailStartTls(object mailMan, bool value)
        {
            ((Chilkat.MailMan)mailMan).StartTLS = value;
        }
        /// <summary>
        /// SmtpSsl uses TLS from the first byte, commonly on port 465. Turning it on together with
        /// StartTLS mixes the two modes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMailSmtpSsl(object mailMan, bool value)
        {
            ((Chilkat.MailMan)mailMan).SmtpSsl = value;
        }
        /// <summary>
        /// The port is an int read from the settings object, and this helper does no range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSmtpPort(object data)
        {
            // Returned unboxed, ready for SetMailSmtpPort.
            return ((MessageBoardData)data).SmtpPort;
        }
        /// <summary>
        /// The port must match the encryption mode chosen with the two flags above, or the
        /// connection fails at send time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMailSmtpPort(object mailMan, int port)
        {
            ((Chilkat.MailMan)mailMan).SmtpPort = port;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMessageSubject(object data)
        {
            // Returned as object, to be cast by SetEmailSubject.
            return ((MessageBoardData)data).Subject;
        }
        /// <summary>
        /// The subject is copied onto the Email object before sending.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEmailSubject(object email, object subject)
        {
            ((Chilkat.Email)email).Subject = (string)subject;
        }
        /// <summary>
        /// Strips the directory part, so a path ending in "out\page1.png" gives "page1.png". A path
        /// ending in a separator gives "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileNameOnly(object path)
        {
            // Never touches the file system, so the file does not need to exist.
            return System.IO.Path.GetFileName((string)path);
        }
        /// <summary>
        /// Null elements count as empty strings, so { "a", null, "b" } gives "ab". A null array
        /// throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object parts)
        {
            // The argument must be a string[]; an object[] fails the cast.
            return string.Concat((string[])parts);
        }
        /// <summary>
        /// The body is set as plain text on the Email object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEmailBody(object email, object body)
        {
            ((Chilkat.Email)email).Body = (string)body;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFromName(object data)
        {
            // Returned as object, like the other settings getters.
            return ((MessageBoardData)data).FromName;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFromAddress(object data)
        {
            // Returned as object, like the other settings getters.
            return ((MessageBoardData)data).FromAddress;
        }
        /// <summary>
        /// Nulls count as empty strings. For example, "A", " &lt;", "b" and "&gt;" give "A
        /// &lt;b&gt;".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            // The four parts are joined in argument order, with no separator added.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        /// <summary>
        /// The sender string is copied onto the Email object as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEmailFrom(object email, object from)
        {
            ((Chilkat.Email)email).From = (string)from;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToAddress(object data)
        {
            // Returned as object, ready to be split into several recipients.
            return ((MessageBoardData)data).ToAddress;
        }
        /// <summary>
        /// Empty entries are kept, so "a;;b" split on ';' gives "a", "" and "b". A null or empty
        /// separator array splits on white space.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object text, object separators)
        {
            // The separators must be a char[]; a string fails the cast.
            return ((string)text).Split((char[])separators);
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToName(object data)
        {
            // Returned as object, like the other settings getters.
            return ((MessageBoardData)data).ToName;
        }
        /// <summary>
        /// Adds one recipient per call and returns false if Chilkat rejects it. Callers add each
        /// split address with its own call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AddEmailRecipient(object email, object name, object address)
        {
            // The name and address are passed in that order.
            return ((Chilkat.Email)email).AddTo((string)name, (string)address);
        }
        /// <summary>
        /// Reads the file when called, so the file must already exist. The return value is not a
        /// success flag; check GetEmailLastMethodSucceeded right after.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddEmailAttachment(object email, object path)
        {
            // The result comes back as object.
            return ((Chilkat.Email)email).AddFileAttachment((string)path);
        }
        /// <summary>
        /// Reflects only the most recent call on this Email, so it must be read before any other
        /// call on the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetEmailLastMethodSucceeded(object email)
        {
            // Reading the flag has no side effects.
            return ((Chilkat.Email)email).LastMethodSuccess;
        }
        /// <summary>
        /// Gives Chilkat's diagnostic text for the last call, which can go to LogMessage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEmailLastError(object email)
        {
            // Overwritten by each later call on the same Email.
            return ((Chilkat.Email)email).LastErrorText;
        }
        /// <summary>
        /// Connects with the MailMan's current SMTP settings when needed. On false, read
        /// GetMailLastError before any other MailMan call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SendMailMessage(object mailMan, object email)
        {
            // Sends the one Email passed in.
            return ((Chilkat.MailMan)mailMan).SendEmail((Chilkat.Email)email);
        }
        /// <summary>
        /// Text describing the MailMan's most recent call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMailLastError(object mailMan)
        {
            // Overwritten by each later call on the same MailMan.
            return ((Chilkat.MailMan)mailMan).LastErrorText;
        }
        /// <summary>
        /// Closes any open SMTP session after sending; it is called on the same MailMan that sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CloseSmtpSession(object mailMan)
        {
            // The result is Chilkat's success flag.
            return ((Chilkat.MailMan)mailMan).CloseSmtpConnection();
        }
        /// <summary>
        /// Unlocks the Ftp2 object; on false, GetFtpLastError explains why.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UnlockFtpComponent(object ftp, object unlockCode)
        {
            // The unlock code is passed through as given.
            return ((Chilkat.Ftp2)ftp).UnlockComponent((string)unlockCode);
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtpServer(object data)
        {
            // Returned as object, like the other settings getters.
            return ((MessageBoardData)data).FtpServer;
        }
        /// <summary>
        /// Hostname, Username and Password must all be set before ConnectFtp, which uses them at
        /// that moment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFtpHostname(object ftp, object hostname)
        {
            ((Chilkat.Ftp2)ftp).Hostname = (string)hostname;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtpUser(object data)
        {
            // Returned as object, like the other settings getters.
            return ((MessageBoardData)data).FtpUser;
        }
        /// <summary>
        /// The username is copied onto the Ftp2 object as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFtpUsername(object ftp, object username)
        {
            ((Chilkat.Ftp2)ftp).Username = (string)username;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtpPassword(object data)
        {
            // Returned as object, like the other settings getters.
            return ((MessageBoardData)data).FtpPassword;
        }
        /// <summary>
        /// The password is copied onto the Ftp2 object as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFtpPassword(object ftp, object password)
        {
            ((Chilkat.Ftp2)ftp).Password = (string)password;
        }
        /// <summary>
        /// The needed order is connect, change directory, upload and then disconnect; each step
        /// returns false on failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ConnectFtp(object ftp)
        {
            // The result is the connection's success flag.
            return ((Chilkat.Ftp2)ftp).Connect();
        }
        /// <summary>
        /// Text describing the Ftp2 object's most recent call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtpLastError(object ftp)
        {
            // Overwritten by each later call on the same Ftp2 object.
            return ((Chilkat.Ftp2)ftp).LastErrorText;
        }
        /// <summary>
        /// Read from the settings object as stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFtpServerPath(object data)
        {
            // Returned as object, ready for ChangeFtpRemoteDir.
            return ((MessageBoardData)data).FtpServerPath;
        }
        /// <summary>
        /// Works only after a successful ConnectFtp. Later uploads resolve relative remote paths
        /// against this directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ChangeFtpRemoteDir(object ftp, object remoteDir)
        {
            // Returns false when the directory is missing or the change fails.
            return ((Chilkat.Ftp2)ftp).ChangeRemoteDir((string)remoteDir);
        }
        /// <summary>
        /// The remote path is relative to the current remote directory, so a bare file name from
        /// GetFileNameOnly lands in the directory set above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool UploadFtpFile(object ftp, object localPath, object remotePath)
        {
            // The local file is read when the call is made.
            return ((Chilkat.Ftp2)ftp).PutFile((string)localPath, (string)remotePath);
        }
        /// <summary>
        /// Ends the session opened by ConnectFtp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DisconnectFtp(object ftp)
        {
            // The result is the disconnect's success flag.
            return ((Chilkat.Ftp2)ftp).Disconnect();
        }
        /// <summary>
        /// Returns false, rather than throwing, for null, empty, invalid or inaccessible paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            // Checks the file system at the moment of the call.
            return System.IO.Directory.Exists((string)path);
        }
        /// <summary>
        /// Creates every missing parent as well. An existing directory is not an error, so no
        /// existence check is needed first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryPath(object path)
        {
            // The DirectoryInfo comes back as object.
            return System.IO.Directory.CreateDirectory((string)path);
        }
        /// <summary>
        /// Exists is cached when the info object is created or refreshed, so it can be stale after
        /// later file system changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileOrDirectoryExists(object info)
        {
            // Works for both FileInfo and DirectoryInfo, since both derive from FileSystemInfo.
            return ((FileSystemInfo)info).Exists;
        }
        /// <summary>
        /// The name is matched without the ".exe" extension; with no match, the result is an empty
        /// array, not null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetProcessesNamed(object name)
        {
            // The result is a Process[] returned as object.
            return System.Diagnostics.Process.GetProcessesByName((string)name);
        }
        /// <summary>
        /// True on a 64-bit Windows install even when this process runs as 32-bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsOperatingSystem64Bit()
        {
            // Reading the value has no side effects.
            return System.Environment.Is64BitOperatingSystem;
        }
        /// <summary>
        /// With UseShellExecute false, FileName must name an executable. With true, a document can
        /// open through its file association.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProcessFileName(object startInfo, object fileName)
        {
            ((ProcessStartInfo)startInfo).FileName = (string)fileName;
        }
        /// <summary>
        /// Set this before StartProcess, which reads it at that moment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProcessUseShellExecute(object startInfo, bool value)
        {
            ((ProcessStartInfo)startInfo).UseShellExecute = value;
        }
        /// <summary>
        /// Can return null when no new process is started, for example when shell execution hands
        /// off to an existing instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StartProcess(object startInfo)
        {
            // The ProcessStartInfo is used as configured by the two setters above.
            return System.Diagnostics.Process.Start((ProcessStartInfo)startInfo);
        }
        /// <summary>
        /// Throws if the process has already exited or access is denied. Processes from
        /// GetProcessesNamed may exit between lookup and kill.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void KillProcess(object process)
        {
            ((Process)process).Kill();
        }
        /// <summary>
        /// The Dispatcher belongs to the thread that created the object; worker code marshals UI
        /// updates through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDispatcher(object dispatcherObject)
        {
            // The argument can be any WPF object derived from DispatcherObject.
            return ((DispatcherObject)dispatcherObject).Dispatcher;
        }
        /// <summary>
        /// Takes effect for the next tick.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object timer, System.TimeSpan interval)
        {
            ((DispatcherTimer)timer).Interval = interval;
        }
        /// <summary>
        /// Each call adds another subscription, so adding the same handler twice makes it run twice
        /// per tick. Ticks run on the timer's dispatcher thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTimerTickHandler(object timer, object handler)
        {
            ((DispatcherTimer)timer).Tick += (EventHandler)handler;
        }
        /// <summary>
        /// Stopping a timer that is not running is allowed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StopTimer(object timer)
        {
            ((DispatcherTimer)timer).Stop();
        }
        /// <summary>
        /// Raises Closing first, where a handler can cancel the close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseWindow(object window)
        {
            ((Window)window).Close();
        }
        /// <summary>
        /// Throws FileNotFoundException if the file is missing. The value is cached when the
        /// FileInfo is created or refreshed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetFileLength(object fileInfo)
        {
            // The length is in bytes.
            return ((FileInfo)fileInfo).Length;
        }
        /// <summary>
        /// Ordinal and case-sensitive. An empty value gives true, and a null value throws
        /// ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringContains(object text, object value)
        {
            // Both arguments must be strings.
            return ((string)text).Contains((string)value);
        }
        /// <summary>
        /// Creates the file if missing and appends UTF-8 text. The caller owns the returned writer
        /// and must dispose it to flush and release the file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendTextWriter(object path)
        {
            // The StreamWriter comes back as object.
            return System.IO.File.AppendText((string)path);
        }
        /// <summary>
        /// Adds no line break, unlike the two WriteLine helpers below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteTextToWriter(object writer, object text)
        {
            ((TextWriter)writer).Write((string)text);
        }
        /// <summary>
        /// For example, format "{0}: {1}" with 5 and "ok" writes "5: ok" followed by a line break.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteFormattedLineTwoArgs(object writer, object format, object arg0, object arg1)
        {
            ((TextWriter)writer).WriteLine((string)format, arg0, arg1);
        }
        /// <summary>
        /// The format must not refer to {1} or beyond, or String.Format throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteFormattedLineOneArg(object writer, object format, object arg0)
        {
            ((TextWriter)writer).WriteLine((string)format, arg0);
        }
        /// <summary>
        /// The culture is per thread, so a worker thread may see a different value than the UI
        /// thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentCulture()
        {
            // Returned as object, like the other helpers.
            return System.Globalization.CultureInfo.CurrentCulture;
        }
        /// <summary>
        /// The brush is frozen and shared by WPF, so it cannot be modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOrangeRedBrush()
        {
            // Returned as object, like the other helpers.
            return System.Windows.Media.Brushes.OrangeRed;
        }
        /// <summary>
        /// Returned as a FontWeight struct, not as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static FontWeight GetBoldFontWeight()
        {
            return System.Windows.FontWeights.Bold;
        }
        /// <summary>
        /// Applies the weight to the whole text, not to a range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattedTextFontWeight(object formattedText, System.Windows.FontWeight weight)
        {
            ((FormattedText)formattedText).SetFontWeight(weight);
        }
        /// <summary>
        /// The height covers every line of the laid-out text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFormattedTextHeight(object formattedText)
        {
            // Reading the value has no side effects.
            return ((FormattedText)formattedText).Height;
        }
        /// <summary>
        /// Excludes trailing white space, so "ab  " measures the same as "ab".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFormattedTextWidth(object formattedText)
        {
            // Reading the value has no side effects.
            return ((FormattedText)formattedText).Width;
        }
        /// <summary>
        /// The origin is the top-left corner of the text, not its baseline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawFormattedText(object context, object formattedText, Point origin)
        {
            ((DrawingContext)context).DrawText((FormattedText)formattedText, origin);
        }
        /// <summary>
        /// Frozen and shared, like the OrangeRed brush.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDarkGreenBrush()
        {
            // Returned as object, like the other helpers.
            return System.Windows.Media.Brushes.DarkGreen;
        }
        /// <summary>
        /// Removing detaches the element from the panel's visual tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveUIElement(object collection, object element)
        {
            ((UIElementCollection)collection).Remove((UIElement)element);
        }
        /// <summary>
        /// Throws ArgumentException if the name is not registered. Unregister after removal so the
        /// same name can be registered again without a duplicate error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UnregisterElementName(object element, object name)
        {
            ((FrameworkElement)element).UnregisterName((string)name);
        }
        /// <summary>
        /// The ProjectData cast fails for any other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHomePageId(object project)
        {
            // Returns the project's home page identifier.
            return ((ProjectData)project).HomePageID;
        }
        /// <summary>
        /// While Alt is held, Key reports System and the real key is in SystemKey.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Key GetPressedKey(object keyEventArgs)
        {
            // The argument must be a WPF KeyEventArgs.
            return ((System.Windows.Input.KeyEventArgs)keyEventArgs).Key;
        }
        /// <summary>
        /// Reads the live keyboard state, so it can test modifiers such as Ctrl during another
        /// key's event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsKeyPressed(Key key)
        {
            // Reflects the key state at the moment of the call.
            return System.Windows.Input.Keyboard.IsKeyDown(key);
        }
        /// <summary>
        /// The URI must be relative to the assembly, or LoadComponent throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadXamlComponent(object component, object resourceLocator)
        {
            // Loads the XAML into the existing component object.
            System.Windows.Application.LoadComponent(component, (System.Uri)resourceLocator);
        }
        /// <summary>
        /// Each call adds a new subscription, so a repeated call makes the handler run more than
        /// once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddUnloadedHandler(object element, object handler)
        {
            ((FrameworkElement)element).Unloaded += (RoutedEventHandler)handler;
        }
        /// <summary>
        /// Loaded can fire again after an element is re-added to the tree.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadedHandler(object element, object handler)
        {
            ((FrameworkElement)element).Loaded += (RoutedEventHandler)handler;
        }
        /// <summary>
        /// A handler can set Cancel on CancelEventArgs to keep the window open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClosingHandler(object window, object handler)
        {
            ((Window)window).Closing += (System.ComponentModel.CancelEventHandler)handler;
        }
        /// <summary>
        /// The KeyDown handler receives KeyEventArgs, which GetPressedKey reads.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object element, object handler)
        {
            ((UIElement)element).KeyDown += (System.Windows.Input.KeyEventHandler)handler;
        }
        /// <summary>
        /// A handler can set Handled to true to suppress the menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddContextMenuOpeningHandler(object element, object handler)
        {
            ((FrameworkElement)element).ContextMenuOpening += (ContextMenuEventHandler)handler;
        }
        /// <summary>
        /// Click fires for both mouse and keyboard activation of the item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMenuItemClickHandler(object menuItem, object handler)
        {
            ((MenuItem)menuItem).Click += (RoutedEventHandler)handler;
        }

    }
}
