using System.Windows;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// Saving a page's GIFs, message boards and modules (Save, page clone): like SavePictures ... SaveFlashes, each
    /// routine deletes the page's rows and writes the page's list again through its record class.
    /// </summary>
    public partial class MainWindow : Window
    {
        private void ExportGifs(int pageid)
        {
            TranslateGifIndex(new GifPageStore.GifPage(), pageid);
            for (int gifIdx = 0; gifIdx < GifList.Count; gifIdx++)
            {
                GifPageStore.GifPage gifData = new GifPageStore.GifPage();
                ApplyGifFlag(gifData, true);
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
                SetGifBorderShadowColor2(gifData, GifList[gifIdx].BorderShadowColor.ToString());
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
            ComputeMessageBoardValue(new MessageBoardExport.PageSettingsStore(), pageid);
            for (int boardIdx = 0; boardIdx < MessageBoardList.Count; boardIdx++)
            {
                MessageBoardData board = MessageBoardList[boardIdx];
                MessageBoardExport.PageSettingsStore boardData = new MessageBoardExport.PageSettingsStore();
                ApplyMessageBoardFlag(boardData, true);
                SetMessageBoardId2(boardData, board.MessageBoardID);
                SetMessageBoardPageId2(boardData, pageid);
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
                moduleData.SetIsDirty(true);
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
                IsPdfModuleEnabled(moduleData);
            }
        }

        private void ExportMessageBoardModules(int pageid)
        {
            ComputeMessageBoardValue2(new MessageBoard.MessageBoardModuleStore(), pageid);
            for (int moduleIdx = 0; moduleIdx < MessageBoardModuleList.Count; moduleIdx++)
            {
                MessageBoardModuleData module = MessageBoardModuleList[moduleIdx];
                MessageBoard.MessageBoardModuleStore moduleData = new MessageBoard.MessageBoardModuleStore();
                SetMessageBoardFlag(moduleData, true);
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
                SetMessageBoardTransitionId(moduleData, GetMessageBoardTransitionId2(module));
                IsMessageBoardFlagSet(moduleData);
            }
        }

        // A deleted page's Flash movies and PDF modules (PageRecord.RunStatement deletes the other element rows).
        private void DeletePageFlashesAndPdfModules(int pageid)
        {
            ResolveFlashId(new FlashPageStore.FlashPage(), pageid);
            new PdfViewer.StateStore.ViewerStateStore().DeleteRecord(pageid);
        }
    }
}
