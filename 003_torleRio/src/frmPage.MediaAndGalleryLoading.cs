/*
 * Loads the elements of one page from their stored records into in-memory lists, with one method
 * for each element kind: PDF, Flash, GIF, message board, picture gallery and video gallery. Each
 * method empties its list and creates a record object, then selects the page on it. On each pass
 * of a loop it copies the record's fields into a new DataClass item and adds that item, and it
 * ends with a close or reset call on the record. The methods differ in what runs after the items
 * are added. The PDF, GIF and message board loaders rebuild once per item inside the loop, the
 * Flash loader builds once after the loop, and the two gallery loaders build nothing.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Windows.Ink;
using CefSharp;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using CefSharp.Wpf;
using System.Windows.Controls.Primitives;
using WpfAnimatedGif;

namespace torleRio
{
    /// <summary>
    /// frmPage.xaml 的交互逻辑
    /// </summary>
    public partial class frmPage : Window
    {
        /// <summary>
        /// Holds the PDF elements of the page last loaded by GetPdfPlayDataFromDataBase, which
        /// clears and refills it. As a BindingList, each Add raises a ListChanged event for
        /// anything bound to it.
        /// </summary>
        public BindingList<DataClass.PdfData> PdfList;
        /// <summary>
        /// Refilled by GetFlashPlayDataFromDataBase. FlashList.Add needs the field to be assigned
        /// once any record is read.
        /// </summary>
        public BindingList<DataClass.FlashData> FlashList;
        /// <summary>
        /// Refilled for the current page by GetGifPlayDataFromDataBase.
        /// </summary>
        public BindingList<DataClass.GifData> GifList;
        /// <summary>
        /// Refilled by GetMessageBoardDataFromDataBase. Besides look and position, each item
        /// carries its board's output folder, FTP, mail and ink settings.
        /// </summary>
        public BindingList<DataClass.MessageBoardData> MessageBoardList;
        /// <summary>
        /// Replaces PdfList with the PDF elements stored for the given page. BuildPage runs after
        /// each Add. With three matching records, PdfList grows to 1, then 2, then 3 items, and
        /// BuildPage runs three times, each time seeing the list part-filled. With no records it
        /// never runs.
        /// </summary>
        private void GetPdfPlayDataFromDataBase(int page)
        {
            // Clearing first means a page with no PDF records leaves PdfList empty rather than
            // holding the previous page's items.
            ClearPdfDataList(PdfList);
            var record = new global::PdfPageModels.PageRecord();
            SelectPdfElementPage(record, page);
            // Repeats while ReadPdfRecord returns true. Each pass reads every field through the
            // getters from whatever the record currently exposes.
            while (ReadPdfRecord(record))
            {
                var item = new DataClass.PdfData();
                SetPdfDataId(item, GetPdfElementId(record));
                SetPdfDataName(item, GetPdfElementName(record));
                SetPdfDataPageId(item, GetPdfElementPageId(record));
                // A numeric cast to an enum does not check that the value names a defined member,
                // so an unknown stored number passes through unchanged.
                SetPdfDataBackMode(item, (ElementBackModes)GetPdfElementBackMode(record));
                // ParseColor's result is cast to Color, so a value that is not a Color makes the
                // cast throw. Any exception in this loop leaves the method before ClosePdfRecord,
                // with PdfList holding only the items added so far.
                SetPdfDataBackColor(item, (Color)ParseColor(GetPdfElementBackColor(record)));
                SetPdfDataGradientColor1(item, (Color)ParseColor(GetPdfElementGradientColor1(record)));
                SetPdfDataGradientColor2(item, (Color)ParseColor(GetPdfElementGradientColor2(record)));
                SetPdfDataPictureFileName(item, GetPdfElementPictureFileName(record));
                SetPdfDataBorderColor(item, (Color)ParseColor(GetPdfElementBorderColor(record)));
                SetPdfDataBorderThickness(item, GetPdfElementBorderThickness(record));
                SetPdfDataCornerRadius(item, GetPdfElementCornerRadius(record));
                SetPdfDataBorderPadding(item, GetPdfElementBorderPadding(record));
                SetPdfDataBorderShadowEnabled(item, GetPdfElementBorderShadowEnabled(record));
                SetPdfDataBorderShadowBlurRadius(item, GetPdfElementBorderShadowBlurRadius(record));
                SetPdfDataBorderShadowDepth(item, GetPdfElementBorderShadowDepth(record));
                SetPdfDataBorderShadowDirection(item, GetPdfElementBorderShadowDirection(record));
                SetPdfDataBorderShadowOpacity(item, GetPdfElementBorderShadowOpacity(record));
                SetPdfDataBorderShadowColor(item, (Color)ParseColor(GetPdfElementBorderShadowColor(record)));
                SetPdfDataFileName(item, GetPdfElementFileName(record));
                SetPdfDataDefaultSize(item, (PdfDefaultSize)GetPdfElementDefaultSize(record));
                SetPdfShowBookmark(item, GetPdfShowBookmark(record));
                SetPdfShowThumbnail(item, GetPdfShowThumbnail(record));
                SetPdfZoomIncrement(item, GetPdfZoomIncrement(record));
                SetPdfLeft(item, GetPdfLeft(record));
                SetPdfTop(item, GetPdfTop(record));
                SetPdfWidth(item, GetPdfWidth(record));
                SetPdfHeight(item, GetPdfHeight(record));
                SetPdfAngle(item, GetPdfAngle(record));
                SetPdfTransitionId(item, GetPdfTransitionId(record));
                PdfList.Add(item);
                BuildPage();
            }
            // Runs only after the loop ends normally, once ReadPdfRecord has returned false.
            ClosePdfRecord(record);
        }

        /// <summary>
        /// Replaces FlashList with the Flash elements of the given page, whose number is handed to
        /// SelectFlashById. Unlike the PDF loader, this one runs its build step once, after every
        /// item is in the list.
        /// </summary>
        private void GetFlashPlayDataFromDataBase(int page)
        {
            ClearFlashes(FlashList);
            var record = new global::FlashData2.FlashRecord();
            SelectFlashById(record, page);
            while (ReadFlashRecord(record))
            {
                var item = new DataClass.FlashData();
                SetFlashId(item, GetFlashId(record));
                SetFlashName(item, GetFlashName(record));
                SetFlashPageId(item, GetFlashPageId(record));
                SetFlashBackMode(item, (ElementBackModes)GetFlashBackMode(record));
                SetFlashBackColor(item, (Color)ParseColor(GetFlashBackColor(record)));
                SetFlashGradientColor1(item, (Color)ParseColor(GetFlashGradientColor1(record)));
                SetFlashGradientColor2(item, (Color)ParseColor(GetFlashGradientColor2(record)));
                SetFlashPictureFileName(item, GetFlashPictureFileName(record));
                SetFlashBorderColor(item, (Color)ParseColor(GetFlashBorderColor(record)));
                SetFlashBorderThickness(item, GetFlashBorderThickness(record));
                SetFlashCornerRadius(item, GetFlashCornerRadius(record));
                SetFlashBorderPadding(item, GetFlashBorderPadding(record));
                SetFlashBorderShadowEnabled(item, GetFlashBorderShadowEnabled(record));
                SetFlashBorderShadowBlurRadius(item, GetFlashBorderShadowBlurRadius(record));
                SetFlashBorderShadowDepth(item, GetFlashBorderShadowDepth(record));
                SetFlashBorderShadowDirection(item, GetFlashBorderShadowDirection(record));
                SetFlashBorderShadowOpacity(item, GetFlashBorderShadowOpacity(record));
                SetFlashBorderShadowColor(item, (Color)ParseColor(GetFlashBorderShadowColor(record)));
                SetFlashFileName(item, GetFlashFileName(record));
                SetFlashLeft(item, GetFlashLeft(record));
                SetFlashTop(item, GetFlashTop(record));
                SetFlashWidth(item, GetFlashWidth(record));
                SetFlashHeight(item, GetFlashHeight(record));
                SetFlashAngle(item, GetFlashAngle(record));
                SetFlashTransitionId(item, GetFlashTransitionId(record));
                FlashList.Add(item);
            }
            // Runs once per call, even when no record was read. With zero records,
            // BuildPageElements still runs against an empty FlashList. With three records, it runs
            // once, after all three are added.
            BuildPageElements();
            // The record is closed only after BuildPageElements returns, so it stays open while
            // the build runs.
            CloseFlashRecord(record);
        }

        /// <summary>
        /// Replaces GifList with the GIF elements of the given page, whose number is handed to
        /// SelectGifById. Like the PDF loader, it calls BuildGifPage after each Add.
        /// </summary>
        private void GetGifPlayDataFromDataBase(int page)
        {
            ClearGifs(GifList);
            var record = new global::GifPageModels.PageRecord();
            SelectGifById(record, page);
            // The loop continues while IsGifRecordValid returns true, and each pass copies the
            // same look, border, shadow, file and placement fields as the other media loaders.
            while (IsGifRecordValid(record))
            {
                var item = new DataClass.GifData();
                SetGifId(item, GetGifId(record));
                SetGifName(item, GetGifName(record));
                SetGifPageId(item, GetGifPageId(record));
                SetGifBackMode(item, (ElementBackModes)GetGifBackMode(record));
                SetGifBackColor(item, (Color)ParseColor(GetGifBackColor(record)));
                SetGifGradientColor1(item, (Color)ParseColor(GetGifGradientColor1(record)));
                SetGifGradientColor2(item, (Color)ParseColor(GetGifGradientColor2(record)));
                SetGifPictureFileName(item, GetGifPictureFileName(record));
                SetGifBorderColor(item, (Color)ParseColor(GetGifBorderColor(record)));
                SetGifBorderThickness(item, GetGifBorderThickness(record));
                SetGifCornerRadius(item, GetGifCornerRadius(record));
                SetGifBorderPadding(item, GetGifBorderPadding(record));
                SetGifBorderShadowEnabled(item, GetGifBorderShadowEnabled(record));
                SetGifBorderShadowBlurRadius(item, GetGifBorderShadowBlurRadius(record));
                SetGifBorderShadowDepth(item, GetGifBorderShadowDepth(record));
                SetGifBorderShadowDirection(item, GetGifBorderShadowDirection(record));
                SetGifBorderShadowOpacity(item, GetGifBorderShadowOpacity(record));
                SetGifBorderShadowColor(item, (Color)ParseColor(GetGifBorderShadowColor(record)));
                SetGifFileName(item, GetGifFileName(record));
                SetGifLeft(item, GetGifLeft(record));
                SetGifTop(item, GetGifTop(record));
                SetGifWidth(item, GetGifWidth(record));
                SetGifHeight(item, GetGifHeight(record));
                SetGifAngle(item, GetGifAngle(record));
                SetGifTransitionID(item, GetGifTransitionID(record));
                GifList.Add(item);
                BuildGifPage();
            }
            CloseGifRecord(record);
        }

        /// <summary>
        /// Replaces MessageBoardList with the message boards of the given page and runs
        /// RebuildPageElements after each board is added.
        /// </summary>
        private void GetMessageBoardDataFromDataBase(int page)
        {
            ClearMessageBoards(MessageBoardList);
            var record = new global::MessageBoard.MessageBoardSettings();
            SelectMessageBoardPage(record, page);
            while (IsMessageBoardReady(record))
            {
                var item = new DataClass.MessageBoardData();
                SetMessageBoardDataID(item, GetMessageBoardRecordID(record));
                SetMessageBoardName(item, GetMessageBoardName(record));
                SetMessageBoardPageID(item, GetMessageBoardRecordPageID(record));
                // UndoStrokes is not read from the record. Each board starts with its own new,
                // empty stroke list, so no undo history is shared between boards or carried over
                // from an earlier load.
                item.UndoStrokes = new System.Collections.Generic.List<System.Windows.Ink.Stroke>();
                SetMessageBoardBackMode(item, (ElementBackModes)GetMessageBoardBackMode(record));
                SetMessageBoardBackColor(item, (Color)ParseColor(GetMessageBoardBackColor(record)));
                SetMessageBoardGradientColor1(item, (Color)ParseColor(GetMessageBoardRecordGradientColor1(record)));
                SetMessageBoardGradientColor2(item, (Color)ParseColor(GetMessageBoardGradientColor2(record)));
                SetMessageBoardPictureFileName(item, GetMessageBoardRecordPictureFileName(record));
                SetMessageBoardBorderColor(item, (Color)ParseColor(GetMessageBoardRecordBorderColor(record)));
                SetMessageBoardBorderThickness(item, GetMessageBoardBorderThickness(record));
                SetMessageBoardCornerRadius(item, GetMessageBoardRecordCornerRadius(record));
                SetMessageBoardBorderPadding(item, GetMessageBoardBorderPadding(record));
                SetMessageBoardBorderShadowEnabled(item, GetMessageBoardBorderShadowEnabled(record));
                SetMessageBoardBorderShadowBlurRadius(item, GetMessageBoardRecordBorderShadowBlurRadius(record));
                SetMessageBoardBorderShadowDepth(item, GetMessageBoardRecordBorderShadowDepth(record));
                SetMessageBoardBorderShadowDirection(item, GetMessageBoardBorderShadowDirection(record));
                SetMessageBoardBorderShadowOpacity(item, GetMessageBoardRecordBorderShadowOpacity(record));
                SetMessageBoardBorderShadowColor(item, (Color)ParseColor(GetMessageBoardBorderShadowColor(record)));
                SetMessageBoardOutputFolder(item, GetMessageBoardOutputFolder(record));
                SetMessageBoardLeft(item, GetMessageBoardRecordLeft(record));
                SetMessageBoardTop(item, GetMessageBoardRecordTop(record));
                SetMessageBoardWidth(item, GetMessageBoardRecordWidth(record));
                SetMessageBoardHeight(item, GetMessageBoardRecordHeight(record));
                SetMessageBoardAngle(item, GetMessageBoardRecordAngle(record));
                // The FTP server, path and credentials are copied as stored, whatever value the
                // upload flag holds.
                SetMessageBoardUploadToFtpServer(item, GetMessageBoardUploadToFtpServer(record));
                SetMessageBoardFtpServer(item, GetMessageBoardFtpServer(record));
                SetMessageBoardFtpServerPath(item, GetMessageBoardFtpServerPath(record));
                SetMessageBoardFtpUser(item, GetMessageBoardFtpUser(record));
                SetMessageBoardFtpPassword(item, GetMessageBoardFtpPassword(record));
                // Likewise, the SMTP server, port, encryption, credentials, addresses and subject
                // are copied whatever value the send-mail flag holds.
                SetMessageBoardSendMail(item, GetMessageBoardSendMail(record));
                SetMessageBoardSmtpServer(item, GetMessageBoardSmtpServer(record));
                SetMessageBoardSmtpPort(item, GetMessageBoardSmtpPort(record));
                SetMessageBoardSmtpUseEncryptedConnection(item, GetMessageBoardSmtpUseEncryptedConnection(record));
                SetMessageBoardSmtpEncryptedConnectionType(item, GetMessageBoardSmtpEncryptedConnectionType(record));
                SetMessageBoardSmtpUser(item, GetMessageBoardSmtpUser(record));
                SetMessageBoardSmtpPassword(item, GetMessageBoardSmtpPassword(record));
                SetMessageBoardFromAddress(item, GetMessageBoardFromAddress(record));
                SetMessageBoardFromName(item, GetMessageBoardFromName(record));
                SetMessageBoardToAddress(item, GetMessageBoardToAddress(record));
                SetMessageBoardToName(item, GetMessageBoardToName(record));
                SetMessageBoardSubject(item, GetMessageBoardSubject(record));
                SetMessageBoardTransitionID(item, GetMessageBoardRecordTransitionID(record));
                // Ink color goes through the same ParseColor and Color cast as the background and
                // border colors, so the same cast rule applies.
                SetMessageBoardInkColor(item, (Color)ParseColor(GetMessageBoardRecordInkColor(record)));
                SetMessageBoardInkWidth(item, GetMessageBoardInkWidth(record));
                MessageBoardList.Add(item);
                // Like the PDF loader, this rebuilds once per board, after that board joins the
                // list.
                RebuildPageElements();
            }
            CloseMessageBoardSettings(record);
        }

        /// <summary>
        /// Replaces PictureGalleryModuleList with the picture gallery modules of the given page.
        /// Each module stores only the ID of its picture and the IDs of its first, previous, next
        /// and last buttons, which tie it to other elements of the page. No build step runs here.
        /// </summary>
        private void GetPictureGalleryModulePlayDataFromDataBase(int page)
        {
            ClearPictureGalleryModules(PictureGalleryModuleList);
            var record = new global::PictureGallery.Persistence.PictureGalleryRecord();
            SelectPictureGalleryItem(record, page);
            while (IsPictureGalleryReady(record))
            {
                var item = new DataClass.PictureGalleryModuleData();
                SetPictureGalleryModuleID(item, GetPictureGalleryRecordModuleID(record));
                SetPictureGalleryModuleName(item, GetPictureGalleryModuleName(record));
                SetPictureGalleryPageID(item, GetPictureGalleryPageID(record));
                SetPictureGalleryPictureID(item, GetPictureGalleryPictureID(record));
                SetPictureGalleryFirstButtonID(item, GetPictureGalleryFirstButtonID(record));
                SetPictureGalleryPreviousButtonID(item, GetPictureGalleryPreviousButtonID(record));
                SetPictureGalleryNextButtonID(item, GetPictureGalleryNextButtonID(record));
                SetPictureGalleryLastButtonID(item, GetPictureGalleryLastButtonID(record));
                SetPictureGalleryTransitionID(item, GetPictureGalleryTransitionID(record));
                // Every item is new and starts with CurrentFileOrder set to 1, whatever an earlier
                // load's modules had reached. Two galleries on one page therefore both begin at 1.
                SetPictureGalleryCurrentFileOrder(item, 1);
                PictureGalleryModuleList.Add(item);
            }
            // The method ends with ResetPictureGalleryState rather than a close call. As in the
            // other loaders, this call is skipped if anything in the loop throws.
            ResetPictureGalleryState(record);
        }

        /// <summary>
        /// Replaces VideoGalleryModuleList for the given page. It mirrors the picture gallery
        /// loader field for field, with a video ID in place of the picture ID.
        /// </summary>
        private void GetVideoGalleryModulePlayDataFromDataBase(int page)
        {
            ClearVideoGalleryModules(VideoGalleryModuleList);
            var record = new global::VideoGallery.VideoGalleryModuleRecord();
            SelectVideoGalleryItem(record, page);
            while (IsVideoGalleryReady(record))
            {
                var item = new DataClass.VideoGalleryModuleData();
                SetVideoGalleryModuleID(item, GetVideoGalleryModuleID(record));
                SetVideoGalleryModuleName(item, GetVideoGalleryModuleName(record));
                SetVideoGalleryPageID(item, GetVideoGalleryPageID(record));
                SetVideoGalleryVideoID(item, GetVideoGalleryVideoID(record));
                SetVideoGalleryFirstButtonID(item, GetVideoGalleryFirstButtonID(record));
                SetVideoGalleryPreviousButtonID(item, GetVideoGalleryPreviousButtonID(record));
                SetVideoGalleryNextButtonID(item, GetVideoGalleryNextButtonID(record));
                SetVideoGalleryLastButtonID(item, GetVideoGalleryLastButtonID(record));
                SetVideoGalleryTransitionID(item, GetVideoGalleryTransitionID(record));
                // Uses the same fixed start at file order 1 as the picture gallery modules.
                SetVideoGalleryCurrentFileOrder(item, 1);
                VideoGalleryModuleList.Add(item);
            }
            // Reached only once IsVideoGalleryReady returns false and the loop ends normally.
            ResetVideoGalleryState(record);
        }

    }
}
