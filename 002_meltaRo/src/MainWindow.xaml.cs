/*
 * Builds the editor's main window. It creates one binding list per element kind, the current
 * project, folder and page state, and an element clipboard. It then applies culture and control
 * localizers, migrates settings, creates the controls and wires three background workers. If a
 * file sits beside the executable, it starts the embedded Chromium browser before binding the page
 * tree and the element picker. The constructor ends in a licensing branch that compares stored
 * license data with a hardware check, decides whether the Activate item is visible, and may start
 * two workers. The order of these steps matters.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using meltaRo.DataClass;
using CefSharp;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each worker's handlers are attached in InitializeWorkers, so any RunWorkerAsync call
        /// must come after that method has run.
        /// </summary>
        private BackgroundWorker pageWorker, folderWorker, licenseWorker;

        //Create UI-related commands  
        public static RoutedCommand PublishCmd = new RoutedCommand();
        /// <summary>
        /// Static commands shared by every window instance, which the XAML bindings can reference
        /// by type.
        /// </summary>
        public static RoutedCommand SaveCmd = new RoutedCommand();
        public static RoutedCommand SetPasswordCmd = new RoutedCommand();
        public static RoutedCommand FolderAddCmd = new RoutedCommand();
        public static RoutedCommand PageAddCmd = new RoutedCommand();
        public static RoutedCommand FolderPageDeleteCmd = new RoutedCommand();
        public static RoutedCommand FolderPageRenameCmd = new RoutedCommand();
        public static RoutedCommand FolderPageUpCmd = new RoutedCommand();
        public static RoutedCommand FolderPageDownCmd = new RoutedCommand();
        public static RoutedCommand FolderPageMoveToFolderCmd = new RoutedCommand();
        public static RoutedCommand FolderPageCloneCmd = new RoutedCommand();
        public static RoutedCommand ProjectPropertiesCmd = new RoutedCommand();
        public static RoutedCommand ElementAddCmd = new RoutedCommand();
        public static RoutedCommand ElementCopyCmd = new RoutedCommand();
        public static RoutedCommand ElementPasteCmd = new RoutedCommand();
        public static RoutedCommand ElementDeleteCmd = new RoutedCommand();
        public static RoutedCommand ElementBringFrontCmd = new RoutedCommand();
        public static RoutedCommand ElementBringForwardCmd = new RoutedCommand();
        public static RoutedCommand ElementSendBackwardCmd = new RoutedCommand();
        public static RoutedCommand ElementSendBackCmd = new RoutedCommand();

        /// <summary>
        /// Static, so the folder/page tree data outlives a single window and is shared across
        /// instances; the constructor binds it to treePage.
        /// </summary>
        public static BindingList<FolderPageData> FolderPageList = new BindingList<FolderPageData>();

        /// <summary>
        /// ElementList feeds the cmbElement lookup; the typed lists below are created empty in the
        /// constructor before any binding happens.
        /// </summary>
        public BindingList<ElementData> ElementList;
        public BindingList<ButtonData> ButtonList;
        public BindingList<PictureData> PictureList;
        public BindingList<TextBlockData> TextBlockList;
        public BindingList<VideoData> VideoList;
        public BindingList<WebData> WebList;
        public BindingList<PdfData> PdfList;
        public BindingList<FlashData> FlashList;
        public BindingList<GifData> GifList;
        public BindingList<MessageBoardData> MessageBoardList;
        public BindingList<PictureGalleryModuleData> PictureGalleryModuleList;
        public BindingList<VideoGalleryModuleData> VideoGalleryModuleList;
        public BindingList<WebModuleData> WebModuleList;
        public BindingList<PdfModuleData> PdfModuleList;
        public BindingList<MessageBoardModuleData> MessageBoardModuleList;
        public List<String> TempFileList;

        private PageData currentPage;
        private FolderData currentFolder;
        private ProjectData currentProject;
        /// <summary>
        /// Holds copied element data for paste; the constructor sets its key to -1 after the
        /// controls are bound.
        /// </summary>
        private ElementClipboard elementClipboard;

        public MyDataBinding oMyDataBinding;
        /// <summary>
        /// These two change flags keep their default of false at construction, unlike the private
        /// flags below.
        /// </summary>
        public Boolean mblnProjectDataChanged, mblnPageDataChanged;

        private Int32 selectedIndex;
        /// <summary>
        /// IsRefreshPending and closeReason start as true in the constructor.
        /// </summary>
        private Boolean IsElementSelectionSuppressed, ButtonDataChanged, IsRefreshPending, closeReason;
        Boolean isPageLoaded, hasUnsavedChanges;
        Boolean isRegistered;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MainWindow()
        {
            // Runs before any list or state object exists, so it must not touch the fields
            // assigned below.
            RunStartupChecks();
            ElementList = new BindingList<ElementData>();
            ButtonList = new BindingList<ButtonData>();
            PictureList = new BindingList<PictureData>();
            TextBlockList = new BindingList<TextBlockData>();
            VideoList = new BindingList<VideoData>();
            WebList = new BindingList<WebData>();
            PdfList = new BindingList<PdfData>();
            FlashList = new BindingList<FlashData>();
            GifList = new BindingList<GifData>();
            MessageBoardList = new BindingList<MessageBoardData>();
            PictureGalleryModuleList = new BindingList<PictureGalleryModuleData>();
            VideoGalleryModuleList = new BindingList<VideoGalleryModuleData>();
            WebModuleList = new BindingList<WebModuleData>();
            PdfModuleList = new BindingList<PdfModuleData>();
            MessageBoardModuleList = new BindingList<MessageBoardModuleData>();
            TempFileList = new List<string>();
            currentPage = new PageData();
            currentFolder = new FolderData();
            currentProject = new ProjectData();
            elementClipboard = new ElementClipboard();
            oMyDataBinding = new MyDataBinding();
            // These five flags all start as true, while the remaining Boolean fields keep their
            // default of false.
            IsRefreshPending = true;
            closeReason = true;
            isPageLoaded = true;
            hasUnsavedChanges = true;
            isRegistered = true;
            InitializeWindow(this);

            // Culture and UI culture are set before the localizers and InitializeComponent, so
            // XAML-created controls pick up the chosen culture.
            SetThreadCulture(GetCurrentThread(), new CultureInfo(GetResourceString(82894)));
            SetThreadUICulture(GetCurrentThread(), new CultureInfo(GetResourceString(82894)));
            // Custom localizers replace the default strings for the grid, editors, property grid
            // and PDF viewer before any of those controls are created.
            DevExpress.Utils.Localization.XtraLocalizer<DevExpress.Xpf.Grid.GridControlStringId>.Active = new CustomDXGridLocalizer();
            DevExpress.Xpf.Editors.EditorLocalizer.Active = new CustomDXEditorLocalizer();
            DevExpress.Utils.Localization.XtraLocalizer<DevExpress.Xpf.PropertyGrid.PropertyGridControlStringID>.Active = new CustomDXPropertyGridLocalizer();
            DevExpress.Xpf.PdfViewer.PdfViewerLocalizer.Active = new CustomDXPdfViewerLocalizer();

            // Settings migrate once: after the upgrade the flag is cleared and saved, so later
            // launches skip this block.
            if (GetUpgradeRequired(GetAppSettings()))
            {
                UpgradeSettings(GetAppSettings());
                SetUpgradeRequired(GetAppSettings(), false);
                SaveSettings(GetAppSettings());
            }

            // Named controls such as barManager, treePage, cmbElement and bHelpActivate exist only
            // after this call, so the bindings and visibility changes below depend on it.
            InitializeComponent();
            InitializeWorkers();

            // The directory is trimmed of one trailing separator-like character before the file
            // name is appended, which avoids a doubled separator in the path.
            string appDirectory = (string)GetAssemblyLocation(GetExecutingAssembly());
            appDirectory = (string)GetDirectoryName(appDirectory);
            if (StringEquals(SubstringFrom(appDirectory, GetStringLength(appDirectory) - 1), GetResourceString(66696)))
            {
                appDirectory = (string)SubstringRange(appDirectory, 0, GetStringLength(appDirectory) - 1);
            }
            // Chromium is initialized only when this file exists next to the executable; otherwise
            // no CefSettings are applied here.
            if (FileExists(ConcatStrings(appDirectory, GetResourceString(74022))))
            {
                CefSettings cefSettings = new CefSettings();
                SetCefLocalesDirPath(cefSettings, appDirectory);
                SetCefLocale(cefSettings, GetResourceString(82908));
                InitializeCef(cefSettings);
            }
            SetApplicationThemeName(GetResourceString(82922));

            SetDataContext(barManager, oMyDataBinding);
            SetGridItemsSource(treePage, FolderPageList);
            SetLookUpItemsSource(cmbElement, ElementList);
            SetLookUpEditDisplayMember(cmbElement, GetResourceString(82956));
            SetElementKey(elementClipboard, -1);

            // Each license branch ends in a return, so only one branch decides the visibility of
            // bHelpActivate.
            if (GetLicenseType() == License_Type.Shareware)
            {
                LoadLicense();
                RunWorkerAsync(licenseWorker);
                // The online check sets Registered from the product ID, forces it to false when
                // the activation code has fewer than 16 characters, and starts folderWorker only
                // if it is still true.
                if (!App.OfflineActivation)
                {
                    if (StringEquals(App.LicenseProductID, GetResourceString(72034)))
                    {
                        App.Registered = true;
                    }
                    else
                    {
                        App.Registered = false;
                    }
                    if (GetStringLength(App.ActivationCode) < 16)
                    {
                        App.Registered = false;
                    }
                    if (App.Registered)
                    {
                        RunWorkerAsync(folderWorker);
                    }
                }
                // The hardware comparison overwrites Registered whatever the product-ID check
                // decided. For example, a matching product ID starts folderWorker, but a hardware
                // mismatch still ends with Registered false and the Activate item shown.
                if (StringEquals(App.LicenseHardwareID, CheckLicenseStatus(true, true, false, false)))
                {
                    App.Registered = true;
                }
                else
                {
                    App.Registered = false;
                    if (App.OfflineActivation)
                    {
                        ApplyLicenseFlag(false);
                    }
                }
                SetBarItemVisible(bHelpActivate, !App.Registered);
                return;
            }

            // Any license type other than Shareware or Hire hides the Activate item and skips all
            // license loading.
            if (GetLicenseType() != License_Type.Hire)
            {
                SetBarItemVisible(bHelpActivate, false);
                return;
            }

            LoadHireLicense();
            int licenseCountA = GetLicenseCountA();
            int licenseCountB = GetLicenseCountB();
            // The stored activation is discarded when count B is zero or exceeds count A. For
            // example, A=5 and B=7 clears the license strings and deletes the license file.
            if (licenseCountB == 0 || licenseCountB > licenseCountA)
            {
                App.ActivationLicense = "";
                App.LicenseHardwareID = "";
                // The path is built under the roaming ApplicationData folder, and a separator is
                // added only when it does not already end with one.
                string licensePath = (string)GetSpecialFolderPath(Environment.SpecialFolder.ApplicationData);
                if (StringNotEquals(SubstringFrom(licensePath, GetStringLength(licensePath) - 1), GetResourceString(66696)))
                {
                    licensePath = (string)ConcatStrings(licensePath, GetResourceString(66696));
                }
                licensePath = (string)ConcatStrings(licensePath, GetResourceString(68194));
                FileInfo licenseFile = new FileInfo(licensePath);
                if (FileInfoExists(licenseFile))
                {
                    // A failed delete is ignored; the cleared in-memory strings still make the
                    // length check below show the Activate item.
                    try
                    {
                        DeleteFileInfo(licenseFile);
                    }
                    catch { }
                }
            }

            // Licenses of 30 characters or fewer, including the empty string set just above,
            // always leave the Activate item visible.
            if (GetStringLength(App.ActivationLicense) <= 30)
            {
                SetBarItemVisible(bHelpActivate, true);
                return;
            }
            // The Activate item is hidden only when all three conditions hold: the character at
            // index 27 matches, the hardware ID matches, and count A is at least count B.
            if (StringEquals(SubstringRange(App.ActivationLicense, 27, 1), GetResourceString(194))
                && StringEquals(App.LicenseHardwareID, CheckLicenseStatus(true, true, false, false))
                && licenseCountA >= licenseCountB)
            {
                SetBarItemVisible(bHelpActivate, false);
                return;
            }
            SetBarItemVisible(bHelpActivate, true);
        }

        /// <summary>
        /// Each worker pairs a DoWork handler with a completion handler; the constructor starts
        /// licenseWorker and, when registered online, folderWorker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeWorkers()
        {
            // pageWorker runs FetchWebContent and then HandleVersionCheckCompleted; no call in
            // this constructor starts it.
            pageWorker = new System.ComponentModel.BackgroundWorker();
            AddWorkerDoWork(pageWorker, new System.ComponentModel.DoWorkEventHandler(FetchWebContent));
            AddWorkerCompleted(pageWorker, new System.ComponentModel.RunWorkerCompletedEventHandler(HandleVersionCheckCompleted));
            folderWorker = new System.ComponentModel.BackgroundWorker();
            AddWorkerDoWork(folderWorker, new System.ComponentModel.DoWorkEventHandler(RequestLicenseActivation));
            AddWorkerCompleted(folderWorker, new System.ComponentModel.RunWorkerCompletedEventHandler(HandleLicenseCheckCompleted));
            licenseWorker = new System.ComponentModel.BackgroundWorker();
            // licenseWorker runs ResetDataLists and then SubscribeToolbarEvents, which is raised
            // on completion.
            AddWorkerDoWork(licenseWorker, new System.ComponentModel.DoWorkEventHandler(ResetDataLists));
            AddWorkerCompleted(licenseWorker, new System.ComponentModel.RunWorkerCompletedEventHandler(SubscribeToolbarEvents));
        }
    }
}
