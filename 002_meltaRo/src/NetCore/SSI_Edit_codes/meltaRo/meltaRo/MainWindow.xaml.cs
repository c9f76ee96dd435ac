using System.Windows;
using CefSharp;
using CefSharp.Wpf;
using WpfAnimatedGif;
using Image = System.Windows.Controls.Image;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        private void DrawGifItem(int id)
        {
            cvPage.UnregisterName(DecryptString(86390) + id.ToString());
            cvPage.UnregisterName(DecryptString(86368) + id.ToString());
            cvPage.UnregisterName(DecryptString(86410) + id.ToString());
        }

        private void DrawMessageBoardItem(int id)
        {
            cvPage.UnregisterName(DecryptString(86250) + id.ToString());
            cvPage.UnregisterName(DecryptString(86204) + id.ToString());
            cvPage.UnregisterName(DecryptString(86164) + id.ToString());
            cvPage.UnregisterName(DecryptString(86296) + id.ToString());
        }

        private void DrawPictureGalleryModule(int id)
        {
            cvPage.UnregisterName(DecryptString(84594) + id.ToString());
            cvPage.UnregisterName(DecryptString(84650) + id.ToString());
        }

        private void DrawVideoGalleryModule(int id)
        {
            cvPage.UnregisterName(DecryptString(84770) + id.ToString());
            cvPage.UnregisterName(DecryptString(84822) + id.ToString());
        }

        private void DrawWebModule(int id)
        {
            cvPage.UnregisterName(DecryptString(84932) + id.ToString());
            cvPage.UnregisterName(DecryptString(84966) + id.ToString());
        }

        private void DrawPdfModule(int id)
        {
            cvPage.UnregisterName(DecryptString(85054) + id.ToString());
            cvPage.UnregisterName(DecryptString(85088) + id.ToString());
        }

        private void DrawMessageBoardModule(int id)
        {
            cvPage.UnregisterName(DecryptString(85180) + id.ToString());
            cvPage.UnregisterName(DecryptString(85232) + id.ToString());
        }

        private void ReleaseVideos()
        {
            if (VideoList == null)
            {
                return;
            }

            for (int i = 0; i < VideoList.Count; i++)
            {
                if (VideoList[i].VideoPlayer != null)
                {
                    StopMediaPlayer(VideoList[i].VideoPlayer);
                    CloseMediaPlayer(VideoList[i].VideoPlayer);
                }
            }
        }

        private void RenderPage()
        {
            ReleaseVideos();

            for (int i = 0; i < ButtonList.Count; i++)
            {
                ShowCanvasDimensions(ButtonList[i].ButtonID);
            }

            for (int i = 0; i < PictureList.Count; i++)
            {
                ShowCanvasOffsets(PictureList[i].PictureID);
            }

            for (int i = 0; i < TextBlockList.Count; i++)
            {
                ShowCanvasAlignment(TextBlockList[i].TextBlockID);
            }

            for (int i = 0; i < VideoList.Count; i++)
            {
                ShowCanvasPosition(VideoList[i].VideoID);
            }

            for (int i = 0; i < WebList.Count; i++)
            {
                string webName = DecryptString(85838) + WebList[i].WebID.ToString();
                object web = FindName(webName);
                if (web is ChromiumWebBrowser)
                {
                    try
                    {
                        (web as ChromiumWebBrowser).GetBrowser().CloseBrowser(true);
                    }
                    catch
                    {
                    }
                }
                ShowCanvasBounds(WebList[i].WebID);
            }

            for (int i = 0; i < PdfList.Count; i++)
            {
                ShowCanvasScale(PdfList[i].PdfID);
            }

            for (int i = 0; i < FlashList.Count; i++)
            {
                string flashName = DecryptString(86074) + FlashList[i].FlashID.ToString();
                object flash = FindName(flashName);
                if (flash is ChromiumWebBrowser)
                {
                    try
                    {
                        (flash as ChromiumWebBrowser).GetBrowser().CloseBrowser(true);
                    }
                    catch
                    {
                    }
                }
                ShowCanvasRotation(FlashList[i].FlashID);
            }

            for (int i = 0; i < GifList.Count; i++)
            {
                string gifName = DecryptString(86390) + GifList[i].GifID.ToString();
                object gif = FindName(gifName);
                if (gif is Image)
                {
                    ImageBehavior.SetAnimatedSource(gif as Image, null);
                }
                DrawGifItem(GifList[i].GifID);
            }

            for (int i = 0; i < MessageBoardList.Count; i++)
            {
                DrawMessageBoardItem(MessageBoardList[i].MessageBoardID);
            }

            for (int i = 0; i < PictureGalleryModuleList.Count; i++)
            {
                DrawPictureGalleryModule(GetDataPictureGalleryModuleId(PictureGalleryModuleList[i]));
            }

            for (int i = 0; i < VideoGalleryModuleList.Count; i++)
            {
                DrawVideoGalleryModule(GetVideoGalleryModuleId(VideoGalleryModuleList[i]));
            }

            for (int i = 0; i < WebModuleList.Count; i++)
            {
                DrawWebModule(WebModuleList[i].WebModuleID);
            }

            for (int i = 0; i < PdfModuleList.Count; i++)
            {
                DrawPdfModule(PdfModuleList[i].PdfModuleID);
            }

            for (int i = 0; i < MessageBoardModuleList.Count; i++)
            {
                DrawMessageBoardModule(MessageBoardModuleList[i].MessageBoardModuleID);
            }

            cvPage.Children.Clear();
            ResetCanvasProperty(cvPage, GetCanvasDefault());
            panPage.Caption = "";

            ButtonList.Clear();
            PictureList.Clear();
            TextBlockList.Clear();
            VideoList.Clear();
            WebList.Clear();
            PdfList.Clear();
            FlashList.Clear();
            GifList.Clear();
            MessageBoardList.Clear();
            PictureGalleryModuleList.Clear();
            VideoGalleryModuleList.Clear();
            WebModuleList.Clear();
            PdfModuleList.Clear();
            MessageBoardModuleList.Clear();
            ElementList.Clear();

            ClearTextEditor(cmbElement);
            DeleteTempFiles();
        }
    }

}
