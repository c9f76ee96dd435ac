/*
 * Pushes a file from the app's resource folder onto every element of the current page that names
 * it. For a picture, it becomes the background brush of the page and of matching buttons,
 * pictures, text blocks, web, PDF, flash, GIF and message-board elements. For an RTF file, it is
 * reloaded into the matching text blocks' RichTextBoxes, and PDF elements naming a PDF file have
 * their viewer's document source cleared. File names match without regard to case, and each
 * control is found with FindName using a type prefix plus the element's ID. Whenever an element
 * matches, the methods set the shared mblnPageDataChanged flag.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using meltaRo.DataClass;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Point = System.Windows.Point;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow
    {
        private void ApplyElementBackgrounds(string fullpath)
        {
            // The path is ResourceFolder, then \picture\, then the relative name; for example,
            // a.png under a folder C:\Res gives C:\Res\picture\a.png.
            var pageSourceFullPath = string.Format("{0}{1}{2}", App.ResourceFolder, @"\picture\", fullpath);
            if (!File.Exists(pageSourceFullPath))
            {
                MessageBox.Show(string.Format(@"{0}" + Environment.NewLine + @"위 파일이 없습니다", pageSourceFullPath),
                    App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            var imagelogo = new BitmapImage();

            imagelogo.BeginInit();
            // OnLoad reads the whole file during EndInit, so the bitmap does not hold the file
            // open afterwards.
            imagelogo.CacheOption = BitmapCacheOption.OnLoad;
            // IgnoreImageCache makes WPF read the file again instead of reusing a bitmap it
            // already cached for the same URI, so a replaced file shows its new content.
            imagelogo.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            imagelogo.UriSource = new Uri(pageSourceFullPath, UriKind.Absolute);
            imagelogo.EndInit();

            // The names are compared after ToLower, so Logo.PNG matches logo.png; the page only
            // takes the image when its back mode is Picture.
            if (currentPage.PictureFileName.ToLower().Equals(fullpath.ToLower()) && currentPage.BackMode == ElementBackModes.Picture)
            {
                cvPage.Background = new ImageBrush(imagelogo);
                mblnPageDataChanged = true;
            }

            // Each matching control gets its own ImageBrush, but all the brushes share the one
            // decoded bitmap.
            foreach (var button in ButtonList.Where(button => button.PictureFileName.ToLower().Equals(fullpath.ToLower())))
            {
                if (button.BackMode == ElementBackModes.Picture)
                {
                    var foundButtonControl = FindName("borderButton" + button.ButtonID) as Border;
                    if (foundButtonControl != null)
                    {
                        foundButtonControl.Background = new ImageBrush(imagelogo);
                    }
                    // The flag is set even when FindName finds no border, because the element's
                    // data still names this file.
                    mblnPageDataChanged = true;
                }
            }

            // Unlike the other element kinds, pictures are not filtered on BackMode; every picture
            // whose file name matches is updated.
            foreach (var picture in PictureList.Where(picture => picture.PictureFileName.ToLower().Equals(fullpath.ToLower())))
            {
                var foundPictureControl = FindName("borderPicture" + picture.PictureID) as Border;
                if (foundPictureControl != null)
                {
                    foundPictureControl.Background = new ImageBrush(imagelogo);
                }
                // The stored size becomes the image's pixel size, so a 640x480 file resizes the
                // element to 640 by 480 whatever size it had before.
                picture.PictureWidth = imagelogo.PixelWidth;
                picture.PictureHeight = imagelogo.PixelHeight;
                // The DesignerItem wrapper is resized along with the data so the canvas item
                // matches the new stored size.
                var foundPictureItem = FindName("designerItemPicture" + picture.PictureID) as DesignerItem;
                if (foundPictureItem != null)
                {
                    foundPictureItem.Width = picture.PictureWidth;
                    foundPictureItem.Height = picture.PictureHeight;
                }
                mblnPageDataChanged = true;
            }

            // Text blocks, web, PDF, flash and GIF elements follow one pattern: skip any element
            // not in Picture mode or naming another file, then set the border background.
            for (var tntIndex = 0; tntIndex < TextBlockList.Count; tntIndex++)
            {
                if (TextBlockList[tntIndex].BackMode != ElementBackModes.Picture) continue;
                if (!TextBlockList[tntIndex].PictureFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundTntControl = FindName("borderTextBlock" + TextBlockList[tntIndex].TextBlockID) as Border;
                if (foundTntControl != null)
                {
                    foundTntControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var wevIndex = 0; wevIndex < WebList.Count; wevIndex++)
            {
                if (WebList[wevIndex].BackMode != ElementBackModes.Picture) continue;
                if (!WebList[wevIndex].PictureFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundWeblControl = FindName("borderWeb" + WebList[wevIndex].WebID) as Border;
                if (foundWeblControl != null)
                {
                    foundWeblControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var pdlIndex = 0; pdlIndex < PdfList.Count; pdlIndex++)
            {
                if (PdfList[pdlIndex].BackMode != ElementBackModes.Picture) continue;
                if (!PdfList[pdlIndex].PictureFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundPdfControl = FindName("borderPdf" + PdfList[pdlIndex].PdfID) as Border;
                if (foundPdfControl != null)
                {
                    foundPdfControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var flaIndex = 0; flaIndex < FlashList.Count; flaIndex++)
            {
                if (FlashList[flaIndex].BackMode != ElementBackModes.Picture) continue;
                if (!FlashList[flaIndex].PictureFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundFlaControl = FindName("borderFlash" + FlashList[flaIndex].FlashID) as Border;
                if (foundFlaControl != null)
                {
                    foundFlaControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var gifIndex = 0; gifIndex < GifList.Count; gifIndex++)
            {
                if (GifList[gifIndex].BackMode != ElementBackModes.Picture) continue;
                if (!GifList[gifIndex].PictureFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foungGifControl = FindName("borderGif" + GifList[gifIndex].GifID) as Border;
                if (foungGifControl != null)
                {
                    foungGifControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            // Message boards are filtered by file name first and by back mode inside the loop,
            // which gives the same result as the loops above.
            foreach (var messageBoard in MessageBoardList.Where(messageBoard => messageBoard.PictureFileName.ToLower().Equals(fullpath.ToLower())))
            {
                if (messageBoard.BackMode == ElementBackModes.Picture)
                {
                    var foundGifControl = FindName("borderMessageBoard" + messageBoard.MessageBoardID) as Border;
                    if (foundGifControl != null)
                    {
                        foundGifControl.Background = new ImageBrush(imagelogo);
                    }
                    mblnPageDataChanged = true;
                }
            }
        }

        /// <summary>
        /// Reloads an RTF resource into every text block whose RtfFileName matches, using the
        /// block's own LineHeight.
        /// </summary>
        private void LoadTextBlockContent(string fullpath)
        {
            // RTF files are looked up under \rtf\ in the resource folder, in the same way as
            // pictures under \picture\.
            var pageSourceFullPath = string.Format("{0}{1}{2}", App.ResourceFolder, @"\rtf\", fullpath);
            if (!File.Exists(pageSourceFullPath))
            {
                MessageBox.Show(string.Format(@"{0}" + Environment.NewLine + @"위 파일이 없습니다", pageSourceFullPath),
                    App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // isPageLoaded is set on this early return as well as at the end, so a missing
                // file still leaves the page marked as loaded.
                isPageLoaded = true;
                return;
            }

            foreach (var textBlock in TextBlockList.Where(textblock => textblock.RtfFileName.ToLower().Equals(fullpath.ToLower())))
            {
                var foundTntControl = FindName("richTextTextBlock" + textBlock.TextBlockID) as RichTextBox;
                if (foundTntControl != null)
                {
                    // LoadRtfDocument is passed the stored RtfFileName, not the argument; the two
                    // differ at most in case.
                    foundTntControl.Document = LoadRtfDocument(textBlock.RtfFileName, textBlock.LineHeight);
                }
                mblnPageDataChanged = true;
            }

            isPageLoaded = true;
        }

        /// <summary>
        /// For every PDF element whose PdfFileName matches without regard to case, sets the
        /// DevExpress viewer's DocumentSource to null.
        /// </summary>
        private void RefreshPdfViewers(string fullpath)
        {
            foreach (var pdfControl in PdfList.Where(pdfControl => pdfControl.PdfFileName.ToLower().Equals(fullpath.ToLower())))
            {
                var foundPdfControl = FindName("viewerPdf" + pdfControl.PdfID) as DevExpress.Xpf.PdfViewer.PdfViewerControl;
                if (foundPdfControl != null)
                {
                    foundPdfControl.DocumentSource = null;
                }
                mblnPageDataChanged = true;
            }

            // hasUnsavedChanges is set even when no PDF element matched, unlike
            // mblnPageDataChanged, which changes only for a match.
            hasUnsavedChanges = true;
        }
    }
}
