/*
 * Builds and manages the editor's on-canvas elements and working files. A CefSharp frame-load
 * handler restyles each page once its main frame finishes loading. RebuildGifElements turns the
 * newest GifList entry into a rotated, shadowed and clipped Border/Image inside a DesignerItem,
 * places it on cvPage, and appends a matching ElementData so canvas z-order and list order line
 * up. CreatTempFile writes template text into a uniquely named file in the temp folder and records
 * its path in TempFileList, which DeleteTempFiles later walks to remove those files.
 * MeasureTextBlock and CenterTextBlock size a message-board TextBlock and centre it inside its
 * designer item.
 */
using CefSharp;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.IO;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Media.Imaging;
using meltaRo.DataClass;
using WpfAnimatedGif;
using torleRio;

namespace meltaRo
{
    /// <summary>
    /// For SSI Editor
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Restyle the main frame once it has finished loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {

            // Sub-frames raise this event too; restricting to the main frame keeps the script from
            // running against iframe documents where the body or logo may not exist.
            if (e.Frame.IsMain)
            {
               // Sets the page body background and hides the first element with class site-logo;
               // if no such element exists, the second statement fails inside the page, after the
               // background has already been applied.
               e.Browser.MainFrame.ExecuteJavaScriptAsync("document.getElementsByTagName('body')[0].style.background = '#7FF37F'; document.getElementsByClassName('site-logo')[0].style.display = 'none';	", "text/javascript", 1);
            }

        }
        #region Methods

