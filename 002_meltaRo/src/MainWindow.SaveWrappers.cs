/*
 * Static adapters that take arguments typed as object, cast each one to the concrete type it
 * expects, and forward a single property read, property write or method call. They cover
 * application settings, SQLite connections and commands, file dialogs, DevExpress tree and
 * property grid views, kiosk settings stores, page records, project data, the file system and a
 * few global WPF and CefSharp operations. They keep no state of their own; every effect lands on
 * the passed instance or on process-wide objects such as Mouse.OverrideCursor. A typical database
 * sequence is CreateSqliteCommand, then SetCommandText, then ExecuteCommandNonQuery on an opened
 * connection, then DisposeObject.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.PropertyGrid;
using meltaRo.DataClass;
using SettingsStore = App.Kiosk.SettingsStore;
using PageRecord = FolderCounting.PageRecord;
using HaspLicenseManager = Diagnostics2.HaspLicenseManager;

namespace meltaRo
{
    public partial class MainWindow : System.Windows.Window
    {
        #region Helper Functions

        /// <summary>
        /// The cast to Properties.Settings throws InvalidCastException for any other type, and a
        /// null argument fails on member access. Both rules apply to every cast-and-forward helper
        /// below. The folder string comes back typed as object, so the caller must cast it again.
        /// </summary>
        internal static object GetLatestRtfFolder(object settings)
        {
            return ((meltaRo.Properties.Settings)settings).LatestRtfFolder;
        }

        internal static object GetLatestGifFolder(object settings)
        {
            return ((meltaRo.Properties.Settings)settings).LatestGifFolder;
        }

        internal static object GetLatestProjectFolder(object settings)
        {
            return ((meltaRo.Properties.Settings)settings).LatestProjectFolder;
        }

        /// <summary>
        /// Only reads IsVisible on the bar item and changes nothing.
        /// </summary>
        internal static bool IsBarItemVisible(object item)
        {
            return ((DevExpress.Xpf.Bars.BarItem)item).IsVisible;
        }

        /// <summary>
        /// The index is passed straight to ReadLicenseByte without a range check here, so any
        /// bounds handling belongs to the license manager.
        /// </summary>
        internal static byte ReadByteAt(object manager, int index)
        {
            return ((HaspLicenseManager)manager).ReadLicenseByte(index);
        }

        internal static bool GetStartPage(object settings)
        {
            return ((meltaRo.Properties.Settings)settings).StartPage;
        }

        /// <summary>
        /// Show opens the window non-modally and returns at once, unlike ShowDialog, so code after
        /// this call runs while the window is open.
        /// </summary>
        internal static void ShowWindow(object window)
        {
            ((System.Windows.Window)window).Show();
        }

        /// <summary>
        /// When args comes from a window's Closing event, passing true keeps the window open and
        /// false lets it close. Any CancelEventArgs subclass passes the cast.
        /// </summary>
        internal static void SetCancel(object args, bool cancel)
        {
            ((System.ComponentModel.CancelEventArgs)args).Cancel = cancel;
        }

        /// <summary>
        /// Typed as DbConnection, so any ADO.NET connection works, including SQLite. Checking for
        /// ConnectionState.Open before OpenConnection matters because opening an already open
        /// connection throws InvalidOperationException.
        /// </summary>
        internal static ConnectionState GetConnectionState(object connection)
        {
            return ((DbConnection)connection).State;
        }

        /// <summary>
        /// The returned command is bound to this connection but holds no text yet; SetCommandText
        /// must run before execution, and DisposeObject releases it afterwards.
        /// </summary>
        internal static object CreateSqliteCommand(object connection)
        {
            return ((SQLiteConnection)connection).CreateCommand();
        }

        /// <summary>
        /// Casting null to string is legal, so a null text is stored as given rather than rejected
        /// here.
        /// </summary>
        internal static void SetCommandText(object command, object text)
        {
            ((DbCommand)command).CommandText = (string)text;
        }

        /// <summary>
        /// Returns the number of rows affected for INSERT, UPDATE and DELETE statements. The
        /// command's connection must already be open, or ADO.NET throws InvalidOperationException.
        /// </summary>
        internal static int ExecuteCommandNonQuery(object command)
        {
            return ((DbCommand)command).ExecuteNonQuery();
        }

        /// <summary>
        /// Works for any IDisposable, such as commands, connections or readers.
        /// </summary>
        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }

        /// <summary>
        /// Close on a DbConnection can be called again on an already closed connection without
        /// error.
        /// </summary>
        internal static void CloseConnection(object connection)
        {
            ((DbConnection)connection).Close();
        }

        /// <summary>
        /// These setters change only the in-memory settings object; the values reach disk only when
        /// the settings object is saved.
        /// </summary>
        internal static void SetKeepAspectRatio(object settings, bool value)
        {
            ((meltaRo.Properties.Settings)settings).KeepAspectRatio = value;
        }

        internal static void SetLatestOutputFolder(object settings, object folder)
        {
            ((meltaRo.Properties.Settings)settings).LatestOutputFolder = (string)folder;
        }

        internal static void SetLatestPictureFolder(object settings, object folder)
        {
            ((meltaRo.Properties.Settings)settings).LatestPictureFolder = (string)folder;
        }

        internal static void SetLatestVideoFolder(object settings, object folder)
        {
            ((meltaRo.Properties.Settings)settings).LatestVideoFolder = (string)folder;
        }

        internal static void SetLatestFlashFolder(object settings, object folder)
        {
            ((meltaRo.Properties.Settings)settings).LatestFlashFolder = (string)folder;
        }

        internal static void SetLatestRtfFolder(object settings, object folder)
        {
            ((meltaRo.Properties.Settings)settings).LatestRtfFolder = (string)folder;
        }

        internal static void SetLatestGifFolder(object settings, object folder)
        {
            ((meltaRo.Properties.Settings)settings).LatestGifFolder = (string)folder;
        }

        internal static void SetLatestProjectFolder(object settings, object folder)
        {
            ((meltaRo.Properties.Settings)settings).LatestProjectFolder = (string)folder;
        }

        /// <summary>
        /// Passes the plain text to App.EncryptString and returns its result as object.
        /// </summary>
        internal static object EncryptPassword(object text)
        {
            return App.EncryptString((string)text);
        }

        internal static void SetResource(object settings, object resource)
        {
            ((meltaRo.Properties.Settings)settings).Resource = (string)resource;
        }

        /// <summary>
        /// Cef.Shutdown is process-wide and affects every CefSharp browser in the application, not
        /// a single control.
        /// </summary>
        internal static void ShutdownCef()
        {
            CefSharp.Cef.Shutdown();
        }

        /// <summary>
        /// Throws FileNotFoundException or DirectoryNotFoundException when the path is missing. The
        /// returned flags can be tested for values such as FileAttributes.ReadOnly or Directory.
        /// </summary>
        internal static FileAttributes GetFileAttributes(object path)
        {
            return File.GetAttributes((string)path);
        }

        /// <summary>
        /// string.Concat treats a null part as empty: "a", null, "c" yields "ac".
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetWaitCursor()
        {
            return Cursors.Wait;
        }

        /// <summary>
        /// The override applies to the whole application until it is replaced; passing null
        /// restores each element's own cursor.
        /// </summary>
        internal static void SetOverrideCursor(object cursor)
        {
            Mouse.OverrideCursor = (Cursor)cursor;
        }

        internal static void OpenConnection(object connection)
        {
            ((DbConnection)connection).Open();
        }

        internal static object GetProjectPassword(object project)
        {
            return ((ProjectData)project).Password;
        }

        internal static object GetPasswordEntered(object project)
        {
            return ((ProjectData)project).PasswordEntered;
        }

        /// <summary>
        /// Expects a ContentElement, not a UIElement, so ordinary controls fail the cast.
        /// </summary>
        internal static void SetContentEnabled(object element, bool enabled)
        {
            ((ContentElement)element).IsEnabled = enabled;
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static void SetWindowTitle(object window, object title)
        {
            ((System.Windows.Window)window).Title = (string)title;
        }

        /// <summary>
        /// Expands every node in the tree view at once rather than a single branch.
        /// </summary>
        internal static void ExpandAllTreeNodes(object view)
        {
            ((TreeListView)view).ExpandAllNodes();
        }

        internal static object GetProjectSpk(object project)
        {
            return ((ProjectData)project).ServerPassphrase;
        }

        internal static void SetProjectSpk(object project, object value)
        {
            ((ProjectData)project).ServerPassphrase = (string)value;
        }

        /// <summary>
        /// Accepts any Exception subtype and returns only its Message, without inner exceptions or
        /// stack trace.
        /// </summary>
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// The cast accepts any Collection&lt;FolderPageData&gt;. If the instance is an
        /// ObservableCollection, Clear raises a single Reset notification to bound views.
        /// </summary>
        internal static void ClearFolderPages(object pages)
        {
            ((Collection<FolderPageData>)pages).Clear();
        }

        /// <summary>
        /// Returns the view's root node collection, which ClearTreeNodes expects as
        /// Collection&lt;TreeListNode&gt;.
        /// </summary>
        internal static object GetTreeNodes(object view)
        {
            return ((TreeListView)view).Nodes;
        }

        internal static void ClearTreeNodes(object nodes)
        {
            ((Collection<TreeListNode>)nodes).Clear();
        }

        /// <summary>
        /// Returns the grid's definition collection. ClearPropertyDefinitions empties it, and
        /// SetSelectedObject then chooses the object whose properties the grid shows.
        /// </summary>
        internal static object GetPropertyDefinitions(object propertyGrid)
        {
            return ((PropertyGridControl)propertyGrid).PropertyDefinitions;
        }

        internal static void ClearPropertyDefinitions(object definitions)
        {
            ((Collection<PropertyDefinitionBase>)definitions).Clear();
        }

        internal static void SetSelectedObject(object propertyGrid, object selected)
        {
            ((PropertyGridControl)propertyGrid).SelectedObject = selected;
        }

        /// <summary>
        /// With AddExtension true, the dialog appends its default extension when the user types a
        /// name without one.
        /// </summary>
        internal static void SetAddExtension(object dialog, bool value)
        {
            ((Microsoft.Win32.FileDialog)dialog).AddExtension = value;
        }

        internal static void SetValidateNames(object dialog, bool value)
        {
            ((Microsoft.Win32.FileDialog)dialog).ValidateNames = value;
        }

        internal static void SetFileName(object dialog, object fileName)
        {
            ((Microsoft.Win32.FileDialog)dialog).FileName = (string)fileName;
        }

        /// <summary>
        /// Only a SaveFileDialog passes this cast; an OpenFileDialog throws.
        /// </summary>
        internal static void SetOverwritePrompt(object dialog, bool value)
        {
            ((Microsoft.Win32.SaveFileDialog)dialog).OverwritePrompt = value;
        }

        /// <summary>
        /// The kiosk setters fill fields on the in-memory settings store. Nothing reaches the
        /// database until SaveKioskSettings is called with a connection.
        /// </summary>
        internal static void SetKioskIsNew(object kiosk, bool value)
        {
            ((SettingsStore)kiosk).IsNew = value;
        }

        internal static void SetKioskVersion(object kiosk, object version)
        {
            ((SettingsStore)kiosk).Version = (string)version;
        }

        internal static void SetKioskPassword(object kiosk, object password)
        {
            ((SettingsStore)kiosk).Password = (string)password;
        }

        internal static void SetKioskHomePageId(object kiosk, int pageId)
        {
            ((SettingsStore)kiosk).HomePageID = pageId;
        }

        internal static void SetKioskFullScreen(object kiosk, bool value)
        {
            ((SettingsStore)kiosk).FullScreen = value;
        }

        internal static void SetKioskWindowLeft(object kiosk, double value)
        {
            ((SettingsStore)kiosk).WindowLeft = value;
        }

        internal static void SetKioskWindowTop(object kiosk, double value)
        {
            ((SettingsStore)kiosk).WindowTop = value;
        }

        /// <summary>
        /// WinForms reports this size in screen pixels, while WPF properties such as Width use
        /// device-independent units. The two agree only at 96 DPI; at 144 DPI, 1920 pixels equal
        /// 1280 units.
        /// </summary>
        internal static System.Drawing.Size GetPrimaryMonitorSize()
        {
            return System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
        }

        internal static void SetKioskWindowWidth(object kiosk, double value)
        {
            ((SettingsStore)kiosk).WindowWidth = value;
        }

        internal static void SetKioskWindowHeight(object kiosk, double value)
        {
            ((SettingsStore)kiosk).WindowHeight = value;
        }

        /// <summary>
        /// Parses using the current culture and throws FormatException on unreadable text or
        /// ArgumentNullException on null. A time-only string such as "23:00" gets today's date.
        /// </summary>
        internal static DateTime ParseDateTime(object text)
        {
            return DateTime.Parse((string)text);
        }

        internal static void SetKioskShutdownTime(object kiosk, DateTime value)
        {
            ((SettingsStore)kiosk).ShutdownTime = value;
        }

        internal static void SetKioskIdleSeconds(object kiosk, int value)
        {
            ((SettingsStore)kiosk).IdleSeconds = value;
        }

        internal static void SetKioskIdlePageId(object kiosk, int value)
        {
            ((SettingsStore)kiosk).IdlePageID = value;
        }

        internal static void SetKioskHideCursor(object kiosk, bool value)
        {
            ((SettingsStore)kiosk).HideCursor = value;
        }

        internal static void SetKioskHideRightClickMenu(object kiosk, bool value)
        {
            ((SettingsStore)kiosk).HideRightClickMenu = value;
        }

        internal static void SetKioskSpk(object kiosk, object value)
        {
            ((SettingsStore)kiosk).SPK = (string)value;
        }

        /// <summary>
        /// Returns the store's own success flag. The connection is passed through unchanged, so any
        /// opening it needs happens elsewhere.
        /// </summary>
        internal static bool SaveKioskSettings(object kiosk, object connection)
        {
            return ((SettingsStore)kiosk).SaveSettings((SQLiteConnection)connection);
        }

        /// <summary>
        /// The page setters fill one PageRecord in memory; SavePageRecord then writes it and
        /// returns its success flag.
        /// </summary>
        internal static void SetPageIsNew(object page, bool value)
        {
            ((PageRecord)page).IsNew = value;
        }

        internal static void SetPageId(object page, int value)
        {
            ((PageRecord)page).PageID = value;
        }

        internal static void SetPageRecordName(object page, object name)
        {
            ((PageRecord)page).PageName = (string)name;
        }

        internal static void SetPageOrder(object page, int value)
        {
            ((PageRecord)page).PageOrder = value;
        }

        internal static void SetPageBackMode(object page, int value)
        {
            ((PageRecord)page).BackMode = value;
        }

        /// <summary>
        /// The page color setters take strings, so these Color values must be converted first;
        /// Colors.White formats as "#FFFFFFFF" through ToString.
        /// </summary>
        internal static Color GetWhiteColor()
        {
            return Colors.White;
        }

        internal static void SetPageBackColor(object page, object color)
        {
            ((PageRecord)page).BackColor = (string)color;
        }

        internal static Color GetAliceBlueColor()
        {
            return Colors.AliceBlue;
        }

        internal static void SetPageGradientColor1(object page, object color)
        {
            ((PageRecord)page).GradientColor1 = (string)color;
        }

        internal static Color GetCornflowerBlueColor()
        {
            return Colors.CornflowerBlue;
        }

        internal static void SetPageGradientColor2(object page, object color)
        {
            ((PageRecord)page).GradientColor2 = (string)color;
        }

        internal static void SetPagePictureFileName(object page, object fileName)
        {
            ((PageRecord)page).PictureFileName = (string)fileName;
        }

        internal static void SetPageFolderId(object page, int value)
        {
            ((PageRecord)page).FolderID = value;
        }

        internal static void SetPageTransitionId(object page, int value)
        {
            ((PageRecord)page).TransitionID = value;
        }

        /// <summary>
        /// Returns whatever SavePage reports; failure is signalled by false rather than by an
        /// exception from this wrapper.
        /// </summary>
        internal static bool SavePageRecord(object page)
        {
            return ((PageRecord)page).SavePage();
        }

        /// <summary>
        /// Returns false for a null or invalid path instead of throwing.
        /// </summary>
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// With recursive false, a directory that still has contents makes Directory.Delete throw
        /// IOException. A missing directory throws DirectoryNotFoundException.
        /// </summary>
        internal static void DeleteDirectory(object path, bool recursive)
        {
            Directory.Delete((string)path, recursive);
        }

        /// <summary>
        /// Creates any missing parent folders, does nothing if the folder already exists, and
        /// returns its DirectoryInfo as object.
        /// </summary>
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// Hands the SQLite connection to the store's OpenReader. ReadKioskSettings then returns
        /// the store's ReadSettings result.
        /// </summary>
        internal static void OpenKioskSettings(object kiosk, object connection)
        {
            ((SettingsStore)kiosk).OpenReader((SQLiteConnection)connection);
        }

        internal static bool ReadKioskSettings(object kiosk)
        {
            return ((SettingsStore)kiosk).ReadSettings();
        }

        /// <summary>
        /// The GetKiosk getters paired with the SetProject setters let a caller copy kiosk settings
        /// into a ProjectData one field at a time: version, password, home page, full screen, size
        /// and left position.
        /// </summary>
        internal static bool GetKioskFullScreen(object kiosk)
        {
            return ((SettingsStore)kiosk).FullScreen;
        }

        internal static void SetElementWidth(object element, double value)
        {
            ((FrameworkElement)element).Width = value;
        }

        internal static void SetElementHeight(object element, double value)
        {
            ((FrameworkElement)element).Height = value;
        }

        /// <summary>
        /// Returns the stored width as a double; SetElementWidth and SetElementHeight can apply
        /// such values directly to a FrameworkElement.
        /// </summary>
        internal static double GetKioskWindowWidth(object kiosk)
        {
            return ((SettingsStore)kiosk).WindowWidth;
        }

        internal static double GetKioskWindowHeight(object kiosk)
        {
            return ((SettingsStore)kiosk).WindowHeight;
        }

        internal static object GetKioskVersion(object kiosk)
        {
            return ((SettingsStore)kiosk).Version;
        }

        internal static void SetProjectVersion(object project, object version)
        {
            ((ProjectData)project).Version = (string)version;
        }

        internal static object GetKioskPassword(object kiosk)
        {
            return ((SettingsStore)kiosk).Password;
        }

        internal static void SetProjectDataPassword(object project, object password)
        {
            ((ProjectData)project).Password = (string)password;
        }

        internal static int GetKioskHomePageId(object kiosk)
        {
            return ((SettingsStore)kiosk).HomePageID;
        }

        /// <summary>
        /// The home page id is copied as a plain int, with no check here that such a page exists.
        /// </summary>
        internal static void SetProjectHomePageId(object project, int value)
        {
            ((ProjectData)project).HomePageID = value;
        }

        internal static void SetProjectFullScreen(object project, bool value)
        {
            ((ProjectData)project).FullScreen = value;
        }

        internal static void SetProjectWindowWidth(object project, double value)
        {
            ((ProjectData)project).WindowWidth = value;
        }

        internal static void SetProjectWindowHeight(object project, double value)
        {
            ((ProjectData)project).WindowHeight = value;
        }

        internal static double GetKioskWindowLeft(object kiosk)
        {
            return ((SettingsStore)kiosk).WindowLeft;
        }

        internal static void SetProjectWindowLeft(object project, double value)
        {
            ((ProjectData)project).WindowLeft = value;
        }
        #endregion
    }
}
