/*
 * Writes the visible elements of one page to storage, one method per element kind: pictures, text
 * blocks, videos, web views, PDFs and flashes. Each method follows the same pattern. It first
 * calls that kind's page-level delete helper with a blank record and the page id. It then walks
 * the matching in-memory list (PictureList, TextBlockList and so on) in index order. For each
 * element it builds a fresh record flagged as new, copies every property across through paired
 * getter and setter helpers, stamps the given page id, and hands the record to the kind's save
 * helper.
 */
using System.Runtime.CompilerServices;
using System.Windows;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// NoInlining keeps each save routine as its own JIT-compiled method and its own frame in
        /// stack traces, so a failure while copying a property shows which element kind was being
        /// saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SavePictures(int pageid) {

            // The delete call comes before the loop on purpose. Placing it after the loop would
            // put the deletion after the new saves for the same page id. When PictureList is
            // empty, this call is the only work the method does.
            DeletePicture(new PictureBuilding.PictureRecord(), pageid);
            // The loop reads PictureList live by index, so the list must not gain or lose items
            // while the page is being saved.
            for (int pitureIdx = 0; pitureIdx < PictureList.Count; pitureIdx++)
            {
                // A new record is created for each element rather than reused, so no property left
                // over from the previous picture can reach the next one.
                PictureBuilding.PictureRecord picData = new PictureBuilding.PictureRecord();
                // Every record is flagged as new, even for an element that was saved before. The
                // save helper receives no existing-record state from this method.
                SetPictureRecordIsNew(picData, true);
                SetPictureItemId(picData, GetPictureId(PictureList[pitureIdx]));
                // The page id comes from the caller, not from the element. All records written in
                // one call therefore share the same page, whatever page the element itself might
                // report.
                SetPictureItemPageId(picData, pageid);
                SetPictureItemName(picData, GetPictureName(PictureList[pitureIdx]));
                SetPictureRecordFileName(picData, GetPictureFileName(PictureList[pitureIdx]));
                SetPictureItemBorderColor(picData, GetPictureBorderColorString(PictureList[pitureIdx]));
                SetPictureBorderThickness(picData, GetPictureBorderThickness(PictureList[pitureIdx]));
                SetPictureCornerRadius(picData, GetPictureCornerRadius(PictureList[pitureIdx]));
                SetPictureBorderShadowEnabled(picData, GetPictureBorderShadowEnabled(PictureList[pitureIdx]));
                SetPictureBorderShadowBlurRadius(picData, GetPictureBorderShadowBlurRadius(PictureList[pitureIdx]));
                SetPictureBorderShadowDepth(picData, GetPictureBorderShadowDepth(PictureList[pitureIdx]));
                SetPictureBorderShadowDirection(picData, GetPictureBorderShadowDirection(PictureList[pitureIdx]));
                SetPictureBorderShadowOpacity(picData, GetPictureBorderShadowOpacity(PictureList[pitureIdx]));
                SetPictureBorderShadowColor(picData, GetPictureBorderShadowColor(PictureList[pitureIdx]).ToString());
                // For a floating-point value, the explicit cast truncates toward zero. For
                // example, a left of 12.7 is stored as 12 and a top of -3.9 as -3, so sub-pixel
                // placement is lost on save.
                SetPictureLeft(picData, (int)GetPictureLeft(PictureList[pitureIdx]));
                SetPictureTop(picData, (int)GetPictureTop(PictureList[pitureIdx]));
                SetPictureWidth(picData, (int)GetPictureWidth(PictureList[pitureIdx]));
                SetPictureHeight(picData, (int)GetPictureHeight(PictureList[pitureIdx]));
                SetPictureAngle(picData, GetPictureAngle(PictureList[pitureIdx]));
                SetPictureEnlargeEnabled(picData, GetPictureEnlargeEnabled(PictureList[pitureIdx]));
                SetPictureEnlargeScale(picData, GetPictureEnlargeScale(PictureList[pitureIdx]));
                SetPictureEnlargeAnimationDuration(picData, GetPictureEnlargeAnimationDuration(PictureList[pitureIdx]));
                SetPictureTransitionID(picData, GetPictureTransitionID(PictureList[pitureIdx]));
                // The record is saved before the next iteration starts, so a failure part-way
                // through leaves the pictures before that index written and the rest unwritten.
                SavePictureRecord(picData);
            }
        }
        /// <summary>
        /// Text blocks are saved with the same delete-then-rebuild pattern as pictures, but each
        /// record carries more fields: background mode and colors, border padding, rich-text file
        /// name, line height and a separate text shadow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveTextBlocks(int pageid) {

            // The deletion for this page runs once, before any text block is written. An empty
            // TextBlockList therefore results in only this call.
            DeleteTextBlocksOfPage(new SqliteTextBlocks.TextBlockRecord(), pageid);
            for (int textblockIdx = 0; textblockIdx < TextBlockList.Count; textblockIdx++)
            {
                // A fresh record per text block keeps the background, border and text shadow
                // settings of one block from bleeding into the next.
                SqliteTextBlocks.TextBlockRecord textData = new SqliteTextBlocks.TextBlockRecord();
                SetTextBlockIsNew(textData, true);
                SetTextBlockIdentifier(textData, GetTextBlockId(TextBlockList[textblockIdx]));
                SetTextBlockPageID(textData, pageid);
                SetTextBlockName(textData, GetTextBlockName(TextBlockList[textblockIdx]));
                // The background mode is stored as its integer value through an explicit cast.
                // Loading it back depends on that numeric mapping staying the same.
                SetTextBlockBackMode(textData, (int)GetTextBlockBackMode(TextBlockList[textblockIdx]));
                SetTextBlockBackColor(textData, GetTextBlockBackColorString(TextBlockList[textblockIdx]));
                SetTextBlockGradientColor1(textData, GetTextBlockGradientColorString1(TextBlockList[textblockIdx]));
                SetTextBlockGradientColor2(textData, GetTextBlockGradientColorString2(TextBlockList[textblockIdx]));
                SetTextBlockPictureFileName(textData, GetTextBlockPictureFileName(TextBlockList[textblockIdx]));
                SetTextBlockBorderColor(textData, GetTextBlockBorderColorString(TextBlockList[textblockIdx]));
                SetTextBlockBorderThickness(textData, GetTextBlockBorderThickness(TextBlockList[textblockIdx]));
                SetTextBlockCornerRadius(textData, GetTextBlockCornerRadius(TextBlockList[textblockIdx]));
                SetTextBlockBorderShadowEnabled(textData, GetTextBlockBorderShadowEnabled(TextBlockList[textblockIdx]));
                SetTextBlockBorderShadowBlurRadius(textData, GetTextBlockBorderShadowBlurRadius(TextBlockList[textblockIdx]));
                SetTextBlockBorderShadowDepth(textData, GetTextBlockBorderShadowDepth(TextBlockList[textblockIdx]));
                SetTextBlockBorderShadowDirection(textData, GetTextBlockBorderShadowDirection(TextBlockList[textblockIdx]));
                SetTextBlockBorderShadowOpacity(textData, GetTextBlockBorderShadowOpacity(TextBlockList[textblockIdx]));
                // The shadow colors are converted to text with ToString. The border, back and
                // gradient colors instead come from helpers that already return strings.
                SetTextBlockBorderShadowColor(textData, GetTextBlockBorderShadowColor(TextBlockList[textblockIdx]).ToString());
                SetTextBlockBorderPadding(textData, GetTextBlockBorderPadding(TextBlockList[textblockIdx]));
                SetTextBlockRtfFileName(textData, GetTextBlockRtfFileName(TextBlockList[textblockIdx]));
                SetTextBlockLineHeight(textData, GetTextBlockLineHeight(TextBlockList[textblockIdx]));
                SetTextBlockTextShadowEnabled(textData, GetTextBlockTextShadowEnabled(TextBlockList[textblockIdx]));
                SetTextBlockTextShadowBlurRadius(textData, GetTextBlockTextShadowBlurRadius(TextBlockList[textblockIdx]));
                SetTextBlockTextShadowDepth(textData, GetTextBlockTextShadowDepth(TextBlockList[textblockIdx]));
                SetTextBlockTextShadowDirection(textData, GetTextBlockTextShadowDirection(TextBlockList[textblockIdx]));
                SetTextBlockTextShadowOpacity(textData, GetTextBlockTextShadowOpacity(TextBlockList[textblockIdx]));
                SetTextBlockTextShadowColor(textData, GetTextBlockTextShadowColor(TextBlockList[textblockIdx]).ToString());
                SetTextBlockLeft(textData, (int)GetTextBlockLeft(TextBlockList[textblockIdx]));
                SetTextBlockTop(textData, (int)GetTextBlockTop(TextBlockList[textblockIdx]));
                SetTextBlockWidth(textData, (int)GetTextBlockWidth(TextBlockList[textblockIdx]));
                SetTextBlockHeight(textData, (int)GetTextBlockHeight(TextBlockList[textblockIdx]));
                SetTextBlockAngle(textData, GetTextBlockAngle(TextBlockList[textblockIdx]));
                SetTextBlockTransitionID(textData, GetTextBlockTransitionID(TextBlockList[textblockIdx]));
                // Each record is written as soon as it is filled, in list order.
                SaveTextBlockRecord(textData);
            }
        }
        /// <summary>
        /// Videos use the same pattern as pictures, plus a loop-play flag, with no background or
        /// padding fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveVideos(int pageid) {

            // The blank record passed to the delete helper carries no element data. Only the page
            // id selects what the helper works on.
            DeleteVideosOfPage(new VideoOverlay.VideoOverlayRecord(), pageid);
            for (int videoIdx = 0; videoIdx < VideoList.Count; videoIdx++)
            {
                VideoOverlay.VideoOverlayRecord videoData = new VideoOverlay.VideoOverlayRecord();
                SetVideoIsNew(videoData, true);
                SetVideoID(videoData, GetVideoId(VideoList[videoIdx]));
                SetVideoPageID(videoData, pageid);
                SetVideoName(videoData, GetVideoName(VideoList[videoIdx]));
                SetVideoFileName(videoData, GetVideoFileName(VideoList[videoIdx]));
                SetVideoBorderColor(videoData, GetVideoBorderColorString(VideoList[videoIdx]));
                SetVideoBorderThickness(videoData, GetVideoBorderThickness(VideoList[videoIdx]));
                SetVideoCornerRadius(videoData, GetVideoCornerRadius(VideoList[videoIdx]));
                SetVideoBorderShadowEnabled(videoData, GetVideoBorderShadowEnabled(VideoList[videoIdx]));
                SetVideoBorderShadowBlurRadius(videoData, GetVideoBorderShadowBlurRadius(VideoList[videoIdx]));
                SetVideoBorderShadowDepth(videoData, GetVideoBorderShadowDepth(VideoList[videoIdx]));
                SetVideoBorderShadowDirection(videoData, GetVideoBorderShadowDirection(VideoList[videoIdx]));
                SetVideoBorderShadowOpacity(videoData, GetVideoBorderShadowOpacity(VideoList[videoIdx]));
                SetVideoBorderShadowColor(videoData, GetVideoBorderShadowColor(VideoList[videoIdx]).ToString());
                // Position and size are cast to int, so fractional values are truncated toward
                // zero as with pictures and text blocks.
                SetVideoLeft(videoData, (int)GetVideoLeft(VideoList[videoIdx]));
                SetVideoTop(videoData, (int)GetVideoTop(VideoList[videoIdx]));
                SetVideoWidth(videoData, (int)GetVideoWidth(VideoList[videoIdx]));
                SetVideoHeight(videoData, (int)GetVideoHeight(VideoList[videoIdx]));
                SetVideoAngle(videoData, GetVideoAngle(VideoList[videoIdx]));
                // The loop-play setting is copied unchanged from the element.
                SetVideoLoopPlay(videoData, GetVideoLoopPlay(VideoList[videoIdx]));
                SetVideoTransitionID(videoData, GetVideoTransitionID(VideoList[videoIdx]));
                SaveVideoRecord(videoData);
            }
        }
        /// <summary>
        /// Web elements are saved like text blocks, with a URL in place of the rich-text file and
        /// no text shadow or line height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveWebs(int pageid) {

            // The delete helper runs before the loop, so it comes ahead of every SaveWeb call made
            // for this page.
            DeleteWebsOfPage(new WebModels.PageSettingsRecord(), pageid);
            for (int webIdx = 0; webIdx < WebList.Count; webIdx++)
            {
                WebModels.PageSettingsRecord webData = new WebModels.PageSettingsRecord();
                SetWebIsNew(webData, true);
                SetWebID(webData, GetWebId(WebList[webIdx]));
                SetWebPageID(webData, pageid);
                SetWebName(webData, GetWebName(WebList[webIdx]));
                SetWebURL(webData, GetWebUrl(WebList[webIdx]));
                // The background mode is stored as its integer value, matching the cast used for
                // text blocks, PDFs and flashes.
                SetWebBackMode(webData, (int)GetWebBackMode(WebList[webIdx]));
                SetWebBackColor(webData, GetWebBackColorString(WebList[webIdx]));
                SetWebGradientColor1(webData, GetWebGradientColorString1(WebList[webIdx]));
                SetWebGradientColor2(webData, GetWebGradientColorString2(WebList[webIdx]));
                SetWebPictureFileName(webData, GetWebPictureFileName(WebList[webIdx]));
                SetWebBorderColor(webData, GetWebBorderColorString(WebList[webIdx]));
                SetWebBorderThickness(webData, GetWebBorderThickness(WebList[webIdx]));
                SetWebCornerRadius(webData, GetWebCornerRadius(WebList[webIdx]));
                SetWebBorderPadding(webData, GetWebBorderPadding(WebList[webIdx]));
                SetWebBorderShadowEnabled(webData, GetWebBorderShadowEnabled(WebList[webIdx]));
                SetWebBorderShadowBlurRadius(webData, GetWebBorderShadowBlurRadius(WebList[webIdx]));
                SetWebBorderShadowDepth(webData, GetWebBorderShadowDepth(WebList[webIdx]));
                SetWebBorderShadowDirection(webData, GetWebBorderShadowDirection(WebList[webIdx]));
                SetWebBorderShadowOpacity(webData, GetWebBorderShadowOpacity(WebList[webIdx]));
                SetWebBorderShadowColor(webData, GetWebBorderShadowColor(WebList[webIdx]).ToString());
                // Geometry is truncated toward zero by the int casts. For example, a width of
                // 320.9 is stored as 320.
                SetWebLeft(webData, (int)GetWebLeft(WebList[webIdx]));
                SetWebTop(webData, (int)GetWebTop(WebList[webIdx]));
                SetWebWidth(webData, (int)GetWebWidth(WebList[webIdx]));
                SetWebHeight(webData, (int)GetWebHeight(WebList[webIdx]));
                SetWebAngle(webData, GetWebAngle(WebList[webIdx]));
                SetWebTransitionID(webData, GetWebTransitionID(WebList[webIdx]));
                SaveWeb(webData);
            }
        }
        /// <summary>
        /// PDF elements add viewer settings (default size, bookmark and thumbnail panes, zoom
        /// increment) to the shared background, border and shadow fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SavePdfs(int pageid) {

            // All PDF work for the page starts with this single delete call.
            DeletePdfsOfPage(new PdfModels.PageSettingsStore(), pageid);
            for (int pdfIdx = 0; pdfIdx < PdfList.Count; pdfIdx++)
            {
                PdfModels.PageSettingsStore pdfData = new PdfModels.PageSettingsStore();
                SetPdfIsNew(pdfData, true);
                SetPdfId(pdfData, GetPdfId(PdfList[pdfIdx]));
                SetPdfPageID(pdfData, pageid);
                SetPdfName(pdfData, GetPdfName(PdfList[pdfIdx]));
                SetPdfFileName(pdfData, GetPdfFileName(PdfList[pdfIdx]));
                SetPdfBackMode(pdfData, (int)GetPdfBackMode(PdfList[pdfIdx]));
                SetPdfBackColor(pdfData, GetPdfBackColorString(PdfList[pdfIdx]));
                SetPdfGradientColor1(pdfData, GetPdfGradientColorString1(PdfList[pdfIdx]));
                SetPdfGradientColor2(pdfData, GetPdfGradientColorString2(PdfList[pdfIdx]));
                SetPdfPictureFileName(pdfData, GetPdfPictureFileName(PdfList[pdfIdx]));
                // The default size is stored through an int cast, like the background mode, so
                // only its numeric value is kept.
                SetPdfDefaultSize(pdfData, (int)GetPdfDefaultSize(PdfList[pdfIdx]));
                SetPdfShowBookmark(pdfData, GetPdfShowBookmark(PdfList[pdfIdx]));
                SetPdfShowThumbnail(pdfData, GetPdfShowThumbnail(PdfList[pdfIdx]));
                SetPdfZoomIncrement(pdfData, GetPdfZoomIncrement(PdfList[pdfIdx]));
                SetPdfBorderColor(pdfData, GetPdfBorderColorString(PdfList[pdfIdx]));
                SetPdfBorderThickness(pdfData, GetPdfBorderThickness(PdfList[pdfIdx]));
                SetPdfCornerRadius(pdfData, GetPdfCornerRadius(PdfList[pdfIdx]));
                SetPdfBorderPadding(pdfData, GetPdfBorderPadding(PdfList[pdfIdx]));
                SetPdfBorderShadowEnabled(pdfData, GetPdfBorderShadowEnabled(PdfList[pdfIdx]));
                SetPdfBorderShadowBlurRadius(pdfData, GetPdfBorderShadowBlurRadius(PdfList[pdfIdx]));
                SetPdfBorderShadowDepth(pdfData, GetPdfBorderShadowDepth(PdfList[pdfIdx]));
                SetPdfBorderShadowDirection(pdfData, GetPdfBorderShadowDirection(PdfList[pdfIdx]));
                SetPdfBorderShadowOpacity(pdfData, GetPdfBorderShadowOpacity(PdfList[pdfIdx]));
                SetPdfBorderShadowColor(pdfData, GetPdfBorderShadowColor(PdfList[pdfIdx]).ToString());
                // As for the other kinds, left, top, width and height lose any fractional part
                // through the int casts.
                SetPdfLeft(pdfData, (int)GetPdfLeft(PdfList[pdfIdx]));
                SetPdfTop(pdfData, (int)GetPdfTop(PdfList[pdfIdx]));
                SetPdfWidth(pdfData, (int)GetPdfWidth(PdfList[pdfIdx]));
                SetPdfHeight(pdfData, (int)GetPdfHeight(PdfList[pdfIdx]));
                SetPdfAngle(pdfData, GetPdfAngle(PdfList[pdfIdx]));
                SetPdfTransitionID(pdfData, GetPdfTransitionID(PdfList[pdfIdx]));
                SavePdf(pdfData);
            }
        }
        /// <summary>
        /// Flashes follow the same delete-then-rebuild sequence, with background, border, padding
        /// and shadow fields but no viewer settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveFlashes(int pageid) {
            // The delete helper runs first, so it comes ahead of every SaveFlashPage call for this
            // page.
            DeleteFlashesOfPage(new FlashPageStore.FlashPage(), pageid);
            for (int flashIdx = 0; flashIdx < FlashList.Count; flashIdx++)
            {
                // A new record per flash element is created so that no field carries over between
                // iterations.
                FlashPageStore.FlashPage flashData = new FlashPageStore.FlashPage();
                SetFlashIsNew(flashData, true);
                SetFlashId(flashData, GetFlashId(FlashList[flashIdx]));
                SetFlashPageID(flashData, pageid);
                SetFlashName(flashData, GetFlashName(FlashList[flashIdx]));
                SetFlashFileName(flashData, GetFlashFileName(FlashList[flashIdx]));
                SetFlashBackMode(flashData, (int)GetFlashBackMode(FlashList[flashIdx]));
                SetFlashBackColor(flashData, GetFlashBackColorString(FlashList[flashIdx]));
                SetFlashGradientColor1(flashData, GetFlashGradientColorString1(FlashList[flashIdx]));
                SetFlashGradientColor2(flashData, GetFlashGradientColorString2(FlashList[flashIdx]));
                SetFlashPictureFileName(flashData, GetFlashPictureFileName(FlashList[flashIdx]));
                SetFlashBorderColor(flashData, GetFlashBorderColorString(FlashList[flashIdx]));
                SetFlashBorderThickness(flashData, GetFlashBorderThickness(FlashList[flashIdx]));
                SetFlashCornerRadius(flashData, GetFlashCornerRadius(FlashList[flashIdx]));
                SetFlashBorderShadowEnabled(flashData, GetFlashBorderShadowEnabled(FlashList[flashIdx]));
                SetFlashBorderShadowBlurRadius(flashData, GetFlashBorderShadowBlurRadius(FlashList[flashIdx]));
                SetFlashBorderShadowDepth(flashData, GetFlashBorderShadowDepth(FlashList[flashIdx]));
                SetFlashBorderShadowDirection(flashData, GetFlashBorderShadowDirection(FlashList[flashIdx]));
                SetFlashBorderShadowOpacity(flashData, GetFlashBorderShadowOpacity(FlashList[flashIdx]));
                SetFlashBorderShadowColor(flashData, GetFlashBorderShadowColor(FlashList[flashIdx]).ToString());
                // Border padding is copied after the shadow fields here. The order of the setter
                // calls does not affect the saved record, since each setter fills a separate
                // field.
                SetFlashBorderPadding(flashData, GetFlashBorderPadding(FlashList[flashIdx]));
                // The int casts truncate fractional coordinates and sizes, as in every other save
                // routine here.
                SetFlashLeft(flashData, (int)GetFlashLeft(FlashList[flashIdx]));
                SetFlashTop(flashData, (int)GetFlashTop(FlashList[flashIdx]));
                SetFlashWidth(flashData, (int)GetFlashWidth(FlashList[flashIdx]));
                SetFlashHeight(flashData, (int)GetFlashHeight(FlashList[flashIdx]));
                SetFlashAngle(flashData, GetFlashAngle(FlashList[flashIdx]));
                SetFlashPageTransitionId(flashData, GetFlashTransitionId(FlashList[flashIdx]));
                // Each flash record is saved inside the loop, so the number of save calls equals
                // FlashList.Count.
                SaveFlashPage(flashData);
            }
        }
    }
}
