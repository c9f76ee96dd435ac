/*
 * Builds the on-canvas visual for the most recently added text block or video entry. Each method
 * reads the last item of its data list and styles a Border from it. It wraps the Border in a
 * DesignerItem, places it on cvPage at the stored position, size and rotation, and registers its
 * names. It then appends a matching ElementData to ElementList. The data entry must already be in
 * its list before the call, and the ElementList count before the append becomes both the z-index
 * and the ElementZOrder.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 添加文本框

        private void BuildTextBlockItems()
        {
            // The index of the last entry, so this only renders the newest text block; an empty
            // TextBlockList gives -1 and the list indexer throws.
            int j = TextBlockList.Count - 1;

            Border border = new Border();
            border.Name = "borderTextBlock" + TextBlockList[j].TextBlockID.ToString();

            // Only Color, GradientColor and Picture set a background; any other mode leaves
            // Background null, so nothing is painted behind the text.
            if (TextBlockList[j].BackMode == ElementBackModes.Color)
            {
                border.Background = new SolidColorBrush(TextBlockList[j].BackColor);
            }
            else if (TextBlockList[j].BackMode == ElementBackModes.GradientColor)
            {
                // The third argument is the gradient angle in degrees, so the blend from
                // GradientColor1 to GradientColor2 runs at a fixed 30° slant.
                border.Background = new LinearGradientBrush(TextBlockList[j].GradientColor1,
                    TextBlockList[j].GradientColor2, 30);
            }
            else if (TextBlockList[j].BackMode == ElementBackModes.Picture)
            {
                string picturePath = $@"{App.ResourceFolder}\picture\{TextBlockList[j].PictureFileName}";
                if (File.Exists(picturePath))
                {
                    //构造image
                    BitmapImage image = new BitmapImage();
                    image.BeginInit();
                    // OnLoad decodes the whole file during EndInit, so the file is not kept open
                    // afterwards. IgnoreImageCache forces a fresh read even if the same path was
                    // loaded before with different content.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    image.UriSource = new Uri(picturePath, UriKind.Absolute);//picturePath是图片的完整路径
                    image.EndInit();
                    border.Background = new ImageBrush(image);
                }
                else
                {
                    // A missing picture file falls back to a black background instead of throwing.
                    border.Background = Brushes.Black;
                }
            }

            border.BorderBrush = new SolidColorBrush(TextBlockList[j].BorderColor);
            border.BorderThickness = new Thickness(TextBlockList[j].BorderThickness);
            border.CornerRadius = new CornerRadius(TextBlockList[j].CornerRadius);
            border.Padding = new Thickness(TextBlockList[j].BorderPadding);

            if (TextBlockList[j].BorderShadowEnabled)
            {
                DropShadowEffect myDse = new DropShadowEffect();
                myDse.Color = TextBlockList[j].BorderShadowColor;
                myDse.ShadowDepth = TextBlockList[j].BorderShadowDepth;
                myDse.Opacity = TextBlockList[j].BorderShadowOpacity;
                myDse.BlurRadius = TextBlockList[j].BorderShadowBlurRadius;
                myDse.Direction = TextBlockList[j].BorderShadowDirection;
                border.Effect = myDse;
            }

            // Hit testing is off on the border and the rich text box, so mouse input reaches the
            // DesignerItem that hosts them and the item can be dragged.
            border.IsHitTestVisible = false;

            #region 设置文本框内文本
            RichTextBox richText = new RichTextBox();
            richText.Document = LoadRtfDocument(TextBlockList[j].RtfFileName, TextBlockList[j].LineHeight);
            richText.Background = Brushes.Transparent;
            richText.BorderBrush = Brushes.Transparent;
            richText.IsReadOnly = true;
            richText.Name = "richTextTextBlock" + TextBlockList[j].TextBlockID.ToString();

            if (TextBlockList[j].TextShadowEnabled)
            {
                DropShadowEffect textDse = new DropShadowEffect();
                textDse.Color = TextBlockList[j].TextShadowColor;
                textDse.ShadowDepth = TextBlockList[j].TextShadowDepth;
                textDse.Opacity = TextBlockList[j].TextShadowOpacity;
                textDse.BlurRadius = TextBlockList[j].TextShadowBlurRadius;
                textDse.Direction = TextBlockList[j].TextShadowDirection;
                richText.Effect = textDse;
            }
            else
            {
                richText.Effect = null;
            }

            // The MultiBinding recomputes the rich text box's Clip through the converter whenever
            // its actual width, its actual height or the border's CornerRadius changes.
            MultiBinding multiB = new MultiBinding();
            multiB.Converter = new torleRio.BorderClipConverter();
            multiB.Bindings.Add(new Binding("ActualWidth") { Source = richText });
            multiB.Bindings.Add(new Binding("ActualHeight") { Source = richText });
            multiB.Bindings.Add(new Binding("CornerRadius") { Source = border });
            multiB.NotifyOnTargetUpdated = true;
            richText.SetBinding(UIElement.ClipProperty, multiB);

            richText.IsHitTestVisible = false;
            border.Child = richText;
            #endregion

            DesignerItem dItem = new DesignerItem();
            dItem.Content = border;
            dItem.Name = "designerItemTextBlock" + TextBlockList[j].TextBlockID.ToString();
            dItem.ElementType = ElementTypes.TextBlock;
            dItem.ElementID = TextBlockList[j].TextBlockID;
            dItem.Width = TextBlockList[j].TextBlockWidth;
            dItem.Height = TextBlockList[j].TextBlockHeight;

            // A RotateTransform is attached only for a non-zero angle; the same angle is also
            // copied to the item's RotateAngle.
            if (TextBlockList[j].Angle != 0)
            {
                RotateTransform rotate = new RotateTransform();
                dItem.RenderTransform = rotate;
                rotate.Angle = TextBlockList[j].Angle;
                dItem.RotateAngle = TextBlockList[j].Angle;
            }

            cvPage.Children.Add(dItem);
            // RegisterName throws on a name already registered in this scope. The type prefix and
            // the TextBlockID keep the three names distinct, provided each ID is unique among text
            // blocks.
            cvPage.RegisterName(dItem.Name, dItem);
            cvPage.RegisterName(border.Name, border);
            cvPage.RegisterName(richText.Name, richText);

            #region 设置文本框位置
            Canvas.SetLeft(dItem, TextBlockList[j].TextBlockLeft);
            Canvas.SetTop(dItem, TextBlockList[j].TextBlockTop);
            // The z-index is the element count before this element is added. For example, with 3
            // elements already present, the new item gets z-index 3 and ElementZOrder 3, and the
            // list then holds 4.
            Panel.SetZIndex(dItem, ElementList.Count);
            #endregion

            // The list label is the block name with a type suffix, for example "Title" becomes
            // "Title(Text)".
            string itemText = TextBlockList[j].TextBlockName + "(Text)";

            ElementData ed = new ElementData();
            ed.ElementType = ElementTypes.TextBlock;
            ed.ElementZOrder = ElementList.Count;
            ed.ElementID = TextBlockList[j].TextBlockID;
            ed.ElementItemString = itemText;
            ed.IsSelected = false;
            ElementList.Add(ed);

            IsElementSelectionSuppressed = true;
        }

        #endregion

        #region 添加视频区域

        private void BuildVideoItems()
        {
            // Same precondition as for text blocks: the newest VideoList entry is the one
            // rendered, and an empty list throws here.
            int j = VideoList.Count - 1;

            Border border = new Border();
            border.Name = "borderVideo" + VideoList[j].VideoID.ToString();
            string videoPath = $@"{App.ResourceFolder}\video\{VideoList[j].VideoFileName}";

            // Each build gives the entry its own MediaPlayer. PlayVideos runs when playback ends
            // and RefreshVideoList runs when the media opens.
            VideoList[j].VideoPlayer = new MediaPlayer();
            VideoList[j].VideoPlayer.MediaEnded += PlayVideos;
            VideoList[j].VideoPlayer.MediaOpened += RefreshVideoList;

            if (File.Exists(videoPath))
            {
                VideoList[j].VideoPlayer.Open(new Uri(videoPath));
                VideoList[j].VideoPlayer.Play();
                VideoList[j].OriginalWidth = VideoList[j].VideoPlayer.NaturalVideoWidth;
                VideoList[j].OriginalHeight = VideoList[j].VideoPlayer.NaturalVideoHeight;
                VideoList[j].OriginalDuration = VideoList[j].VideoPlayer.NaturalDuration;

                // DrawVideo draws the player's live frames into a DrawingVisual. That drawing is
                // wrapped as an ImageBrush, so the border background shows the playing video. The
                // default Fill stretch of the ImageBrush scales the VideoWidth × VideoHeight
                // rectangle to the border's size.
                DrawingVisual dv = new DrawingVisual();
                using (DrawingContext dc = dv.RenderOpen())
                {
                    dc.DrawVideo(VideoList[j].VideoPlayer,
                        new Rect(0, 0, VideoList[j].VideoWidth, VideoList[j].VideoHeight));
                }

                border.Background = new ImageBrush(new DrawingImage(dv.Drawing));
            }
            else
            {
                // With no file on disk, the player is created but never opened, and the border
                // shows plain black.
                border.Background = Brushes.Black;
            }

            // Unlike text blocks, no padding is set, so the video fills the whole area inside the
            // border.
            border.BorderBrush = new SolidColorBrush(VideoList[j].BorderColor);
            border.BorderThickness = new Thickness(VideoList[j].BorderThickness);
            border.CornerRadius = new CornerRadius(VideoList[j].CornerRadius);

            if (VideoList[j].BorderShadowEnabled)
            {
                DropShadowEffect myDse = new DropShadowEffect();
                myDse.Color = VideoList[j].BorderShadowColor;
                myDse.ShadowDepth = VideoList[j].BorderShadowDepth;
                myDse.Opacity = VideoList[j].BorderShadowOpacity;
                myDse.BlurRadius = VideoList[j].BorderShadowBlurRadius;
                myDse.Direction = VideoList[j].BorderShadowDirection;
                border.Effect = myDse;
            }

            border.IsHitTestVisible = false;

            DesignerItem dItem = new DesignerItem();
            dItem.Content = border;
            dItem.Name = "designerItemVideo" + VideoList[j].VideoID.ToString();
            dItem.ElementType = ElementTypes.Video;
            dItem.ElementID = VideoList[j].VideoID;
            dItem.Width = VideoList[j].VideoWidth;
            dItem.Height = VideoList[j].VideoHeight;

            if (VideoList[j].Angle != 0)
            {
                RotateTransform rotate = new RotateTransform();
                dItem.RenderTransform = rotate;
                rotate.Angle = VideoList[j].Angle;
                dItem.RotateAngle = VideoList[j].Angle;
            }

            // Only the item and the border are registered here, since a video has no inner rich
            // text box.
            cvPage.Children.Add(dItem);
            cvPage.RegisterName(dItem.Name, dItem);
            cvPage.RegisterName(border.Name, border);

            Canvas.SetLeft(dItem, VideoList[j].VideoLeft);
            Canvas.SetTop(dItem, VideoList[j].VideoTop);
            Panel.SetZIndex(dItem, ElementList.Count);

            // For example, a video named "Intro" appears in the element list as "Intro(Video)".
            string itemText = VideoList[j].VideoName + "(Video)";

            ElementData ed = new ElementData();
            ed.ElementType = ElementTypes.Video;
            ed.ElementZOrder = ElementList.Count;
            ed.ElementID = VideoList[j].VideoID;
            ed.ElementItemString = itemText;
            ed.IsSelected = false;
            ElementList.Add(ed);

            IsElementSelectionSuppressed = true;
        }
        #endregion
    }
}
