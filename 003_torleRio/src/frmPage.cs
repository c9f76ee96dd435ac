using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Chilkat;
using torleRio.DataClass;

namespace torleRio
{
    /// <summary>
    /// The player's page window: shows one page of the project at a time (see LoadPage).
    /// </summary>
    public partial class frmPage : Window
    {
        private bool isLoaded;
        private Canvas cvPage;
        private ContextMenu popupMenu;
        private MenuItem mnuAbout;
        private MenuItem mnuExit;

        public BindingList<ButtonData> ButtonList = new BindingList<ButtonData>();
        public BindingList<PictureData> PictureList = new BindingList<PictureData>();
        public BindingList<TextBlockData> TextBlockList = new BindingList<TextBlockData>();
        public BindingList<ElementData> ElementList = new BindingList<ElementData>();

        private PageData pageData = new PageData();
        private List<string> TempFileList = new List<string>();
        internal DispatcherTimer idleTimer = new DispatcherTimer();
        private BackgroundWorker saveWorker = new BackgroundWorker();
        private BackgroundWorker renderWorker = new BackgroundWorker();
        private int currentPageIndex;
        private string savePath;
        private double touchAnchorY = -1;

        public frmPage()
        {
            InitializeComponent();

            // Names registered by the element builders (cvPage.RegisterName) live in the window's name scope
            NameScope.SetNameScope(this, new NameScope());

            Title = App.Title;
            Topmost = true;
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            Background = Brushes.Black;
            mnuAbout.Header = "About";
            mnuExit.Header = "Exit";

            PdfList = new BindingList<PdfData>();
            FlashList = new BindingList<FlashData>();
            GifList = new BindingList<GifData>();
            MessageBoardList = new BindingList<MessageBoardData>();

            // Message board: e-mail and FTP upload run in the background
            AddDoWorkHandler(saveWorker, new DoWorkEventHandler(OnSaveWorkerDoWork));
            AddDoWorkHandler(renderWorker, new DoWorkEventHandler(OnRenderWorkerDoWork));
        }

        internal static string GetLocalizedText(int id)
        {
            return StringBlob.Get(id);
        }

        /// <summary>
        /// Shows page PageID: its background, then its elements in z-order. False when the page is missing.
        /// </summary>
        public bool LoadPage(int PageID)
        {
            PageStorage2.PageRecord record = new PageStorage2.PageRecord();
            OpenPageRecord(record, PageID);
            if (!ReadPageRecord(record))
            {
                ClosePageRecord(record);
                return false;
            }
            pageData = new PageData();
            SetPageId(pageData, GetPageId(record));
            SetPageName(pageData, GetPageName(record));
            SetBackMode(pageData, (ElementBackModes)GetBackMode(record));
            SetBackColor(pageData, (Color)ParseColor(GetBackColor(record)));
            SetGradientColor1(pageData, (Color)ParseColor(GetGradientColor1(record)));
            SetGradientColor2(pageData, (Color)ParseColor(GetGradientColor2(record)));
            SetPictureFileName(pageData, GetPageRecordPictureFileName(record));
            ClosePageRecord(record);

            // Clear the previous page and its element names
            cvPage.Children.Clear();
            NameScope.SetNameScope(this, new NameScope());
            ClearElements(ElementList);
            ClearGalleryFiles(GalleryPictureList);
            ClearGalleryFiles(GalleryVideoList);

            // Background
            if (GetPageBackMode(pageData) == ElementBackModes.SingleColor)
            {
                SetPanelBackground(cvPage, new SolidColorBrush(GetPageBackColor(pageData)));
            }
            else if (GetPageBackMode(pageData) == ElementBackModes.GradientColor)
            {
                SetPanelBackground(cvPage, new LinearGradientBrush(GetPageGradientColor1(pageData), GetPageGradientColor2(pageData), 30));
            }
            else
            {
                string strFile = (string)ConcatThreeStrings(App.ResourceFolder, GetLocalizedText(65918), pageData.PictureFileName);
                if (FileExists(strFile))
                {
                    BitmapImage image = new BitmapImage();
                    BeginImageInit(image);
                    SetImageCacheOption(image, BitmapCacheOption.OnLoad);
                    SetImageCreateOptions(image, BitmapCreateOptions.IgnoreImageCache);
                    SetImageUriSource(image, new Uri(strFile, UriKind.Absolute));
                    EndImageInit(image);
                    SetPanelBackground(cvPage, new ImageBrush(image));
                }
                else
                {
                    SetPanelBackground(cvPage, GetWhiteBrush());
                }
            }

            // Elements
            LoadButtons(PageID);
            LoadPictures(PageID);
            LoadTextBlocks(PageID);
            LoadVideos(PageID);
            LoadWebs(PageID);
            GetPdfPlayDataFromDataBase(PageID);
            GetFlashPlayDataFromDataBase(PageID);
            GetGifPlayDataFromDataBase(PageID);
            GetMessageBoardDataFromDataBase(PageID);
            GetPictureGalleryModulePlayDataFromDataBase(PageID);
            GetVideoGalleryModulePlayDataFromDataBase(PageID);
            LoadWebModules(PageID);
            LoadPdfModules(PageID);
            LoadMessageBoardModules(PageID);
            LoadGalleryPictures(PageID);
            LoadGalleryVideos(PageID);
            UpdateElements();

            return true;
        }

