/*
 * Drives the page window's gallery and web module controls. The public binding lists hold module
 * records, gallery file entries, and the video and web records that modules point to. Each gallery
 * has four navigation methods that pick a target file order (first, previous, next or last),
 * return early when already at that end, and pass the order to a loader. The loader finds the
 * entry with that module id and order, stores it as the module's current order, then paints the
 * named Border with the picture or video frame. The web refresh points a named browser control at
 * the stored URL.
 */
using CefSharp;
using CefSharp.Wpf;

using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using WpfAnimatedGif;

using torleRio.DataClass;

namespace torleRio
{
    /// <summary>
    /// Page.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class frmPage : Window
    {
        #region ..... [ Variable Definition ] .....
        public BindingList<VideoData> VideoList = new BindingList<VideoData>();
        public BindingList<WebData> WebList = new BindingList<WebData>();

        public BindingList<PictureGalleryModuleData> PictureGalleryModuleList = new BindingList<PictureGalleryModuleData>();
        public BindingList<VideoGalleryModuleData> VideoGalleryModuleList = new BindingList<VideoGalleryModuleData>();
        public BindingList<WebModuleData> WebModuleList = new BindingList<WebModuleData>();
        public BindingList<PdfModuleData> PdfModuleList = new BindingList<PdfModuleData>();
        public BindingList<MessageBoardModuleData> MessageBoardModuleList = new BindingList<MessageBoardModuleData>();

        /// <summary>
        /// All picture modules share this list. Entries are told apart only by module id and file
        /// order, and the loader takes the first match.
        /// </summary>
        public BindingList<GalleryFileData> GalleryPictureList = new BindingList<GalleryFileData>();
        /// <summary>
        /// Shared by all video modules, keyed the same way as GalleryPictureList.
        /// </summary>
        public BindingList<GalleryFileData> GalleryVideoList = new BindingList<GalleryFileData>();
        #endregion

        #region ..... [ Module Index ] .....
        /// <summary>
        /// Linear search that returns the position of the first record with this id, or -1 when
        /// none matches. For example, ids [7, 3, 3] with moduleId 3 give 1.
        /// </summary>
        private int FindWebModuleIndex(int moduleId)
        {
            int index = -1;
            for (int i = 0; i < WebModuleList.Count; i++)
            {
                if (GetWebModuleId(WebModuleList[i]) == moduleId)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Same first-match search as FindWebModuleIndex, over the PDF module list.
        /// </summary>
        private int FindPdfModuleIndex(int moduleId)
        {
            int index = -1;
            for (int i = 0; i < PdfModuleList.Count; i++)
            {
                if (GetPdfModuleId(PdfModuleList[i]) == moduleId)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Same first-match search, over the message board module list.
        /// </summary>
        private int FindMessageBoardModuleIndex(int moduleId)
        {
            int index = -1;
            for (int i = 0; i < MessageBoardModuleList.Count; i++)
            {
                if (GetMessageBoardModuleId(MessageBoardModuleList[i]) == moduleId)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }
        #endregion

        #region ..... [ Picture Gallery ] .....
        /// <summary>
        /// Jumps to the first file. It returns without reloading when the current order is already
        /// 1, so repeated presses do no disk work.
        /// </summary>
        private void RefreshPictureGalleryItems(int moduleId)
        {
            int moduleIndex = FindPictureGalleryModuleIndex(moduleId);
            int fileOrder = GetPictureGalleryCurrentFileOrder(PictureGalleryModuleList[moduleIndex]);
            if (fileOrder == 1)
                return;

            fileOrder = 1;
            LoadGalleryPictureItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Steps back one file and stops at order 1. For example, order 3 loads 2, and order 1
        /// loads nothing.
        /// </summary>
        private void RefreshPictureGalleryItemsBackward(int moduleId)
        {
            int moduleIndex = FindPictureGalleryModuleIndex(moduleId);
            int fileOrder = GetPictureGalleryCurrentFileOrder(PictureGalleryModuleList[moduleIndex]);
            if (fileOrder == 1)
                return;

            fileOrder--;
            LoadGalleryPictureItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Steps forward one file and stops when the current order equals the module's file count.
        /// For example, order 4 of 5 loads 5, and 5 of 5 loads nothing.
        /// </summary>
        private void RefreshPictureGalleryPictures(int moduleId)
        {
            int moduleIndex = FindPictureGalleryModuleIndex(moduleId);
            int fileOrder = GetPictureGalleryCurrentFileOrder(PictureGalleryModuleList[moduleIndex]);
            if (fileOrder == GetPictureGalleryFileCount(PictureGalleryModuleList[moduleIndex]))
                return;

            fileOrder++;
            LoadGalleryPictureItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Jumps to the last file, whose order is the module's file count.
        /// </summary>
        private void RefreshPictureGalleryCounts(int moduleId)
        {
            int moduleIndex = FindPictureGalleryModuleIndex(moduleId);
            int fileOrder = GetPictureGalleryCurrentFileOrder(PictureGalleryModuleList[moduleIndex]);
            if (fileOrder == GetPictureGalleryFileCount(PictureGalleryModuleList[moduleIndex]))
                return;

            fileOrder = GetPictureGalleryFileCount(PictureGalleryModuleList[moduleIndex]);
            LoadGalleryPictureItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Orders start at 1. The current order is stored only after a matching entry is found, so
        /// an order with no entry leaves the module where it was.
        /// </summary>
        private void LoadGalleryPictureItem(int moduleId, int moduleIndex, int fileOrder)
        {
            string fileName = "";
            int pictureId = GetPictureGalleryModulePictureId(PictureGalleryModuleList[moduleIndex]);

            for (int i = 0; i < GalleryPictureList.Count; i++)
            {
                if (GetGalleryModuleId(GalleryPictureList[i]) == moduleId && GetGalleryFileOrder(GalleryPictureList[i]) == fileOrder)
                {
                    fileName = (string)GetGalleryFileName(GalleryPictureList[i]);
                    break;
                }
            }

            // No entry for this module and order, so nothing changes.
            if (fileName == "")
                return;

            // Saved before the Border lookup and the file check, so the order still advances when
            // the picture ends up blank or the control is not found.
            SetPictureGalleryCurrentFileOrder(PictureGalleryModuleList[moduleIndex], fileOrder);
            fileName = App.ResourceFolder + GetLocalizedText(65918) + fileName;

            // The Border's name is a localized prefix followed by the module's picture id,
            // resolved through this window's name scope.
            string controlName = GetLocalizedText(66386) + pictureId.ToString();
            Border border = FindName(controlName) as Border;
            if (border == null)
                return;

            // A missing file blanks the Border to white instead of letting BitmapImage throw.
            if (!File.Exists(fileName))
            {
                border.Background = Brushes.White;
                return;
            }

            try
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes the whole file during EndInit, so the file is not held open
                // afterwards. IgnoreImageCache makes a replaced file at the same path be read
                // again rather than served from WPF's image cache.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                image.UriSource = new Uri(fileName, UriKind.Absolute);
                image.EndInit();
                border.Background = new ImageBrush(image);
            }
            catch (Exception ex)
            {
                // A failed decode also blanks the Border, then reports the exception message after
                // a localized prefix.
                border.Background = Brushes.White;
                MessageBox.Show(GetLocalizedText(66416) + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion

        #region ..... [ Video Gallery ] .....
        /// <summary>
        /// Video counterpart of RefreshPictureGalleryItems: jumps to the first file unless already
        /// there.
        /// </summary>
        private void RefreshVideoGalleryModules(int moduleId)
        {
            int moduleIndex = FindVideoGalleryModuleIndex(moduleId);
            int fileOrder = GetVideoGalleryCurrentFileOrder(VideoGalleryModuleList[moduleIndex]);
            if (fileOrder == 1)
                return;

            fileOrder = 1;
            LoadGalleryVideoItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Steps back one video file, stopping at order 1.
        /// </summary>
        private void RefreshVideoGalleryModulesBackward(int moduleId)
        {
            int moduleIndex = FindVideoGalleryModuleIndex(moduleId);
            int fileOrder = GetVideoGalleryCurrentFileOrder(VideoGalleryModuleList[moduleIndex]);
            if (fileOrder == 1)
                return;

            fileOrder--;
            LoadGalleryVideoItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Steps forward one video file, stopping at the module's file count.
        /// </summary>
        private void RefreshVideoGalleryItems(int moduleId)
        {
            int moduleIndex = FindVideoGalleryModuleIndex(moduleId);
            int fileOrder = GetVideoGalleryCurrentFileOrder(VideoGalleryModuleList[moduleIndex]);
            if (fileOrder == GetVideoGalleryFileCount(VideoGalleryModuleList[moduleIndex]))
                return;

            fileOrder++;
            LoadGalleryVideoItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Jumps to the last video file, whose order equals the file count.
        /// </summary>
        private void RefreshVideoGalleryItemsByMatch(int moduleId)
        {
            int moduleIndex = FindVideoGalleryModuleIndex(moduleId);
            int fileOrder = GetVideoGalleryCurrentFileOrder(VideoGalleryModuleList[moduleIndex]);
            if (fileOrder == GetVideoGalleryFileCount(VideoGalleryModuleList[moduleIndex]))
                return;

            fileOrder = GetVideoGalleryFileCount(VideoGalleryModuleList[moduleIndex]);
            LoadGalleryVideoItem(moduleId, moduleIndex, fileOrder);
        }

        /// <summary>
        /// Works like LoadGalleryPictureItem, except the module names a video record, that record's
        /// player is reused, and the Border is named after the video id.
        /// </summary>
        private void LoadGalleryVideoItem(int moduleId, int moduleIndex, int fileOrder)
        {
            string fileName = "";
            int videoId = GetVideoId(VideoGalleryModuleList[moduleIndex]);
            int videoIndex = FindVideoIndex(videoId);

            for (int i = 0; i < GalleryVideoList.Count; i++)
            {
                if (GetGalleryModuleId(GalleryVideoList[i]) == moduleId && GetGalleryFileOrder(GalleryVideoList[i]) == fileOrder)
                {
                    fileName = (string)GetGalleryFileName(GalleryVideoList[i]);
                    break;
                }
            }

            if (fileName == "")
                return;

            // As with pictures, the order is stored before the control and file checks.
            SetVideoGalleryCurrentFileOrder(VideoGalleryModuleList[moduleIndex], fileOrder);
            fileName = App.ResourceFolder + GetLocalizedText(66676) + fileName;

            string controlName = GetLocalizedText(66650) + videoId.ToString();
            Border border = FindName(controlName) as Border;
            if (border == null)
                return;

            if (!File.Exists(fileName))
            {
                border.Background = Brushes.White;
                return;
            }

            // The frame is drawn from the record's current player before that player is stopped
            // and reopened. The rectangle is the video size divided by the DPI factors, so 1920 by
            // 1080 at factor 1.5 gives 1280 by 720.
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                DrawVideoFrame(context, GetVideoPlayer(VideoList[videoIndex]),
                    new Rect(0, 0, GetVideoWidth(VideoList[videoIndex]) / App.DpiWidthFactor, GetVideoHeight(VideoList[videoIndex]) / App.DpiHeightFactor));
            }

            // A record without a player gets a new MediaPlayer. An existing one is stopped and
            // closed first so the new file replaces the old one.
            if (GetVideoPlayer(VideoList[videoIndex]) == null)
            {
                SetVideoPlayer(VideoList[videoIndex], new MediaPlayer());
            }
            else
            {
                StopPlayback(GetVideoPlayer(VideoList[videoIndex]));
                CloseMedia(GetVideoPlayer(VideoList[videoIndex]));
            }

            OpenMedia(GetVideoPlayer(VideoList[videoIndex]), new Uri(fileName));
            PlayMedia(GetVideoPlayer(VideoList[videoIndex]));
            // The Border's background wraps the drawing made above, not the player itself.
            border.Background = new ImageBrush(new DrawingImage(visual.Drawing));
        }
        #endregion

        #region ..... [ Web Module ] .....
        /// <summary>
        /// Finds the web module, then the web record it points to, and sets the named
        /// ChromiumWebBrowser's Address, which makes CefSharp navigate to that URL. A missing
        /// control leaves everything unchanged.
        /// </summary>
        private void RefreshWebModules(int moduleId)
        {
            int moduleIndex = FindWebModuleIndex(moduleId);
            int webId = GetWebId(WebModuleList[moduleIndex]);
            int webIndex = FindWebIndex(webId);

            string controlName = GetLocalizedText(66842) + webId.ToString();
            ChromiumWebBrowser browser = FindName(controlName) as ChromiumWebBrowser;
            if (browser == null)
                return;

            browser.Address = (string)GetWebUrl(WebList[webIndex]);
        }
        #endregion
    }
}
