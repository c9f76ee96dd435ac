/*
 * Builds an embedded PDF viewer for the newest entry in PdfList and handles its touch paging, link
 * clicks and the page's context menu. BuildPage styles a Border from the entry's settings, puts a
 * read-only PdfViewerControl inside it and wraps both in a ContentControl on the cvPage canvas. It
 * also registers the three names and appends a matching ElementList record, so the PDF entry must
 * be added before the call. The touch handlers share touchAnchorY: TouchDown records a Y position
 * and the first TouchMove afterwards scrolls one page and clears it.
 */
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Xpf.PdfViewer;
using torleRio.DataClass;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace torleRio
{
    public partial class frmPage : Window
    {
        private void BuildPage()
        {
            string imgPath = "";
            // Only the last entry is built; an empty PdfList gives an index of -1 here.
            int i = PdfList.Count - 1;

            Border bd = new Border();
            bd.Name = GetLocalizedText(66866) + PdfList[i].PdfID.ToString();

            // If BackMode matches none of these three modes, no background is set.
            if (PdfList[i].BackMode == ElementBackModes.SingleColor)
            {
                bd.Background = new SolidColorBrush(PdfList[i].BackColor);
            }
            else if (PdfList[i].BackMode == ElementBackModes.GradientColor)
            {
                // The third argument is the gradient angle in degrees.
                bd.Background = new LinearGradientBrush(PdfList[i].GradientColor1, PdfList[i].GradientColor2, 30);
            }
            else if (PdfList[i].BackMode == ElementBackModes.Picture)
            {
                imgPath = App.ResourceFolder + GetLocalizedText(65918) + PdfList[i].PictureFileName;
                if (File.Exists(imgPath))
                {
                    BitmapImage bmpImg = new BitmapImage();
                    bmpImg.BeginInit();
                    // OnLoad reads the whole image during EndInit, so the file is not kept open,
                    // and IgnoreImageCache re-reads it instead of reusing an earlier image cached
                    // for the same URI.
                    bmpImg.CacheOption = BitmapCacheOption.OnLoad;
                    bmpImg.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bmpImg.UriSource = new Uri(imgPath, UriKind.Absolute);
                    bmpImg.EndInit();
                    bd.Background = new ImageBrush(bmpImg);
                }
                else
                {
                    // A missing picture file falls back to a white background instead of failing.
                    bd.Background = Brushes.White;
                }
            }

            bd.BorderBrush = new SolidColorBrush(PdfList[i].BorderColor);
            bd.BorderThickness = new Thickness(PdfList[i].BorderThickness);
            bd.CornerRadius = new CornerRadius(PdfList[i].CornerRadius);
            bd.Padding = new Thickness(PdfList[i].BorderPadding);
            if (PdfList[i].BorderShadowEnabled)
            {
                DropShadowEffect ef = new DropShadowEffect();
                ef.BlurRadius = PdfList[i].BorderShadowBlurRadius;
                ef.ShadowDepth = PdfList[i].BorderShadowDepth;
                ef.Direction = PdfList[i].BorderShadowDirection;
                ef.Color = PdfList[i].BorderShadowColor;
                ef.Opacity = PdfList[i].BorderShadowOpacity;
                bd.Effect = ef;
            }

            PdfViewerControl viewer = new PdfViewerControl();
            viewer.Name = GetLocalizedText(66888) + PdfList[i].PdfID.ToString();

            // Thumbnails and outlines either start expanded or are hidden completely, and
            // attachments are always hidden.
            PdfThumbnailsViewerSettings thumbnailsViewerSettings = new PdfThumbnailsViewerSettings();
            if (PdfList[i].ShowThumbnail)
            {
                thumbnailsViewerSettings.ThumbnailsViewerInitialState = PdfThumbnailsViewerState.Expanded;
            }
            else
            {
                thumbnailsViewerSettings.HideThumbnailsViewer = true;
            }
            viewer.ThumbnailsViewerSettings = thumbnailsViewerSettings;

            PdfOutlinesViewerSettings outlinesViewerSettings = new PdfOutlinesViewerSettings();
            if (PdfList[i].ShowBookmark)
            {
                outlinesViewerSettings.OutlinesViewerInitialState = PdfOutlinesViewerState.Expanded;
            }
            else
            {
                outlinesViewerSettings.HideOutlinesViewer = true;
            }
            viewer.OutlinesViewerSettings = outlinesViewerSettings;

            PdfAttachmentsViewerSettings attachmentsViewerSettings = new PdfAttachmentsViewerSettings();
            attachmentsViewerSettings.HideAttachmentsViewer = true;
            viewer.AttachmentsViewerSettings = attachmentsViewerSettings;

            imgPath = App.ResourceFolder + GetLocalizedText(66910) + PdfList[i].PdfFileName;
            // If the PDF file is missing, the viewer stays empty, and the start screen is also
            // turned off below.
            if (File.Exists(imgPath))
            {
                try
                {
                    viewer.OpenDocument(imgPath);
                }
                catch (Exception e)
                {
                    // Closes any partly opened document before reporting the error, so the viewer
                    // is left empty.
                    viewer.CloseDocumentCommand.Execute(null);
                    MessageBox.Show("讀取檔案失敗:" + e.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            viewer.CommandBarStyle = CommandBarStyle.Ribbon;
            viewer.IsReadOnly = true;
            viewer.IsManipulationEnabled = false;
            viewer.ShowStartScreen = false;
            viewer.UriOpening += OnUriOpening;
            viewer.TouchDown += OnTouchStart;
            viewer.TouchMove += OnTouchMove;

            // The viewer's clip is recalculated from its current size and a value of the Border.
            // This keeps the clip correct whenever the viewer is resized.
            MultiBinding mb = new MultiBinding();
            mb.Converter = new BorderClipConverter();
            mb.Bindings.Add(new Binding("ActualWidth") { Source = viewer });
            mb.Bindings.Add(new Binding("ActualHeight") { Source = viewer });
            mb.Bindings.Add(new Binding(GetLocalizedText(858)) { Source = bd });
            mb.NotifyOnSourceUpdated = true;
            viewer.SetBinding(UIElement.ClipProperty, mb);
            bd.Child = viewer;

            ContentControl cc = new ContentControl();
            cc.SnapsToDevicePixels = true;
            cc.RenderTransformOrigin = new Point(0.5, 0.5);
            cc.Content = bd;
            cc.Name = GetLocalizedText(66160) + PdfList[i].PdfID.ToString();
            // Stored sizes are divided by the DPI factors. For example, a width of 300 with a
            // factor of 1.5 gives 200 layout units.
            cc.Width = PdfList[i].PdfWidth / App.DpiWidthFactor;
            cc.Height = PdfList[i].PdfHeight / App.DpiHeightFactor;
            if (PdfList[i].Angle != 0)
            {
                cc.RenderTransform = new RotateTransform() { Angle = PdfList[i].Angle };
            }

            cvPage.Children.Add(cc);
            // RegisterName rejects a duplicate name in the same scope, so each PdfID must be
            // unique on the page.
            cvPage.RegisterName(cc.Name, cc);
            cvPage.RegisterName(bd.Name, bd);
            cvPage.RegisterName(viewer.Name, viewer);
            Canvas.SetLeft(cc, PdfList[i].PdfLeft / App.DpiWidthFactor);
            Canvas.SetTop(cc, PdfList[i].PdfTop / App.DpiHeightFactor);
            // The Z-index is read before the ElementList.Add below, so it equals the new element's
            // ElementZOrder. For example, with three existing elements both values are 3.
            Panel.SetZIndex(cc, ElementList.Count);

            // Any DefaultSize other than FitWidth or WholePage shows the page at actual size.
            if (PdfList[i].DefaultSize == PdfDefaultSize.FitWidth)
            {
                viewer.ZoomMode = ZoomMode.FitToWidth;
            }
            else if (PdfList[i].DefaultSize == PdfDefaultSize.WholePage)
            {
                viewer.ZoomMode = ZoomMode.FitToVisible;
            }
            else
            {
                viewer.ZoomMode = ZoomMode.ActualSize;
            }

            string itemString = PdfList[i].PdfName + GetLocalizedText(66960);
            ElementList.Add(new ElementData() { ElementType = ElementTypes.Pdf, ElementZOrder = ElementList.Count, ElementID = PdfList[i].PdfID, ElementItemString = itemString, IsSelected = false });
        }

        private void OnTouchMove(object sender, TouchEventArgs e)
        {
            // A negative anchor means no touch is pending, either because no TouchDown happened
            // yet or because this gesture has already scrolled.
            if (touchAnchorY < 0)
                return;
            // Both positions are taken relative to the window, so they can be compared with the
            // anchor from OnTouchStart.
            TouchPoint tp = e.GetTouchPoint(this);
            // Moving down from the anchor pages down and moving up pages up. For example, a touch
            // from Y 200 to Y 230 scrolls one page down.
            if (tp.Position.Y > touchAnchorY)
            {
                (sender as PdfViewerControl).ScrollCommand.Execute(ScrollCommand.PageDown);
            }
            if (tp.Position.Y < touchAnchorY)
            {
                (sender as PdfViewerControl).ScrollCommand.Execute(ScrollCommand.PageUp);
            }
            // Resetting the anchor limits each touch gesture to one page. A move with no vertical
            // change also ends the gesture without scrolling.
            touchAnchorY = -1;
        }

        private void OnTouchStart(object sender, TouchEventArgs e)
        {

            TouchPoint tp = e.GetTouchPoint(this);
            touchAnchorY = tp.Position.Y;
        }

        private void OnUriOpening(DependencyObject sender, UriOpeningEventArgs e)
        {
            // Cancels every link opening from the viewer, so clicking a link in the PDF does
            // nothing.
            e.Cancel = true;
            e.Handled = true;
        }

        private void OnPageMouseButton(object sender, MouseButtonEventArgs e)
        {
            // The popup menu opens on this mouse button unless the owning window's project has
            // HideRightClickMenu set.
            if (!((MainWindow)Owner).mProject.HideRightClickMenu)
            {
                popupMenu.IsOpen = true;
            }
        }
    }
}
