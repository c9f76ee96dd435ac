/*
 * Builds the canvas elements for a GIF entry, writes HTML pages to the temp folder, loads RTF
 * resources into flow documents, rewinds looping video players and removes recorded temp files.
 * BuildGifPage reads only the last entry of GifList, so the entry must be appended before it is
 * called; it then adds a matching record to ElementList. WriteHtmlTempFile records each path it
 * creates in TempFileList, and DeleteTempFiles later works through that same list. OnFrameLoadEnd
 * and OnVideoPlaybackTick are event handlers that act on the browser or player that raised the
 * event.
 */
using CefSharp;
using CefSharp.Wpf;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using WpfAnimatedGif;
namespace torleRio
{
    /// <summary>
    /// frmPage.xaml の相互作用ロジック
    /// </summary>
    public partial class frmPage : System.Windows.Window
    {
        /// <summary>
        /// Creates a ContentControl holding a Border that wraps an Image, places it on cvPage at
        /// the entry's position and registers all three names so they can be looked up later.
        /// </summary>
        private void BuildGifPage()
        {
            int i = 0;
            string sFile;
            Border border;
            Image image;
            MultiBinding BorderClipMultiBinding;
            ContentControl content;
            string gifName;
            BitmapImage bitmapImage;
            DropShadowEffect dse;
            BitmapImage img;
            RotateTransform objRotateTransform;
            // Only the newest GIF entry is built; with an empty GifList the index would be -1.
            i = GifList.Count - 1;
            sFile = "";
            border = new Border();
            // The GifID suffix keeps names distinct per GIF, e.g. GifID 7 gives "BackBorder7"; the
            // names are registered with cvPage further down.
            border.Name = ("BackBorder" + GifList[i].GifID.ToString());
            // There is no default branch, so any other BackMode leaves the border without a
            // background.
            switch (GifList[i].BackMode)
            {
                case ElementBackModes.SingleColor:
                    {
                        border.Background = new SolidColorBrush(GifList[i].BackColor);
                        break;
                    }

                case ElementBackModes.GradientColor:
                    {
                        // The last argument is the gradient angle in degrees.
                        border.Background = new LinearGradientBrush(GifList[i].GradientColor1, GifList[i].GradientColor2, 30d);
                        break;
                    }

                case ElementBackModes.Picture:
                    {
                        sFile = (App.ResourceFolder + GetLocalizedText(65918) + GifList[i].PictureFileName);
                        if (File.Exists(sFile))
                        {
                            bitmapImage = new BitmapImage();
                            bitmapImage.BeginInit();
                            // OnLoad reads the whole file during EndInit so the file is not held
                            // open afterwards, and IgnoreImageCache makes a replaced file at the
                            // same path load fresh.
                            bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                            bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                            bitmapImage.UriSource = new Uri(sFile, UriKind.Absolute);
                            bitmapImage.EndInit();
                            border.Background = new ImageBrush(bitmapImage);
                        }
                        else
                        {
                            // A missing picture file falls back to a plain white background.
                            border.Background = Brushes.White;
                        }

                        break;
                    }
            }

            border.BorderBrush = new SolidColorBrush(GifList[i].BorderColor);
            border.BorderThickness = new System.Windows.Thickness(GifList[i].BorderThickness);
            border.CornerRadius = new CornerRadius(GifList[i].CornerRadius);
            border.Padding = new System.Windows.Thickness(GifList[i].BorderPadding);
            if (GifList[i].BorderShadowEnabled)
            {
                dse = new DropShadowEffect();
                dse.BlurRadius = GifList[i].BorderShadowBlurRadius;
                dse.ShadowDepth = GifList[i].BorderShadowDepth;
                dse.Direction = GifList[i].BorderShadowDirection;
                dse.Color = GifList[i].BorderShadowColor;
                dse.Opacity = GifList[i].BorderShadowOpacity;
                border.Effect = dse;
            }

            // The border and image ignore mouse hits, so clicks go to whatever handles the
            // ContentControl or canvas.
            border.IsHitTestVisible = false;
            image = new Image();
            image.Name = ("ImgGif" + GifList[i].GifID.ToString());
            sFile = (App.ResourceFolder + @"\gif\" + GifList[i].GifFileName);
            // If the GIF file is missing, the image is left without a source but is still added
            // inside the border.
            if (File.Exists(sFile))
            {
                img = new BitmapImage();
                img.BeginInit();
                img.CacheOption = BitmapCacheOption.OnLoad;
                img.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                img.UriSource = new Uri(sFile, UriKind.Absolute);
                img.EndInit();
                // WpfAnimatedGif plays the frames, and RepeatBehavior.Forever keeps the animation
                // looping.
                ImageBehavior.SetAnimatedSource(image, img);
                ImageBehavior.SetRepeatBehavior(image, RepeatBehavior.Forever);
            }

            // The image clip is recomputed from its actual size and the border's corner radius, so
            // the image corners follow the rounded border whenever any of the three values
            // changes.
            BorderClipMultiBinding = new MultiBinding();
            BorderClipMultiBinding.Converter = new BorderClipConverter();
            BorderClipMultiBinding.Bindings.Add(new Binding("ActualWidth") { Source = image });
            BorderClipMultiBinding.Bindings.Add(new Binding("ActualHeight") { Source = image });
            BorderClipMultiBinding.Bindings.Add(new Binding("CornerRadius") { Source = border });
            BorderClipMultiBinding.NotifyOnSourceUpdated = true;
            image.SetBinding(UIElement.ClipProperty, BorderClipMultiBinding);
            image.IsHitTestVisible = false;
            border.Child = image;

            content = new ContentControl();
            content.SnapsToDevicePixels = true;
            // The centre origin makes any rotation applied below turn the element around its
            // middle.
            content.RenderTransformOrigin = new Point(0.5, 0.5);
            content.Content = border;
            content.Name = (GetLocalizedText(66240) + GifList[i].GifID.ToString());
            // Stored sizes are divided by the DPI factor, e.g. GifWidth 300 with DpiWidthFactor
            // 1.5 gives a width of 200.
            content.Width = GifList[i].GifWidth / App.DpiWidthFactor;
            content.Height = GifList[i].GifHeight / App.DpiHeightFactor;
            // A RotateTransform is added only for a non-zero angle.
            if (GifList[i].Angle != 0d)
            {
                objRotateTransform = new RotateTransform();
                content.RenderTransform = (objRotateTransform);
                objRotateTransform.Angle = GifList[i].Angle;
            }

            cvPage.Children.Add(content);
            // Registering the names lets cvPage find these elements by name; a name that is
            // already registered makes RegisterName throw.
            cvPage.RegisterName(content.Name, content);
            cvPage.RegisterName(border.Name, border);
            cvPage.RegisterName(image.Name, image);
            content.SetValue(System.Windows.Controls.Canvas.LeftProperty, GifList[i].GifLeft / App.DpiWidthFactor);
            content.SetValue(System.Windows.Controls.Canvas.TopProperty, GifList[i].GifTop / App.DpiHeightFactor);
            Panel.SetZIndex(content, 0);
            gifName = GifList[i].GifName;
            DataClass.ElementData ele_data = new DataClass.ElementData
            {
                ElementType = ElementTypes.Gif,
                ElementZOrder = ElementList.Count,
                ElementID = GifList[i].GifID,
                ElementItemString = gifName,
                IsSelected = false
            };
            ElementList.Add(ele_data);
        }

        /// <summary>
        /// Chromiumブラウザのロード終了イベント
        /// </summary>
        private void OnFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // Sub-frames are ignored, so the script runs once per main-frame load.
            if (e.Frame.IsMain == true)
            {
                // The arguments are the script, a script URL and a starting line number of 1.
                e.Browser.MainFrame.ExecuteJavaScriptAsync(GetLocalizedText(67190), GetLocalizedText(67272), 1);
            }
        }

