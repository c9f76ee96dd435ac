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
        private void ApplyElementData(ElementTypes e, int DataId)
        {
            for (int i = 0; i < ElementList.Count; i++)
            {
                
                if (ElementList[i].ElementType == e && ElementList[i].DataId == DataId)
                {
                    switch (e)
                    {
                        case ElementTypes.Button:
                            int intBI = FindButtonIndex(ElementList[i].DataId);
                            string objButtonName = "Button" + ElementList[i].DataId.ToString();
                            object objButtonContentrol = this.FindName(objButtonName);
                            if (objButtonContentrol is ContentControl)
                            {
                                ContentControl ccButton = objButtonContentrol as ContentControl;
                                ButtonList[intBI].Width = ccButton.Width;
                                ButtonList[intBI].Height = ccButton.Height;
                                ButtonList[intBI].Left = Canvas.GetLeft(ccButton);
                                ButtonList[intBI].Top = Canvas.GetTop(ccButton);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Picture:
                            int intPI = FindPictureIndex(ElementList[i].DataId);
                            string objPictureName = "Picture" + ElementList[i].DataId.ToString();
                            object objPictureContentrol = this.FindName(objPictureName);
                            if (objPictureContentrol is ContentControl)
                            {
                                ContentControl ccPicture = objPictureContentrol as ContentControl;
                                PictureList[intPI].Width = ccPicture.Width;
                                PictureList[intPI].Height = ccPicture.Height;
                                PictureList[intPI].Left = Canvas.GetLeft(ccPicture);
                                PictureList[intPI].Top = Canvas.GetTop(ccPicture);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.TextBlock:
                            int intTBI = FindTextBlockIndex(ElementList[i].DataId);
                            string objTextBlockName = "TextBlock" + ElementList[i].DataId.ToString();
                            object objTextBlockContentrol = this.FindName(objTextBlockName);
                            if (objTextBlockContentrol is ContentControl)
                            {
                                ContentControl ccTextBlock = objTextBlockContentrol as ContentControl;
                                TextBlockList[intTBI].Width = ccTextBlock.Width;
                                TextBlockList[intTBI].Height = ccTextBlock.Height;
                                TextBlockList[intTBI].Left = Canvas.GetLeft(ccTextBlock);
                                TextBlockList[intTBI].Top = Canvas.GetTop(ccTextBlock);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Video:
                            int intVI = FindVideoIndex(ElementList[i].DataId);
                            string objVideoName = "Video" + ElementList[i].DataId.ToString();
                            object objVideoContentrol = this.FindName(objVideoName);
                            if (objVideoContentrol is ContentControl)
                            {
                                ContentControl ccVideo = objVideoContentrol as ContentControl;
                                VideoList[intVI].Width = ccVideo.Width;
                                VideoList[intVI].Height = ccVideo.Height;
                                VideoList[intVI].Left = Canvas.GetLeft(ccVideo);
                                VideoList[intVI].Top = Canvas.GetTop(ccVideo);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Web:
                            int intWI = FindWebIndex(ElementList[i].DataId);
                            string objWebName = "Web" + ElementList[i].DataId.ToString();
                            object objWebContentrol = this.FindName(objWebName);
                            if (objWebContentrol is ContentControl)
                            {
                                ContentControl ccWeb = objWebContentrol as ContentControl;
                                WebList[intWI].Width = ccWeb.Width;
                                WebList[intWI].Height = ccWeb.Height;
                                WebList[intWI].Left = Canvas.GetLeft(ccWeb);
                                WebList[intWI].Top = Canvas.GetTop(ccWeb);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Pdf:
                            int intPdfI = FindPdfIndex(ElementList[i].DataId);
                            string objPdfName = "Pdf" + ElementList[i].DataId.ToString();
                            object objPdfContentrol = this.FindName(objPdfName);
                            if (objPdfContentrol is ContentControl)
                            {
                                ContentControl ccPdf = objPdfContentrol as ContentControl;
                                PdfList[intPdfI].Width = ccPdf.Width;
                                PdfList[intPdfI].Height = ccPdf.Height;
                                PdfList[intPdfI].Left = Canvas.GetLeft(ccPdf);
                                PdfList[intPdfI].Top = Canvas.GetTop(ccPdf);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Flash:
                            int intFI = FindFlashIndex(ElementList[i].DataId);
                            string objFlashName = "Flash" + ElementList[i].DataId.ToString();
                            object objFlashContentrol = this.FindName(objFlashName);
                            if (objFlashContentrol is ContentControl)
                            {
                                ContentControl ccFlash = objFlashContentrol as ContentControl;
                                FlashList[intFI].Width = ccFlash.Width;
                                FlashList[intFI].Height = ccFlash.Height;
                                FlashList[intFI].Left = Canvas.GetLeft(ccFlash);
                                FlashList[intFI].Top = Canvas.GetTop(ccFlash);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.Gif:
                            int intGI = FindGifIndex(ElementList[i].DataId);
                            string objGifName = "Gif" + ElementList[i].DataId.ToString();
                            object objGifContentrol = this.FindName(objGifName);
                            if (objGifContentrol is ContentControl)
                            {
                                ContentControl ccGif = objGifContentrol as ContentControl;
                                GifList[intGI].Width = ccGif.Width;
                                GifList[intGI].Height = ccGif.Height;
                                GifList[intGI].Left = Canvas.GetLeft(ccGif);
                                GifList[intGI].Top = Canvas.GetTop(ccGif);
                            }
                            mblnPageDataChanged = true;
                            break;
                        case ElementTypes.MessageBoard:
                            int intmmbI = FindMessageBoardIndex(ElementList[i].DataId);
                            string objMessageBoardName = "MessageBoard" + ElementList[i].DataId.ToString();
                            object objMessageBoardContentrol = this.FindName(objMessageBoardName);
                            if (objMessageBoardContentrol is ContentControl)
                            {
                                ContentControl ccMessageBoard = objMessageBoardContentrol as ContentControl;
                                MessageBoardList[intmmbI].Width = ccMessageBoard.Width;
                                MessageBoardList[intmmbI].Height = ccMessageBoard.Height;
                                MessageBoardList[intmmbI].Left = Canvas.GetLeft(ccMessageBoard);
                                MessageBoardList[intmmbI].Top = Canvas.GetTop(ccMessageBoard);
                                CenterTextBlock(ElementList[i].DataId);
                            }
                            mblnPageDataChanged = true;
                            break;
                        default:
                            break;
                    }
                    break;
                }
            }
            closeReason = true;
        }
    }
}