        private void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            MainWindow owner = (MainWindow)GetWindowOwner(this);
            if (owner.mProject.HideCursor)
            {
                Cursor = Cursors.None;
            }

            // Idle page after IdleSeconds
            SetTimerInterval(idleTimer, TimeSpan.FromSeconds(owner.mProject.IdleSeconds));
            AddTimerTickHandler(idleTimer, new EventHandler(OnIdleTimerTick));
        }

        private void OnIdleTimerTick(object sender, EventArgs e)
        {
            StopTimer(idleTimer);
            DisposeVideos();
            ReleaseResources();
            MainWindow owner = (MainWindow)GetWindowOwner(this);
            owner.DoOpenPage(owner.mProject.IdlePageID, true);
        }

        private void OnIdlePageClosed(object sender, RoutedEventArgs e)
        {
            StopTimer(idleTimer);
        }

        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            DisposeVideos();
            DeleteTempFiles();
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 leaves the player the same way as the Exit menu
            if (GetPressedKey(e) == Key.System && IsKeyPressed(Key.F4))
            {
                e.Handled = true;
                ExitApplication(GetWindowOwner(this));
            }
        }

        private void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (((MainWindow)GetWindowOwner(this)).mProject.HideRightClickMenu)
            {
                e.Handled = true;
            }
        }

        private void OnAboutClick(object sender, RoutedEventArgs e)
        {
            AboutWindow dlg = new AboutWindow();
            dlg.Owner = this;
            dlg.ShowDialog();
        }

        private void OnExitClick(object sender, RoutedEventArgs e)
        {
            ExitApplication(GetWindowOwner(this));
        }

        private void DisposeVideos()
        {
            for (int i = 0; i < VideoList.Count; i++)
            {
                if (VideoList[i].VideoPlayer != null)
                {
                    VideoList[i].VideoPlayer.Stop();
                    VideoList[i].VideoPlayer.Close();
                }
            }
        }

        /// <summary>
        /// Web module keyboard button: shows the on-screen keyboard, or closes it when it is open.
        /// </summary>
        private void EnsureProcessRunning()
        {
            System.Diagnostics.Process[] processes = (System.Diagnostics.Process[])GetProcessesNamed("osk");
            if (processes.Length > 0)
            {
                for (int i = 0; i < processes.Length; i++)
                {
                    KillProcess(processes[i]);
                }
                return;
            }

            string strFile = "osk.exe";
            string strSysnative = Environment.GetFolderPath(Environment.SpecialFolder.Windows) + @"\Sysnative\";
            if (IsOperatingSystem64Bit() && DirectoryExists(strSysnative))
            {
                strFile = strSysnative + strFile;
            }
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            SetProcessFileName(startInfo, strFile);
            SetProcessUseShellExecute(startInfo, true);
            StartProcess(startInfo);
        }

        /// <summary>
        /// Message board: true when its output folder exists or can be made.
        /// </summary>
        private bool IsMessageBoardEntryValid(int MessageBoardIndex)
        {
            string strFolder = (string)GetOutputFolder(this.MessageBoardList[MessageBoardIndex]);
            if (DirectoryExists(strFolder))
            {
                return true;
            }
            try
            {
                return FileOrDirectoryExists(CreateDirectoryPath(strFolder));
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void OnSaveWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            SendMessageByEmail(currentPageIndex, savePath);
        }

        private void OnRenderWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            UploadFileToFtp(currentPageIndex, savePath);
        }

        /// <summary>
        /// Message board: uploads the saved picture into FtpServerPath on FtpServer.
        /// </summary>
        private void UploadFileToFtp(int MessageBoardIndex, string LocalFile)
        {
            Ftp2 Ftp = new Ftp2();

            if (UnlockFtpComponent(Ftp, GetLocalizedText(69056)) != true)
            {
                LogMessage(GetLocalizedText(69114));
                return;
            }

            SetFtpHostname(Ftp, TrimString(GetFtpServer(this.MessageBoardList[MessageBoardIndex])));
            SetFtpUsername(Ftp, GetFtpUser(this.MessageBoardList[MessageBoardIndex]));
            SetFtpPassword(Ftp, GetFtpPassword(this.MessageBoardList[MessageBoardIndex]));

            if (ConnectFtp(Ftp) != true)
            {
                LogMessage(GetFtpLastError(Ftp));
                return;
            }

            if (ChangeFtpRemoteDir(Ftp, GetFtpServerPath(this.MessageBoardList[MessageBoardIndex])) != true
                || UploadFtpFile(Ftp, LocalFile, GetFileNameOnly(LocalFile)) != true)
            {
                LogMessage(GetFtpLastError(Ftp));
            }

            DisconnectFtp(Ftp);
        }

        internal static void DoLog(string logMessage)
        {
            TextWriter writer = (TextWriter)AppendTextWriter(AppDomain.CurrentDomain.BaseDirectory + "torleRio.log");
            try
            {
                WriteTextToWriter(writer, "\r\nLog Entry : ");
                WriteFormattedLineTwoArgs(writer, "{0} {1}", GetNow().ToLongDateString(), GetNow().ToLongTimeString());
                WriteFormattedLineOneArg(writer, "  :{0}", logMessage);
            }
            finally
            {
                writer.Dispose();
            }
        }
    }
}