        /// <summary>
        /// Writes fixed lines with the given text inserted in two places, saves them as a new temp
        /// file and returns its full path.
        /// </summary>
        private string WriteHtmlTempFile(string text)
        {
            string resutlFile = default;
            FileStream fs;
            // A new GUID for each call keeps repeated calls from writing to the same file.
            resutlFile = App.TempFolder + System.Guid.NewGuid().ToString() + GetLocalizedText(67298);
            fs = new FileStream(resutlFile, FileMode.Create);
            try
            {
                var sw = new StreamWriter(fs, Encoding.UTF8);
                try
                {
                    sw.WriteLine(GetLocalizedText(67310));
                    sw.WriteLine(GetLocalizedText(67326));
                    sw.WriteLine(GetLocalizedText(67342));
                    sw.WriteLine(GetLocalizedText(67490));
                    sw.WriteLine(GetLocalizedText(67540));
                    sw.WriteLine(GetLocalizedText(67556));
                    sw.WriteLine(GetLocalizedText(67622));
                    sw.WriteLine(GetLocalizedText(67644));
                    sw.WriteLine(GetLocalizedText(67650));
                    sw.WriteLine(GetLocalizedText(67670));
                    sw.WriteLine(GetLocalizedText(67688));
                    sw.WriteLine(GetLocalizedText(67730));
                    sw.WriteLine(GetLocalizedText(68104) + text + GetLocalizedText(68162));
                    sw.WriteLine(GetLocalizedText(68174));
                    sw.WriteLine(GetLocalizedText(68252));
                    sw.WriteLine(GetLocalizedText(68340));
                    sw.WriteLine(GetLocalizedText(68422) + text + GetLocalizedText(68450));
                    sw.WriteLine(GetLocalizedText(68812));
                    sw.WriteLine(GetLocalizedText(68834));
                    sw.WriteLine(GetLocalizedText(68852));
                }
                finally
                {
                    if (sw != null)
                        sw.Dispose();
                }
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }

            // The path is recorded only after both writers are closed, so DeleteTempFiles can
            // remove it later.
            TempFileList.Add(resutlFile);
            return resutlFile;
        }

