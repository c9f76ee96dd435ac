using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using torleRio.DataClass;

namespace torleRio
{
    /// <summary>
    /// frmPage's one-line accessors that the page pieces call and no piece holds.
    /// </summary>
    public partial class frmPage : Window
    {
        // Collections

        internal static void ClearMessageBoards(object list)
        {
            ((Collection<MessageBoardData>)list).Clear();
        }

        internal static void ClearPictureGalleryModules(object list)
        {
            ((Collection<PictureGalleryModuleData>)list).Clear();
        }

        internal static void ClearVideoGalleryModules(object list)
        {
            ((Collection<VideoGalleryModuleData>)list).Clear();
        }

        internal static void ClearWebModules(object list)
        {
            ((Collection<WebModuleData>)list).Clear();
        }

        internal static void ClearPdfModules(object list)
        {
            ((Collection<PdfModuleData>)list).Clear();
        }

        internal static void ClearMessageBoardModules(object list)
        {
            ((Collection<MessageBoardModuleData>)list).Clear();
        }

        internal static int GetPictureGalleryCount(object list)
        {
            return ((Collection<PictureGalleryModuleData>)list).Count;
        }

        internal static int GetVideoGalleryCount(object list)
        {
            return ((Collection<VideoGalleryModuleData>)list).Count;
        }

        internal static int GetWebModuleCount(object list)
        {
            return ((Collection<WebModuleData>)list).Count;
        }

        internal static int GetPdfModuleCount(object list)
        {
            return ((Collection<PdfModuleData>)list).Count;
        }

        internal static int GetMessageBoardModuleCount(object list)
        {
            return ((Collection<MessageBoardModuleData>)list).Count;
        }

        internal static int GetElementCount(object list)
        {
            return ((Collection<ElementData>)list).Count;
        }

        // Record readers

        internal static void SelectMessageBoardPage(object record, int pageId)
        {
            ((global::MessageBoard.MessageBoardSettings)record).OpenReaderById(pageId);
        }

        internal static bool IsMessageBoardReady(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).LoadSettings();
        }

        internal static void CloseMessageBoardSettings(object record)
        {
            ((global::MessageBoard.MessageBoardSettings)record).CloseReaderIfOpen();
        }

        internal static void SelectPictureGalleryItem(object record, int pageId)
        {
            ((global::PictureGallery.Persistence.PictureGalleryRecord)record).OpenReader(pageId);
        }

