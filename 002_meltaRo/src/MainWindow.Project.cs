using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// Saving a page's GIFs, message boards and modules (Save, page clone): like SavePictures ... SaveFlashes, each
    /// routine deletes the page's rows and writes the page's list again through its record class.
    /// Loading a page's videos, web pages, PDF documents, message boards and picture gallery modules (page selection):
    /// like RebuildButtons ... RebuildTextBlocks, each routine reads the page's rows into its list and draws them.
    /// </summary>
    public partial class MainWindow : Window
    {
        private void ExportGifs(int pageid)
        {
            DeleteGifsOfPage(new GifPageStore.GifPage(), pageid);
            for (int gifIdx = 0; gifIdx < GifList.Count; gifIdx++)
            {
                GifPageStore.GifPage gifData = new GifPageStore.GifPage();
                SetGifIsNew(gifData, true);
                SetGifId(gifData, GetGifId(GifList[gifIdx]));
                SetGifPageId(gifData, pageid);
                SetGifName(gifData, GifList[gifIdx].GifName);
                SetGifFileName(gifData, GifList[gifIdx].GifFileName);
                SetGifBackMode(gifData, (int)GifList[gifIdx].BackMode);
                SetGifBackColor(gifData, GetGifBackColorString(GifList[gifIdx]));
                SetGifGradientColor1(gifData, GetGifGradientColor1String(GifList[gifIdx]));
                SetGifGradientColor2(gifData, GetGifGradientColor2String(GifList[gifIdx]));
                SetGifPictureFileName(gifData, GifList[gifIdx].PictureFileName);
                SetGifBorderColor(gifData, GetGifBorderColorString(GifList[gifIdx]));
                SetGifBorderThickness(gifData, GifList[gifIdx].BorderThickness);
                SetGifCornerRadius(gifData, GifList[gifIdx].CornerRadius);
                SetGifBorderShadowEnabled(gifData, GifList[gifIdx].BorderShadowEnabled);
                SetGifBorderShadowBlurRadius(gifData, GifList[gifIdx].BorderShadowBlurRadius);
                SetGifBorderShadowDepth(gifData, GifList[gifIdx].BorderShadowDepth);
                SetGifBorderShadowDirection(gifData, GifList[gifIdx].BorderShadowDirection);
                SetGifBorderShadowOpacity(gifData, GifList[gifIdx].BorderShadowOpacity);
                SetGifBorderShadowColor(gifData, GifList[gifIdx].BorderShadowColor.ToString());
                SetGifBorderPadding(gifData, GifList[gifIdx].BorderPadding);
                SetGifLeft(gifData, GifList[gifIdx].GifLeft);
                SetGifTop(gifData, GifList[gifIdx].GifTop);
                SetGifWidth(gifData, GifList[gifIdx].GifWidth);
                SetGifHeight(gifData, GifList[gifIdx].GifHeight);
                SetGifAngle(gifData, GifList[gifIdx].Angle);
                SetGifTransitionId(gifData, GetGifTransitionId(GifList[gifIdx]));
                SaveGifPage(gifData);
            }
        }

        private void ExportMessageBoards(int pageid)
        {
            DeleteMessageBoardsOfPage(new MessageBoardExport.PageSettingsStore(), pageid);
            for (int boardIdx = 0; boardIdx < MessageBoardList.Count; boardIdx++)
            {
                MessageBoardData board = MessageBoardList[boardIdx];
                MessageBoardExport.PageSettingsStore boardData = new MessageBoardExport.PageSettingsStore();
                SetMessageBoardIsNew(boardData, true);
                SetMessageBoardRecordId(boardData, board.MessageBoardID);
                SetMessageBoardRecordPageId(boardData, pageid);
                SetMessageBoardName(boardData, board.MessageBoardName);
                SetMessageBoardOutputFolder(boardData, GetMessageBoardOutputFolder(board));
                SetMessageBoardBackMode(boardData, (int)board.BackMode);
                SetMessageBoardBackColor(boardData, GetMessageBoardBackColorString(board));
                SetMessageBoardGradientColor1(boardData, GetMessageBoardGradientColor1String(board));
                SetMessageBoardGradientColor2(boardData, GetMessageBoardGradientColor2String(board));
                SetMessageBoardPictureFileName(boardData, board.PictureFileName);
                SetMessageBoardBorderColor(boardData, GetMessageBoardBorderColorString(board));
                SetMessageBoardBorderThickness(boardData, board.BorderThickness);
                SetMessageBoardCornerRadius(boardData, board.CornerRadius);
                SetMessageBoardBorderPadding(boardData, board.BorderPadding);
                SetMessageBoardBorderShadowEnabled(boardData, board.BorderShadowEnabled);
                SetMessageBoardBorderShadowBlurRadius(boardData, board.BorderShadowBlurRadius);
                SetMessageBoardBorderShadowDepth(boardData, board.BorderShadowDepth);
                SetMessageBoardBorderShadowDirection(boardData, board.BorderShadowDirection);
                SetMessageBoardBorderShadowOpacity(boardData, board.BorderShadowOpacity);
                SetMessageBoardBorderShadowColor(boardData, board.BorderShadowColor.ToString());
                SetMessageBoardLeft(boardData, board.MessageBoardLeft);
                SetMessageBoardTop(boardData, board.MessageBoardTop);
                SetMessageBoardWidth(boardData, board.MessageBoardWidth);
                SetMessageBoardHeight(boardData, board.MessageBoardHeight);
                SetMessageBoardAngle(boardData, board.Angle);
                SetMessageBoardUploadToFtpServer(boardData, GetMessageBoardUploadToFtpServer(board));
                SetMessageBoardFtpServer(boardData, GetMessageBoardFtpServer(board));
                SetMessageBoardFtpServerPath(boardData, GetMessageBoardFtpServerPath(board));
                SetMessageBoardFtpUser(boardData, GetMessageBoardFtpUser(board));
                SetMessageBoardFtpPassword(boardData, GetMessageBoardFtpPassword(board));
                SetMessageBoardSendMail(boardData, GetMessageBoardSendMail(board));
                SetMessageBoardSmtpServer(boardData, GetMessageBoardSmtpServer(board));
                SetMessageBoardSmtpPort(boardData, GetMessageBoardSmtpPort(board));
                SetMessageBoardSmtpUseEncryptedConnection(boardData, GetMessageBoardSmtpUseEncryptedConnection(board));
                SetMessageBoardSmtpEncryptedConnectionType(boardData, GetMessageBoardSmtpEncryptedConnectionType(board));
                SetMessageBoardSmtpUser(boardData, GetMessageBoardSmtpUser(board));
                SetMessageBoardSmtpPassword(boardData, GetMessageBoardSmtpPassword(board));
                SetMessageBoardFromAddress(boardData, GetMessageBoardFromAddress(board));
                SetMessageBoardFromName(boardData, GetMessageBoardFromName(board));
                boardData.ToAddress = (string)GetMessageBoardToAddress(board);
                boardData.ToName = board.ToName;
                boardData.Subject = board.Subject;
                boardData.InkColor = board.InkColorString;
                boardData.InkWidth = board.InkWidth;
                boardData.TransitionID = board.TransitionID;
                boardData.SaveToDatabase();
            }
        }

        private void ExportPictureGalleryModules(int pageid)
        {
            new PictureGallerySettings.PictureGalleryModuleConfig().DeleteById(pageid);
            new PictureGalleryData.PictureGalleryItem().DeletePage(pageid);
            for (int moduleIdx = 0; moduleIdx < PictureGalleryModuleList.Count; moduleIdx++)
            {
                PictureGalleryModuleData module = PictureGalleryModuleList[moduleIdx];
                PictureGallerySettings.PictureGalleryModuleConfig moduleData = new PictureGallerySettings.PictureGalleryModuleConfig();
                moduleData.SetIsNewRecord(true);
                moduleData.PictureGalleryModuleID = GetDataPictureGalleryModuleId(module);
                moduleData.PageID = pageid;
                moduleData.PictureGalleryModuleName = (string)GetPictureGalleryName(module);
                moduleData.PictureGalleryModuleLeft = (int)GetPictureGalleryLeft(module);
                moduleData.PictureGalleryModuleTop = (int)GetPictureGalleryTop(module);
                moduleData.PictureID = module.PictureID;
                moduleData.FirstButtonID = GetPictureGalleryFirstButtonId(module);
                moduleData.PreviousButtonID = GetPictureGalleryPreviousButtonId(module);
                moduleData.NextButtonID = GetPictureGalleryNextButtonId(module);
                moduleData.LastButtonID = GetPictureGalleryLastButtonId(module);
                moduleData.TransitionID = module.TransitionID;
                moduleData.SaveRecord();
                AppendPictureGalleryFiles(moduleIdx, pageid);
            }
        }

        private void ExportVideoGalleryModules(int pageid)
        {
            new VideoGallery2.VideoGalleryRecord().DeleteRecord(pageid);
            new VideoGallery.VideoGalleryEntry().DeleteVideo(pageid);
            for (int moduleIdx = 0; moduleIdx < VideoGalleryModuleList.Count; moduleIdx++)
            {
                VideoGalleryModuleData module = VideoGalleryModuleList[moduleIdx];
                VideoGallery2.VideoGalleryRecord moduleData = new VideoGallery2.VideoGalleryRecord();
                moduleData.SetIsNew(true);
                moduleData.VideoGalleryModuleID = GetVideoGalleryModuleId(module);
                moduleData.PageID = pageid;
                moduleData.VideoGalleryModuleName = (string)GetVideoGalleryDataName(module);
                moduleData.VideoGalleryModuleLeft = (int)GetVideoGalleryDataLeft(module);
                moduleData.VideoGalleryModuleTop = (int)GetVideoGalleryDataTop(module);
                moduleData.VideoID = module.VideoID;
                moduleData.FirstButtonID = GetVideoGalleryFirstButtonId(module);
                moduleData.PreviousButtonID = GetVideoGalleryPreviousButtonId(module);
                moduleData.NextButtonID = GetVideoGalleryNextButtonId(module);
                moduleData.LastButtonID = GetVideoGalleryLastButtonId(module);
                moduleData.TransitionID = module.TransitionID;
                moduleData.SaveRecord();
                AppendVideoGalleryFiles(moduleIdx, pageid);
            }
        }

        private void ExportWebModules(int pageid)
        {
            new WebModuleStorage.WebModuleRecord().ExecuteNonQueryById(pageid);
            for (int moduleIdx = 0; moduleIdx < WebModuleList.Count; moduleIdx++)
            {
                WebModuleData module = WebModuleList[moduleIdx];
                WebModuleStorage.WebModuleRecord moduleData = new WebModuleStorage.WebModuleRecord();
                moduleData.IsNew = true;
                moduleData.WebModuleID = GetWebModuleId(module);
                moduleData.PageID = pageid;
                moduleData.WebModuleName = (string)GetWebModuleName(module);
                moduleData.WebModuleLeft = (int)GetWebModuleLeft(module);
                moduleData.WebModuleTop = (int)GetWebModuleTop(module);
                moduleData.WebID = module.WebID;
                moduleData.HomeButtonID = GetWebModuleHomeButtonId(module);
                moduleData.GoBackButtonID = GetWebModuleGoBackButtonId(module);
                moduleData.GoForwardButtonID = GetWebModuleGoForwardButtonId(module);
                moduleData.RefreshButtonID = GetWebModuleRefreshButtonId(module);
                moduleData.ScrollUpButtonID = GetWebModuleScrollUpButtonId(module);
                moduleData.ScrollDownButtonID = GetWebModuleScrollDownButtonId(module);
                moduleData.KeyboardButtonID = GetWebModuleKeyboardButtonId(module);
                moduleData.TransitionID = module.TransitionID;
                moduleData.SaveToDatabase();
            }
        }

        private void ExportPdfModules(int pageid)
        {
            new PdfViewer.StateStore.ViewerStateStore().DeleteRecord(pageid);
            for (int moduleIdx = 0; moduleIdx < PdfModuleList.Count; moduleIdx++)
            {
                PdfModuleData module = PdfModuleList[moduleIdx];
                PdfViewer.StateStore.ViewerStateStore moduleData = new PdfViewer.StateStore.ViewerStateStore();
                moduleData.SetIsNew(true);
                moduleData.PdfModuleID = GetPdfModuleId(module);
                moduleData.PageID = pageid;
                moduleData.PdfModuleName = module.PdfModuleName;
                moduleData.PdfModuleLeft = (int)module.PdfModuleLeft;
                moduleData.PdfModuleTop = (int)module.PdfModuleTop;
                moduleData.PdfID = module.PdfID;
                moduleData.FirstButtonID = GetPdfModuleFirstButtonId(module);
                moduleData.PreviousButtonID = GetPdfModulePreviousButtonId(module);
                moduleData.NextButtonID = GetPdfModuleNextButtonId(module);
                moduleData.LastButtonID = GetPdfModuleLastButtonId(module);
                SetPdfScrollUpButtonId(moduleData, GetPdfScrollUpButtonId(module));
                SetPdfScrollDownButtonId(moduleData, GetPdfScrollDownButtonId(module));
                SetPdfZoomInButtonId(moduleData, GetPdfZoomInButtonId(module));
                SetPdfZoomOutButtonId(moduleData, GetPdfZoomOutButtonId(module));
                SetPdfFitWidthButtonId(moduleData, GetPdfFitWidthButtonId(module));
                SetPdfWholePageButtonId(moduleData, GetPdfWholePageButtonId(module));
                SetPdfTransitionId(moduleData, GetPdfTransitionId(module));
                SavePdfModule(moduleData);
            }
        }

        private void ExportMessageBoardModules(int pageid)
        {
            DeleteMessageBoardModulesOfPage(new MessageBoard.MessageBoardModuleStore(), pageid);
            for (int moduleIdx = 0; moduleIdx < MessageBoardModuleList.Count; moduleIdx++)
            {
                MessageBoardModuleData module = MessageBoardModuleList[moduleIdx];
                MessageBoard.MessageBoardModuleStore moduleData = new MessageBoard.MessageBoardModuleStore();
                SetMessageBoardModuleIsNew(moduleData, true);
                SetMessageBoardModuleId(moduleData, GetMessageBoardModuleId(module));
                SetMessageBoardPageId(moduleData, pageid);
                SetMessageBoardModuleName(moduleData, GetMessageBoardModuleName(module));
                SetMessageBoardModuleLeft(moduleData, (int)module.MessageBoardModuleLeft);
                SetMessageBoardModuleTop(moduleData, (int)module.MessageBoardModuleTop);
                SetMessageBoardId(moduleData, GetMessageBoardId(module));
                SetMessageBoardUndoButtonId(moduleData, GetMessageBoardUndoButtonId(module));
                SetMessageBoardRedoButtonId(moduleData, GetMessageBoardRedoButtonId(module));
                SetMessageBoardClearButtonId(moduleData, GetMessageBoardClearButtonId(module));
                SetMessageBoardSaveButtonId(moduleData, GetMessageBoardSaveButtonId(module));
                SetMessageBoardColorButtonId(moduleData, GetMessageBoardColorButtonId(module));
                SetMessageBoardTransitionId(moduleData, GetMessageBoardTransitionId(module));
                SaveMessageBoardModule(moduleData);
            }
        }

        /// <summary>
        /// Reloads the videos of the given page
        /// </summary>
        private void RebuildVideos(int pageid)
        {
            VideoOverlay.VideoOverlayRecord record = new VideoOverlay.VideoOverlayRecord();
            record.OpenPageReader(pageid);
            while (record.ReadRecord())
            {
                VideoData video = new VideoData();
                video.VideoID = record.VideoID;
                video.VideoName = record.VideoName;
                video.PageID = record.PageID;
                video.VideoFileName = record.VideoFileName;
                video.LoopPlay = record.LoopPlay;
                video.TransitionID = record.TransitionID;
                video.BorderColorString = record.BorderColor;
                video.BorderThickness = record.BorderThickness;
                video.CornerRadius = record.CornerRadius;
                video.VideoLeft = record.VideoLeft;
                video.VideoTop = record.VideoTop;
                video.VideoWidth = record.VideoWidth;
                video.VideoHeight = record.VideoHeight;
                video.Angle = record.Angle;
                video.BorderShadowEnabled = record.BorderShadowEnabled;
                video.BorderShadowDepth = record.BorderShadowDepth;
                video.BorderShadowDirection = record.BorderShadowDirection;
                video.BorderShadowColorString = record.BorderShadowColor;
                video.BorderShadowOpacity = record.BorderShadowOpacity;
                video.BorderShadowBlurRadius = record.BorderShadowBlurRadius;
                VideoList.Add(video);
                BuildVideoItems();
            }
            record.CloseReaderIfOpen();
        }

        /// <summary>
        /// Reloads the web pages of the given page
        /// </summary>
        private void RebuildWebs(int pageid)
        {
            WebModels.PageSettingsRecord record = new WebModels.PageSettingsRecord();
            record.LoadPageById(pageid);
            while (record.LoadFromReader())
            {
                WebData web = new WebData();
                web.WebID = record.WebID;
                web.WebName = record.WebName;
                web.PageID = record.PageID;
                web.URL = record.URL;
                web.BackMode = (ElementBackModes)record.BackMode;
                web.BackColorString = record.BackColor;
                web.GradientColorString1 = record.GradientColor1;
                web.GradientColorString2 = record.GradientColor2;
                web.PictureFileName = record.PictureFileName;
                web.TransitionID = record.TransitionID;
                web.BorderColorString = record.BorderColor;
                web.BorderThickness = record.BorderThickness;
                web.CornerRadius = record.CornerRadius;
                web.BorderPadding = record.BorderPadding;
                web.WebLeft = record.WebLeft;
                web.WebTop = record.WebTop;
                web.WebWidth = record.WebWidth;
                web.WebHeight = record.WebHeight;
                web.Angle = record.Angle;
                web.BorderShadowEnabled = record.BorderShadowEnabled;
                web.BorderShadowDepth = record.BorderShadowDepth;
                web.BorderShadowDirection = record.BorderShadowDirection;
                web.BorderShadowColorString = record.BorderShadowColor;
                web.BorderShadowOpacity = record.BorderShadowOpacity;
                web.BorderShadowBlurRadius = record.BorderShadowBlurRadius;
                WebList.Add(web);
                CreateWebElements();
            }
            record.CloseIfOpen();
        }

        /// <summary>
        /// Reloads the PDF documents of the given page
        /// </summary>
        private void RebuildPdfs(int pageid)
        {
            PdfModels.PageSettingsStore record = new PdfModels.PageSettingsStore();
            record.OpenPageReader(pageid);
            while (record.LoadPageSettings())
            {
                PdfData pdf = new PdfData();
                pdf.PdfID = record.PdfID;
                pdf.PdfName = record.PdfName;
                pdf.PageID = record.PageID;
                pdf.PdfFileName = record.PdfFileName;
                pdf.DefaultSize = (PdfDefaultSize)record.DefaultSize;
                pdf.ShowBookmark = record.ShowBookmark;
                pdf.ShowThumbnail = record.ShowThumbnail;
                pdf.ZoomIncrement = record.ZoomIncrement;
                pdf.BackMode = (ElementBackModes)record.BackMode;
                pdf.BackColorString = record.BackColor;
                pdf.GradientColorString1 = record.GradientColor1;
                pdf.GradientColorString2 = record.GradientColor2;
                pdf.PictureFileName = record.PictureFileName;
                pdf.TransitionID = record.TransitionID;
                pdf.BorderColorString = record.BorderColor;
                pdf.BorderThickness = record.BorderThickness;
                pdf.CornerRadius = record.CornerRadius;
                pdf.BorderPadding = record.BorderPadding;
                pdf.PdfLeft = record.PdfLeft;
                pdf.PdfTop = record.PdfTop;
                pdf.PdfWidth = record.PdfWidth;
                pdf.PdfHeight = record.PdfHeight;
                pdf.Angle = record.Angle;
                pdf.BorderShadowEnabled = record.BorderShadowEnabled;
                pdf.BorderShadowDepth = record.BorderShadowDepth;
                pdf.BorderShadowDirection = record.BorderShadowDirection;
                pdf.BorderShadowColorString = record.BorderShadowColor;
                pdf.BorderShadowOpacity = record.BorderShadowOpacity;
                pdf.BorderShadowBlurRadius = record.BorderShadowBlurRadius;
                PdfList.Add(pdf);
                BuildPdfItems();
            }
            record.CloseReaderIfOpen();
        }

        /// <summary>
        /// Reloads the message boards of the given page
        /// </summary>
        private void RebuildMessageBoards(int pageid)
        {
            MessageBoardExport.PageSettingsStore record = new MessageBoardExport.PageSettingsStore();
            record.QueryPageById(pageid);
            while (record.LoadFromReader())
            {
                MessageBoardData board = new MessageBoardData();
                board.MessageBoardID = record.MessageBoardID;
                board.MessageBoardName = record.MessageBoardName;
                board.PageID = record.PageID;
                board.OutputFolder = record.OutputFolder;
                board.BackMode = (ElementBackModes)record.BackMode;
                board.BackColorString = record.BackColor;
                board.GradientColorString1 = record.GradientColor1;
                board.GradientColorString2 = record.GradientColor2;
                board.PictureFileName = record.PictureFileName;
                board.TransitionID = record.TransitionID;
                board.BorderColorString = record.BorderColor;
                board.BorderThickness = record.BorderThickness;
                board.CornerRadius = record.CornerRadius;
                board.BorderPadding = record.BorderPadding;
                board.MessageBoardLeft = record.MessageBoardLeft;
                board.MessageBoardTop = record.MessageBoardTop;
                board.MessageBoardWidth = record.MessageBoardWidth;
                board.MessageBoardHeight = record.MessageBoardHeight;
                board.Angle = record.Angle;
                board.BorderShadowEnabled = record.BorderShadowEnabled;
                board.BorderShadowDepth = record.BorderShadowDepth;
                board.BorderShadowDirection = record.BorderShadowDirection;
                board.BorderShadowColorString = record.BorderShadowColor;
                board.BorderShadowOpacity = record.BorderShadowOpacity;
                board.BorderShadowBlurRadius = record.BorderShadowBlurRadius;
                board.UploadToFtpServer = record.UploadToFtpServer;
                board.FtpServer = record.FtpServer;
                board.FtpServerPath = record.FtpServerPath;
                board.FtpUser = record.FtpUser;
                board.FtpPassword = record.FtpPassword;
                board.SendMail = record.SendMail;
                board.SmtpServer = record.SmtpServer;
                board.SmtpPort = record.SmtpPort;
                board.SmtpUseEncryptedConnection = record.SmtpUseEncryptedConnection;
                board.SmtpEncryptedConnectionType = record.SmtpEncryptedConnectionType;
                board.SmtpUser = record.SmtpUser;
                board.SmtpPassword = record.SmtpPassword;
                board.FromAddress = record.FromAddress;
                board.FromName = record.FromName;
                board.ToAddress = record.ToAddress;
                board.ToName = record.ToName;
                board.Subject = record.Subject;
                board.InkColorString = record.InkColor;
                board.InkWidth = record.InkWidth;
                MessageBoardList.Add(board);
                BuildMessageBoardItems();
            }
            record.CloseIfOpen();
        }

        /// <summary>
        /// Reloads the picture gallery modules of the given page, with their files, and draws them like the video gallery modules
        /// </summary>
        private void RebuildPictureGalleryModules(int pageid)
        {
            PictureGallerySettings.PictureGalleryModuleConfig record = new PictureGallerySettings.PictureGalleryModuleConfig();
            record.OpenReader(pageid);
            while (record.ReadRecord())
            {
                PictureGalleryModuleData module = new PictureGalleryModuleData();
                module.PictureGalleryModuleID = record.PictureGalleryModuleID;
                module.PictureGalleryModuleName = record.PictureGalleryModuleName;
                module.PageID = record.PageID;
                module.PictureGalleryModuleLeft = record.PictureGalleryModuleLeft;
                module.PictureGalleryModuleTop = record.PictureGalleryModuleTop;
                module.PictureID = record.PictureID;
                module.FirstButtonID = record.FirstButtonID;
                module.PreviousButtonID = record.PreviousButtonID;
                module.NextButtonID = record.NextButtonID;
                module.LastButtonID = record.LastButtonID;
                module.TransitionID = record.TransitionID;
                PictureGalleryModuleList.Add(module);

                int i = PictureGalleryModuleList.Count - 1;
                ResetPictureGalleryModule(i);

                Border border = new Border();
                border.Name = LookupString(84594) + module.PictureGalleryModuleID.ToString();
                border.BorderBrush = Brushes.Black;
                border.BorderThickness = new Thickness(1);
                border.IsHitTestVisible = false;

                DesignerItem item = new DesignerItem();
                item.Content = border;
                item.Name = LookupString(84650) + module.PictureGalleryModuleID.ToString();
                item.ElementType = ElementTypes.PictureGalleryModule;
                item.ElementID = module.PictureGalleryModuleID;
                item.Width = 200;
                item.Height = 100;
                cvPage.Children.Add(item);
                cvPage.RegisterName(item.Name, item);
                cvPage.RegisterName(border.Name, border);
                Canvas.SetLeft(item, module.PictureGalleryModuleLeft);
                Canvas.SetTop(item, module.PictureGalleryModuleTop);

                ElementData element = new ElementData();
                element.ElementType = ElementTypes.PictureGalleryModule;
                element.ElementZOrder = 0;
                element.ElementID = module.PictureGalleryModuleID;
                element.ElementItemString = module.PictureGalleryModuleName;
                element.IsSelected = false;
                ElementList.Add(element);

                RenderModuleThumbnail(border.Name, "", module.PictureGalleryModuleName);
                ApplyPictureGalleryModuleButtons(module.PictureGalleryModuleID, module.PictureGalleryModuleName);
            }
            record.CloseReaderIfOpen();
        }

        // A deleted page's Flash movies and PDF modules (PageRecord.DeletePageAndElements deletes the other element rows).
        private void DeletePageFlashesAndPdfModules(int pageid)
        {
            DeleteFlashesOfPage(new FlashPageStore.FlashPage(), pageid);
            new PdfViewer.StateStore.ViewerStateStore().DeleteRecord(pageid);
        }
    }
}
