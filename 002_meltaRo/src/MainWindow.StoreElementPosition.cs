/*
 * Copies an element's current position on the design canvas back into that element's data record,
 * and flags the page as changed and due for a refresh. DoElementSizeChanged is the entry point: it
 * passes through only while the closeReason flag is set, then clears the flag and runs
 * ApplyElementData synchronously on the dispatcher at Background priority. ApplyElementContent
 * looks the element up in ElementList by type and ID. It then finds the matching per-type data
 * record and the named ContentControl on the canvas, and copies Canvas.Left and Canvas.Top into
 * the record. All thirteen handled types follow the same three-step pattern.
 */
using System.Windows;
using System.Windows.Controls;

namespace meltaRo
{
    /// <summary>
    ///     MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
		/// <summary>
		/// Acts only on calls made while closeReason is true, so each time the flag is set, at most
		/// one size change is forwarded to ApplyElementData.
		/// </summary>
		public void DoElementSizeChanged(ElementTypes et, int intElementID)
		{
			if (closeReason)
			{
				// The flag is cleared before the dispatch, so later calls are ignored until other
				// code sets closeReason to true again.
				closeReason = false;
				ProcessUpdateElement p = ApplyElementData;
				// Dispatcher.Invoke blocks until the delegate has run on the UI thread. At
				// Background priority, queued work of higher priority, such as layout and
				// rendering, is processed first.
				Dispatcher.Invoke(
					System.Windows.Threading.DispatcherPriority.Background,
					p,
					et, intElementID);
			}
		}

