using System.Windows;
using CefSharp;
using CefSharp.Wpf;
using WpfAnimatedGif;
using Image = System.Windows.Controls.Image;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        private void DrawGifItem(int e)
        {
            cvPage.UnregisterName(DecryptString(86390) + e.ToString());
            cvPage.UnregisterName(DecryptString(86368) + e.ToString());
            cvPage.UnregisterName(DecryptString(86410) + e.ToString());
        }

        private void DrawMessageBoardItem(int e)
        {
            cvPage.UnregisterName(DecryptString(86250) + e.ToString());
            cvPage.UnregisterName(DecryptString(86204) + e.ToString());
            cvPage.UnregisterName(DecryptString(86164) + e.ToString());
            cvPage.UnregisterName(DecryptString(86296) + e.ToString());
        }

        private void DrawPictureGalleryModule(int e)
        {
            cvPage.UnregisterName(DecryptString(84594) + e.ToString());
            cvPage.UnregisterName(DecryptString(84650) + e.ToString());
        }

        private void DrawVideoGalleryModule(int e)
        {
            cvPage.UnregisterName(DecryptString(84770) + e.ToString());
            cvPage.UnregisterName(DecryptString(84822) + e.ToString());
        }

        private void DrawWebModule(int e)
        {
            cvPage.UnregisterName(DecryptString(84932) + e.ToString());
            cvPage.UnregisterName(DecryptString(84966) + e.ToString());
        }

        private void DrawPdfModule(int e)
        {
            cvPage.UnregisterName(DecryptString(85054) + e.ToString());
            cvPage.UnregisterName(DecryptString(85088) + e.ToString());
        }

        private void DrawMessageBoardModule(int e)
        {
            cvPage.UnregisterName(DecryptString(85180) + e.ToString());
            cvPage.UnregisterName(DecryptString(85232) + e.ToString());
        }

        private void ReleaseVideos()
        {
            if (VideoList == null)
            {
                return;
            }

            for (int e = 0; e < VideoList.Count; e++)
            {
                if (VideoList[e].VideoPlayer != null)
                {
                    StopMediaPlayer(VideoList[e].VideoPlayer);
                    CloseMediaPlayer(VideoList[e].VideoPlayer);
                }
            }
        }

        private void RenderPage()
        {
            ReleaseVideos();

            for (int e = 0; e < ButtonList.Count; e++)
            {
                ShowCanvasDimensions(ButtonList[e].ButtonID);
            }

            for (int o = 0; o < PictureList.Count; o++)
            {
                ShowCanvasOffsets(PictureList[o].PictureID);
            }

            for (int z = 0; z < TextBlockList.Count; z++)
            {
                ShowCanvasAlignment(TextBlockList[z].TextBlockID);
            }

            for (int aa = 0; aa < VideoList.Count; aa++)
            {
                ShowCanvasPosition(VideoList[aa].VideoID);
            }

            for (int ab = 0; ab < WebList.Count; ab++)
            {
                string webName = DecryptString(85838) + WebList[ab].WebID.ToString();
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
                ShowCanvasBounds(WebList[ab].WebID);
            }

            for (int af = 0; af < PdfList.Count; af++)
            {
                ShowCanvasScale(PdfList[af].PdfID);
            }

            for (int ag = 0; ag < FlashList.Count; ag++)
            {
                string flashName = DecryptString(86074) + FlashList[ag].FlashID.ToString();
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
                ShowCanvasRotation(FlashList[ag].FlashID);
            }

            for (int aj = 0; aj < GifList.Count; aj++)
            {
                string gifName = DecryptString(86390) + GifList[aj].GifID.ToString();
                object gif = FindName(gifName);
                if (gif is Image)
                {
                    ImageBehavior.SetAnimatedSource(gif as Image, null);
                }
                DrawGifItem(GifList[aj].GifID);
            }

            for (int am = 0; am < MessageBoardList.Count; am++)
            {
                DrawMessageBoardItem(MessageBoardList[am].MessageBoardID);
            }

            for (int an = 0; an < PictureGalleryModuleList.Count; an++)
            {
                DrawPictureGalleryModule(GetDataPictureGalleryModuleId(PictureGalleryModuleList[an]));
            }

            for (int ao = 0; ao < VideoGalleryModuleList.Count; ao++)
            {
                DrawVideoGalleryModule(GetVideoGalleryModuleId(VideoGalleryModuleList[ao]));
            }

            for (int ap = 0; ap < WebModuleList.Count; ap++)
            {
                DrawWebModule(WebModuleList[ap].WebModuleID);
            }

            for (int aq = 0; aq < PdfModuleList.Count; aq++)
            {
                DrawPdfModule(PdfModuleList[aq].PdfModuleID);
            }

            for (int ar = 0; ar < MessageBoardModuleList.Count; ar++)
            {
                DrawMessageBoardModule(MessageBoardModuleList[ar].MessageBoardModuleID);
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
