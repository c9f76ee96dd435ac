-- The project database: one table per kind of record, with the columns the editor's record classes read and write.
-- Applied to a new project and to an opened one that lacks tables (meltaRo.ProjectSchema.Apply).

-- project settings (App.Kiosk.SettingsStore; inserted without a column list, so the order counts)
CREATE TABLE IF NOT EXISTS preferences (Version TEXT, Password TEXT, HomePageID INTEGER, WindowWidth REAL, WindowHeight REAL,
  WindowLeft REAL, WindowTop REAL, FullScreen INTEGER, AutoShutdown INTEGER, ShutdownTime DATETIME, EnableIdlePage INTEGER,
  IdleSeconds INTEGER, IdlePageID INTEGER, HideCursor INTEGER, HideRightClickMenu INTEGER, SPK TEXT);

-- folders and pages of the tree (PageModels.Folder2, FolderCounting.PageRecord)
CREATE TABLE IF NOT EXISTS tblfolders (FOLDER_ID INTEGER, FOLDER_NAME TEXT, FOLDER_ORDER INTEGER);

CREATE TABLE IF NOT EXISTS tblpages (PAGE_ID INTEGER, PAGE_NAME TEXT, FOLDER_ID INTEGER, PAGE_ORDER INTEGER, BACK_MODE INTEGER,
  BACK_COLOR TEXT, GRADIENT_COLOR1 TEXT, GRADIENT_COLOR2 TEXT, PICTURE_FILENAME TEXT, TRANSITION_ID INTEGER);

-- buttons (ButtonBuilding.ButtonRecord)
CREATE TABLE IF NOT EXISTS buttons (ButtonID INTEGER, ButtonName TEXT, ButtonType INTEGER, PageID INTEGER, LinkToPageID INTEGER,
  BackMode INTEGER, BackColor TEXT, GradientColor1 TEXT, GradientColor2 TEXT, PictureFileName TEXT, BorderColor TEXT,
  BorderThickness INTEGER, CornerRadius REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL, BorderShadowDirection REAL,
  BorderShadowColor TEXT, BorderShadowOpacity REAL, BorderShadowBlurRadius REAL, Text TEXT, TextColor TEXT, FontName TEXT,
  FontSize REAL, FontBold INTEGER, FontItalic INTEGER, TextShadowEnabled INTEGER, TextShadowDepth REAL, TextShadowDirection REAL,
  TextShadowColor TEXT, TextShadowOpacity REAL, TextShadowBlurRadius REAL, ButtonLeft INTEGER, ButtonTop INTEGER,
  ButtonWidth INTEGER, ButtonHeight INTEGER, Angle REAL, TransitionID INTEGER, ButtonBarcode TEXT);

CREATE TABLE IF NOT EXISTS rollovers (RolloverID INTEGER, ButtonID INTEGER, PageID INTEGER);

-- pictures (PictureBuilding.PictureRecord)
CREATE TABLE IF NOT EXISTS ssiPicture (PictureID INTEGER, PictureName TEXT, PageID INTEGER, PictureFileName TEXT, BorderColor TEXT,
  BorderThickness INTEGER, CornerRadius REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL, BorderShadowDirection REAL,
  BorderShadowColor TEXT, BorderShadowOpacity REAL, BorderShadowBlurRadius REAL, PictureLeft INTEGER, PictureTop INTEGER,
  PictureWidth INTEGER, PictureHeight INTEGER, Angle REAL, EnlargeEnabled INTEGER, EnlargeScale REAL,
  EnlargeAnimationDuration INTEGER, TransitionID INTEGER);

CREATE TABLE IF NOT EXISTS ProductPicture (PictureID INTEGER);

-- text blocks (SqliteTextBlocks.TextBlockRecord)
CREATE TABLE IF NOT EXISTS tbltextblock (TextBlockID INTEGER, TextBlockName TEXT, PageID INTEGER, RtfFileName TEXT, LineHeight REAL,
  BackMode INTEGER, BackColor TEXT, GradientColor1 TEXT, GradientColor2 TEXT, PictureFileName TEXT, BorderColor TEXT,
  BorderThickness INTEGER, CornerRadius REAL, BorderPadding REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL,
  BorderShadowDirection REAL, BorderShadowColor TEXT, BorderShadowOpacity REAL, BorderShadowBlurRadius REAL,
  TextShadowEnabled INTEGER, TextShadowDepth REAL, TextShadowDirection REAL, TextShadowColor TEXT, TextShadowOpacity REAL,
  TextShadowBlurRadius REAL, TextBlockLeft INTEGER, TextBlockTop INTEGER, TextBlockWidth INTEGER, TextBlockHeight INTEGER,
  Angle REAL, TransitionID INTEGER);

