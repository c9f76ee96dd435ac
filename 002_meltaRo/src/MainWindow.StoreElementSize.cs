/*
 * Copies one designer element's current size and canvas position from its WPF control back into
 * its data record, so the stored page data matches what is shown on the canvas. ApplyElementData
 * first confirms that the type and ID pair exists in ElementList. It then gets the record's index
 * in the per-type list from a FindXxxIndex helper and finds the control by a name made of a type
 * prefix plus the ID. Width, Height and the Canvas Left/Top attached values are read from that
 * control. Last, it sets mblnPageDataChanged and closeReason.
 */
using meltaRo.DataClass;
using System.Windows;
using System.Windows.Controls;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stores the on-screen geometry of the element identified by elementType and DataId into
        /// its per-type record. If no entry in ElementList matches both values, nothing is copied
        /// and mblnPageDataChanged is left unchanged, but closeReason is still set to true.
        /// </summary>
        private void ApplyElementData(ElementTypes elementType, int DataId)
        {
            // This is a linear search over ElementList; it ends at the first entry whose type and
            // ID both match.
            for (int i = 0; i < ElementList.Count; i++)
            {
                
                // Both the type and the ID must match, because the same ID number can be used by
                // elements of different types. For example, Button 3 and Picture 3 are separate
                // entries.
                if (ElementList[i].ElementType == elementType && ElementList[i].ElementID == DataId)
                {
                    // The cases share one pattern. The record index comes from the type's Find
                    // helper, and the control name is "designerItem" plus the type name plus the
                    // ID. For example, Video with ID 12 looks up "designerItemVideo12".
                    switch (elementType)
                    {
                        case ElementTypes.Button:
                            // This is an index into ButtonList, not into ElementList. The two
                            // lists are kept separately, so their positions for the same element
                            // can differ.
                            int intBI = FindButtonIndex(ElementList[i].ElementID);
                            string objButtonName = "designerItemButton" + ElementList[i].ElementID.ToString();
                            // FindName looks the control up by its registered name in the window's
                            // name scope. If no control has that name, it returns null, and the
                            // type check below then skips the copy.
                            object objButtonContentrol = this.FindName(objButtonName);
                            // The copy runs only if the named object is a ContentControl. If it is
                            // missing or of another type, the record keeps its old geometry.
                            if (objButtonContentrol is ContentControl)
                            {
                                ContentControl ccButton = objButtonContentrol as ContentControl;
                                // Width and Height are the values set on the control, not
                                // ActualWidth and ActualHeight. If a size was never set
                                // explicitly, these values are NaN.
                                ButtonList[intBI].ButtonWidth = ccButton.Width;
                                ButtonList[intBI].ButtonHeight = ccButton.Height;
                                // Canvas.GetLeft and Canvas.GetTop read the attached Canvas
                                // properties of the control. Each returns NaN if that property was
                                // never set.
                                ButtonList[intBI].ButtonLeft = Canvas.GetLeft(ccButton);
                                ButtonList[intBI].ButtonTop = Canvas.GetTop(ccButton);
                            }
                            // The page is marked as changed even when the control was not found
                            // and nothing was copied.
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Picture:
                            // This follows the Button case, reading into PictureList through
                            // FindPictureIndex with the "designerItemPicture" prefix.
                            int intPI = FindPictureIndex(ElementList[i].ElementID);
                            string objPictureName = "designerItemPicture" + ElementList[i].ElementID.ToString();
                            object objPictureContentrol = this.FindName(objPictureName);
                            if (objPictureContentrol is ContentControl)
                            {
                                ContentControl ccPicture = objPictureContentrol as ContentControl;
                                PictureList[intPI].PictureWidth = ccPicture.Width;
                                PictureList[intPI].PictureHeight = ccPicture.Height;
                                PictureList[intPI].PictureLeft = Canvas.GetLeft(ccPicture);
                                PictureList[intPI].PictureTop = Canvas.GetTop(ccPicture);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.TextBlock:
                            // This is the same pattern for TextBlock records, using the
                            // "designerItemTextBlock" prefix.
                            int intTBI = FindTextBlockIndex(ElementList[i].ElementID);
                            string objTextBlockName = "designerItemTextBlock" + ElementList[i].ElementID.ToString();
                            object objTextBlockContentrol = this.FindName(objTextBlockName);
                            if (objTextBlockContentrol is ContentControl)
                            {
                                ContentControl ccTextBlock = objTextBlockContentrol as ContentControl;
                                TextBlockList[intTBI].TextBlockWidth = ccTextBlock.Width;
                                TextBlockList[intTBI].TextBlockHeight = ccTextBlock.Height;
                                TextBlockList[intTBI].TextBlockLeft = Canvas.GetLeft(ccTextBlock);
                                TextBlockList[intTBI].TextBlockTop = Canvas.GetTop(ccTextBlock);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Video:
                            // This is the same pattern for Video records, using the
                            // "designerItemVideo" prefix.
                            int intVI = FindVideoIndex(ElementList[i].ElementID);
                            string objVideoName = "designerItemVideo" + ElementList[i].ElementID.ToString();
                            object objVideoContentrol = this.FindName(objVideoName);
                            if (objVideoContentrol is ContentControl)
                            {
                                ContentControl ccVideo = objVideoContentrol as ContentControl;
                                VideoList[intVI].VideoWidth = ccVideo.Width;
                                VideoList[intVI].VideoHeight = ccVideo.Height;
                                VideoList[intVI].VideoLeft = Canvas.GetLeft(ccVideo);
                                VideoList[intVI].VideoTop = Canvas.GetTop(ccVideo);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Web:
                            // This is the same pattern for Web records, using the
                            // "designerItemWeb" prefix.
                            int intWI = FindWebIndex(ElementList[i].ElementID);
                            string objWebName = "designerItemWeb" + ElementList[i].ElementID.ToString();
                            object objWebContentrol = this.FindName(objWebName);
                            if (objWebContentrol is ContentControl)
                            {
                                ContentControl ccWeb = objWebContentrol as ContentControl;
                                WebList[intWI].WebWidth = ccWeb.Width;
                                WebList[intWI].WebHeight = ccWeb.Height;
                                WebList[intWI].WebLeft = Canvas.GetLeft(ccWeb);
                                WebList[intWI].WebTop = Canvas.GetTop(ccWeb);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Pdf:
                            // This is the same pattern for Pdf records, using the
                            // "designerItemPdf" prefix.
                            int intPdfI = FindPdfIndex(ElementList[i].ElementID);
                            string objPdfName = "designerItemPdf" + ElementList[i].ElementID.ToString();
                            object objPdfContentrol = this.FindName(objPdfName);
                            if (objPdfContentrol is ContentControl)
                            {
                                ContentControl ccPdf = objPdfContentrol as ContentControl;
                                PdfList[intPdfI].PdfWidth = ccPdf.Width;
                                PdfList[intPdfI].PdfHeight = ccPdf.Height;
                                PdfList[intPdfI].PdfLeft = Canvas.GetLeft(ccPdf);
                                PdfList[intPdfI].PdfTop = Canvas.GetTop(ccPdf);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Flash:
                            // This is the same pattern for Flash records, using the
                            // "designerItemFlash" prefix.
                            int intFI = FindFlashIndex(ElementList[i].ElementID);
                            string objFlashName = "designerItemFlash" + ElementList[i].ElementID.ToString();
                            object objFlashContentrol = this.FindName(objFlashName);
                            if (objFlashContentrol is ContentControl)
                            {
                                ContentControl ccFlash = objFlashContentrol as ContentControl;
                                FlashList[intFI].FlashWidth = ccFlash.Width;
                                FlashList[intFI].FlashHeight = ccFlash.Height;
                                FlashList[intFI].FlashLeft = Canvas.GetLeft(ccFlash);
                                FlashList[intFI].FlashTop = Canvas.GetTop(ccFlash);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Gif:
                            // This is the same pattern for Gif records, using the
                            // "designerItemGif" prefix.
                            int intGI = FindGifIndex(ElementList[i].ElementID);
                            string objGifName = "designerItemGif" + ElementList[i].ElementID.ToString();
                            object objGifContentrol = this.FindName(objGifName);
                            if (objGifContentrol is ContentControl)
                            {
                                ContentControl ccGif = objGifContentrol as ContentControl;
                                GifList[intGI].GifWidth = ccGif.Width;
                                GifList[intGI].GifHeight = ccGif.Height;
                                GifList[intGI].GifLeft = Canvas.GetLeft(ccGif);
                                GifList[intGI].GifTop = Canvas.GetTop(ccGif);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.MessageBoard:
                            // The MessageBoard case copies geometry like the other cases. It
                            // differs in one step: it also calls CenterTextBlock after the copy.
                            int intmmbI = FindMessageBoardIndex(ElementList[i].ElementID);
                            string objMessageBoardName = "designerItemMessageBoard" + ElementList[i].ElementID.ToString();
                            object objMessageBoardContentrol = this.FindName(objMessageBoardName);
                            if (objMessageBoardContentrol is ContentControl)
                            {
                                ContentControl ccMessageBoard = objMessageBoardContentrol as ContentControl;
                                MessageBoardList[intmmbI].MessageBoardWidth = ccMessageBoard.Width;
                                MessageBoardList[intmmbI].MessageBoardHeight = ccMessageBoard.Height;
                                MessageBoardList[intmmbI].MessageBoardLeft = Canvas.GetLeft(ccMessageBoard);
                                MessageBoardList[intmmbI].MessageBoardTop = Canvas.GetTop(ccMessageBoard);
                                // CenterTextBlock is called only after the new width, height and
                                // position are stored, and only when the control was found.
                                CenterTextBlock(ElementList[i].ElementID);
                            }
                            mblnPageDataChanged = true;
                            break;
                        // Element types without a case copy nothing and leave mblnPageDataChanged
                        // unchanged. The outer loop still stops after the match.
                        default:
                            break;
                    }
                    // This break ends the for loop, not the switch, so only the first matching
                    // ElementList entry is processed.
                    break;
                }
            }
            // This line runs after the search whether or not any element matched.
            closeReason = true;
        }
    }
}
