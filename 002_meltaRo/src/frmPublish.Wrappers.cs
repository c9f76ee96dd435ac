// The obfuscator's one-line accessor wrappers that the frmPublish pieces call and that no piece holds.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class frmPublish
    {
        internal static string GetResourceString(int e)
        {
            return StringBlob.Get(e);
        }

        internal static void WriteLog(object e, object o)
        {
            DoLog((string)e, (string)o);
        }

        // ----- folder dialog, editors, dispatcher, log writer

        internal static void SetDialogDescription(object e, object o)
        {
            ((System.Windows.Forms.FolderBrowserDialog)e).Description = (string)o;
        }

        internal static void SetSelectedFolder(object e, object o)
        {
            ((System.Windows.Forms.FolderBrowserDialog)e).SelectedPath = (string)o;
        }

        internal static System.Windows.Forms.DialogResult ShowFolderDialog(object e)
        {
            return ((System.Windows.Forms.FolderBrowserDialog)e).ShowDialog();
        }

        internal static object GetSelectedFolder(object e)
        {
            return ((System.Windows.Forms.FolderBrowserDialog)e).SelectedPath;
        }

        internal static void SetEditorText(object e, object o)
        {
            ((TextEdit)e).Text = (string)o;
        }

        internal static object GetEditorText(object e)
        {
            return ((TextEdit)e).Text;
        }

        internal static object GetDispatcher(object e)
        {
            return ((DispatcherObject)e).Dispatcher;
        }

        internal static void DispatcherInvoke(object e, DispatcherPriority o, Delegate p, object q)
        {
            ((Dispatcher)e).Invoke(o, p, q);
        }

        internal static object OpenAppendWriter(object e)
        {
            return File.AppendText((string)e);
        }

        internal static void WriteText(object e, object o)
        {
            ((StreamWriter)e).Write((string)o);
        }

        internal static void WriteTextLine(object e, object o)
        {
            ((StreamWriter)e).WriteLine((string)o);
        }

        internal static void WriteFormattedLineWithArg(object e, object o, object p)
        {
            ((StreamWriter)e).WriteLine((string)o, p);
        }

        internal static void WriteFormattedLineWithTwoArgs(object e, object o, object p, object q)
        {
            ((StreamWriter)e).WriteLine((string)o, p, q);
        }

        internal static void DisposeResource(object e)
        {
            ((IDisposable)e).Dispose();
        }

        // ----- strings, random numbers, time, messages

        internal static object ConcatenateValues(object e, object o)
        {
            return string.Concat(e, o);
        }

        internal static object ConcatenateThreeValues(object e, object o, object p)
        {
            return string.Concat(e, o, p);
        }

        internal static bool IsStringNotEqual(object e, object o)
        {
            return (string)e != (string)o;
        }

        internal static object GetSubstring(object e, int o, int p)
        {
            return ((string)e).Substring(o, p);
        }

        internal static int GetStringLength(object e)
        {
            return ((string)e).Length;
        }

        internal static object InsertText(object e, int o, object p)
        {
            return ((string)e).Insert(o, (string)p);
        }

        internal static object TrimString(object e)
        {
            return ((string)e).Trim();
        }

        internal static int NextRandomInRange(object e, int o, int p)
        {
            return ((Random)e).Next(o, p);
        }

        internal static int NextRandomBelow(object e, int o)
        {
            return ((Random)e).Next(o);
        }

        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static MessageBoxResult ShowMessageBox(object e, string o, MessageBoxButton p, MessageBoxImage q)
        {
            return MessageBox.Show((string)e, o, p, q);
        }

        internal static object GetExceptionMessage(object e)
        {
            return ((Exception)e).Message;
        }

        // ----- licence

        internal static License_Type GetLicenseType()
        {
            return App.LicenseType();
        }

        internal static object EncryptText(object e)
        {
            return App.EncryptString((string)e);
        }

        internal static object CheckLicenseFlags(bool e, bool o, bool p, bool q)
        {
            return License.Status.GetHardwareID(e, o, p, q);
        }

        internal static int ReadLicenseStatusCode()
        {
            return License.Status.GetTimeLimit();
        }

        internal static int ReadLicenseState()
        {
            return License.Status.GetTimeUsed();
        }

        // ----- the published copy's settings

        internal static void OpenConnection(object e)
        {
            ((SQLiteConnection)e).Open();
        }

        internal static void CloseConnection(object e)
        {
            ((SQLiteConnection)e).Close();
        }

        internal static void OpenSettingsReader(object e, object o)
        {
            ((global::App.Kiosk.SettingsStore)e).OpenReader((SQLiteConnection)o);
        }

        internal static bool LoadSettings(object e)
        {
            return ((global::App.Kiosk.SettingsStore)e).ReadSettings();
        }

        internal static void SetSettingsIsNew(object e, bool o)
        {
            ((global::App.Kiosk.SettingsStore)e).IsNew = o;
        }

        internal static bool SaveSettings(object e, object o)
        {
            return ((global::App.Kiosk.SettingsStore)e).SaveSettings((SQLiteConnection)o);
        }

        internal static void SetProjectVersion(object e, string o)
        {
            ((global::App.Kiosk.SettingsStore)e).Version = o;
        }

        internal static void SetProjectPassword(object e, string o)
        {
            ((global::App.Kiosk.SettingsStore)e).Password = o;
        }

        internal static void SetHomePageId(object e, int o)
        {
            ((global::App.Kiosk.SettingsStore)e).HomePageID = o;
        }

        internal static void SetFullScreen(object e, bool o)
        {
            ((global::App.Kiosk.SettingsStore)e).FullScreen = o;
        }

        internal static void SetWindowWidth(object e, double o)
        {
            ((global::App.Kiosk.SettingsStore)e).WindowWidth = o;
        }

        internal static void SetWindowHeight(object e, double o)
        {
            ((global::App.Kiosk.SettingsStore)e).WindowHeight = o;
        }

        internal static void SetWindowLeft(object e, double o)
        {
            ((global::App.Kiosk.SettingsStore)e).WindowLeft = o;
        }

        internal static void SetWindowTop(object e, double o)
        {
            ((global::App.Kiosk.SettingsStore)e).WindowTop = o;
        }

        internal static void SetEnableIdlePage(object e, bool o)
        {
            ((global::App.Kiosk.SettingsStore)e).EnableIdlePage = o;
        }

        internal static void SetIdlePageId(object e, int o)
        {
            ((global::App.Kiosk.SettingsStore)e).IdlePageID = o;
        }

        internal static void SetIdleSeconds(object e, int o)
        {
            ((global::App.Kiosk.SettingsStore)e).IdleSeconds = o;
        }

        internal static void SetAutoShutdown(object e, bool o)
        {
            ((global::App.Kiosk.SettingsStore)e).AutoShutdown = o;
        }

        internal static void SetShutdownTime(object e, DateTime o)
        {
            ((global::App.Kiosk.SettingsStore)e).ShutdownTime = o;
        }

        internal static void SetHideCursor(object e, bool o)
        {
            ((global::App.Kiosk.SettingsStore)e).HideCursor = o;
        }

        internal static void SetSpkPath(object e, string o)
        {
            ((global::App.Kiosk.SettingsStore)e).SPK = o;
        }

        internal static string GetProjectVersion(object e)
        {
            return ((ProjectData)e).Version;
        }

        internal static string GetProjectPassword(object e)
        {
            return ((ProjectData)e).Password;
        }

        internal static int GetHomePageId(object e)
        {
            return ((ProjectData)e).HomePageID;
        }

        internal static bool GetFullScreen(object e)
        {
            return ((ProjectData)e).FullScreen;
        }

        internal static double GetWindowWidth(object e)
        {
            return ((ProjectData)e).WindowWidth;
        }

        internal static double GetWindowHeight(object e)
        {
            return ((ProjectData)e).WindowHeight;
        }

        internal static double GetWindowLeft(object e)
        {
            return ((ProjectData)e).WindowLeft;
        }

        internal static double GetWindowTop(object e)
        {
            return ((ProjectData)e).WindowTop;
        }

        internal static bool GetEnableIdlePage(object e)
        {
            return ((ProjectData)e).EnableIdlePage;
        }

        internal static int GetIdlePageId(object e)
        {
            return ((ProjectData)e).IdlePageID;
        }

        internal static int GetIdleSeconds(object e)
        {
            return ((ProjectData)e).IdleSeconds;
        }

        internal static bool GetAutoShutdown(object e)
        {
            return ((ProjectData)e).AutoShutdown;
        }

        internal static DateTime GetShutdownTime(object e)
        {
            return ((ProjectData)e).ShutdownTime;
        }

        internal static bool GetHideCursor(object e)
        {
            return ((ProjectData)e).HideCursor;
        }

        // ----- buttons

        internal static void OpenButtonRecord(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord)e).LoadButton(o);
        }

        internal static bool ButtonRecordIsReady(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ReadButtonFields();
        }

        internal static void ReleaseButtonRecord(object e)
        {
            ((ButtonBuilding.ButtonRecord)e).CloseReaderIfOpen();
        }

        internal static int GetButtonRecordId(ButtonBuilding.ButtonRecord e)
        {
            return e.ButtonID;
        }

        internal static string GetButtonRecordName(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonName;
        }

        internal static int GetButtonRecordLinkToPageId(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).LinkToPageID;
        }

        internal static int GetButtonRecordType(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).ButtonType;
        }

        internal static int GetButtonRecordBackMode(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).BackMode;
        }

        internal static string GetButtonRecordPictureFileName(object e)
        {
            return ((ButtonBuilding.ButtonRecord)e).PictureFileName;
        }

        internal static void SetButtonDataId(object e, int o)
        {
            ((ButtonData)e).ButtonID = o;
        }

        internal static void SetButtonDataName(object e, string o)
        {
            ((ButtonData)e).ButtonName = o;
        }

        internal static void SetButtonDataLinkToPageId(object e, int o)
        {
            ((ButtonData)e).LinkToPageID = o;
        }

        internal static void SetButtonDataType(object e, ButtonTypes o)
        {
            ((ButtonData)e).ButtonType = o;
        }

        internal static void SetButtonDataBackMode(object e, ElementBackModes o)
        {
            ((ButtonData)e).BackMode = o;
        }

        internal static void SetButtonDataPictureFileName(object e, string o)
        {
            ((ButtonData)e).PictureFileName = o;
        }

        internal static int GetButtonDataId(object e)
        {
            return ((ButtonData)e).ButtonID;
        }

        internal static ElementBackModes GetButtonDataBackMode(object e)
        {
            return ((ButtonData)e).BackMode;
        }

        internal static string GetButtonDataPictureFileName(object e)
        {
            return ((ButtonData)e).PictureFileName;
        }

        internal static int CountButtons(object e)
        {
            return ((List<ButtonData>)e).Count;
        }

        // ----- pictures

        internal static void OpenPictureRecord(object e, int o)
        {
            ((PictureBuilding.PictureRecord)e).ReadData(o);
        }

        internal static bool PictureRecordIsReady(object e)
        {
            return ((PictureBuilding.PictureRecord)e).ReadPictureFields();
        }

        internal static void ReleasePictureRecord(object e)
        {
            ((PictureBuilding.PictureRecord)e).CloseReaderIfOpen();
        }

        internal static int GetPictureRecordId(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureID;
        }

        internal static string GetPictureRecordName(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureName;
        }

        internal static string GetPictureRecordFileName(object e)
        {
            return ((PictureBuilding.PictureRecord)e).PictureFileName;
        }

        internal static void SetPictureDataId(object e, int o)
        {
            ((PictureData)e).PictureID = o;
        }

        internal static void SetPictureDataName(object e, string o)
        {
            ((PictureData)e).PictureName = o;
        }

        internal static void SetPictureDataFileName(object e, string o)
        {
            ((PictureData)e).PictureFileName = o;
        }

        internal static int GetPictureDataId(object e)
        {
            return ((PictureData)e).PictureID;
        }

        internal static string GetPictureDataFileName(object e)
        {
            return ((PictureData)e).PictureFileName;
        }

        internal static int CountPictures(object e)
        {
            return ((List<PictureData>)e).Count;
        }

        // ----- videos

        internal static void OpenVideoRecord(object e, int o)
        {
            ((VideoOverlay.VideoOverlayRecord)e).OpenPageReader(o);
        }

        internal static bool VideoRecordIsReady(object e)
        {
            return ((VideoOverlay.VideoOverlayRecord)e).ReadRecord();
        }

        internal static void ReleaseVideoRecord(object e)
        {
            ((VideoOverlay.VideoOverlayRecord)e).CloseReaderIfOpen();
        }

        internal static int GetVideoRecordId(object e)
        {
            return ((VideoOverlay.VideoOverlayRecord)e).VideoID;
        }

        internal static string GetVideoRecordName(object e)
        {
            return ((VideoOverlay.VideoOverlayRecord)e).VideoName;
        }

        internal static string GetVideoRecordFileName(object e)
        {
            return ((VideoOverlay.VideoOverlayRecord)e).VideoFileName;
        }

        internal static void SetVideoId(VideoData e, int o)
        {
            e.VideoID = o;
        }

        internal static void SetVideoName(object e, string o)
        {
            ((VideoData)e).VideoName = o;
        }

        internal static void SetVideoFileName(object e, string o)
        {
            ((VideoData)e).VideoFileName = o;
        }

        internal static int GetVideoDataId(object e)
        {
            return ((VideoData)e).VideoID;
        }

        internal static string GetVideoFileName(object e)
        {
            return ((VideoData)e).VideoFileName;
        }

        internal static int CountVideos(object e)
        {
            return ((List<VideoData>)e).Count;
        }

        // ----- web pages

        internal static int GetWebDataId(object e)
        {
            return ((WebData)e).WebID;
        }

        internal static int CountWebs(object e)
        {
            return ((List<WebData>)e).Count;
        }

        // ----- PDF

        internal static void SelectPdfItem(object e, int o)
        {
            ((PdfModels.PageSettingsStore)e).OpenPageReader(o);
        }

        internal static bool PdfRecordIsReady(object e)
        {
            return ((PdfModels.PageSettingsStore)e).LoadPageSettings();
        }

        internal static void ReleasePdfRecord(object e)
        {
            ((PdfModels.PageSettingsStore)e).CloseReaderIfOpen();
        }

        internal static int ReadPdfId(object e)
        {
            return ((PdfModels.PageSettingsStore)e).PdfID;
        }

        internal static string ReadPdfName(object e)
        {
            return ((PdfModels.PageSettingsStore)e).PdfName;
        }

        internal static string ReadPdfFileName(object e)
        {
            return ((PdfModels.PageSettingsStore)e).PdfFileName;
        }

        internal static int ReadPdfBackMode(object e)
        {
            return ((PdfModels.PageSettingsStore)e).BackMode;
        }

        internal static string ReadPdfPictureFileName(object e)
        {
            return ((PdfModels.PageSettingsStore)e).PictureFileName;
        }

        internal static void SetPdfId(object e, int o)
        {
            ((PdfData)e).PdfID = o;
        }

        internal static void SetPdfName(object e, string o)
        {
            ((PdfData)e).PdfName = o;
        }

        internal static void SetPdfFileName(object e, string o)
        {
            ((PdfData)e).PdfFileName = o;
        }

        internal static void SetPdfBackMode(object e, ElementBackModes o)
        {
            ((PdfData)e).BackMode = o;
        }

        internal static void SetPdfPictureFileName(object e, string o)
        {
            ((PdfData)e).PictureFileName = o;
        }

        internal static int GetPdfDataId(object e)
        {
            return ((PdfData)e).PdfID;
        }

        internal static string GetPdfName(object e)
        {
            return ((PdfData)e).PdfName;
        }

        internal static string GetPdfFileName(object e)
        {
            return ((PdfData)e).PdfFileName;
        }

        internal static ElementBackModes GetPdfBackMode(object e)
        {
            return ((PdfData)e).BackMode;
        }

        internal static string GetPdfPictureFileName(object e)
        {
            return ((PdfData)e).PictureFileName;
        }

        internal static void ClearPdfs(object e)
        {
            ((List<PdfData>)e).Clear();
        }

        internal static int CountPdfs(object e)
        {
            return ((List<PdfData>)e).Count;
        }

        // ----- Flash

        internal static void OpenFlashRecord(object e, int o)
        {
            ((FlashPageStore.FlashPage)e).OpenReaderForIdRange(o, 0);
        }

        internal static bool FlashRecordIsReady(object e)
        {
            return ((FlashPageStore.FlashPage)e).ReadNext();
        }

        internal static void ReleaseFlashRecord(object e)
        {
            ((FlashPageStore.FlashPage)e).CloseReader();
        }

        internal static int GetFlashRecordId(object e)
        {
            return ((FlashPageStore.FlashPage)e).FlashID;
        }

        internal static string GetFlashRecordName(object e)
        {
            return ((FlashPageStore.FlashPage)e).FlashName;
        }

        internal static string GetFlashRecordFileName(object e)
        {
            return ((FlashPageStore.FlashPage)e).FlashFileName;
        }

        internal static int GetFlashRecordBackMode(object e)
        {
            return ((FlashPageStore.FlashPage)e).BackMode;
        }

        internal static string GetFlashRecordPictureFileName(object e)
        {
            return ((FlashPageStore.FlashPage)e).PictureFileName;
        }

        internal static void SetFlashDataId(object e, int o)
        {
            ((FlashData)e).FlashID = o;
        }

        internal static void SetFlashDataName(object e, string o)
        {
            ((FlashData)e).FlashName = o;
        }

        internal static void SetFlashDataFileName(object e, string o)
        {
            ((FlashData)e).FlashFileName = o;
        }

        internal static void SetFlashDataBackMode(object e, ElementBackModes o)
        {
            ((FlashData)e).BackMode = o;
        }

        internal static void SetFlashDataPictureFileName(object e, string o)
        {
            ((FlashData)e).PictureFileName = o;
        }

        internal static string GetFlashDataName(object e)
        {
            return ((FlashData)e).FlashName;
        }

        internal static string GetFlashDataFileName(object e)
        {
            return ((FlashData)e).FlashFileName;
        }

        internal static ElementBackModes GetFlashDataBackMode(object e)
        {
            return ((FlashData)e).BackMode;
        }

        internal static string GetFlashDataPictureFileName(object e)
        {
            return ((FlashData)e).PictureFileName;
        }

        // ----- GIF

        internal static void OpenGifRecord(object e, int o)
        {
            ((GifPageStore.GifPage)e).OpenGifReader(o);
        }

        internal static bool GifRecordIsReady(object e)
        {
            return ((GifPageStore.GifPage)e).LoadFromReader();
        }

        internal static void ReleaseGifRecord(object e)
        {
            ((GifPageStore.GifPage)e).CloseReaderIfOpen();
        }

        internal static int GetGifRecordId(object e)
        {
            return ((GifPageStore.GifPage)e).GifID;
        }

        internal static string GetGifRecordName(object e)
        {
            return ((GifPageStore.GifPage)e).GifName;
        }

        internal static string GetGifRecordFileName(object e)
        {
            return ((GifPageStore.GifPage)e).GifFileName;
        }

        internal static int GetGifRecordBackMode(object e)
        {
            return ((GifPageStore.GifPage)e).BackMode;
        }

        internal static string GetGifRecordPictureFileName(object e)
        {
            return ((GifPageStore.GifPage)e).PictureFileName;
        }

        internal static void SetGifDataId(object e, int o)
        {
            ((GifData)e).GifID = o;
        }

        internal static void SetGifDataName(object e, string o)
        {
            ((GifData)e).GifName = o;
        }

        internal static void SetGifDataFileName(object e, string o)
        {
            ((GifData)e).GifFileName = o;
        }

        internal static void SetGifDataBackMode(object e, ElementBackModes o)
        {
            ((GifData)e).BackMode = o;
        }

        internal static void SetGifDataPictureFileName(object e, string o)
        {
            ((GifData)e).PictureFileName = o;
        }

        internal static string GetGifDataName(object e)
        {
            return ((GifData)e).GifName;
        }

        internal static string GetGifDataFileName(object e)
        {
            return ((GifData)e).GifFileName;
        }

        internal static ElementBackModes GetGifDataBackMode(object e)
        {
            return ((GifData)e).BackMode;
        }

        internal static string GetGifDataPictureFileName(object e)
        {
            return ((GifData)e).PictureFileName;
        }

        // ----- message boards

        internal static void OpenMessageBoardRecord(object e, int o)
        {
            ((MessageBoardExport.PageSettingsStore)e).QueryPageById(o);
        }

        internal static bool MessageBoardRecordIsReady(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).LoadFromReader();
        }

        internal static void ReleaseMessageBoardRecord(object e)
        {
            ((MessageBoardExport.PageSettingsStore)e).CloseIfOpen();
        }

        internal static int GetMessageBoardRecordId(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).MessageBoardID;
        }

        internal static string GetMessageBoardRecordName(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).MessageBoardName;
        }

        internal static string GetMessageBoardRecordOutputFolder(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).OutputFolder;
        }

        internal static int GetMessageBoardRecordBackMode(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).BackMode;
        }

        internal static string GetMessageBoardRecordPictureFileName(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).PictureFileName;
        }

        internal static bool GetMessageBoardRecordSendMail(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).SendMail;
        }

        internal static string GetMessageBoardRecordSmtpServer(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).SmtpServer;
        }

        internal static string GetMessageBoardRecordSmtpUser(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).SmtpUser;
        }

        internal static string GetMessageBoardRecordSmtpPassword(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).SmtpPassword;
        }

        internal static string GetMessageBoardRecordFromAddress(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).FromAddress;
        }

        internal static string GetMessageBoardRecordToAddress(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).ToAddress;
        }

        internal static string GetMessageBoardRecordSubject(object e)
        {
            return ((MessageBoardExport.PageSettingsStore)e).Subject;
        }

        internal static void SetMessageBoardDataId(object e, int o)
        {
            ((MessageBoardData)e).MessageBoardID = o;
        }

        internal static void SetMessageBoardDataName(object e, string o)
        {
            ((MessageBoardData)e).MessageBoardName = o;
        }

        internal static void SetMessageBoardDataOutputFolder(object e, string o)
        {
            ((MessageBoardData)e).OutputFolder = o;
        }

        internal static void SetMessageBoardDataBackMode(object e, ElementBackModes o)
        {
            ((MessageBoardData)e).BackMode = o;
        }

        internal static void SetMessageBoardDataPictureFileName(object e, string o)
        {
            ((MessageBoardData)e).PictureFileName = o;
        }

        internal static void SetMessageBoardDataSendMail(object e, bool o)
        {
            ((MessageBoardData)e).SendMail = o;
        }

        internal static void SetMessageBoardDataSmtpServer(object e, string o)
        {
            ((MessageBoardData)e).SmtpServer = o;
        }

        internal static void SetMessageBoardDataSmtpUser(object e, string o)
        {
            ((MessageBoardData)e).SmtpUser = o;
        }

        internal static void SetMessageBoardDataSmtpPassword(object e, string o)
        {
            ((MessageBoardData)e).SmtpPassword = o;
        }

        internal static void SetMessageBoardDataFromAddress(object e, string o)
        {
            ((MessageBoardData)e).FromAddress = o;
        }

        internal static void SetMessageBoardDataToAddress(object e, string o)
        {
            ((MessageBoardData)e).ToAddress = o;
        }

        internal static void SetMessageBoardDataSubject(object e, string o)
        {
            ((MessageBoardData)e).Subject = o;
        }

        internal static int GetMessageBoardDataId(object e)
        {
            return ((MessageBoardData)e).MessageBoardID;
        }

        internal static string GetMessageBoardDataName(object e)
        {
            return ((MessageBoardData)e).MessageBoardName;
        }

        internal static string GetMessageBoardDataOutputFolder(object e)
        {
            return ((MessageBoardData)e).OutputFolder;
        }

        internal static ElementBackModes GetMessageBoardDataBackMode(object e)
        {
            return ((MessageBoardData)e).BackMode;
        }

        internal static string GetMessageBoardDataPictureFileName(object e)
        {
            return ((MessageBoardData)e).PictureFileName;
        }

        internal static bool GetMessageBoardDataSendMail(object e)
        {
            return ((MessageBoardData)e).SendMail;
        }

        internal static string GetMessageBoardDataSmtpServer(object e)
        {
            return ((MessageBoardData)e).SmtpServer;
        }

        internal static string GetMessageBoardDataSmtpUser(object e)
        {
            return ((MessageBoardData)e).SmtpUser;
        }

        internal static string GetMessageBoardDataSmtpPassword(object e)
        {
            return ((MessageBoardData)e).SmtpPassword;
        }

        internal static string GetMessageBoardDataFromAddress(object e)
        {
            return ((MessageBoardData)e).FromAddress;
        }

        internal static string GetMessageBoardDataToAddress(object e)
        {
            return ((MessageBoardData)e).ToAddress;
        }

        internal static string GetMessageBoardDataSubject(object e)
        {
            return ((MessageBoardData)e).Subject;
        }

        internal static void ClearMessageBoardDataList(object e)
        {
            ((List<MessageBoardData>)e).Clear();
        }

        internal static int GetMessageBoardDataListCount(object e)
        {
            return ((List<MessageBoardData>)e).Count;
        }

        // ----- picture gallery modules

        internal static void SelectPictureGalleryModule(object e, int o)
        {
            ((PictureGallerySettings.PictureGalleryModuleConfig)e).OpenReader(o);
        }

        internal static bool PictureGalleryRecordIsReady(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).ReadRecord();
        }

        internal static void ReleasePictureGalleryRecord(object e)
        {
            ((PictureGallerySettings.PictureGalleryModuleConfig)e).CloseReaderIfOpen();
        }

        internal static int ReadPictureGalleryModuleId(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).PictureGalleryModuleID;
        }

        internal static string ReadPictureGalleryModuleName(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).PictureGalleryModuleName;
        }

        internal static int ReadPictureId(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).PictureID;
        }

        internal static int ReadPictureFirstButtonId(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).FirstButtonID;
        }

        internal static int ReadPicturePreviousButtonId(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).PreviousButtonID;
        }

        internal static int ReadPictureNextButtonId(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).NextButtonID;
        }

        internal static int ReadPictureLastButtonId(object e)
        {
            return ((PictureGallerySettings.PictureGalleryModuleConfig)e).LastButtonID;
        }

        internal static void SetPictureGalleryModuleId(object e, int o)
        {
            ((PictureGalleryModuleData)e).PictureGalleryModuleID = o;
        }

        internal static void SetPictureGalleryModuleName(object e, string o)
        {
            ((PictureGalleryModuleData)e).PictureGalleryModuleName = o;
        }

        internal static void SetPictureId(object e, int o)
        {
            ((PictureGalleryModuleData)e).PictureID = o;
        }

        internal static void SetPictureFirstButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).FirstButtonID = o;
        }

        internal static void SetPicturePreviousButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).PreviousButtonID = o;
        }

        internal static void SetPictureNextButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).NextButtonID = o;
        }

        internal static void SetPictureLastButtonId(object e, int o)
        {
            ((PictureGalleryModuleData)e).LastButtonID = o;
        }

        internal static string GetPictureGalleryModuleName(object e)
        {
            return ((PictureGalleryModuleData)e).PictureGalleryModuleName;
        }

        internal static int GetPictureId(object e)
        {
            return ((PictureGalleryModuleData)e).PictureID;
        }

        internal static int GetPictureFirstButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).FirstButtonID;
        }

        internal static int GetPicturePreviousButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).PreviousButtonID;
        }

        internal static int GetPictureNextButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).NextButtonID;
        }

        internal static int GetPictureLastButtonId(object e)
        {
            return ((PictureGalleryModuleData)e).LastButtonID;
        }

        internal static void ClearPictureGalleryModules(object e)
        {
            ((List<PictureGalleryModuleData>)e).Clear();
        }

        internal static int CountPictureGalleryModules(object e)
        {
            return ((List<PictureGalleryModuleData>)e).Count;
        }

        // ----- video gallery modules

        internal static void SelectVideoGalleryModule(object e, int o)
        {
            ((VideoGallery2.VideoGalleryRecord)e).OpenReaderById(o);
        }

        internal static bool VideoGalleryRecordIsReady(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).TryReadRecord();
        }

        internal static void ReleaseVideoGalleryRecord(object e)
        {
            ((VideoGallery2.VideoGalleryRecord)e).CloseReaderIfOpen();
        }

        internal static int ReadVideoGalleryModuleId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoGalleryModuleID;
        }

        internal static string ReadVideoGalleryModuleName(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoGalleryModuleName;
        }

        internal static int ReadVideoId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).VideoID;
        }

        internal static int ReadVideoFirstButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).FirstButtonID;
        }

        internal static int ReadVideoPreviousButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).PreviousButtonID;
        }

        internal static int ReadVideoNextButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).NextButtonID;
        }

        internal static int ReadVideoLastButtonId(object e)
        {
            return ((VideoGallery2.VideoGalleryRecord)e).LastButtonID;
        }

        internal static void SetVideoGalleryModuleId(object e, int o)
        {
            ((VideoGalleryModuleData)e).VideoGalleryModuleID = o;
        }

        internal static void SetVideoGalleryModuleName(object e, string o)
        {
            ((VideoGalleryModuleData)e).VideoGalleryModuleName = o;
        }

        internal static void SetVideoId(VideoGalleryModuleData e, int o)
        {
            e.VideoID = o;
        }

        internal static void SetVideoFirstButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).FirstButtonID = o;
        }

        internal static void SetVideoPreviousButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).PreviousButtonID = o;
        }

        internal static void SetVideoNextButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).NextButtonID = o;
        }

        internal static void SetVideoLastButtonId(object e, int o)
        {
            ((VideoGalleryModuleData)e).LastButtonID = o;
        }

        internal static string GetVideoGalleryModuleName(object e)
        {
            return ((VideoGalleryModuleData)e).VideoGalleryModuleName;
        }

        internal static int GetVideoId(VideoGalleryModuleData e)
        {
            return e.VideoID;
        }

        internal static int GetVideoFirstButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).FirstButtonID;
        }

        internal static int GetVideoPreviousButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).PreviousButtonID;
        }

        internal static int GetVideoNextButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).NextButtonID;
        }

        internal static int GetVideoLastButtonId(object e)
        {
            return ((VideoGalleryModuleData)e).LastButtonID;
        }

        internal static void ClearVideoGalleryModules(object e)
        {
            ((List<VideoGalleryModuleData>)e).Clear();
        }

        internal static int CountVideoGalleryModules(object e)
        {
            return ((List<VideoGalleryModuleData>)e).Count;
        }

        // ----- PDF modules

        internal static void OpenViewerStateStore(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).OpenPageReader(o);
        }

        internal static bool ReadViewerState(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).ReadCurrentRow();
        }

        internal static void CloseViewerStateStore(object e)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).CloseReaderIfOpen();
        }

        internal static int GetViewerStateId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).PdfModuleID;
        }

        internal static string GetViewerStateName(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).PdfModuleName;
        }

        internal static int GetViewerStatePdfId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).PdfID;
        }

        internal static int GetViewerStateFirstButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).FirstButtonID;
        }

        internal static int GetViewerStatePreviousButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).PreviousButtonID;
        }

        internal static int GetViewerStateNextButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).NextButtonID;
        }

        internal static int GetViewerStateLastButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).LastButtonID;
        }

        internal static int GetViewerStateScrollUpButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).ScrollUpButtonID;
        }

        internal static int GetViewerStateScrollDownButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).ScrollDownButtonID;
        }

        internal static int GetViewerStateZoomInButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).ZoomInButtonID;
        }

        internal static int GetViewerStateZoomOutButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).ZoomOutButtonID;
        }

        internal static int GetViewerStateFitWidthButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).FitWidthButtonID;
        }

        internal static int GetViewerStateWholePageButtonId(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).WholePageButtonID;
        }

        internal static void SetPdfModuleId(object e, int o)
        {
            ((PdfModuleData)e).PdfModuleID = o;
        }

        internal static void SetPdfModuleName(object e, string o)
        {
            ((PdfModuleData)e).PdfModuleName = o;
        }

        internal static void SetPdfModulePdfId(object e, int o)
        {
            ((PdfModuleData)e).PdfID = o;
        }

        internal static void SetPdfModuleFirstButtonId(object e, int o)
        {
            ((PdfModuleData)e).FirstButtonID = o;
        }

        internal static void SetPdfModulePreviousButtonId(object e, int o)
        {
            ((PdfModuleData)e).PreviousButtonID = o;
        }

        internal static void SetPdfModuleNextButtonId(object e, int o)
        {
            ((PdfModuleData)e).NextButtonID = o;
        }

        internal static void SetPdfModuleLastButtonId(object e, int o)
        {
            ((PdfModuleData)e).LastButtonID = o;
        }

        internal static void SetPdfModuleScrollUpButtonId(object e, int o)
        {
            ((PdfModuleData)e).ScrollUpButtonID = o;
        }

        internal static void SetPdfModuleScrollDownButtonId(object e, int o)
        {
            ((PdfModuleData)e).ScrollDownButtonID = o;
        }

        internal static void SetPdfModuleZoomInButtonId(object e, int o)
        {
            ((PdfModuleData)e).ZoomInButtonID = o;
        }

        internal static void SetPdfModuleZoomOutButtonId(object e, int o)
        {
            ((PdfModuleData)e).ZoomOutButtonID = o;
        }

        internal static void SetPdfModuleFitWidthButtonId(object e, int o)
        {
            ((PdfModuleData)e).FitWidthButtonID = o;
        }

        internal static void SetPdfModuleWholePageButtonId(object e, int o)
        {
            ((PdfModuleData)e).WholePageButtonID = o;
        }

        internal static string GetPdfModuleName(object e)
        {
            return ((PdfModuleData)e).PdfModuleName;
        }

        internal static int GetPdfModulePdfId(object e)
        {
            return ((PdfModuleData)e).PdfID;
        }

        internal static int GetPdfModuleFirstButtonId(object e)
        {
            return ((PdfModuleData)e).FirstButtonID;
        }

        internal static int GetPdfModulePreviousButtonId(object e)
        {
            return ((PdfModuleData)e).PreviousButtonID;
        }

        internal static int GetPdfModuleNextButtonId(object e)
        {
            return ((PdfModuleData)e).NextButtonID;
        }

        internal static int GetPdfModuleLastButtonId(object e)
        {
            return ((PdfModuleData)e).LastButtonID;
        }

        internal static int GetPdfModuleScrollUpButtonId(object e)
        {
            return ((PdfModuleData)e).ScrollUpButtonID;
        }

        internal static int GetPdfModuleScrollDownButtonId(object e)
        {
            return ((PdfModuleData)e).ScrollDownButtonID;
        }

        internal static int GetPdfModuleZoomInButtonId(object e)
        {
            return ((PdfModuleData)e).ZoomInButtonID;
        }

        internal static int GetPdfModuleZoomOutButtonId(object e)
        {
            return ((PdfModuleData)e).ZoomOutButtonID;
        }

        internal static int GetPdfModuleFitWidthButtonId(object e)
        {
            return ((PdfModuleData)e).FitWidthButtonID;
        }

        internal static int GetPdfModuleWholePageButtonId(object e)
        {
            return ((PdfModuleData)e).WholePageButtonID;
        }

        // ----- message board modules

        internal static void OpenMessageBoardModuleStore(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).OpenPageReader(o);
        }

        internal static bool ReadMessageBoardModuleStore(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).LoadFromReader();
        }

        internal static void CloseMessageBoardModuleStore(object e)
        {
            ((MessageBoard.MessageBoardModuleStore)e).CloseReaderIfOpen();
        }

        internal static int GetMessageBoardModuleStoreId(MessageBoard.MessageBoardModuleStore e)
        {
            return e.MessageBoardModuleID;
        }

        internal static string GetMessageBoardModuleStoreName(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).MessageBoardModuleName;
        }

        internal static int GetMessageBoardModuleStoreBoardId(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).MessageBoardID;
        }

        internal static int GetMessageBoardModuleStoreUndoButtonId(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).UndoButtonID;
        }

        internal static int GetMessageBoardModuleStoreRedoButtonId(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).RedoButtonID;
        }

        internal static int GetMessageBoardModuleStoreClearButtonId(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).ClearButtonID;
        }

        internal static int GetMessageBoardModuleStoreSaveButtonId(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).SaveButtonID;
        }

        internal static int GetMessageBoardModuleStoreColorButtonId(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).ColorButtonID;
        }

        internal static void SetModuleId(object e, int o)
        {
            ((MessageBoardModuleData)e).MessageBoardModuleID = o;
        }

        internal static void SetModuleBoardName(object e, string o)
        {
            ((MessageBoardModuleData)e).MessageBoardModuleName = o;
        }

        internal static void SetModuleBoardId(object e, int o)
        {
            ((MessageBoardModuleData)e).MessageBoardID = o;
        }

        internal static void SetModuleUndoButtonId(object e, int o)
        {
            ((MessageBoardModuleData)e).UndoButtonID = o;
        }

        internal static void SetModuleRedoButtonId(object e, int o)
        {
            ((MessageBoardModuleData)e).RedoButtonID = o;
        }

        internal static void SetModuleClearButtonId(object e, int o)
        {
            ((MessageBoardModuleData)e).ClearButtonID = o;
        }

        internal static void SetModuleSaveButtonId(object e, int o)
        {
            ((MessageBoardModuleData)e).SaveButtonID = o;
        }

        internal static void SetModuleColorButtonId(object e, int o)
        {
            ((MessageBoardModuleData)e).ColorButtonID = o;
        }

        internal static string GetModuleBoardName(object e)
        {
            return ((MessageBoardModuleData)e).MessageBoardModuleName;
        }

        internal static int GetModuleBoardId(object e)
        {
            return ((MessageBoardModuleData)e).MessageBoardID;
        }

        internal static int GetModuleUndoButtonId(object e)
        {
            return ((MessageBoardModuleData)e).UndoButtonID;
        }

        internal static int GetModuleRedoButtonId(object e)
        {
            return ((MessageBoardModuleData)e).RedoButtonID;
        }

        internal static int GetModuleClearButtonId(object e)
        {
            return ((MessageBoardModuleData)e).ClearButtonID;
        }

        internal static int GetModuleSaveButtonId(object e)
        {
            return ((MessageBoardModuleData)e).SaveButtonID;
        }
    }
}