        /// <summary>
        /// Reads an RTF file from the resource folder into a new FlowDocument; on any error a
        /// message box shows the error and the document comes back empty, with the line height
        /// still applied.
        /// </summary>
        private FlowDocument LoadRtfDocument(string fileName, double lineHeight)
        {
            string sFile;
            FlowDocument doc;
            TextRange range;
            FileStream fs;
            sFile = App.ResourceFolder + GetLocalizedText(68870) + fileName;
            doc = new FlowDocument();
            range = new TextRange(doc.ContentStart, doc.ContentEnd);
            fs = null;
            try
            {
                // FileShare.ReadWrite allows the file to be opened even while another handle has
                // it open for writing.
                fs = File.Open(sFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                range.Load(fs, DataFormats.Rtf);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }

            doc.LineHeight = lineHeight;
            return doc;
        }

        /// <summary>
        /// Timer-style handler whose sender is expected to be a MediaPlayer; any other sender gives
        /// null here.
        /// </summary>
        private void OnVideoPlaybackTick(object sender, EventArgs e)
        {
            var vPlayer = sender as System.Windows.Media.MediaPlayer;
            int i;
            TimeSpan position;
            // The player is stopped and rewound to zero before the list is searched.
            vPlayer.Stop();
            position = new TimeSpan(0, 0, 0);
            vPlayer.Position = position;
            for (i = 0; i <= VideoList.Count - 1; i++)
            {
                if (VideoList[i].VideoPlayer is null == false)
                {
                    // The entry is matched by Source, and only entries flagged LoopPlay are
                    // restarted.
                    if (vPlayer.Source == VideoList[i].VideoPlayer.Source && VideoList[i].LoopPlay)
                    {
                        // When the entry's player is the sender itself, its position is the zero
                        // just set, so it restarts from the beginning.
                        if (VideoList[i].VideoPlayer.Position == position)
                        {
                            VideoList[i].VideoPlayer.Position = new TimeSpan(0, 0, 0);
                            VideoList[i].VideoPlayer.Play();
                        }
                    }
                }
            }
        }

        private void DeleteTempFiles()
        {
            int i;
            // Iterating backwards keeps RemoveAt from shifting entries that have not been visited
            // yet.
            for (i = TempFileList.Count - 1; i >= 0; i--)
            {
                if (File.Exists(TempFileList[i]))
                {
                    File.Delete(TempFileList[i]);
                    // An entry is dropped from the list only after the file is confirmed gone.
                    if (File.Exists(TempFileList[i]) == false)
                    {
                        TempFileList.RemoveAt(i);
                    }
                }
            }
        }
    }
}
