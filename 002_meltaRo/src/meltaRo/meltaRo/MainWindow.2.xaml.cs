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
            var pageSourceFullPath = string.Format("{0}{1}{2}", App.ResourceFolder, @"\Images\", fullpath);
            if (!File.Exists(pageSourceFullPath))
            {
                MessageBox.Show(string.Format(@"{0}" + Environment.NewLine + @"위 파일이 없습니다", pageSourceFullPath),
                    App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            var imagelogo = new BitmapImage();

            imagelogo.BeginInit();
            imagelogo.CacheOption = BitmapCacheOption.OnLoad;
            imagelogo.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            imagelogo.UriSource = new Uri(pageSourceFullPath, UriKind.Absolute);
            imagelogo.EndInit();

            if (currentPage.BackgroundImageFileName.ToLower().Equals(fullpath.ToLower()) && currentPage.BackgroundMode == ElementBackModes.Picture)
            {
                cvPage.Background = new ImageBrush(imagelogo);
                mblnPageDataChanged = true;
            }

            foreach (var button in ButtonList.Where(button => button.BackgroundImageFileName.ToLower().Equals(fullpath.ToLower())))
            {
                if (button.BackgroundMode == ElementBackModes.Picture)
                {
                    var foundButtonControl = FindName("bdButton" + ElementList[cmbElement.SelectedIndex].ElementID) as Border;
                    if (foundButtonControl != null)
                    {
                        foundButtonControl.Background = new ImageBrush(imagelogo);
                    }
                    mblnPageDataChanged = true;
                }
            }

            foreach (var picture in PictureList.Where(picture => picture.PictureFileName.ToLower().Equals(fullpath.ToLower())))
            {
                var foundPictureControl = FindName("bdPicture" + picture.PictureID) as Border;
                if (foundPictureControl != null)
                {
                    foundPictureControl.Background = new ImageBrush(imagelogo);
                }
                picture.PictureWidth = imagelogo.PixelWidth;
                picture.PictureHeight = imagelogo.PixelHeight;
                mblnPageDataChanged = true;
            }

            for (var tntIndex = 0; tntIndex < TextBlockList.Count; tntIndex++)
            {
                if (TextBlockList[tntIndex].BackgroundMode != ElementBackModes.Picture) continue;
                if (!TextBlockList[tntIndex].BackgroundImageFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundTntControl = FindName("bdTextBlock" + ElementList[cmbElement.SelectedIndex].ElementID) as Border;
                if (foundTntControl != null)
                {
                    foundTntControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var wevIndex = 0; wevIndex < WebList.Count; wevIndex++)
            {
                if (WebList[wevIndex].BackgroundMode != ElementBackModes.Picture) continue;
                if (!WebList[wevIndex].BackgroundImageFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundWeblControl = FindName("bdWeb" + ElementList[cmbElement.SelectedIndex].ElementID) as Border;
                if (foundWeblControl != null)
                {
                    foundWeblControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var pdlIndex = 0; pdlIndex < PdfList.Count; pdlIndex++)
            {
                if (PdfList[pdlIndex].BackgroundMode != ElementBackModes.Picture) continue;
                if (!PdfList[pdlIndex].BackgroundImageFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundPdfControl = FindName("bdPdf" + ElementList[cmbElement.SelectedIndex].ElementID) as Border;
                if (foundPdfControl != null)
                {
                    foundPdfControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var flaIndex = 0; flaIndex < FlashList.Count; flaIndex++)
            {
                if (FlashList[flaIndex].BackgroundMode != ElementBackModes.Picture) continue;
                if (!FlashList[flaIndex].BackgroundImageFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foundFlaControl = FindName("bdFlash" + ElementList[cmbElement.SelectedIndex].ElementID) as Border;
                if (foundFlaControl != null)
                {
                    foundFlaControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            for (var gifIndex = 0; gifIndex < GifList.Count; gifIndex++)
            {
                if (GifList[gifIndex].BackgroundMode != ElementBackModes.Picture) continue;
                if (!GifList[gifIndex].BackgroundImageFileName.ToLower().Equals(fullpath.ToLower())) continue;

                var foungGifControl = FindName("bdGif" + ElementList[cmbElement.SelectedIndex].ElementID) as Border;
                if (foungGifControl != null)
                {
                    foungGifControl.Background = new ImageBrush(imagelogo);
                }
                mblnPageDataChanged = true;
            }

            foreach (var messageBoard in MessageBoardList.Where(messageBoard => messageBoard.BackgroundImageFileName.ToLower().Equals(fullpath.ToLower())))
            {
                if (messageBoard.BackgroundMode == ElementBackModes.Picture)
                {
                    var foundGifControl = FindName("bdMessageBoard" + ElementList[cmbElement.SelectedIndex].ElementID) as Border;
                    if (foundGifControl != null)
                    {
                        foundGifControl.Background = new ImageBrush(imagelogo);
                    }
                    mblnPageDataChanged = true;
                }
            }
        }

        private void LoadTextBlockContent(string fullpath)
        {
            var pageSourceFullPath = string.Format("{0}{1}{2}", App.ResourceFolder, @"\MediaControl\", fullpath);
            if (!File.Exists(pageSourceFullPath))
            {
                MessageBox.Show(string.Format(@"{0}" + Environment.NewLine + @"위 파일이 없습니다", pageSourceFullPath),
                    App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                isPageLoaded = true;
                return;
            }

            foreach (var textBlock in TextBlockList.Where(textblock => textblock.RtfFileName.ToLower().Equals(fullpath.ToLower())))
            {
                var foundTntControl = FindName("rtbTextBlock" + textBlock.TextBlockID) as RichTextBox;
                if (foundTntControl != null)
                {
                    foundTntControl.Document = LoadRtfDocument(textBlock.RtfFileName, textBlock.FontSize);
                }
                mblnPageDataChanged = true;
            }

            isPageLoaded = true;
        }

        private void RefreshPdfViewers(string fullpath)
        {
            foreach (var pdfControl in PdfList.Where(pdfControl => pdfControl.PdfFileName.ToLower().Equals(fullpath.ToLower())))
            {
                var foundPdfControl = FindName("pdfViewer" + pdfControl.PdfID) as DevExpress.Xpf.PdfViewer.PdfViewerControl;
                if (foundPdfControl != null)
                {
                    foundPdfControl.DocumentSource = null;
                }
                mblnPageDataChanged = true;
            }

            hasUnsavedChanges = true;
        }
    }
}