        internal static bool IsPictureGalleryReady(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).LoadFromReader();
        }

        internal static void ResetPictureGalleryState(object record)
        {
            ((global::PictureGallery.Persistence.PictureGalleryRecord)record).CloseReader();
        }

        internal static void SelectVideoGalleryItem(object record, int pageId)
        {
            ((global::VideoGallery.VideoGalleryModuleRecord)record).LoadByPageId(pageId);
        }

        internal static bool IsVideoGalleryReady(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).FillFromReader();
        }

        internal static void ResetVideoGalleryState(object record)
        {
            ((global::VideoGallery.VideoGalleryModuleRecord)record).CloseReader();
        }

        internal static bool IsGifRecordValid(object record)
        {
            return ((global::GifPageModels.PageRecord)record).LoadFieldsFromReader();
        }

        internal static void CloseGifRecord(object record)
        {
            ((global::GifPageModels.PageRecord)record).CloseReaderIfOpen();
        }

        internal static void SelectWebModuleItem(object record, int pageId)
        {
            ((global::TorleRioData.WebModuleRecord)record).LoadRecord(pageId);
        }

        internal static bool IsWebModuleReady(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).LoadFromReader();
        }

        internal static void ResetWebModuleState(object record)
        {
            ((global::TorleRioData.WebModuleRecord)record).CloseIfOpen();
        }

        internal static void SelectPdfModule(object record, int pageId)
        {
            ((global::PdfViewer.PdfViewerState)record).OpenModuleReader(pageId);
        }

        internal static bool IsPdfModuleValid(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).LoadSettings();
        }

        internal static void ClosePdfModule(object record)
        {
            ((global::PdfViewer.PdfViewerState)record).CloseReaderIfOpen();
        }

        internal static void SelectMessageBoardModule(object record, int pageId)
        {
            ((global::MessageBoardPages.ModuleRecord)record).OpenPageReader(pageId);
        }

        internal static bool IsMessageBoardModuleValid(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).ReadModuleRecord();
        }

        internal static void CloseMessageBoardModule(object record)
        {
            ((global::MessageBoardPages.ModuleRecord)record).CloseIfOpen();
        }

        internal static void OpenGalleryPictures(object record, int moduleId, int pageId)
        {
            ((global::PictureGallery.Data.PicturePageRecord)record).OpenPictureReader(moduleId, pageId);
        }

        internal static bool IsPictureValid(object record)
        {
            return ((global::PictureGallery.Data.PicturePageRecord)record).LoadFromReader();
        }

        internal static object GetGalleryPictureFileName(object record)
        {
            return ((global::PictureGallery.Data.PicturePageRecord)record).PictureFileName;
        }

        internal static int GetPictureOrder(object record)
        {
            return ((global::PictureGallery.Data.PicturePageRecord)record).PictureOrder;
        }

        internal static void ResetPictureSelection(object record)
        {
            ((global::PictureGallery.Data.PicturePageRecord)record).CloseIfOpen();
        }

        internal static void OpenGalleryVideos(object record, int moduleId, int pageId)
        {
            ((global::VideoGalleryData.VideoGalleryRecord)record).OpenVideoReader(moduleId, pageId);
        }

        internal static bool IsVideoValid(object record)
        {
            return ((global::VideoGalleryData.VideoGalleryRecord)record).ReadNextVideo();
        }

        internal static object GetGalleryVideoFileName(object record)
        {
            return ((global::VideoGalleryData.VideoGalleryRecord)record).VideoFileName;
        }

        internal static int GetVideoOrder(object record)
        {
            return ((global::VideoGalleryData.VideoGalleryRecord)record).VideoOrder;
        }

        internal static void ResetVideoSelection(object record)
        {
            ((global::VideoGalleryData.VideoGalleryRecord)record).CloseReaderIfOpen();
        }

        internal static void SelectElement(object store, int pageId)
        {
            ((PageStorage.ElementStore)store).OpenPageReader(pageId);
        }

        internal static bool IsElementItemValid(object store)
        {
            return ((PageStorage.ElementStore)store).ReadElement();
        }

        internal static ElementTypes GetElementItemType(object store)
        {
            return ((PageStorage.ElementStore)store).ElementType;
        }

        internal static int GetElementItemID(object store)
        {
            return ((PageStorage.ElementStore)store).ElementID;
        }

        internal static int GetElementItemZOrder(object store)
        {
            return ((PageStorage.ElementStore)store).ElementZOrder;
        }

        internal static void ResetElementItem(object store)
        {
            ((PageStorage.ElementStore)store).CloseReader();
        }

        // Elements

        internal static ElementTypes GetElementType(object element)
        {
            return ((ElementData)element).ElementType;
        }

        internal static void SetElementType(object element, ElementTypes value)
        {
            ((ElementData)element).ElementType = value;
        }

        internal static int GetElementID(object element)
        {
            return ((ElementData)element).ElementID;
        }

        internal static void SetElementId(object element, int value)
        {
            ((ElementData)element).ElementID = value;
        }

        internal static int GetElementZOrder(object element)
        {
            return ((ElementData)element).ElementZOrder;
        }

        internal static void SetElementZOrder(object element, int value)
        {
            ((ElementData)element).ElementZOrder = value;
        }

        internal static void SetElementItemString(object element, object value)
        {
            ((ElementData)element).ElementItemString = (string)value;
        }

        internal static void SetElementIsSelected(object element, bool value)
        {
            ((ElementData)element).IsSelected = value;
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object FindNamedElement(object element, object name)
        {
            return ((FrameworkElement)element).FindName((string)name);
        }

        internal static void SetElementZIndex(object element, int value)
        {
            Panel.SetZIndex((UIElement)element, value);
        }

        internal static object GetElementTag(object element)
        {
            return ((FrameworkElement)element).Tag;
        }

        internal static double GetElementWidth(object element)
        {
            return ((FrameworkElement)element).ActualWidth;
        }

        internal static double GetElementHeight(object element)
        {
            return ((FrameworkElement)element).ActualHeight;
        }

        internal static double GetTargetWidth(object element)
        {
            return ((FrameworkElement)element).Width;
        }

        internal static double GetTargetHeight(object element)
        {
            return ((FrameworkElement)element).Height;
        }

        // Buttons

        internal static ButtonTypes GetButtonDataType(object button)
        {
            return ((ButtonData)button).ButtonType;
        }

        internal static int GetLinkToPageId(object button)
        {
            return ((ButtonData)button).LinkToPageID;
        }

        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        internal static void SetOverrideCursor(object cursor)
        {
            Mouse.OverrideCursor = (Cursor)cursor;
        }

        internal static object GetWaitCursor()
        {
            return Cursors.Wait;
        }

        internal static Cursor GetPenCursor()
        {
            return Cursors.Pen;
        }

        internal static MessageBoxResult ShowMessageBox(object text, object caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return MessageBox.Show((string)text, (string)caption, button, icon);
        }

        internal static void StartTimer(object timer)
        {
            ((DispatcherTimer)timer).Stop();
            ((DispatcherTimer)timer).Start();
        }

        internal static void ReleaseResources()
        {
            GC.Collect();
        }

        // Pictures

        internal static int GetPictureId(object picture)
        {
            return ((PictureData)picture).PictureID;
        }

        internal static bool GetPictureEnlargeEnabled(object picture)
        {
            return ((PictureData)picture).EnlargeEnabled;
        }

        internal static bool GetPictureIsEnlarged(object picture)
        {
            return ((PictureData)picture).IsEnlarged;
        }

        internal static int GetPictureDataEnlargeAnimationDuration(object picture)
        {
            return ((PictureData)picture).EnlargeAnimationDuration;
        }

        internal static double GetPictureDataEnlargeScale(object picture)
        {
            return ((PictureData)picture).EnlargeScale;
        }

        internal static double GetPictureDataWidth(object picture)
        {
            return ((PictureData)picture).PictureWidth;
        }

        internal static double GetPictureDataHeight(object picture)
        {
            return ((PictureData)picture).PictureHeight;
        }

        internal static double GetPictureLeft(object picture)
        {
            return ((PictureData)picture).PictureLeft;
        }

        internal static double GetPictureDataTop(object picture)
        {
            return ((PictureData)picture).PictureTop;
        }

        internal static double GetPictureDataAngle(object picture)
        {
            return ((PictureData)picture).Angle;
        }

        // Picture and video galleries

        internal static int GetPictureGalleryModuleID(object module)
        {
            return ((PictureGalleryModuleData)module).PictureGalleryModuleID;
        }

        internal static int GetPictureGalleryModulePictureId(object module)
        {
            return ((PictureGalleryModuleData)module).PictureID;
        }

        internal static int GetPictureGalleryFirstButtonId(object module)
        {
            return ((PictureGalleryModuleData)module).FirstButtonID;
        }

        internal static int GetPictureGalleryPreviousButtonId(object module)
        {
            return ((PictureGalleryModuleData)module).PreviousButtonID;
        }

        internal static int GetPictureGalleryNextButtonId(object module)
        {
            return ((PictureGalleryModuleData)module).NextButtonID;
        }

        internal static int GetPictureGalleryLastButtonId(object module)
        {
            return ((PictureGalleryModuleData)module).LastButtonID;
        }

        internal static int GetPictureGalleryCurrentFileOrder(object module)
        {
            return ((PictureGalleryModuleData)module).CurrentFileOrder;
        }

        internal static void SetPictureGalleryCurrentFileOrder(object module, int value)
        {
            ((PictureGalleryModuleData)module).CurrentFileOrder = value;
        }

        internal static int GetPictureGalleryFileCount(object module)
        {
            return ((PictureGalleryModuleData)module).FileCount;
        }

        internal static void SetPictureGalleryFileCount(object module, int value)
        {
            ((PictureGalleryModuleData)module).FileCount = value;
        }

        internal static int GetVideoGalleryModuleDataId(object module)
        {
            return ((VideoGalleryModuleData)module).VideoGalleryModuleID;
        }

        internal static int GetVideoId(object module)
        {
            return ((VideoGalleryModuleData)module).VideoID;
        }

        internal static int GetVideoGalleryFirstButtonId(object module)
        {
            return ((VideoGalleryModuleData)module).FirstButtonID;
        }

        internal static int GetVideoGalleryPreviousButtonId(object module)
        {
            return ((VideoGalleryModuleData)module).PreviousButtonID;
        }

        internal static int GetVideoGalleryNextButtonId(object module)
        {
            return ((VideoGalleryModuleData)module).NextButtonID;
        }

        internal static int GetVideoGalleryLastButtonId(object module)
        {
            return ((VideoGalleryModuleData)module).LastButtonID;
        }

        internal static int GetVideoGalleryCurrentFileOrder(object module)
        {
            return ((VideoGalleryModuleData)module).CurrentFileOrder;
        }

        internal static void SetVideoGalleryCurrentFileOrder(object module, int value)
        {
            ((VideoGalleryModuleData)module).CurrentFileOrder = value;
        }

        internal static int GetVideoGalleryFileCount(object module)
        {
            return ((VideoGalleryModuleData)module).FileCount;
        }

        internal static void SetVideoGalleryFileCount(object module, int value)
        {
            ((VideoGalleryModuleData)module).FileCount = value;
        }

        internal static int GetGalleryModuleId(object file)
        {
            return ((GalleryFileData)file).GalleryModuleID;
        }

        internal static void SetGalleryModuleID(object file, int value)
        {
            ((GalleryFileData)file).GalleryModuleID = value;
        }

        internal static object GetGalleryFileName(object file)
        {
            return ((GalleryFileData)file).FileName;
        }

        internal static void SetGalleryFileName(object file, object value)
        {
            ((GalleryFileData)file).FileName = (string)value;
        }

        internal static int GetGalleryFileOrder(object file)
        {
            return ((GalleryFileData)file).FileOrder;
        }

        internal static void SetGalleryFileOrder(object file, int value)
        {
            ((GalleryFileData)file).FileOrder = value;
        }

        // Videos

        internal static object GetVideoPlayer(object video)
        {
            return ((VideoData)video).VideoPlayer;
        }

        internal static void SetVideoPlayer(object video, object player)
        {
            ((VideoData)video).VideoPlayer = (MediaPlayer)player;
        }

        internal static double GetVideoWidth(object video)
        {
            return ((VideoData)video).VideoWidth;
        }

        internal static double GetVideoHeight(object video)
        {
            return ((VideoData)video).VideoHeight;
        }

        internal static void DrawVideoFrame(object context, object player, Rect rectangle)
        {
            ((DrawingContext)context).DrawVideo((MediaPlayer)player, rectangle);
        }

        internal static void OpenMedia(object player, object source)
        {
            ((MediaPlayer)player).Open((Uri)source);
        }

        internal static void PlayMedia(object player)
        {
            ((MediaPlayer)player).Play();
        }

        internal static void StopPlayback(object player)
        {
            ((MediaPlayer)player).Stop();
        }

        internal static void CloseMedia(object player)
        {
            ((MediaPlayer)player).Close();
        }

        // Web modules

        internal static int GetWebModuleId(object module)
        {
            return ((WebModuleData)module).WebModuleID;
        }

        internal static int GetWebId(object module)
        {
            return ((WebModuleData)module).WebID;
        }

        internal static object GetWebUrl(object web)
        {
            return ((WebData)web).URL;
        }

        internal static int GetWebHomeButtonId(object module)
        {
            return ((WebModuleData)module).HomeButtonID;
        }

        internal static int GetWebGoBackButtonId(object module)
        {
            return ((WebModuleData)module).GoBackButtonID;
        }

        internal static int GetWebGoForwardButtonId(object module)
        {
            return ((WebModuleData)module).GoForwardButtonID;
        }

        internal static int GetWebRefreshButtonId(object module)
        {
            return ((WebModuleData)module).RefreshButtonID;
        }

        internal static int GetWebScrollUpButtonId(object module)
        {
            return ((WebModuleData)module).ScrollUpButtonID;
        }

        internal static int GetWebScrollDownButtonId(object module)
        {
            return ((WebModuleData)module).ScrollDownButtonID;
        }

        internal static int GetWebKeyboardButtonId(object module)
        {
            return ((WebModuleData)module).KeyboardButtonID;
        }

        // PDF modules

        internal static int GetPdfModuleId(object module)
        {
            return ((PdfModuleData)module).PdfModuleID;
        }

        internal static int GetPdfId(object module)
        {
            return ((PdfModuleData)module).PdfID;
        }

        internal static int GetZoomIncrement(object pdf)
        {
            return ((PdfData)pdf).ZoomIncrement;
        }

        internal static int GetPdfFirstButtonId(object module)
        {
            return ((PdfModuleData)module).FirstButtonID;
        }

        internal static int GetPdfPreviousButtonId(object module)
        {
            return ((PdfModuleData)module).PreviousButtonID;
        }

        internal static int GetPdfNextButtonId(object module)
        {
            return ((PdfModuleData)module).NextButtonID;
        }

        internal static int GetPdfLastButtonId(object module)
        {
            return ((PdfModuleData)module).LastButtonID;
        }

        internal static int GetPdfScrollUpButtonId(object module)
        {
            return ((PdfModuleData)module).ScrollUpButtonID;
        }

        internal static int GetPdfScrollDownButtonId(object module)
        {
            return ((PdfModuleData)module).ScrollDownButtonID;
        }

        internal static int GetPdfZoomInButtonId(object module)
        {
            return ((PdfModuleData)module).ZoomInButtonID;
        }

        internal static int GetPdfZoomOutButtonId(object module)
        {
            return ((PdfModuleData)module).ZoomOutButtonID;
        }

        internal static int GetPdfFitWidthButtonId(object module)
        {
            return ((PdfModuleData)module).FitWidthButtonID;
        }

        internal static int GetPdfWholePageButtonId(object module)
        {
            return ((PdfModuleData)module).WholePageButtonID;
        }

        // Message boards

        internal static int GetMessageBoardModuleId(object module)
        {
            return ((MessageBoardModuleData)module).MessageBoardModuleID;
        }

        internal static int GetMessageBoardModuleBoardId(object module)
        {
            return ((MessageBoardModuleData)module).MessageBoardID;
        }

        internal static int GetMessageBoardUndoButtonId(object module)
        {
            return ((MessageBoardModuleData)module).UndoButtonID;
        }

        internal static int GetMessageBoardRedoButtonId(object module)
        {
            return ((MessageBoardModuleData)module).RedoButtonID;
        }

        internal static int GetMessageBoardClearButtonId(object module)
        {
            return ((MessageBoardModuleData)module).ClearButtonID;
        }

        internal static int GetMessageBoardSaveButtonId(object module)
        {
            return ((MessageBoardModuleData)module).SaveButtonID;
        }

        internal static int GetMessageBoardId(object board)
        {
            return ((MessageBoardData)board).MessageBoardID;
        }

        internal static object GetMessageBoardDataName(object board)
        {
            return ((MessageBoardData)board).MessageBoardName;
        }

        internal static ElementBackModes GetMessageBoardDataBackMode(object board)
        {
            return ((MessageBoardData)board).BackMode;
        }

        internal static Color GetMessageBoardBackColor(MessageBoardData board)
        {
            return board.BackColor;
        }

        internal static Color GetMessageBoardGradientColor1(object board)
        {
            return ((MessageBoardData)board).GradientColor1;
        }

        internal static Color GetMessageBoardDataGradientColor2(object board)
        {
            return ((MessageBoardData)board).GradientColor2;
        }

        internal static object GetMessageBoardPictureFileName(object board)
        {
            return ((MessageBoardData)board).PictureFileName;
        }

        internal static Color GetMessageBoardBorderColor(object board)
        {
            return ((MessageBoardData)board).BorderColor;
        }

        internal static int GetMessageBoardBorderThickness(MessageBoardData board)
        {
            return board.BorderThickness;
        }

        internal static double GetMessageBoardCornerRadius(object board)
        {
            return ((MessageBoardData)board).CornerRadius;
        }

        internal static double GetMessageBoardDataBorderPadding(object board)
        {
            return ((MessageBoardData)board).BorderPadding;
        }

        internal static bool GetMessageBoardDataBorderShadowEnabled(object board)
        {
            return ((MessageBoardData)board).BorderShadowEnabled;
        }

        internal static double GetMessageBoardBorderShadowBlurRadius(object board)
        {
            return ((MessageBoardData)board).BorderShadowBlurRadius;
        }

        internal static double GetMessageBoardBorderShadowDepth(object board)
        {
            return ((MessageBoardData)board).BorderShadowDepth;
        }

        internal static double GetMessageBoardBorderShadowDirection(MessageBoardData board)
        {
            return board.BorderShadowDirection;
        }

        internal static Color GetMessageBoardDataBorderShadowColor(object board)
        {
            return ((MessageBoardData)board).BorderShadowColor;
        }

        internal static double GetMessageBoardBorderShadowOpacity(object board)
        {
            return ((MessageBoardData)board).BorderShadowOpacity;
        }

        internal static Color GetMessageBoardInkColor(object board)
        {
            return ((MessageBoardData)board).InkColor;
        }

        internal static int GetMessageBoardDataInkWidth(object board)
        {
            return ((MessageBoardData)board).InkWidth;
        }

        internal static double GetMessageBoardLeft(object board)
        {
            return ((MessageBoardData)board).MessageBoardLeft;
        }

        internal static double GetMessageBoardTop(object board)
        {
            return ((MessageBoardData)board).MessageBoardTop;
        }

        internal static double GetMessageBoardWidth(object board)
        {
            return ((MessageBoardData)board).MessageBoardWidth;
        }

        internal static double GetMessageBoardHeight(object board)
        {
            return ((MessageBoardData)board).MessageBoardHeight;
        }

        internal static double GetMessageBoardAngle(object board)
        {
            return ((MessageBoardData)board).Angle;
        }

        // Loaders: record to data

        internal static void SetGifBorderShadowEnabled(object data, bool value)
        {
            ((GifData)data).BorderShadowEnabled = value;
        }

        internal static bool GetGifBorderShadowEnabled(object record)
        {
            return ((global::GifPageModels.PageRecord)record).BorderShadowEnabled;
        }

        internal static void SetGifBorderShadowBlurRadius(object data, double value)
        {
            ((GifData)data).BorderShadowBlurRadius = value;
        }

        internal static double GetGifBorderShadowBlurRadius(object record)
        {
            return ((global::GifPageModels.PageRecord)record).BorderShadowBlurRadius;
        }

        internal static void SetGifBorderShadowDepth(object data, double value)
        {
            ((GifData)data).BorderShadowDepth = value;
        }

        internal static double GetGifBorderShadowDepth(object record)
        {
            return ((global::GifPageModels.PageRecord)record).BorderShadowDepth;
        }

        internal static void SetGifBorderShadowDirection(object data, double value)
        {
            ((GifData)data).BorderShadowDirection = value;
        }

        internal static double GetGifBorderShadowDirection(object record)
        {
            return ((global::GifPageModels.PageRecord)record).BorderShadowDirection;
        }

        internal static void SetGifBorderShadowOpacity(object data, double value)
        {
            ((GifData)data).BorderShadowOpacity = value;
        }

        internal static double GetGifBorderShadowOpacity(object record)
        {
            return ((global::GifPageModels.PageRecord)record).BorderShadowOpacity;
        }

        internal static void SetGifBorderShadowColor(object data, Color value)
        {
            ((GifData)data).BorderShadowColor = value;
        }

        internal static object GetGifBorderShadowColor(object record)
        {
            return ((global::GifPageModels.PageRecord)record).BorderShadowColor;
        }

        internal static void SetGifFileName(object data, object value)
        {
            ((GifData)data).GifFileName = (string)value;
        }

        internal static object GetGifFileName(object record)
        {
            return ((global::GifPageModels.PageRecord)record).GifFileName;
        }

        internal static void SetGifLeft(object data, double value)
        {
            ((GifData)data).GifLeft = value;
        }

        internal static double GetGifLeft(object record)
        {
            return ((global::GifPageModels.PageRecord)record).GifLeft;
        }

        internal static void SetGifTop(object data, double value)
        {
            ((GifData)data).GifTop = value;
        }

        internal static double GetGifTop(object record)
        {
            return ((global::GifPageModels.PageRecord)record).GifTop;
        }

        internal static void SetGifWidth(object data, double value)
        {
            ((GifData)data).GifWidth = value;
        }

        internal static double GetGifWidth(object record)
        {
            return ((global::GifPageModels.PageRecord)record).GifWidth;
        }

        internal static void SetGifHeight(object data, double value)
        {
            ((GifData)data).GifHeight = value;
        }

        internal static double GetGifHeight(object record)
        {
            return ((global::GifPageModels.PageRecord)record).GifHeight;
        }

        internal static void SetGifAngle(object data, double value)
        {
            ((GifData)data).Angle = value;
        }

        internal static double GetGifAngle(object record)
        {
            return ((global::GifPageModels.PageRecord)record).Angle;
        }

        internal static void SetGifTransitionID(object data, int value)
        {
            ((GifData)data).TransitionID = value;
        }

        internal static int GetGifTransitionID(object record)
        {
            return ((global::GifPageModels.PageRecord)record).TransitionID;
        }

        internal static void SetMessageBoardDataID(object data, int value)
        {
            ((MessageBoardData)data).MessageBoardID = value;
        }

        internal static int GetMessageBoardRecordID(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).MessageBoardID;
        }

        internal static void SetMessageBoardName(object data, object value)
        {
            ((MessageBoardData)data).MessageBoardName = (string)value;
        }

        internal static object GetMessageBoardName(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).MessageBoardName;
        }

        internal static void SetMessageBoardPageID(object data, int value)
        {
            ((MessageBoardData)data).PageID = value;
        }

        internal static int GetMessageBoardRecordPageID(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).PageID;
        }

        internal static void SetMessageBoardBackMode(object data, ElementBackModes value)
        {
            ((MessageBoardData)data).BackMode = value;
        }

        internal static int GetMessageBoardBackMode(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BackMode;
        }

        internal static void SetMessageBoardBackColor(object data, Color value)
        {
            ((MessageBoardData)data).BackColor = value;
        }

        internal static object GetMessageBoardBackColor(global::MessageBoard.MessageBoardSettings record)
        {
            return record.BackColor;
        }

        internal static void SetMessageBoardGradientColor1(object data, Color value)
        {
            ((MessageBoardData)data).GradientColor1 = value;
        }

        internal static object GetMessageBoardRecordGradientColor1(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).GradientColor1;
        }

        internal static void SetMessageBoardGradientColor2(object data, Color value)
        {
            ((MessageBoardData)data).GradientColor2 = value;
        }

        internal static object GetMessageBoardGradientColor2(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).GradientColor2;
        }

        internal static void SetMessageBoardPictureFileName(object data, object value)
        {
            ((MessageBoardData)data).PictureFileName = (string)value;
        }

        internal static object GetMessageBoardRecordPictureFileName(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).PictureFileName;
        }

        internal static void SetMessageBoardBorderColor(object data, Color value)
        {
            ((MessageBoardData)data).BorderColor = value;
        }

        internal static object GetMessageBoardRecordBorderColor(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BorderColor;
        }

        internal static void SetMessageBoardBorderThickness(object data, int value)
        {
            ((MessageBoardData)data).BorderThickness = value;
        }

        internal static int GetMessageBoardBorderThickness(global::MessageBoard.MessageBoardSettings record)
        {
            return record.BorderThickness;
        }

        internal static void SetMessageBoardCornerRadius(object data, double value)
        {
            ((MessageBoardData)data).CornerRadius = value;
        }

        internal static double GetMessageBoardRecordCornerRadius(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).CornerRadius;
        }

        internal static void SetMessageBoardBorderPadding(object data, double value)
        {
            ((MessageBoardData)data).BorderPadding = value;
        }

        internal static double GetMessageBoardBorderPadding(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BorderPadding;
        }

        internal static void SetMessageBoardBorderShadowEnabled(object data, bool value)
        {
            ((MessageBoardData)data).BorderShadowEnabled = value;
        }

        internal static bool GetMessageBoardBorderShadowEnabled(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BorderShadowEnabled;
        }

        internal static void SetMessageBoardBorderShadowBlurRadius(object data, double value)
        {
            ((MessageBoardData)data).BorderShadowBlurRadius = value;
        }

        internal static double GetMessageBoardRecordBorderShadowBlurRadius(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BorderShadowBlurRadius;
        }

        internal static void SetMessageBoardBorderShadowDepth(object data, double value)
        {
            ((MessageBoardData)data).BorderShadowDepth = value;
        }

        internal static double GetMessageBoardRecordBorderShadowDepth(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BorderShadowDepth;
        }

        internal static void SetMessageBoardBorderShadowDirection(object data, double value)
        {
            ((MessageBoardData)data).BorderShadowDirection = value;
        }

        internal static double GetMessageBoardBorderShadowDirection(global::MessageBoard.MessageBoardSettings record)
        {
            return record.BorderShadowDirection;
        }

        internal static void SetMessageBoardBorderShadowOpacity(object data, double value)
        {
            ((MessageBoardData)data).BorderShadowOpacity = value;
        }

        internal static double GetMessageBoardRecordBorderShadowOpacity(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BorderShadowOpacity;
        }

        internal static void SetMessageBoardBorderShadowColor(object data, Color value)
        {
            ((MessageBoardData)data).BorderShadowColor = value;
        }

        internal static object GetMessageBoardBorderShadowColor(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).BorderShadowColor;
        }

        internal static void SetMessageBoardOutputFolder(object data, object value)
        {
            ((MessageBoardData)data).OutputFolder = (string)value;
        }

        internal static object GetMessageBoardOutputFolder(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).OutputFolder;
        }

        internal static void SetMessageBoardLeft(object data, double value)
        {
            ((MessageBoardData)data).MessageBoardLeft = value;
        }

        internal static double GetMessageBoardRecordLeft(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).MessageBoardLeft;
        }

        internal static void SetMessageBoardTop(object data, double value)
        {
            ((MessageBoardData)data).MessageBoardTop = value;
        }

        internal static double GetMessageBoardRecordTop(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).MessageBoardTop;
        }

        internal static void SetMessageBoardWidth(object data, double value)
        {
            ((MessageBoardData)data).MessageBoardWidth = value;
        }

        internal static double GetMessageBoardRecordWidth(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).MessageBoardWidth;
        }

        internal static void SetMessageBoardHeight(object data, double value)
        {
            ((MessageBoardData)data).MessageBoardHeight = value;
        }

        internal static double GetMessageBoardRecordHeight(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).MessageBoardHeight;
        }

        internal static void SetMessageBoardAngle(object data, double value)
        {
            ((MessageBoardData)data).Angle = value;
        }

        internal static double GetMessageBoardRecordAngle(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).Angle;
        }

        internal static void SetMessageBoardUploadToFtpServer(object data, bool value)
        {
            ((MessageBoardData)data).UploadToFtpServer = value;
        }

        internal static bool GetMessageBoardUploadToFtpServer(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).UploadToFtpServer;
        }

        internal static void SetMessageBoardFtpServer(object data, object value)
        {
            ((MessageBoardData)data).FtpServer = (string)value;
        }

        internal static object GetMessageBoardFtpServer(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).FtpServer;
        }

        internal static void SetMessageBoardFtpServerPath(object data, object value)
        {
            ((MessageBoardData)data).FtpServerPath = (string)value;
        }

        internal static object GetMessageBoardFtpServerPath(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).FtpServerPath;
        }

        internal static void SetMessageBoardFtpUser(object data, object value)
        {
            ((MessageBoardData)data).FtpUser = (string)value;
        }

        internal static object GetMessageBoardFtpUser(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).FtpUser;
        }

        internal static void SetMessageBoardFtpPassword(object data, object value)
        {
            ((MessageBoardData)data).FtpPassword = (string)value;
        }

        internal static object GetMessageBoardFtpPassword(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).FtpPassword;
        }

        internal static void SetMessageBoardSendMail(object data, bool value)
        {
            ((MessageBoardData)data).SendMail = value;
        }

        internal static bool GetMessageBoardSendMail(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).SendMail;
        }

        internal static void SetMessageBoardSmtpServer(object data, object value)
        {
            ((MessageBoardData)data).SmtpServer = (string)value;
        }

        internal static object GetMessageBoardSmtpServer(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).SmtpServer;
        }

        internal static void SetMessageBoardSmtpPort(object data, int value)
        {
            ((MessageBoardData)data).SmtpPort = value;
        }

        internal static int GetMessageBoardSmtpPort(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).SmtpPort;
        }

        internal static void SetMessageBoardSmtpUseEncryptedConnection(object data, bool value)
        {
            ((MessageBoardData)data).SmtpUseEncryptedConnection = value;
        }

        internal static bool GetMessageBoardSmtpUseEncryptedConnection(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).SmtpUseEncryptedConnection;
        }

        internal static void SetMessageBoardSmtpEncryptedConnectionType(object data, SmtpEncryptedConnectionTypes value)
        {
            ((MessageBoardData)data).SmtpEncryptedConnectionType = value;
        }

        internal static SmtpEncryptedConnectionTypes GetMessageBoardSmtpEncryptedConnectionType(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).SmtpEncryptedConnectionType;
        }

        internal static void SetMessageBoardSmtpUser(object data, object value)
        {
            ((MessageBoardData)data).SmtpUser = (string)value;
        }

        internal static object GetMessageBoardSmtpUser(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).SmtpUser;
        }

        internal static void SetMessageBoardSmtpPassword(object data, object value)
        {
            ((MessageBoardData)data).SmtpPassword = (string)value;
        }

        internal static object GetMessageBoardSmtpPassword(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).SmtpPassword;
        }

        internal static void SetMessageBoardFromAddress(object data, object value)
        {
            ((MessageBoardData)data).FromAddress = (string)value;
        }

        internal static object GetMessageBoardFromAddress(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).FromAddress;
        }

        internal static void SetMessageBoardFromName(object data, object value)
        {
            ((MessageBoardData)data).FromName = (string)value;
        }

        internal static object GetMessageBoardFromName(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).FromName;
        }

        internal static void SetMessageBoardToAddress(object data, object value)
        {
            ((MessageBoardData)data).ToAddress = (string)value;
        }

        internal static object GetMessageBoardToAddress(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).ToAddress;
        }

        internal static void SetMessageBoardToName(object data, object value)
        {
            ((MessageBoardData)data).ToName = (string)value;
        }

        internal static object GetMessageBoardToName(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).ToName;
        }

        internal static void SetMessageBoardSubject(object data, object value)
        {
            ((MessageBoardData)data).Subject = (string)value;
        }

        internal static object GetMessageBoardSubject(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).Subject;
        }

        internal static void SetMessageBoardTransitionID(object data, int value)
        {
            ((MessageBoardData)data).TransitionID = value;
        }

        internal static int GetMessageBoardRecordTransitionID(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).TransitionID;
        }

        internal static void SetMessageBoardInkColor(object data, Color value)
        {
            ((MessageBoardData)data).InkColor = value;
        }

        internal static object GetMessageBoardRecordInkColor(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).InkColor;
        }

        internal static void SetMessageBoardInkWidth(object data, int value)
        {
            ((MessageBoardData)data).InkWidth = value;
        }

        internal static int GetMessageBoardInkWidth(object record)
        {
            return ((global::MessageBoard.MessageBoardSettings)record).InkWidth;
        }

        internal static void SetPictureGalleryModuleID(object data, int value)
        {
            ((PictureGalleryModuleData)data).PictureGalleryModuleID = value;
        }

        internal static int GetPictureGalleryRecordModuleID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).PictureGalleryModuleID;
        }

        internal static void SetPictureGalleryModuleName(object data, object value)
        {
            ((PictureGalleryModuleData)data).PictureGalleryModuleName = (string)value;
        }

        internal static object GetPictureGalleryModuleName(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).PictureGalleryModuleName;
        }

        internal static void SetPictureGalleryPageID(object data, int value)
        {
            ((PictureGalleryModuleData)data).PageID = value;
        }

        internal static int GetPictureGalleryPageID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).PageID;
        }

        internal static void SetPictureGalleryPictureID(object data, int value)
        {
            ((PictureGalleryModuleData)data).PictureID = value;
        }

        internal static int GetPictureGalleryPictureID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).PictureID;
        }

        internal static void SetPictureGalleryFirstButtonID(object data, int value)
        {
            ((PictureGalleryModuleData)data).FirstButtonID = value;
        }

        internal static int GetPictureGalleryFirstButtonID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).FirstButtonID;
        }

        internal static void SetPictureGalleryPreviousButtonID(object data, int value)
        {
            ((PictureGalleryModuleData)data).PreviousButtonID = value;
        }

        internal static int GetPictureGalleryPreviousButtonID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).PreviousButtonID;
        }

        internal static void SetPictureGalleryNextButtonID(object data, int value)
        {
            ((PictureGalleryModuleData)data).NextButtonID = value;
        }

        internal static int GetPictureGalleryNextButtonID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).NextButtonID;
        }

        internal static void SetPictureGalleryLastButtonID(object data, int value)
        {
            ((PictureGalleryModuleData)data).LastButtonID = value;
        }

        internal static int GetPictureGalleryLastButtonID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).LastButtonID;
        }

        internal static void SetPictureGalleryTransitionID(object data, int value)
        {
            ((PictureGalleryModuleData)data).TransitionID = value;
        }

        internal static int GetPictureGalleryTransitionID(object record)
        {
            return ((global::PictureGallery.Persistence.PictureGalleryRecord)record).TransitionID;
        }

        internal static void SetVideoGalleryModuleID(object data, int value)
        {
            ((VideoGalleryModuleData)data).VideoGalleryModuleID = value;
        }

        internal static int GetVideoGalleryModuleID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).VideoGalleryModuleID;
        }

        internal static void SetVideoGalleryModuleName(object data, object value)
        {
            ((VideoGalleryModuleData)data).VideoGalleryModuleName = (string)value;
        }

        internal static object GetVideoGalleryModuleName(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).VideoGalleryModuleName;
        }

        internal static void SetVideoGalleryPageID(object data, int value)
        {
            ((VideoGalleryModuleData)data).PageID = value;
        }

        internal static int GetVideoGalleryPageID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).PageID;
        }

        internal static void SetVideoGalleryVideoID(object data, int value)
        {
            ((VideoGalleryModuleData)data).VideoID = value;
        }

        internal static int GetVideoGalleryVideoID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).VideoID;
        }

        internal static void SetVideoGalleryFirstButtonID(object data, int value)
        {
            ((VideoGalleryModuleData)data).FirstButtonID = value;
        }

        internal static int GetVideoGalleryFirstButtonID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).FirstButtonID;
        }

        internal static void SetVideoGalleryPreviousButtonID(object data, int value)
        {
            ((VideoGalleryModuleData)data).PreviousButtonID = value;
        }

        internal static int GetVideoGalleryPreviousButtonID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).PreviousButtonID;
        }

        internal static void SetVideoGalleryNextButtonID(object data, int value)
        {
            ((VideoGalleryModuleData)data).NextButtonID = value;
        }

        internal static int GetVideoGalleryNextButtonID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).NextButtonID;
        }

        internal static void SetVideoGalleryLastButtonID(object data, int value)
        {
            ((VideoGalleryModuleData)data).LastButtonID = value;
        }

        internal static int GetVideoGalleryLastButtonID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).LastButtonID;
        }

        internal static void SetVideoGalleryTransitionID(object data, int value)
        {
            ((VideoGalleryModuleData)data).TransitionID = value;
        }

        internal static int GetVideoGalleryTransitionID(object record)
        {
            return ((global::VideoGallery.VideoGalleryModuleRecord)record).TransitionID;
        }

        internal static void SetWebModuleID(object data, int value)
        {
            ((WebModuleData)data).WebModuleID = value;
        }

        internal static int GetWebModuleID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).WebModuleID;
        }

        internal static void SetWebModuleName(object data, object value)
        {
            ((WebModuleData)data).WebModuleName = (string)value;
        }

        internal static object GetWebModuleName(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).WebModuleName;
        }

        internal static void SetWebModulePageID(object data, int value)
        {
            ((WebModuleData)data).PageID = value;
        }

        internal static int GetWebModulePageID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).PageID;
        }

        internal static void SetWebModuleLeft(object data, double value)
        {
            ((WebModuleData)data).WebModuleLeft = value;
        }

        internal static int GetWebModuleLeft(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).WebModuleLeft;
        }

        internal static void SetWebModuleTop(object data, double value)
        {
            ((WebModuleData)data).WebModuleTop = value;
        }

        internal static int GetWebModuleTop(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).WebModuleTop;
        }

        internal static void SetWebModuleWebID(object data, int value)
        {
            ((WebModuleData)data).WebID = value;
        }

        internal static int GetWebModuleWebID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).WebID;
        }

        internal static void SetWebModuleHomeButtonID(object data, int value)
        {
            ((WebModuleData)data).HomeButtonID = value;
        }

        internal static int GetWebModuleHomeButtonID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).HomeButtonID;
        }

        internal static void SetWebModuleGoBackButtonID(object data, int value)
        {
            ((WebModuleData)data).GoBackButtonID = value;
        }

        internal static int GetWebModuleGoBackButtonID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).GoBackButtonID;
        }

        internal static void SetWebModuleGoForwardButtonID(object data, int value)
        {
            ((WebModuleData)data).GoForwardButtonID = value;
        }

        internal static int GetWebModuleGoForwardButtonID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).GoForwardButtonID;
        }

        internal static void SetWebModuleRefreshButtonID(object data, int value)
        {
            ((WebModuleData)data).RefreshButtonID = value;
        }

        internal static int GetWebModuleRefreshButtonID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).RefreshButtonID;
        }

        internal static void SetWebModuleScrollUpButtonID(object data, int value)
        {
            ((WebModuleData)data).ScrollUpButtonID = value;
        }

        internal static int GetWebModuleScrollUpButtonID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).ScrollUpButtonID;
        }

        internal static void SetWebModuleScrollDownButtonID(object data, int value)
        {
            ((WebModuleData)data).ScrollDownButtonID = value;
        }

        internal static int GetWebModuleScrollDownButtonID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).ScrollDownButtonID;
        }

        internal static void SetWebModuleKeyboardButtonID(object data, int value)
        {
            ((WebModuleData)data).KeyboardButtonID = value;
        }

        internal static int GetWebModuleKeyboardButtonID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).KeyboardButtonID;
        }

        internal static void SetWebModuleTransitionID(object data, int value)
        {
            ((WebModuleData)data).TransitionID = value;
        }

        internal static int GetWebModuleTransitionID(object record)
        {
            return ((global::TorleRioData.WebModuleRecord)record).TransitionID;
        }

        internal static void SetPdfModuleID(object data, int value)
        {
            ((PdfModuleData)data).PdfModuleID = value;
        }

        internal static int GetPdfModuleID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).PdfModuleID;
        }

        internal static void SetPdfModuleName(object data, object value)
        {
            ((PdfModuleData)data).PdfModuleName = (string)value;
        }

        internal static object GetPdfModuleName(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).PdfModuleName;
        }

        internal static void SetPageID(object data, int value)
        {
            ((PdfModuleData)data).PageID = value;
        }

        internal static int GetPageID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).PageID;
        }

        internal static void SetPdfModuleLeft(object data, double value)
        {
            ((PdfModuleData)data).PdfModuleLeft = value;
        }

        internal static int GetPdfModuleLeft(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).PdfModuleLeft;
        }

        internal static void SetPdfModuleTop(object data, double value)
        {
            ((PdfModuleData)data).PdfModuleTop = value;
        }

        internal static int GetPdfModuleTop(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).PdfModuleTop;
        }

        internal static void SetPdfID(object data, int value)
        {
            ((PdfModuleData)data).PdfID = value;
        }

        internal static int GetPdfID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).PdfID;
        }

        internal static void SetFirstButtonID(object data, int value)
        {
            ((PdfModuleData)data).FirstButtonID = value;
        }

        internal static int GetFirstButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).FirstButtonID;
        }

        internal static void SetPreviousButtonID(object data, int value)
        {
            ((PdfModuleData)data).PreviousButtonID = value;
        }

        internal static int GetPreviousButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).PreviousButtonID;
        }

        internal static void SetNextButtonID(object data, int value)
        {
            ((PdfModuleData)data).NextButtonID = value;
        }

        internal static int GetNextButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).NextButtonID;
        }

        internal static void SetLastButtonID(object data, int value)
        {
            ((PdfModuleData)data).LastButtonID = value;
        }

        internal static int GetLastButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).LastButtonID;
        }

        internal static void SetScrollUpButtonID(object data, int value)
        {
            ((PdfModuleData)data).ScrollUpButtonID = value;
        }

        internal static int GetScrollUpButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).ScrollUpButtonID;
        }

        internal static void SetScrollDownButtonID(object data, int value)
        {
            ((PdfModuleData)data).ScrollDownButtonID = value;
        }

        internal static int GetScrollDownButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).ScrollDownButtonID;
        }

        internal static void SetZoomInButtonID(object data, int value)
        {
            ((PdfModuleData)data).ZoomInButtonID = value;
        }

        internal static int GetZoomInButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).ZoomInButtonID;
        }

        internal static void SetZoomOutButtonID(object data, int value)
        {
            ((PdfModuleData)data).ZoomOutButtonID = value;
        }

        internal static int GetZoomOutButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).ZoomOutButtonID;
        }

        internal static void SetFitWidthButtonID(object data, int value)
        {
            ((PdfModuleData)data).FitWidthButtonID = value;
        }

        internal static int GetFitWidthButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).FitWidthButtonID;
        }

        internal static void SetWholePageButtonID(object data, int value)
        {
            ((PdfModuleData)data).WholePageButtonID = value;
        }

        internal static int GetWholePageButtonID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).WholePageButtonID;
        }

        internal static void SetPdfTransitionID(object data, int value)
        {
            ((PdfModuleData)data).TransitionID = value;
        }

        internal static int GetPdfTransitionID(object record)
        {
            return ((global::PdfViewer.PdfViewerState)record).TransitionID;
        }

        internal static void SetMessageBoardModuleID(object data, int value)
        {
            ((MessageBoardModuleData)data).MessageBoardModuleID = value;
        }

        internal static int GetMessageBoardModuleID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).MessageBoardModuleID;
        }

        internal static void SetMessageBoardModuleName(object data, object value)
        {
            ((MessageBoardModuleData)data).MessageBoardModuleName = (string)value;
        }

        internal static object GetMessageBoardModuleName(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).MessageBoardModuleName;
        }

        internal static void SetMessageBoardModulePageID(object data, int value)
        {
            ((MessageBoardModuleData)data).PageID = value;
        }

        internal static int GetMessageBoardPageID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).PageID;
        }

        internal static void SetMessageBoardModuleLeft(object data, double value)
        {
            ((MessageBoardModuleData)data).MessageBoardModuleLeft = value;
        }

        internal static int GetMessageBoardModuleLeft(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).MessageBoardModuleLeft;
        }

        internal static void SetMessageBoardModuleTop(object data, double value)
        {
            ((MessageBoardModuleData)data).MessageBoardModuleTop = value;
        }

        internal static int GetMessageBoardModuleTop(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).MessageBoardModuleTop;
        }

        internal static void SetMessageBoardID(object data, int value)
        {
            ((MessageBoardModuleData)data).MessageBoardID = value;
        }

        internal static int GetMessageBoardID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).MessageBoardID;
        }

        internal static void SetUndoButtonID(object data, int value)
        {
            ((MessageBoardModuleData)data).UndoButtonID = value;
        }

        internal static int GetUndoButtonID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).UndoButtonID;
        }

        internal static void SetRedoButtonID(object data, int value)
        {
            ((MessageBoardModuleData)data).RedoButtonID = value;
        }

        internal static int GetRedoButtonID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).RedoButtonID;
        }

        internal static void SetClearButtonID(object data, int value)
        {
            ((MessageBoardModuleData)data).ClearButtonID = value;
        }

        internal static int GetClearButtonID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).ClearButtonID;
        }

        internal static void SetSaveButtonID(object data, int value)
        {
            ((MessageBoardModuleData)data).SaveButtonID = value;
        }

        internal static int GetSaveButtonID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).SaveButtonID;
        }

        internal static void SetColorButtonID(object data, int value)
        {
            ((MessageBoardModuleData)data).ColorButtonID = value;
        }

        internal static int GetColorButtonID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).ColorButtonID;
        }

        internal static void SetMessageBoardModuleTransitionID(object data, int value)
        {
            ((MessageBoardModuleData)data).TransitionID = value;
        }

        internal static int GetMessageBoardTransitionID(object record)
        {
            return ((global::MessageBoardPages.ModuleRecord)record).TransitionID;
        }
    }
}
