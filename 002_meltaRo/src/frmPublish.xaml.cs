/*
 * A WPF window that checks a chosen output folder, loads the project's pages and counts problems
 * with them before calling Publish. OnPublishClick drives the whole run: it checks the folder,
 * reads every page row into the pages list, and adds up the error counts from CopyProjectFiles and
 * from SumElementSizes for each page. CopyProjectFiles first fills projectData from the settings
 * store, so the home and idle page IDs it checks are current. If any errors were counted, the user
 * chooses whether to go on; after a successful Publish they may open the index file in the output
 * folder.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows;
using System.IO;
using App.Kiosk;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using FolderCounting;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        /// <summary>
        /// Filled anew on each publish click from the page records; SumElementSizes reads it by
        /// index.
        /// </summary>
        List<PageData> pages;
        List<DataClass.ButtonData> buttons;
        List<PictureData> pictures;
        List<TextBlockData> textBlocks;
        List<DataClass.VideoData> videos;
        List<DataClass.WebData> webItems;
        List<DataClass.PdfData> pdfs;
        List<DataClass.FlashData> flashes;
        List<DataClass.GifData> gifs;
        List<DataClass.MessageBoardData> messageBoards;
        List<DataClass.PictureGalleryModuleData> pictureGalleries;
        List<DataClass.VideoGalleryModuleData> videoGalleries;
        List<DataClass.WebModuleData> webModules;
        List<DataClass.PdfModuleData> pdfModules;
        List<DataClass.MessageBoardModuleData> messageBoardModules;

        /// <summary>
        /// The same instance is reused and its fields are overwritten by FillProjectData on each
        /// publish.
        /// </summary>
        private DataClass.ProjectData projectData;
        private string outputFolder;

        public frmPublish()
        {
            this.InitializeComponent();
            this.projectData = new DataClass.ProjectData();
            this.outputFolder = "";

            pages = new List<PageData>();
            buttons = new List<DataClass.ButtonData>();
            pictures = new List<PictureData>();
            textBlocks = new List<TextBlockData>();
            videos = new List<DataClass.VideoData>();
            webItems = new List<DataClass.WebData>();
            pdfs = new List<DataClass.PdfData>();
            flashes = new List<DataClass.FlashData>();
            gifs = new List<DataClass.GifData>();
            messageBoards = new List<DataClass.MessageBoardData>();
            pictureGalleries = new List<DataClass.PictureGalleryModuleData>();
            videoGalleries = new List<DataClass.VideoGalleryModuleData>();
            webModules = new List<DataClass.WebModuleData>();
            pdfModules = new List<DataClass.PdfModuleData>();
            messageBoardModules = new List<DataClass.MessageBoardModuleData>();

            MainWindow.BindContextMenuButtonItemsToTextBox(this);
        }

        private void OnPublishClick(object sender, RoutedEventArgs e)
        {
            // Holds the total from the project-level checks plus every page's checks; a nonzero
            // total leads to a Yes/No prompt rather than an abort.
            int errorCount = 0;

            // Both are cleared so a second click starts with an empty log and does not append the
            // pages a second time.
            this.txtLog.Clear();
            this.pages.Clear();

            // Three guards run in order (empty text, missing folder, the project's own folder),
            // and each returns before any data is read.
            if (this.txtOutputFolder.Text.Length == 0)
            {
                MessageBox.Show(GetResourceString(69128), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            if (!Directory.Exists(this.txtOutputFolder.Text))
            {
                MessageBox.Show(GetResourceString(69150), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // This is an exact string match of the two paths: for example, "C:\Proj" matches a
            // project file at "C:\Proj\x.db".
            if (Path.GetFullPath(this.txtOutputFolder.Text) == Path.GetDirectoryName(App.ProjectFile))
            {
                MessageBox.Show(GetResourceString(69172), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // GetFiles without a search option looks only at the top level, so a folder that holds
            // only subfolders passes with no prompt; answering Yes publishes into the non-empty
            // folder.
            if (DirectoryHasFiles(this.txtOutputFolder.Text))
            {
                if (MessageBox.Show(GetResourceString(69214), App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }
            }

            PageRecord record = new PageRecord();
            record.OpenReader();

            // ReadPageFields advances one row per call and returns false when no rows are left;
            // the stored BackMode integer is cast to ElementBackModes.
            while (record.ReadPageFields())
            {
                PageData page = new PageData();
                page.PageID = record.PageID;
                page.PageName = record.PageName;
                page.BackMode = (ElementBackModes)record.BackMode;
                page.PictureFileName = record.PictureFileName;

                this.pages.Add(page);
            }

            // The reader is closed only after all rows have been copied into pages.
            record.CloseReaderIfOpen();
            record = null;

            // Assigning Text replaces the cleared log; later lines are added through
            // QueueLogUpdate.
            this.txtLog.Text = GetResourceString(69354);

            // This must run before the page loop because it fills projectData.
            errorCount += CopyProjectFiles();

            for (int i = 0; i < this.pages.Count; i++)
            {
                errorCount += SumElementSizes(i);
            }

            if (errorCount > 0)
            {
                // With 3 errors the message is the first resource string, then "3", then the
                // second; it is logged and also shown with the question appended.
                string message = GetResourceString(69374) + errorCount.ToString() + GetResourceString(69390);
                QueueLogUpdate(message);

                if (MessageBox.Show(message + GetResourceString(69440), App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }
            }
            else
            {
                QueueLogUpdate(GetResourceString(69466));
            }

            // A false result ends the run without offering to open the output.
            if (!Publish())
            {
                return;
            }

            if (MessageBox.Show(GetResourceString(69490), App.Title, MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes)
            {
                return;
            }

            string folder = this.txtOutputFolder.Text;
            // Only one trailing backslash is removed, so "D:\Out\" becomes "D:\Out" before the
            // resource suffix is appended.
            if (folder.EndsWith(@"\"))
            {
                folder = folder.Substring(0, folder.Length - 1);
            }

            string indexFile = folder + GetResourceString(69796);
            if (File.Exists(indexFile))
            {
                // Process.Start with a file path hands the file to its associated program, and the
                // call is made only if the file exists.
                Process.Start(indexFile);
            }
        }

        /// <summary>
        /// Opens a settings reader on App.Connection, copies each setting into projectData and then
        /// releases the reader.
        /// </summary>
        private void FillProjectData()
        {
            SettingsStore settings = new SettingsStore();
            settings.OpenReader(App.Connection);
            settings.ReadSettings();

            this.projectData.Version = settings.Version;
            this.projectData.Password = settings.Password;
            this.projectData.HomePageID = settings.HomePageID;
            this.projectData.WindowWidth = settings.WindowWidth;
            this.projectData.WindowHeight = settings.WindowHeight;
            this.projectData.WindowLeft = settings.WindowLeft;
            this.projectData.WindowTop = settings.WindowTop;
            this.projectData.FullScreen = settings.FullScreen;
            this.projectData.AutoShutdown = settings.AutoShutdown;
            this.projectData.ShutdownTime = settings.ShutdownTime;
            this.projectData.EnableIdlePage = settings.EnableIdlePage;
            this.projectData.IdleSeconds = settings.IdleSeconds;
            this.projectData.IdlePageID = settings.IdlePageID;
            this.projectData.HideCursor = settings.HideCursor;

            settings.ReleaseReader();
            settings = null;
        }

        /// <summary>
        /// Returns 0, 1 or 2: one for a home page that HasPage does not find, and one for a missing
        /// idle page when the idle page is enabled.
        /// </summary>
        private int CopyProjectFiles()
        {
            int errorCount = 0;
            string message = "";

            FillProjectData();

            message = GetResourceString(69842);
            if (HasPage(this.projectData.HomePageID))
            {
                message += GetResourceString(69858);
            }
            else
            {
                message += GetResourceString(69882);
                errorCount++;
            }
            QueueLogUpdate(message);

            // With the idle page disabled, IdlePageID is not checked at all, so a stale value adds
            // no error.
            if (this.projectData.EnableIdlePage)
            {
                message = GetResourceString(69842);
                if (HasPage(this.projectData.IdlePageID))
                {
                    message += GetResourceString(69904);
                }
                else
                {
                    message += GetResourceString(69930);
                    errorCount++;
                }
                QueueLogUpdate(message);
            }

            return errorCount;
        }

        /// <summary>
        /// Checks the page at position index in pages; a Picture background whose file is absent
        /// under App.ResourceFolder plus a resource path segment counts one error. It then adds the
        /// counts returned by each element method, all called with the page's ID and name.
        /// </summary>
        private int SumElementSizes(int index)
        {
            int errorCount = 0;
            string message = "";

            if (this.pages[index].BackMode == ElementBackModes.Picture)
            {
                message = GetResourceString(69950) + this.pages[index].PageName + GetResourceString(69956);

                // Only pages in Picture mode are checked here; pages with any other BackMode skip
                // this block and write no log line.
                if (File.Exists(App.ResourceFolder + GetResourceString(68832) + this.pages[index].PictureFileName))
                {
                    message += GetResourceString(69966);
                }
                else
                {
                    message += GetResourceString(69992);
                    errorCount++;
                }

                QueueLogUpdate(message);
            }

            int elementID = this.pages[index].PageID;
            string title = this.pages[index].PageName;

            // All fourteen calls run whatever the earlier ones returned, so one page can add
            // several errors.
            errorCount += GenerateButtons(elementID, title);
            errorCount += GeneratePictures(elementID, title);
            errorCount += GenerateVideos(elementID, title);
            errorCount += GenerateTextBlocks(elementID, title);
            errorCount += GenerateWebPages(elementID, title);
            errorCount += LoadPdfs(elementID, title);
            errorCount += ExportFlashItems(elementID, title);
            errorCount += ExportGifItems(elementID, title);
            errorCount += ExportMessageBoards(elementID, title);
            errorCount += LoadPictureGalleries(elementID, title);
            errorCount += LoadVideoGalleries(elementID, title);
            errorCount += ProcessWebModules(elementID, title);
            errorCount += ImportPdfModules(elementID, title);
            errorCount += ImportMessageBoardModules(elementID, title);

            return errorCount;
        }


        // ------------------------
        // UI Event
        // ------------------------

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true when the top level holds at least one file; the caller has already
        /// confirmed that the folder exists.
        /// </summary>
        private bool DirectoryHasFiles(string path)
        {
            if (new DirectoryInfo(path).GetFiles("*.*").Count() == 0)
                return false;

            return true;
        }
    }
}