-- videos (VideoOverlay.VideoOverlayRecord)
CREATE TABLE IF NOT EXISTS TBL_VIDEO (ID INTEGER PRIMARY KEY, VIDEO_ID INTEGER, VIDEO_NAME TEXT, PAGE_ID INTEGER, VIDEO_FILE_NAME TEXT,
  BORDER_COLOR TEXT, BORDER_THICKNESS INTEGER, CORNER_RADIUS REAL, LOOP_PLAY INTEGER, Angle REAL, BORDER_SHADOW_ENABLED INTEGER,
  BORDER_SHADOW_DEPTH REAL, BORDER_SHADOW_DIRECTION REAL, BORDER_SHADOW_COLOR TEXT, BORDER_SHADOW_OPACITY REAL,
  BORDER_SHADOW_BLUR_RADIUS REAL, VIDEO_LEFT INTEGER, VIDEO_TOP INTEGER, VIDEO_WIDTH INTEGER, VIDEO_HEIGHT INTEGER,
  TRANSITION_ID INTEGER);

CREATE TABLE IF NOT EXISTS TBL_PAGE_VIDEO (VIDEO_ID INTEGER, PAGE_ID INTEGER);

-- web pages (WebModels.PageSettingsRecord)
CREATE TABLE IF NOT EXISTS tblweb (ID INTEGER PRIMARY KEY, OrderID INTEGER, Filename TEXT, WebID INTEGER, WebName TEXT, PageID INTEGER,
  URL TEXT, BackMode INTEGER, BackColor TEXT, GradientColor1 TEXT, GradientColor2 TEXT, PictureFileName TEXT, BorderColor TEXT,
  BorderThickness INTEGER, BorderCornerRadius REAL, BorderPadding REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL,
  BorderShadowDirection REAL, BorderShadowColor TEXT, BorderShadowOpacity REAL, BorderShadowBlurRadius REAL, WebLeft INTEGER,
  WebTop INTEGER, WebWidth INTEGER, WebHeight INTEGER, Angle REAL, TransitionID INTEGER);

-- PDF documents (PdfModels.PageSettingsStore)
CREATE TABLE IF NOT EXISTS tPages (PdfID INTEGER, Name TEXT, PageID INTEGER, FileName TEXT, BackMode INTEGER, BackColor TEXT,
  GradientColor1 TEXT, GradientColor2 TEXT, PictureFileName TEXT, DefaultSize INTEGER, ShowBookmark INTEGER,
  ShowThumbnail INTEGER, ZoomIncrement INTEGER, BorderColor TEXT, BorderThickness INTEGER, CornerRadius REAL,
  BorderPadding REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL, BorderShadowDirection REAL, BorderShadowColor TEXT,
  BorderShadowOpacity REAL, BorderShadowBlurRadius REAL, PdfLeft INTEGER, PdfTop INTEGER, PdfWidth INTEGER, PdfHeight INTEGER,
  Angle REAL, TransitionID INTEGER, OrderNumber INTEGER, BookID INTEGER);

-- Flash movies (FlashPageStore.FlashPage)
CREATE TABLE IF NOT EXISTS flash (FlashID INTEGER, FlashName TEXT, PageID INTEGER, FlashFileName TEXT, BackMode INTEGER,
  BackColor TEXT, GradientColor1 TEXT, GradientColor2 TEXT, PictureFileName TEXT, BorderColor TEXT,
  BorderThickness INTEGER, CornerRadius REAL, BorderPadding REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL,
  BorderShadowDirection REAL, BorderShadowColor TEXT, BorderShadowOpacity REAL, BorderShadowBlurRadius REAL,
  FlashLeft INTEGER, FlashTop INTEGER, FlashWidth INTEGER, FlashHeight INTEGER, Angle REAL, TransitionID INTEGER);

CREATE TABLE IF NOT EXISTS pages (paid INTEGER, Pagetype TEXT);

-- animated GIFs (GifPageStore.GifPage)
CREATE TABLE IF NOT EXISTS tblgif (GifID INTEGER, GifName TEXT, PageID INTEGER, GifFileName TEXT, BackMode INTEGER, BackColor TEXT,
  GradientColor1 TEXT, GradientColor2 TEXT, PictureFileName TEXT, BorderColor TEXT, BorderThickness INTEGER, CornerRadius REAL,
  BorderPadding REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL, BorderShadowDirection REAL, BorderShadowColor TEXT,
  BorderShadowOpacity REAL, BorderShadowBlurRadius REAL, GifLeft INTEGER, GifTop INTEGER, GifWidth INTEGER, GifHeight INTEGER,
  Angle REAL, TransitionID INTEGER);

-- message boards (MessageBoardExport.PageSettingsStore)
CREATE TABLE IF NOT EXISTS tblMessageBoard (MessageBoardID INTEGER, MessageBoardName TEXT, PageID INTEGER, OutputFolder TEXT,
  BackMode INTEGER, BackColor TEXT, GradientColor1 TEXT, GradientColor2 TEXT, PictureFileName TEXT, BorderColor TEXT,
  BorderThickness INTEGER, CornerRadius REAL, BorderPadding REAL, BorderShadowEnabled INTEGER, BorderShadowDepth REAL,
  BorderShadowDirection REAL, BorderShadowColor TEXT, BorderShadowOpacity REAL, BorderShadowBlurRadius REAL,
  MessageBoardLeft INTEGER, MessageBoardTop INTEGER, MessageBoardHeight INTEGER, MessageBoardWidth INTEGER, Angle REAL,
  UploadToFtpServer INTEGER, FtpServer TEXT, FtpServerPath TEXT, FtpUser TEXT, FtpPassword TEXT, SendMail INTEGER,
  SmtpServer TEXT, SmtpPort INTEGER, SmtpUseEncryptedConnection INTEGER, SmtpEncryptedConnectionType INTEGER, SmtpUser TEXT,
  SmtpPassword TEXT, FromAddress TEXT, FromName TEXT, ToAddress TEXT, ToName TEXT, Subject TEXT, InkColor TEXT,
  InkWidth INTEGER, TransitionID INTEGER);

