/*
 * Holds thin static helpers for the main window's partial class. Each takes loosely typed object
 * arguments, casts them to a concrete WPF, DevExpress, CefSharp, settings, IO, networking or
 * reflection type, and performs one member access or call. The helpers share no state and add no
 * checks of their own, so the callee's behaviour passes straight through. A wrong argument type
 * fails the cast with InvalidCastException. A null reference gets through the cast and then fails
 * on the member access. The static constructor is the only place with ordering: startup warm-up
 * runs first, then the routed commands and the shared folder/page list are created.
 */
namespace meltaRo {
    using meltaRo.DataClass;
    using DevExpress.Xpf.LayoutControl;
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.PdfViewer;
    using DevExpress.Xpf.Core.Commands;
    using DevExpress.Xpf.Core;
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.PropertyGrid;
    using DevExpress.Xpf.Grid;
    using DevExpress.Xpf.PropertyGrid.Internal;
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shapes;
    using System.Windows.Shell;
    
    
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        /// <summary>
        /// Runs once before the first use of MainWindow. Warm-up runs first so it happens before
        /// any static command or list exists. Each RoutedCommand is a fresh instance, so bindings
        /// must refer to these static fields rather than create their own commands.
        /// </summary>
        static MainWindow() {
            RunStartupChecks();
            PublishCmd = new System.Windows.Input.RoutedCommand();
            SaveCmd = new System.Windows.Input.RoutedCommand();
            SetPasswordCmd = new System.Windows.Input.RoutedCommand();
            FolderAddCmd = new System.Windows.Input.RoutedCommand();
            PageAddCmd = new System.Windows.Input.RoutedCommand();
            FolderPageDeleteCmd = new System.Windows.Input.RoutedCommand();
            FolderPageRenameCmd = new System.Windows.Input.RoutedCommand();
            FolderPageUpCmd = new System.Windows.Input.RoutedCommand();
            FolderPageDownCmd = new System.Windows.Input.RoutedCommand();
            FolderPageMoveToFolderCmd = new System.Windows.Input.RoutedCommand();
            FolderPageCloneCmd = new System.Windows.Input.RoutedCommand();
            ProjectPropertiesCmd = new System.Windows.Input.RoutedCommand();
            ElementAddCmd = new System.Windows.Input.RoutedCommand();
            ElementCopyCmd = new System.Windows.Input.RoutedCommand();
            ElementPasteCmd = new System.Windows.Input.RoutedCommand();
            ElementDeleteCmd = new System.Windows.Input.RoutedCommand();
            ElementBringFrontCmd = new System.Windows.Input.RoutedCommand();
            ElementBringForwardCmd = new System.Windows.Input.RoutedCommand();
            ElementSendBackwardCmd = new System.Windows.Input.RoutedCommand();
            ElementSendBackCmd = new System.Windows.Input.RoutedCommand();
            // A BindingList raises ListChanged on adds, removals and item changes, so grids bound
            // to this shared static list update without being reset.
            FolderPageList = new System.ComponentModel.BindingList<FolderPageData>();
        }

        /// <summary>
        /// Forwards to the bootstrapper's WarmUp. Because it is called from the static constructor,
        /// an exception here surfaces as a TypeInitializationException, and MainWindow cannot be
        /// used afterwards.
        /// </summary>
        internal static void RunStartupChecks() {
            Startup.Bootstrapper.WarmUp();
        }

        /// <summary>
        /// Returns the calling thread, so a later culture change applies only to that thread and
        /// not to worker threads.
        /// </summary>
        internal static object GetCurrentThread() {
            return System.Threading.Thread.CurrentThread;
        }

        /// <summary>
        /// CurrentCulture governs number and date formatting and parsing on the thread. For
        /// example, ParseInt2 and GetNow formatting follow it.
        /// </summary>
        internal static void SetThreadCulture(object thread, object culture) {
            ((System.Threading.Thread)thread).CurrentCulture = (System.Globalization.CultureInfo)culture;
        }

        /// <summary>
        /// CurrentUICulture decides which localized resources the thread loads.
        /// </summary>
        internal static void SetThreadUICulture(object thread, object culture) {
            ((System.Threading.Thread)thread).CurrentUICulture = (System.Globalization.CultureInfo)culture;
        }

        /// <summary>
        /// Returns the shared settings singleton, so changes made through any helper are visible to
        /// all the others.
        /// </summary>
        internal static object GetAppSettings() {
            return meltaRo.Properties.Settings.Default;
        }

