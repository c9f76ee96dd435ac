/*
 * Loads media files from per-kind subfolders of App.ResourceFolder into page controls, and
 * refreshes shadow settings for the element selected in cmbElement. Each loader builds the full
 * path, shows a message box and stops if the file is missing, then scans its list (PdfList,
 * VideoList, FlashList or GifList) for entries whose file name matches regardless of case. For
 * each match it finds the control named by a GetString prefix plus the entry's ID, loads the
 * content into it and sets mblnPageDataChanged. Each shadow handler passes the selected element's
 * type, ID and a target to OpenShadowSettings, then writes that element's shadow-enabled string
 * into the sender.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using CefSharp.Wpf;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.PdfViewer;
using meltaRo.DataClass;
using WpfAnimatedGif;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region METHODS

        /// <summary>
        /// Sets hasUnsavedChanges on each of its normal exits, including a missing file and a load
        /// error, which the other loaders do not touch.
        /// </summary>
        private void RefreshPdfViewer(string reqFileName)
        {
            string resourcePath = @"\pdf\";
            string tempId;
            string tempFile;

            tempFile = App.ResourceFolder + resourcePath + reqFileName;

            if (!File.Exists(tempFile))
            {
                MessageBox.Show("The file \"" + tempFile + "\" does not exist.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                hasUnsavedChanges = true;
                return;
            }

            // The loop does not stop at the first hit, so every PdfList entry sharing the file
            // name is reloaded.
            for (int i = 0; i < PdfList.Count; i++)
            {
                // Matching is case-insensitive: "Guide.PDF" and "guide.pdf" both match a request
                // for "GUIDE.pdf".
                if (PdfList[i].PdfFileName.ToLower() == reqFileName.ToLower())
                {
                    tempId = GetString(85936) + PdfList[i].PdfID.ToString();

                    var resource = FindName(tempId);

                    // If no viewer with that name exists, nothing is loaded, but
                    // mblnPageDataChanged is still set below for the entry.
                    if (resource is PdfViewerControl)
                    {
                        PdfViewerControl pdfview = resource as PdfViewerControl;

                        try
                        {
                            pdfview.DocumentSource = tempFile;

                            // FitWidth maps to FitToWidth and WholePage to PageLevel; any other
                            // DefaultSize value falls back to ActualSize.
                            if (PdfList[i].DefaultSize == PdfDefaultSize.FitWidth)
                            {
                                pdfview.ZoomMode = DevExpress.Xpf.DocumentViewer.ZoomMode.FitToWidth;
                            }
                            else if (PdfList[i].DefaultSize == PdfDefaultSize.WholePage)
                            {
                                pdfview.ZoomMode = DevExpress.Xpf.DocumentViewer.ZoomMode.PageLevel;
                            }
                            else
                            {
                                pdfview.ZoomMode = DevExpress.Xpf.DocumentViewer.ZoomMode.ActualSize;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed load clears the viewer and returns at once, so later
                            // matching entries are skipped and mblnPageDataChanged is not set for
                            // this entry.
                            pdfview.DocumentSource = null;

                            MessageBox.Show("Error: " + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                            hasUnsavedChanges = true;
                            return;
                        }
                    }

                    this.mblnPageDataChanged = true;
                }
            }

            hasUnsavedChanges = true;
        }

        /// <summary>
        /// Opens the file in each matching entry's MediaPlayer and shows the player in that entry's
        /// Border as a background drawing.
        /// </summary>
        private void RenderVideoThumbnails(string reqFileName)
        {
            string resourcePath = @"\video\";
            string tempId;
            string tempVideo;

            tempVideo = App.ResourceFolder + resourcePath + reqFileName;

            if (!File.Exists(tempVideo))
            {
                MessageBox.Show("The file \"" + tempVideo + "\" does not exist.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            for (int i = 0; i < VideoList.Count; i++)
            {
                if (VideoList[i].VideoFileName.ToLower() == reqFileName.ToLower())
                {
                    // A player is created once per entry and reused; an existing one is stopped
                    // and closed before the new file is opened.
                    if (VideoList[i].VideoPlayer == null)
                    {
                        VideoList[i].VideoPlayer = new MediaPlayer();
                    }
                    else
                    {
                        VideoList[i].VideoPlayer.Stop();
                        VideoList[i].VideoPlayer.Close();
                    }

                    VideoList[i].VideoPlayer.Open(new System.Uri(tempVideo));

                    VideoList[i].VideoPlayer.Play();

                    // The natural size and duration are copied from the player as they read at
                    // this moment, just after Open and Play.
                    VideoList[i].OriginalWidth = VideoList[i].VideoPlayer.NaturalVideoWidth;
                    VideoList[i].OriginalHeight = VideoList[i].VideoPlayer.NaturalVideoHeight;
                    VideoList[i].OriginalDuration = VideoList[i].VideoPlayer.NaturalDuration;

                    DrawingVisual drawingVisual = new DrawingVisual();

                    using (DrawingContext drawingContext = drawingVisual.RenderOpen())
                    {
                        // The video is drawn at the entry's VideoWidth and VideoHeight, not at the
                        // natural size stored just above.
                        drawingContext.DrawVideo(VideoList[i].VideoPlayer, new System.Windows.Rect(0, 0, VideoList[i].VideoWidth, VideoList[i].VideoHeight));
                    }

                    tempId = GetString(85542) + VideoList[i].VideoID.ToString();

                    var resource = FindName(tempId);
                    if (resource is Border)
                    {
                        Border video = resource as Border;

                        // The brush wraps the visual's drawing of the player, so the Border shows
                        // the player's output rather than a single captured frame.
                        video.Background = new ImageBrush(new DrawingImage(drawingVisual.Drawing));
                    }

                    this.mblnPageDataChanged = true;
                }
            }
        }

        /// <summary>
        /// Points each matching entry's ChromiumWebBrowser at the local file through the URL that
        /// GetFileUrl builds.
        /// </summary>
        private void LoadFlashContent(string reqFileName)
        {
            string resourcePath = @"\flash\";
            string tempId;
            string tempWeb;

            tempWeb = App.ResourceFolder + resourcePath + reqFileName;

            if (!File.Exists(tempWeb))
            {
                MessageBox.Show("The file \"" + tempWeb + "\" does not exist.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            for (int i = 0; i < FlashList.Count; i++)
            {
                if (FlashList[i].FlashFileName.ToLower() == reqFileName.ToLower())
                {
                    tempId = GetString(86074) + FlashList[i].FlashID.ToString();

                    var resource = FindName(tempId);

                    // The as cast yields null when the named control is missing or is not a
                    // browser; then no address is set, but the page is still marked changed.
                    ChromiumWebBrowser chromeBrowser = resource as ChromiumWebBrowser;

                    if (chromeBrowser != null)
                    {
                        chromeBrowser.Address = GetFileUrl(tempWeb);
                    }

                    this.mblnPageDataChanged = true;
                }
            }
        }

        /// <summary>
        /// Decodes the GIF once and gives the same bitmap to every matching Image as an endlessly
        /// repeating animation.
        /// </summary>
        private void LoadGifImages(string reqFileName)
        {
            string resourcePath = @"\gif\";
            string tempId;
            string tempGif;

            Image img;

            tempGif = App.ResourceFolder + resourcePath + reqFileName;

            if (!File.Exists(tempGif))
            {
                MessageBox.Show("The file \"" + tempGif + "\" does not exist.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            BitmapImage logo = new BitmapImage();

            logo.BeginInit();
            // OnLoad reads the whole file during EndInit, and IgnoreImageCache makes WPF read the
            // file from disk again instead of reusing a cached image for the same URI.
            logo.CacheOption = BitmapCacheOption.OnLoad;
            logo.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            logo.UriSource = new Uri(tempGif, UriKind.Absolute);
            logo.EndInit();

            for (int i = 0; i < GifList.Count; i++)
            {
                if (GifList[i].GifFileName.ToLower() == reqFileName.ToLower())
                {
                    tempId = GetString(86390) + GifList[i].GifID.ToString();

                    var resource = FindName(tempId);

                    if (resource is Image)
                    {
                        img = resource as Image;

                        // Setting the source to null first clears the control's current animation
                        // before the new bitmap is assigned.
                        ImageBehavior.SetAnimatedSource(img, null);
                        ImageBehavior.SetAnimatedSource(img, logo);
                        ImageBehavior.SetRepeatBehavior(img, RepeatBehavior.Forever);
                    }

                    // The pixel size is recorded even when no matching Image control is found.
                    GifList[i].PixelWidth = logo.PixelWidth;
                    GifList[i].PixelHeight = logo.PixelHeight;

                    this.mblnPageDataChanged = true;
                }
            }
        }
        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Requires a valid cmbElement selection, a matching entry in ButtonList and a TextEdit
        /// sender; the text is read after OpenShadowSettings returns, so it shows the entry's value
        /// as it stands then.
        /// </summary>
        private void OnButtonEditValueChanged(object sender, RoutedEventArgs e)
        {
            int i;

            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType, ElementList[cmbElement.SelectedIndex].ElementID, ButtonBorderShadowTarget);

            i = FindButtonIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            (sender as TextEdit).Text = ButtonList[i].BorderShadowEnabledString;
        }

        /// <summary>
        /// Same pattern as the border handler above, but it opens the button's text shadow target
        /// and shows TextShadowEnabledString.
        /// </summary>
        private void OnButtonTextChanged(object sender, RoutedEventArgs e)
        {
            int i;

            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType, ElementList[cmbElement.SelectedIndex].ElementID, ButtonTextShadowTarget);

            i = FindButtonIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            (sender as TextEdit).Text = ButtonList[i].TextShadowEnabledString;
        }

        /// <summary>
        /// Uses the picture's shadow target and reads the entry that FindPictureIndex finds in
        /// PictureList.
        /// </summary>
        private void OnPictureEditValueChanged(object sender, RoutedEventArgs e)
        {
            int i;

            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType, ElementList[cmbElement.SelectedIndex].ElementID, PictureShadowTarget);

            i = FindPictureIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            (sender as TextEdit).Text = PictureList[i].BorderShadowEnabledString;
        }

        /// <summary>
        /// Opens the text block's border shadow target and shows that entry's
        /// BorderShadowEnabledString.
        /// </summary>
        private void OnTextBlockEditValueChanged(object sender, RoutedEventArgs e)
        {
            int i;

            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType, ElementList[cmbElement.SelectedIndex].ElementID, TextBlockBorderShadowTarget);

            i = FindTextBlockIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            (sender as TextEdit).Text = TextBlockList[i].BorderShadowEnabledString;
        }

        /// <summary>
        /// Opens the text block's text shadow target, so one TextBlockList entry carries two
        /// separate shadow strings.
        /// </summary>
        private void OnTextBlockTextChanged(object sender, RoutedEventArgs e)
        {
            int i;

            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType, ElementList[cmbElement.SelectedIndex].ElementID, TextBlockTextShadowTarget);

            i = FindTextBlockIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            (sender as TextEdit).Text = TextBlockList[i].TextShadowEnabledString;
        }

        /// <summary>
        /// Uses VideoShadowTarget and the VideoList entry that FindVideoIndex finds for the
        /// selected element's ID.
        /// </summary>
        private void OnVideoEditValueChanged(object sender, RoutedEventArgs e)
        {
            int i;

            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType, ElementList[cmbElement.SelectedIndex].ElementID, VideoShadowTarget);

            i = FindVideoIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            (sender as TextEdit).Text = VideoList[i].BorderShadowEnabledString;
        }

        /// <summary>
        /// Uses WebShadowTarget and reads the WebList entry's BorderShadowEnabledString through
        /// FindWebIndex.
        /// </summary>
        private void OnWebEditValueChanged(object sender, RoutedEventArgs e)
        {
            int i;

            OpenShadowSettings(ElementList[cmbElement.SelectedIndex].ElementType, ElementList[cmbElement.SelectedIndex].ElementID, WebShadowTarget);

            i = FindWebIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            (sender as TextEdit).Text = WebList[i].BorderShadowEnabledString;
        }
        #endregion
    }
}