		/// <summary>
		/// Writes the canvas position of one element into its data record, sets
		/// mblnPageDataChanged, and always sets IsRefreshPending on exit.
		/// </summary>
		private void ApplyElementContent(ElementTypes et, int intElementID)
		{
			// A linear scan, so the cost grows with the number of elements on the page.
			for (int i = 0; i < ElementList.Count; i++)
			{
				// An element matches only if both its type and its ID are equal, so the same ID
				// used under two types does not collide.
				if (ElementList[i].ElementType == et && ElementList[i].ElementID == intElementID)
				{
					switch (et)
					{
						// Each case gets the record's index from the per-type Find method. It then
						// looks up the canvas control by name: for type Button and ID 7, the name
						// is "designerItemButton7".
						case ElementTypes.Button:
							int intButtonIndex = FindButtonIndex(intElementID);
							ContentControl grbButton = FindName("designerItemButton" + intElementID) as ContentControl;
							// When no control with that name exists, the record keeps its old
							// position, but the page is still marked as changed below.
							if (grbButton != null)
							{
								// Canvas.GetLeft and Canvas.GetTop return NaN for a control whose
								// Canvas.Left or Canvas.Top was never set, and that value is
								// stored as is.
								SetButtonDataLeft(ButtonList[intButtonIndex], Canvas.GetLeft(grbButton));
								SetButtonDataTop(ButtonList[intButtonIndex], Canvas.GetTop(grbButton));
							}
							// Set whether or not the control was found, so any element that
							// matches in ElementList marks the page as changed.
							mblnPageDataChanged = true;
							break;

						// The remaining cases repeat the Button steps, each with its own Find
						// method, name prefix, list and setters.
						case ElementTypes.Picture:
							int intPictureIndex = FindPictureIndex(intElementID);
							ContentControl grbPicture = FindName("designerItemPicture" + intElementID) as ContentControl;
							if (grbPicture != null)
							{
								SetPictureDataLeft(PictureList[intPictureIndex], Canvas.GetLeft(grbPicture));
								SetPictureDataTop(PictureList[intPictureIndex], Canvas.GetTop(grbPicture));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.TextBlock:
							int intTextBlockIndex = FindTextBlockIndex(intElementID);
							ContentControl grbTextBlock = FindName("designerItemTextBlock" + intElementID) as ContentControl;
							if (grbTextBlock != null)
							{
								SetTextBlockDataLeft(TextBlockList[intTextBlockIndex], Canvas.GetLeft(grbTextBlock));
								SetTextBlockDataTop(TextBlockList[intTextBlockIndex], Canvas.GetTop(grbTextBlock));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.Video:
							int intVideoIndex = FindVideoIndex(intElementID);
							ContentControl grbVideo = FindName("designerItemVideo" + intElementID) as ContentControl;
							if (grbVideo != null)
							{
								SetVideoDataLeft(VideoList[intVideoIndex], Canvas.GetLeft(grbVideo));
								SetVideoDataTop(VideoList[intVideoIndex], Canvas.GetTop(grbVideo));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.Web:
							int intWebIndex = FindWebIndex(intElementID);
							ContentControl grbWeb = FindName("designerItemWeb" + intElementID) as ContentControl;
							if (grbWeb != null)
							{
								SetWebDataLeft(WebList[intWebIndex], Canvas.GetLeft(grbWeb));
								SetWebDataTop(WebList[intWebIndex], Canvas.GetTop(grbWeb));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.Pdf:
							int intPdfIndex = FindPdfIndex(intElementID);
							ContentControl grbPdf = FindName("designerItemPdf" + intElementID) as ContentControl;
							if (grbPdf != null)
							{
								SetPdfDataLeft(PdfList[intPdfIndex], Canvas.GetLeft(grbPdf));
								SetPdfDataTop(PdfList[intPdfIndex], Canvas.GetTop(grbPdf));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.Flash:
							int intFlashIndex = FindFlashIndex(intElementID);
							ContentControl grbFlash = FindName("designerItemFlash" + intElementID) as ContentControl;
							if (grbFlash != null)
							{
								SetFlashDataLeft(FlashList[intFlashIndex], Canvas.GetLeft(grbFlash));
								SetFlashDataTop(FlashList[intFlashIndex], Canvas.GetTop(grbFlash));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.Gif:
							int intGifIndex = FindGifIndex(intElementID);
							ContentControl grbGif = FindName("designerItemGif" + intElementID) as ContentControl;
							if (grbGif != null)
							{
								SetGifDataLeft(GifList[intGifIndex], Canvas.GetLeft(grbGif));
								SetGifDataTop(GifList[intGifIndex], Canvas.GetTop(grbGif));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.MessageBoard:
							int intMessageBoardIndex = FindMessageBoardIndex(intElementID);
							ContentControl grbMessageBoard = FindName("designerItemMessageBoard" + intElementID) as ContentControl;
							if (grbMessageBoard != null)
							{
								SetMessageBoardDataLeft(MessageBoardList[intMessageBoardIndex], Canvas.GetLeft(grbMessageBoard));
								SetMessageBoardDataTop(MessageBoardList[intMessageBoardIndex], Canvas.GetTop(grbMessageBoard));
							}
							mblnPageDataChanged = true;
							break;

						// This case reads PictureGalleryModuleList but writes through the
						// SetPictureGallery setters.
						case ElementTypes.PictureGalleryModule:
							int intPictureGalleryModuleIndex = FindPictureGalleryModuleIndex(intElementID);
							ContentControl grbPictureGalleryModule = FindName("designerItemPictureGalleryModule" + intElementID) as ContentControl;
							if (grbPictureGalleryModule != null)
							{
								SetPictureGalleryDataLeft(PictureGalleryModuleList[intPictureGalleryModuleIndex], Canvas.GetLeft(grbPictureGalleryModule));
								SetPictureGalleryDataTop(PictureGalleryModuleList[intPictureGalleryModuleIndex], Canvas.GetTop(grbPictureGalleryModule));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.VideoGalleryModule:
							int intVideoGalleryModuleIndex = FindVideoGalleryModuleIndex(intElementID);
							ContentControl grbVideoGalleryModule = FindName("designerItemVideoGalleryModule" + intElementID) as ContentControl;
							if (grbVideoGalleryModule != null)
							{
								SetVideoGalleryDataLeft(VideoGalleryModuleList[intVideoGalleryModuleIndex], Canvas.GetLeft(grbVideoGalleryModule));
								SetVideoGalleryDataTop(VideoGalleryModuleList[intVideoGalleryModuleIndex], Canvas.GetTop(grbVideoGalleryModule));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.WebModule:
							int intWebModuleIndex = FindWebModuleIndex(intElementID);
							ContentControl grbWebModule = FindName("designerItemWebModule" + intElementID) as ContentControl;
							if (grbWebModule != null)
							{
								SetWebModuleDataLeft(WebModuleList[intWebModuleIndex], Canvas.GetLeft(grbWebModule));
								SetWebModuleDataTop(WebModuleList[intWebModuleIndex], Canvas.GetTop(grbWebModule));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.PdfModule:
							int intPdfModuleIndex = FindPdfModuleIndex(intElementID);
							ContentControl grbPdfModule = FindName("designerItemPdfModule" + intElementID) as ContentControl;
							if (grbPdfModule != null)
							{
								SetPdfModuleDataLeft(PdfModuleList[intPdfModuleIndex], Canvas.GetLeft(grbPdfModule));
								SetPdfModuleDataTop(PdfModuleList[intPdfModuleIndex], Canvas.GetTop(grbPdfModule));
							}
							mblnPageDataChanged = true;
							break;

						case ElementTypes.MessageBoardModule:
							int intMessageBoardModuleIndex = FindMessageBoardModuleIndex(intElementID);
							ContentControl grbMessageBoardModule = FindName("designerItemMessageBoardModule" + intElementID) as ContentControl;
							if (grbMessageBoardModule != null)
							{
								SetMessageBoardModuleDataLeft(MessageBoardModuleList[intMessageBoardModuleIndex], Canvas.GetLeft(grbMessageBoardModule));
								SetMessageBoardModuleDataTop(MessageBoardModuleList[intMessageBoardModuleIndex], Canvas.GetTop(grbMessageBoardModule));
							}
							mblnPageDataChanged = true;
							break;
					}
					// Stops the scan at the first match, so a later duplicate entry in ElementList
					// is never updated. A matched type with no case leaves every record and the
					// changed flag untouched.
					break;
				}
			}
			// Runs even when no element matched, so every call requests a refresh.
			IsRefreshPending = true;
		}
	}
}