        /// <summary>
        /// Reads the flag the settings-upgrade sequence relies on: check it, call UpgradeSettings,
        /// set it false, then SaveSettings so the upgrade is not repeated on the next start.
        /// </summary>
        internal static bool GetUpgradeRequired(object settings) {
            return ((meltaRo.Properties.Settings)settings).UpgradeRequired;
        }

        /// <summary>
        /// Upgrade copies values that a previous app version saved into the current settings.
        /// Nothing is written to disk until SaveSettings is called.
        /// </summary>
        internal static void UpgradeSettings(object settings) {
            ((System.Configuration.ApplicationSettingsBase)settings).Upgrade();
        }

        internal static void SetUpgradeRequired(object settings, bool value) {
            ((meltaRo.Properties.Settings)settings).UpgradeRequired = value;
        }

        /// <summary>
        /// Persists the current values of user-scoped settings.
        /// </summary>
        internal static void SaveSettings(object settings) {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        /// <summary>
        /// Returns the assembly containing this code, not the entry assembly, when the two differ.
        /// </summary>
        internal static object GetExecutingAssembly() {
            return System.Reflection.Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// Location is an empty string for an assembly loaded from bytes rather than from a file.
        /// </summary>
        internal static object GetAssemblyLocation(object assembly) {
            return ((System.Reflection.Assembly)assembly).Location;
        }

        /// <summary>
        /// Returns null for a root path such as C:\, so callers that concatenate the result get
        /// only the second part, because Concat treats null as empty.
        /// </summary>
        internal static object GetDirectoryName(object path) {
            return System.IO.Path.GetDirectoryName((string)path);
        }

        /// <summary>
        /// Throws for a null string because the cast succeeds and Length does not.
        /// </summary>
        internal static int GetStringLength(object text) {
            return ((string)text).Length;
        }

        /// <summary>
        /// startIndex may equal the length and then yields an empty string. A value beyond the
        /// length throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringFrom(object text, int startIndex) {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// Uses ordinal string equality: two nulls compare equal, and null never equals an empty
        /// string.
        /// </summary>
        internal static bool StringEquals(object left, object right) {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Both startIndex and startIndex + length must lie within the string. For example,
        /// "abcdef" with 2 and 3 gives "cde".
        /// </summary>
        internal static object SubstringRange(object text, int startIndex, int length) {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty. For example, null and "x" give "x".
        /// </summary>
        internal static object ConcatStrings(object first, object second) {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Returns false instead of throwing for null, empty or invalid paths, and also for
        /// directories.
        /// </summary>
        internal static bool FileExists(object path) {
            return System.IO.File.Exists((string)path);
        }

        /// <summary>
        /// Locale settings only take effect if they are set before InitializeCef is called.
        /// </summary>
        internal static void SetCefLocalesDirPath(object settings, object path) {
            ((CefSharp.CefSettings)settings).LocalesDirPath = (string)path;
        }

        internal static void SetCefLocale(object settings, object locale) {
            ((CefSharp.CefSettings)settings).Locale = (string)locale;
        }

        /// <summary>
        /// Returns whether Cef.Initialize reports success. The settings object must be fully
        /// configured beforehand.
        /// </summary>
        internal static bool InitializeCef(object settings) {
            return CefSharp.Cef.Initialize((CefSharp.CefSettings)settings);
        }

        /// <summary>
        /// Setting the theme name changes the theme for DevExpress controls created afterwards.
        /// </summary>
        internal static void SetApplicationThemeName(object themeName) {
            DevExpress.Xpf.Core.ApplicationThemeHelper.ApplicationThemeName = (string)themeName;
        }

        internal static void SetDataContext(object element, object dataContext) {
            ((System.Windows.FrameworkElement)element).DataContext = dataContext;
        }

        /// <summary>
        /// Rebinds the grid to a new source. Passing the shared BindingList lets edits show up
        /// live.
        /// </summary>
        internal static void SetGridItemsSource(object grid, object itemsSource) {
            ((DevExpress.Xpf.Grid.DataControlBase)grid).ItemsSource = itemsSource;
        }

        internal static void SetLookUpItemsSource(object lookUp, object itemsSource) {
            ((DevExpress.Xpf.Editors.LookUpEditBase)lookUp).ItemsSource = itemsSource;
        }

        internal static void SetLookUpEditDisplayMember(object lookUp, object displayMember) {
            ((DevExpress.Xpf.Editors.LookUpEditBase)lookUp).DisplayMember = (string)displayMember;
        }

        /// <summary>
        /// Forwards the integer to the clipboard object's SetElementKey.
        /// </summary>
        internal static void SetElementKey(object state, int value) {
            ((ElementClipboard)state).SetElementKey(value);
        }

        internal static License_Type GetLicenseType() {
            return App.LicenseType();
        }

        internal static void LoadLicense() {
            App.DoLoadLicense();
        }

        /// <summary>
        /// BackgroundWorker throws InvalidOperationException if the worker is already running, so
        /// it must be idle before this call.
        /// </summary>
        internal static void RunWorkerAsync(object worker) {
            ((System.ComponentModel.BackgroundWorker)worker).RunWorkerAsync();
        }

        /// <summary>
        /// Passes the four flags through unchanged to GetHardwareID and returns its result as an
        /// object.
        /// </summary>
        internal static object CheckLicenseStatus(bool first, bool second, bool third, bool fourth) {
            return License.Status.GetHardwareID(first, second, third, fourth);
        }

        internal static void ApplyLicenseFlag(bool value) {
            License.Status.SetLicensed(value);
        }

        internal static void SetBarItemVisible(object item, bool visible) {
            ((DevExpress.Xpf.Bars.BarItem)item).IsVisible = visible;
        }

        internal static void LoadHireLicense() {
            App.DoLoadHireLicense();
        }

        /// <summary>
        /// Forwards to GetTimeLimit. GetLicenseCountB forwards to GetTimeUsed in the same way.
        /// </summary>
        internal static int GetLicenseCountA() {
            return License.Status.GetTimeLimit();
        }

        internal static int GetLicenseCountB() {
            return License.Status.GetTimeUsed();
        }

        /// <summary>
        /// Returns an empty string when the folder does not exist on this system.
        /// </summary>
        internal static object GetSpecialFolderPath(System.Environment.SpecialFolder folder) {
            return System.Environment.GetFolderPath(folder);
        }

        internal static bool StringNotEquals(object left, object right) {
            return (string)left != (string)right;
        }

        /// <summary>
        /// FileSystemInfo caches its state when it is first read, so Exists can be stale after
        /// outside changes until Refresh is called.
        /// </summary>
        internal static bool FileInfoExists(object info) {
            return ((System.IO.FileSystemInfo)info).Exists;
        }

        /// <summary>
        /// On a FileInfo, deleting a file that is not there does not throw.
        /// </summary>
        internal static void DeleteFileInfo(object info) {
            ((System.IO.FileSystemInfo)info).Delete();
        }

        internal static bool ReturnTrue() {
            return true;
        }

        internal static bool ReturnFalse() {
            return false;
        }

        /// <summary>
        /// The handler runs on a thread-pool thread, so it must not touch UI elements. It hands its
        /// value back through SetWorkResult.
        /// </summary>
        internal static void AddWorkerDoWork(object worker, object handler) {
            ((System.ComponentModel.BackgroundWorker)worker).DoWork += (System.ComponentModel.DoWorkEventHandler)handler;
        }

        /// <summary>
        /// The completed handler runs on the thread that started the worker, which is the UI thread
        /// when started from the window.
        /// </summary>
        internal static void AddWorkerCompleted(object worker, object handler) {
            ((System.ComponentModel.BackgroundWorker)worker).RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)handler;
        }

        /// <summary>
        /// Local time, so it can jump at daylight-saving changes.
        /// </summary>
        internal static System.DateTime GetNow() {
            return System.DateTime.Now;
        }

        /// <summary>
        /// Throws UriFormatException for malformed text and NotSupportedException for an
        /// unregistered scheme.
        /// </summary>
        internal static object CreateWebRequest(object url) {
            return System.Net.WebRequest.Create((string)url);
        }

        internal static void SetWebProxy(object request, object proxy) {
            ((System.Net.WebRequest)request).Proxy = (System.Net.IWebProxy)proxy;
        }

        /// <summary>
        /// Uses the current Windows user's credentials for a proxy or server that asks for
        /// authentication.
        /// </summary>
        internal static object GetDefaultCredentials() {
            return System.Net.CredentialCache.DefaultCredentials;
        }

        internal static void SetWebCredentials(object request, object credentials) {
            ((System.Net.WebRequest)request).Credentials = (System.Net.ICredentials)credentials;
        }

        /// <summary>
        /// Blocks until a response arrives. HTTP error statuses surface as WebException rather than
        /// as a returned response.
        /// </summary>
        internal static object GetWebResponse(object request) {
            return ((System.Net.WebRequest)request).GetResponse();
        }

        internal static object GetResponseStream(object response) {
            return ((System.Net.WebResponse)response).GetResponseStream();
        }

        /// <summary>
        /// Reads all remaining text in one string, which suits small responses.
        /// </summary>
        internal static object ReadToEnd(object reader) {
            return ((System.IO.TextReader)reader).ReadToEnd();
        }

        /// <summary>
        /// The reader, the stream and the response each have their own close helper. Closing the
        /// reader also closes the stream it wraps, and the response is closed last.
        /// </summary>
        internal static void CloseReader(object reader) {
            ((System.IO.TextReader)reader).Close();
        }

        internal static void CloseStream(object stream) {
            ((System.IO.Stream)stream).Close();
        }

        internal static void CloseWebResponse(object response) {
            ((System.Net.WebResponse)response).Close();
        }

        /// <summary>
        /// Whatever is stored here becomes the Result seen by the completed handler.
        /// </summary>
        internal static void SetWorkResult(object args, object result) {
            ((System.ComponentModel.DoWorkEventArgs)args).Result = result;
        }

        internal static object GetAsyncError(object args) {
            return ((System.ComponentModel.AsyncCompletedEventArgs)args).Error;
        }

        internal static bool IsAsyncCancelled(object args) {
            return ((System.ComponentModel.AsyncCompletedEventArgs)args).Cancelled;
        }

        /// <summary>
        /// Reading Result throws TargetInvocationException when Error is set, and
        /// InvalidOperationException when Cancelled is true. So GetAsyncError and IsAsyncCancelled
        /// must be checked first.
        /// </summary>
        internal static object GetWorkResult(object args) {
            return ((System.ComponentModel.RunWorkerCompletedEventArgs)args).Result;
        }

        /// <summary>
        /// Culture-sensitive search that returns -1 when the value is absent. For example, "a.b.c"
        /// with "." gives 3.
        /// </summary>
        internal static int LastIndexOfString(object text, object value) {
            return ((string)text).LastIndexOf((string)value);
        }

        /// <summary>
        /// Removes leading and trailing white space, including line breaks left by ReadToEnd.
        /// </summary>
        internal static object TrimString(object text) {
            return ((string)text).Trim();
        }

        internal static object GetAssemblyName(object assembly) {
            return ((System.Reflection.Assembly)assembly).GetName();
        }

        internal static object GetAssemblyVersion(object assemblyName) {
            return ((System.Reflection.AssemblyName)assemblyName).Version;
        }

        /// <summary>
        /// Returns a negative, zero or positive result. For example, 1.2 against 1.10 is negative
        /// because each part compares as a number. A null other compares as smaller.
        /// </summary>
        internal static int CompareVersions(object version, object other) {
            return ((System.Version)version).CompareTo((System.Version)other);
        }

        /// <summary>
        /// The cast accepts content elements such as a Run or Hyperlink, not FrameworkElement
        /// controls.
        /// </summary>
        internal static void SetElementTag(object element, object tag) {
            ((System.Windows.FrameworkContentElement)element).Tag = tag;
        }

        internal static void SetBarItemHint(object item, object hint) {
            ((DevExpress.Xpf.Bars.BarItem)item).Hint = hint;
        }

        /// <summary>
        /// Null entries count as empty. A null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStringArray(object parts) {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Ordinal, case-sensitive match. A null value throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object value) {
            return ((string)text).Contains((string)value);
        }

        internal static void DeleteOnlineLicense() {
            App.DoDeleteOnlineLicense();
        }

        /// <summary>
        /// Blocks until the user closes the box and returns the button that was pressed.
        /// </summary>
        internal static System.Windows.MessageBoxResult ShowMessageBox(object message, object caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage icon) {
            return System.Windows.MessageBox.Show((string)message, (string)caption, button, icon);
        }

        internal static object GetSettingsResource(object settings) {
            return ((meltaRo.Properties.Settings)settings).Resource;
        }

        internal static object DecryptString(object text) {
            return App.DecryptString((string)text);
        }

        /// <summary>
        /// Uses the thread's current culture and throws FormatException on bad text or
        /// OverflowException outside the Int32 range.
        /// </summary>
        internal static int ParseInt2(object text) {
            return int.Parse((string)text);
        }

        /// <summary>
        /// For example, -7 gives 7. int.MinValue has no positive counterpart and throws
        /// OverflowException.
        /// </summary>
        internal static int AbsoluteValue(int value) {
            return System.Math.Abs(value);
        }

        internal static void SetUIElementEnabled(object element, bool enabled) {
            ((System.Windows.UIElement)element).IsEnabled = enabled;
        }

        /// <summary>
        /// Removing a handler that was never added does nothing.
        /// </summary>
        internal static void RemoveBarItemClick(object item, object handler) {
            ((DevExpress.Xpf.Bars.BarItem)item).ItemClick -= (DevExpress.Xpf.Bars.ItemClickEventHandler)handler;
        }

        internal static void SetCanExecute(object args, bool canExecute) {
            ((System.Windows.Input.CanExecuteRoutedEventArgs)args).CanExecute = canExecute;
        }

        /// <summary>
        /// Null when no row is selected, and a later cast such as GetFolderPageType would then
        /// fail.
        /// </summary>
        internal static object GetSelectedItem(object grid) {
            return ((DevExpress.Xpf.Grid.DataControlBase)grid).SelectedItem;
        }

        internal static FolderPageTypes GetFolderPageType(object data) {
            return ((FolderPageData)data).FolderPageType;
        }

        internal static int GetLookUpSelectedIndex(object lookUp) {
            return ((DevExpress.Xpf.Editors.LookUpEditBase)lookUp).SelectedIndex;
        }

        internal static ElementTypes GetElementDataType(object element) {
            return ((ElementData)element).ElementType;
        }

        internal static int GetElementCount(object elements) {
            return ((System.Collections.ObjectModel.Collection<ElementData>)elements).Count;
        }

        internal static bool HasClipboardData(object binding) {
            return ((MyDataBinding)binding).IsClipboardHasData;
        }

        internal static void CloseWindow(object window) {
            ((System.Windows.Window)window).Close();
        }

        internal static void SetVisibility(object element, System.Windows.Visibility visibility) {
            ((System.Windows.UIElement)element).Visibility = visibility;
        }

        internal static void SetProjectOpened(object binding, bool value) {
            ((MyDataBinding)binding).IsProjectOpened = value;
        }

        /// <summary>
        /// The dialog setters only shape the next ShowDialog call. After a cancelled dialog,
        /// GetFileName returns whatever was set before, which is empty by default.
        /// </summary>
        internal static void SetFileDialogTitle(object dialog, object title) {
            ((Microsoft.Win32.FileDialog)dialog).Title = (string)title;
        }

        internal static void SetInitialDirectory(object dialog, object directory) {
            ((Microsoft.Win32.FileDialog)dialog).InitialDirectory = (string)directory;
        }

        internal static void SetDefaultExt(object dialog, object extension) {
            ((Microsoft.Win32.FileDialog)dialog).DefaultExt = (string)extension;
        }

        internal static void SetFilter(object dialog, object filter) {
            ((Microsoft.Win32.FileDialog)dialog).Filter = (string)filter;
        }

        internal static object GetFileName(object dialog) {
            return ((Microsoft.Win32.FileDialog)dialog).FileName;
        }

        /// <summary>
        /// The owner window must already have been shown, or WPF throws InvalidOperationException.
        /// </summary>
        internal static void SetWindowOwner(object window, object owner) {
            ((System.Windows.Window)window).Owner = (System.Windows.Window)owner;
        }

        /// <summary>
        /// May return null when no new process is started, for example when an existing one handles
        /// the request.
        /// </summary>
        internal static object StartProcess(object fileName) {
            return System.Diagnostics.Process.Start((string)fileName);
        }

        /// <summary>
        /// Each of these getters reads one value from the shared settings object. Values changed at
        /// run time persist only after SaveSettings.
        /// </summary>
        internal static bool GetKeepAspectRatio(object settings) {
            return ((meltaRo.Properties.Settings)settings).KeepAspectRatio;
        }

        internal static object GetLatestOutputFolder(object settings) {
            return ((meltaRo.Properties.Settings)settings).LatestOutputFolder;
        }

        internal static object GetLatestPictureFolder(object settings) {
            return ((meltaRo.Properties.Settings)settings).LatestPictureFolder;
        }

        internal static object GetLatestVideoFolder(object settings) {
            return ((meltaRo.Properties.Settings)settings).LatestVideoFolder;
        }

        internal static object GetLatestFlashFolder(object settings) {
            return ((meltaRo.Properties.Settings)settings).LatestFlashFolder;
        }
    }
}
