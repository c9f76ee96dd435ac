/*
 * Tears down the page shown on the cvPage canvas so another page can be loaded. ClearPage walks
 * each per-type element list, releases live resources (media players, Chromium browsers, GIF
 * animations) and unregisters the XAML names each element was given. Each name is a prefix from
 * DecryptString followed by the element's numeric id. Only after that does it empty the canvas,
 * reset its background and caption, clear every list and delete temporary files.
 */
using System.Windows;
using CefSharp;
using CefSharp.Wpf;
using WpfAnimatedGif;
using Image = System.Windows.Controls.Image;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each Unregister helper rebuilds names as a DecryptString prefix plus the id, so prefixes
        /// and ids must match exactly what was registered on cvPage for the element with that id.
        /// </summary>
        private void UnregisterGifNames(int id)
        {
            cvPage.UnregisterName(DecryptString(86390) + id.ToString());
            cvPage.UnregisterName(DecryptString(86368) + id.ToString());
            cvPage.UnregisterName(DecryptString(86410) + id.ToString());
        }

        /// <summary>
        /// A message board element has four registered names, one more than a GIF.
        /// </summary>
        private void UnregisterMessageBoardNames(int id)
        {
            cvPage.UnregisterName(DecryptString(86250) + id.ToString());
            cvPage.UnregisterName(DecryptString(86204) + id.ToString());
            cvPage.UnregisterName(DecryptString(86164) + id.ToString());
            cvPage.UnregisterName(DecryptString(86296) + id.ToString());
        }

        private void UnregisterPictureGalleryModuleNames(int id)
        {
            cvPage.UnregisterName(DecryptString(84594) + id.ToString());
            cvPage.UnregisterName(DecryptString(84650) + id.ToString());
        }

        private void UnregisterVideoGalleryModuleNames(int id)
        {
            cvPage.UnregisterName(DecryptString(84770) + id.ToString());
            cvPage.UnregisterName(DecryptString(84822) + id.ToString());
        }

        private void UnregisterWebModuleNames(int id)
        {
            cvPage.UnregisterName(DecryptString(84932) + id.ToString());
            cvPage.UnregisterName(DecryptString(84966) + id.ToString());
        }

        private void UnregisterPdfModuleNames(int id)
        {
            cvPage.UnregisterName(DecryptString(85054) + id.ToString());
            cvPage.UnregisterName(DecryptString(85088) + id.ToString());
        }

        private void UnregisterMessageBoardModuleNames(int id)
        {
            cvPage.UnregisterName(DecryptString(85180) + id.ToString());
            cvPage.UnregisterName(DecryptString(85232) + id.ToString());
        }

        /// <summary>
        /// Walks VideoList and shuts down every attached player; entries without a player are
        /// skipped, and a null list returns at once.
        /// </summary>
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
                    // The player is stopped before it is closed.
                    StopMediaPlayer(VideoList[i].VideoPlayer);
                    CloseMediaPlayer(VideoList[i].VideoPlayer);
                }
            }
        }

        /// <summary>
        /// The order matters: resources are found by name and released, then names are
        /// unregistered, and only then are the canvas children and the lists cleared, since every
        /// loop reads ids from the lists.
        /// </summary>
        private void ClearPage()
        {
            // Videos are released before their elements are unregistered or removed from the
            // canvas.
            ReleaseVideos();

            for (int i = 0; i < ButtonList.Count; i++)
            {
                UnregisterButtonNames(ButtonList[i].ButtonID);
            }

            for (int i = 0; i < PictureList.Count; i++)
            {
                UnregisterPictureNames(PictureList[i].PictureID);
            }

            for (int i = 0; i < TextBlockList.Count; i++)
            {
                UnregisterTextBlockNames(TextBlockList[i].TextBlockID);
            }

            for (int i = 0; i < VideoList.Count; i++)
            {
                UnregisterVideoNames(VideoList[i].VideoID);
            }

            for (int i = 0; i < WebList.Count; i++)
            {
                // The browser is looked up by name before UnregisterWebNames runs, because after
                // that FindName can no longer resolve it.
                string webName = DecryptString(85838) + WebList[i].WebID.ToString();
                object web = FindName(webName);
                if (web is ChromiumWebBrowser)
                {
                    // Any exception from closing is swallowed, so one failing browser does not
                    // stop the rest of the page from being cleared.
                    try
                    {
                        (web as ChromiumWebBrowser).GetBrowser().CloseBrowser(true);
                    }
                    catch
                    {
                    }
                }
                UnregisterWebNames(WebList[i].WebID);
            }

            for (int i = 0; i < PdfList.Count; i++)
            {
                UnregisterPdfNames(PdfList[i].PdfID);
            }

            for (int i = 0; i < FlashList.Count; i++)
            {
                // Flash items are hosted in ChromiumWebBrowser controls too, so they are closed
                // the same way as web items.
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
                UnregisterFlashNames(FlashList[i].FlashID);
            }

            for (int i = 0; i < GifList.Count; i++)
            {
                // Uses the same prefix as the first name removed in UnregisterGifNames, so the
                // Image is found before that name is unregistered.
                string gifName = DecryptString(86390) + GifList[i].GifID.ToString();
                object gif = FindName(gifName);
                if (gif is Image)
                {
                    // Setting the animated source to null detaches the GIF animation from the
                    // Image before it is discarded.
                    ImageBehavior.SetAnimatedSource(gif as Image, null);
                }
                UnregisterGifNames(GifList[i].GifID);
            }

            for (int i = 0; i < MessageBoardList.Count; i++)
            {
                UnregisterMessageBoardNames(MessageBoardList[i].MessageBoardID);
            }

            for (int i = 0; i < PictureGalleryModuleList.Count; i++)
            {
                // Gallery module ids come from the Get helpers, not from an id field on the list
                // entry.
                UnregisterPictureGalleryModuleNames(GetDataPictureGalleryModuleId(PictureGalleryModuleList[i]));
            }

            for (int i = 0; i < VideoGalleryModuleList.Count; i++)
            {
                UnregisterVideoGalleryModuleNames(GetVideoGalleryModuleId(VideoGalleryModuleList[i]));
            }

            for (int i = 0; i < WebModuleList.Count; i++)
            {
                UnregisterWebModuleNames(WebModuleList[i].WebModuleID);
            }

            for (int i = 0; i < PdfModuleList.Count; i++)
            {
                UnregisterPdfModuleNames(PdfModuleList[i].PdfModuleID);
            }

            for (int i = 0; i < MessageBoardModuleList.Count; i++)
            {
                UnregisterMessageBoardModuleNames(MessageBoardModuleList[i].MessageBoardModuleID);
            }

            // Children are cleared only after all names are unregistered, since the loops above
            // look elements up by name.
            cvPage.Children.Clear();
            // The canvas background is reset to the value returned by GetBackgroundProperty, and
            // the caption is emptied.
            ResetCanvasProperty(cvPage, GetBackgroundProperty());
            panPage.Caption = "";

            // The lists are cleared last because every loop above reads element ids from them.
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

            // Resets the cmbElement editor state, which refers to elements that no longer exist.
            ClearTextEditor(cmbElement);
            // Temporary files are deleted last, once no element on the page is left to use them.
            DeleteTempFiles();
        }
    }

}