        #region Designer Items
        /// <summary>
        /// Create the designer item of the last gif animation and add it into Designer canvas
        /// </summary>
        private void RebuildGifElements()
        {
            // Always builds the most recently added GIF, so callers add the entry to GifList first
            // and then call this once per entry; with an empty list the index is -1 and the lookup
            // fails.
            int index = GifList.Count - 1;
            // Reused for two paths: first the background picture, then the GIF file itself.
            string gifUri = "";
            // Every named part gets the GifID suffix so borderGif, imageGif and designerItemGif
            // names stay unique per GIF when registered on cvPage.
            Border gifBorder = new Border();
            gifBorder.Name = "borderGif" + GifList[index].GifID.ToString();

            // Background of the gif border
            if (GifList[index].BackMode == ElementBackModes.Color)
            {
                // If BackMode matches none of the three branches, Background stays null and the
                // border draws no fill.
                gifBorder.Background = new SolidColorBrush(GifList[index].BackColor);
            }
            else if (GifList[index].BackMode == ElementBackModes.GradientColor)
            {
                // The 30 is the gradient angle in degrees, fixed regardless of element settings.
                gifBorder.Background = new LinearGradientBrush(GifList[index].GradientColor1,
                                                                GifList[index].GradientColor2,
                                                                30);
            }
            else if (GifList[index].BackMode == ElementBackModes.Picture)
            {
                gifUri = App.ResourceFolder + "\\picture\\" + GifList[index].PictureFileName;
                // A missing picture falls back to a transparent background rather than failing.
                if (File.Exists(gifUri))
                {
                    var backBitmapImage = new BitmapImage();
                    backBitmapImage.BeginInit();
                    // OnLoad reads the whole file at EndInit and releases it, so the picture file
                    // is not held open; IgnoreImageCache forces a fresh read even if the same path
                    // was loaded earlier.
                    backBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    backBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    backBitmapImage.UriSource = new Uri(gifUri, UriKind.Absolute);
                    backBitmapImage.EndInit();
                    gifBorder.Background = new ImageBrush(backBitmapImage);
                }
                else
                {
                    gifBorder.Background = Brushes.Transparent;
                }
            }

            // Border, corner and margin of the gif border
            gifBorder.BorderBrush = new SolidColorBrush(GifList[index].BorderColor);
            gifBorder.BorderThickness = new Thickness(GifList[index].BorderThickness);
            gifBorder.CornerRadius = new CornerRadius(GifList[index].CornerRadius);
            gifBorder.Margin = new Thickness(GifList[index].BorderPadding);

            // Shadow of the gif border
            if (GifList[index].BorderShadowEnabled)
            {
                DropShadowEffect gifShadow = new DropShadowEffect();
                gifShadow.Color = GifList[index].BorderShadowColor;
                gifShadow.Direction = GifList[index].BorderShadowDirection;
                gifShadow.ShadowDepth = GifList[index].BorderShadowDepth;
                gifShadow.Opacity = GifList[index].BorderShadowOpacity;
                gifShadow.BlurRadius = GifList[index].BorderShadowBlurRadius;
                gifBorder.Effect = gifShadow;
            }
            // Hit testing is turned off on the border and image so mouse input reaches the
            // DesignerItem that handles selection and dragging.
            gifBorder.IsHitTestVisible = false;

            // Create Image showing the gif animation
            Image gifImage = new Image();
            gifImage.Name = "imageGif" + GifList[index].GifID.ToString();
            gifUri = App.ResourceFolder + "\\gif\\" + GifList[index].GifFileName;
            // If the GIF file is missing the Image stays empty and PixelWidth/PixelHeight keep
            // whatever values the entry already had.
            if (File.Exists(gifUri))
            {
                BitmapImage gifBitmapImage = new BitmapImage();
                gifBitmapImage.BeginInit();
                gifBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                gifBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                gifBitmapImage.UriSource = new Uri(gifUri, UriKind.Absolute);
                gifBitmapImage.EndInit();
                // WpfAnimatedGif drives the frame animation; the plain Source property would only
                // show the first frame.
                ImageBehavior.SetAnimatedSource(gifImage, gifBitmapImage);
                ImageBehavior.SetRepeatBehavior(gifImage, RepeatBehavior.Forever);
                // The file's real pixel size is written back into the GifList entry, so loading an
                // element also updates its data.
                GifList[index].PixelWidth = gifBitmapImage.PixelWidth;
                GifList[index].PixelHeight = gifBitmapImage.PixelHeight;
            }

            // Clip the gif picture to the rounded corners of the Border
            MultiBinding gifImageBinding = new MultiBinding();
            // The converter receives the image's actual size and the border's CornerRadius and
            // produces the clip geometry; because these are bindings, the clip is recomputed
            // whenever the item is resized.
            gifImageBinding.Converter = new torleRio.BorderClipConverter();
            gifImageBinding.Bindings.Add(new Binding("ActualWidth") { Source = gifImage });
            gifImageBinding.Bindings.Add(new Binding("ActualHeight") { Source = gifImage });
            gifImageBinding.Bindings.Add(new Binding("CornerRadius") { Source = gifBorder });
            gifImageBinding.NotifyOnSourceUpdated = true;
            gifImage.SetBinding(UIElement.ClipProperty, gifImageBinding);
            gifImage.IsHitTestVisible = false;
            gifBorder.Child = gifImage;

            // Width and Height come from the stored GifWidth/GifHeight, not from the file's pixel
            // size.
            DesignerItem gifItem = new DesignerItem();
            gifItem.Content = gifBorder;
            gifItem.Name = "designerItemGif" + GifList[index].GifID.ToString();
            gifItem.ElementType = ElementTypes.Gif;
            gifItem.ElementID = GifList[index].GifID;
            gifItem.Width = GifList[index].GifWidth;
            gifItem.Height = GifList[index].GifHeight;
            // A RotateTransform is attached only for non-zero angles, so unrotated items keep the
            // default RenderTransform and RotateAngle.
            if (GifList[index].Angle != 0)
            {
                RotateTransform gifTransfrom = new RotateTransform();
                gifItem.RenderTransform = gifTransfrom;
                gifTransfrom.Angle = GifList[index].Angle;
                gifItem.RotateAngle = GifList[index].Angle;
            }

            // add the Gif item on Designer canvas
            cvPage.Children.Add(gifItem);
            // Registering all three names on cvPage lets later code find the item, border and
            // image by name; registering a name already in use throws, so the same entry must not
            // be rebuilt without first removing the old one.
            cvPage.RegisterName(gifItem.Name, gifItem);
            cvPage.RegisterName(gifBorder.Name, gifBorder);
            cvPage.RegisterName(gifImage.Name, gifImage);
            Canvas.SetLeft(gifItem, GifList[index].GifLeft);
            Canvas.SetTop(gifItem, GifList[index].GifTop);
            // Z-index equals the element count before the new ElementData is added, e.g. with 3
            // existing elements the GIF gets ZIndex 3 and ElementZOrder 3, and the list then holds
            // 4.
            Panel.SetZIndex(gifItem, ElementList.Count);

            // Add the Gif element to the element list
            string gifText = GifList[index].GifName + " (GIF)";
            // ElementList.Count in the initializer is read before Add runs, which is why
            // ElementZOrder matches the ZIndex set above.
            ElementList.Add(new ElementData()
            {
                ElementType = ElementTypes.Gif,
                ElementZOrder = ElementList.Count,
                ElementID = GifList[index].GifID,
                ElementItemString = gifText,
                IsSelected = false
            });
            // Left set after the build; nothing here clears it.
            IsElementSelectionSuppressed = true;
        }