-- picture gallery modules (PictureGallerySettings.PictureGalleryModuleConfig) and their pictures (PictureGalleryData.PictureGalleryItem)
CREATE TABLE IF NOT EXISTS PictureGallery (PictureGalleryID INTEGER, Catalog_PagesID INTEGER, PictureGalleryModuleName TEXT,
  PictureGalleryModuleLeft INTEGER, PictureGalleryModuleTop INTEGER, PictureGalleryPictureID INTEGER, NextButtonID INTEGER,
  PreviousButtonID INTEGER, FirstButtonID INTEGER, LastButtonID INTEGER, TransitionID INTEGER);

CREATE TABLE IF NOT EXISTS Catalog (CatalogId INTEGER, CatalogName TEXT, EditorFolder TEXT, ExportFolder TEXT);

CREATE TABLE IF NOT EXISTS Catalog_Pages (PageID INTEGER, Page TEXT, PageDescriptor TEXT, PageXML TEXT, CatalogId INTEGER);

CREATE TABLE IF NOT EXISTS smartWidgetAssoc (smartWidgetAssoc_PictureGallery_ID INTEGER);

CREATE TABLE IF NOT EXISTS tblpicturegallery (PictureGalleryModuleID INTEGER, PageID INTEGER, PictureFileName TEXT, PictureOrder INTEGER);

-- video gallery modules (VideoGallery2.VideoGalleryRecord) and their videos (VideoGallery.VideoGalleryEntry)
CREATE TABLE IF NOT EXISTS tblvideogallerymodule (VideoGalleryModuleID INTEGER, PageID INTEGER, VideoGalleryModuleName TEXT,
  VideoGalleryModuleLeft INTEGER, VideoGalleryModuleTop INTEGER, VideoID INTEGER, FirstButtonID INTEGER, NextButtonID INTEGER,
  PreviousButtonID INTEGER, LastButtonID INTEGER, TransitionID INTEGER);

CREATE TABLE IF NOT EXISTS VideosGallery (videogalleryid INTEGER, pageid INTEGER, videofilename TEXT, videoorder INTEGER, videoid INTEGER);

-- web modules (WebModuleStorage.WebModuleRecord)
CREATE TABLE IF NOT EXISTS tblwebmodule (WebModuleID INTEGER, PageID INTEGER, WebModuleName TEXT, WebModuleLeft INTEGER,
  WebModuleTop INTEGER, WebID INTEGER, HomeButtonID INTEGER, GoBackButtonID INTEGER, GoForwardButtonID INTEGER,
  RefreshButtonID INTEGER, ScrollUpButtonID INTEGER, ScrollDownButtonID INTEGER, KeyboardButtonID INTEGER, TransitionID INTEGER);

-- message board modules (MessageBoard.MessageBoardModuleStore)
CREATE TABLE IF NOT EXISTS tblmessageboardmodule (MessageBoardModuleID INTEGER, PageID INTEGER, MessageBoardModuleName TEXT,
  MessageBoardModuleLeft INTEGER, MessageBoardModuleTop INTEGER, MessageBoardID INTEGER, UndoButtonID INTEGER,
  RedoButtonID INTEGER, ClearButtonID INTEGER, SaveButtonID INTEGER, ColorButtonID INTEGER, TransitionID INTEGER);

-- PDF modules (PdfViewer.StateStore.ViewerStateStore)
CREATE TABLE IF NOT EXISTS PdfModule (PdfModuleID INTEGER, PageID INTEGER, PdfModuleName TEXT, PdfModuleLeft INTEGER,
  PdfModuleTop INTEGER, PdfID INTEGER, FirstButtonID INTEGER, NextButtonID INTEGER, PreviousButtonID INTEGER,
  LastButtonID INTEGER, ScrollUpButtonID INTEGER, ScrollDownButtonID INTEGER, ZoomInButtonID INTEGER, ZoomOutButtonID INTEGER,
  FitWidthButtonID INTEGER, WholePageButtonID INTEGER, TransitionID INTEGER, PageNumber INTEGER, PageOID INTEGER);

-- the z-order of each element on its page (ElementEditing.ElementEditor in the editor, PageStorage.ElementStore in the player)
CREATE TABLE IF NOT EXISTS tblelementzorder (PageID INTEGER, ElementType INTEGER, ElementID INTEGER, ElementZOrder INTEGER);