        #endregion
        /// <summary>
        /// Create a temporary file from the template and register it for deletion
        /// </summary>
        /// <param name="insertText">text inserted into the template</param>
        /// <returns>Temporary File Path</returns>
        private string CreatTempFile(string insertText)
        {

            // A new GUID per call makes each path unique, so repeated calls never overwrite an
            // earlier temp file.
            string tempFilePath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
            using (Stream tempStream = new FileStream(tempFilePath, FileMode.Create))
            {
                // The StreamWriter is disposed before the FileStream, flushing all text to disk
                // before the path is returned.
                using (StreamWriter tempSaveStream = new StreamWriter(tempStream, Encoding.UTF8))
                { //utf-8
                    tempSaveStream.Write("TEMPLATE_TEXT_01");
                    tempSaveStream.Write("TEMPLATE_TEXT_02");
                    tempSaveStream.Write("TEMPLATE_TEXT_03");
                    tempSaveStream.Write("TEMPLATE_TEXT_04");
                    tempSaveStream.Write("TEMPLATE_TEXT_05");
                    tempSaveStream.Write("TEMPLATE_TEXT_06");
                    tempSaveStream.Write("TEMPLATE_TEXT_07");
                    tempSaveStream.Write("TEMPLATE_TEXT_08");
                    tempSaveStream.Write("TEMPLATE_TEXT_09");
                    tempSaveStream.Write("TEMPLATE_TEXT_10");
                    tempSaveStream.Write("TEMPLATE_TEXT_11");
                    tempSaveStream.Write("TEMPLATE_TEXT_12");
                    // insertText is placed at two points in the template; a null value is
                    // concatenated as empty.
                    tempSaveStream.Write("TEMPLATE_TEXT_13" + insertText + "TEMPLATE_TEXT_14");
                    tempSaveStream.Write("TEMPLATE_TEXT_15");
                    tempSaveStream.Write("TEMPLATE_TEXT_16");
                    tempSaveStream.Write("TEMPLATE_TEXT_17");
                    tempSaveStream.Write("TEMPLATE_TEXT_18" + insertText + "TEMPLATE_TEXT_19");
                    tempSaveStream.Write("TEMPLATE_TEXT_20");
                    tempSaveStream.Write("TEMPLATE_TEXT_21");
                    tempSaveStream.Write("TEMPLATE_TEXT_22");
                }
            }
            // Only paths recorded here are removed by DeleteTempFiles.
            TempFileList.Add(tempFilePath);
            return tempFilePath;
        }
        /// <summary>
        /// Delete the temporary files created by this program instance
        /// </summary>
        private void DeleteTempFiles()
        {
            // Iterating from the end means RemoveAt never shifts an entry that has not been
            // visited yet.
            for (int i = TempFileList.Count - 1; i >= 0; i--)
            {
                // Paths whose file no longer exists are skipped and stay in the list.
                if (File.Exists(TempFileList[i]))
                {
                    File.Delete(TempFileList[i]);
                    // The path is dropped only after confirming the file is gone; File.Delete
                    // throws on a locked file, ending the loop with the remaining entries kept.
                    if (!File.Exists(TempFileList[i]))
                    {
                        TempFileList.RemoveAt(i);
                    }
                }
            }

        }

        /// <summary>
        /// Measure the size of the text shown in a TextBlock
        /// </summary>
        /// <param name="textBlock"></param>
        /// <returns></returns>
        private Size MeasureTextBlock(TextBlock textBlock)
        {
            // Measures the text as one layout run using the TextBlock's font settings; wrapping
            // width, padding and TextTrimming are not applied, so only explicit line breaks add
            // height. The brush does not affect the size.
            FormattedText formattedText = new FormattedText(
                    textBlock.Text,
                    CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch),
                    textBlock.FontSize,
                    Brushes.Black);
            Size size = new Size(formattedText.Width, formattedText.Height);
            return size;
        }
        /// <summary>
        /// Adjust TextBlock vertical and horizontal to be centered in the DesignerItem
        /// </summary>
        /// <param name="index"></param>
        private void CenterTextBlock(int index)
        {
            // The index is the message-board suffix used in element names, not a list position.
            String DesignItemName = "designerItemMessageBoard" + Convert.ToString(index);
            Object DesignerItem = FindName(DesignItemName);
            // Either lookup failing leaves the text where it is without raising an error.
            if (!(DesignerItem is ContentControl))
            {
                return;
            }
            String TextItemName = "textBlockMessageBoard" + Convert.ToString(index);
            Object TextBoxItem = FindName(TextItemName);
            if (!(TextBoxItem is TextBlock))
            {
                return;
            }
            // Example: an item of 200 x 100 holding text measured at 80 x 20 gets Top 40 and Left
            // 60; text larger than the item yields negative offsets, and an item whose Width or
            // Height is unset (NaN) yields NaN.
            Size MeasureSize = MeasureTextBlock((TextBlock)TextBoxItem);
            ((TextBlock)TextBoxItem).SetValue(Canvas.TopProperty, (((ContentControl)DesignerItem).Height - MeasureSize.Height) / 2);
            ((TextBlock)TextBoxItem).SetValue(Canvas.LeftProperty, (((ContentControl)DesignerItem).Width - MeasureSize.Width) / 2);
        }
        #endregion


    }
}
