/*
 * Builds the on-page visual for the most recently added PDF element and records it in the element
 * list. The last PdfData in PdfList supplies every setting: background, border and shadow, source
 * file, size, position, rotation and zoom. The result is a layered set of controls: a DesignerItem
 * holds a Border, and the Border holds a DevExpress PdfViewerControl. The viewer's clip is bound
 * to its own values and the border's through BorderClipConverter. All three controls are added to
 * cvPage and named in its name scope, and a matching ElementData entry takes the next z-order.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using System.Windows.Forms;

using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Docking;

using meltaRo;
using meltaRo.DataClass;


namespace meltaRo
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Call this only after the new PdfData has been appended. PdfList must not be empty,
		/// because the index Count - 1 would then be -1.
		/// </summary>
		private void BuildPdfItems()
		{
			string backImgPath = "";
			PdfData pdf = PdfList[PdfList.Count - 1];

			// borders 

			Border border = new Border();
			border.Name = GetString(85914) + pdf.PdfID.ToString();

			// The three back-mode checks are independent. For any other mode the border's
			// Background is never set.
			if (pdf.BackMode == ElementBackModes.SolidColor)
			{
				border.Background = new SolidColorBrush(pdf.BackColor);
			}

			if (pdf.BackMode == ElementBackModes.GradientColor)
			{
				border.Background = new LinearGradientBrush(pdf.GradientColor1, pdf.GradientColor2, 30);

			}

			if (pdf.BackMode == ElementBackModes.Picture)
			{
				backImgPath = App.ResourceFolder + GetString(68832) + pdf.PictureFileName;
				if (System.IO.File.Exists(backImgPath))
				{
					BitmapImage bgImage = new BitmapImage();
					bgImage.BeginInit();
					// OnLoad reads the whole file during EndInit, so the file is not kept open.
					// IgnoreImageCache makes a replaced file at the same path load fresh instead
					// of reusing a cached bitmap.
					bgImage.CacheOption = BitmapCacheOption.OnLoad;
					bgImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
					bgImage.UriSource = new System.Uri(backImgPath, System.UriKind.Absolute);
					bgImage.EndInit();

					border.Background = new ImageBrush(bgImage);
				}
				else
				{
					// If the picture file is missing, the background is transparent rather than
					// left unset.
					border.Background = System.Windows.Media.Brushes.Transparent;
				}
			}

			border.BorderBrush = new SolidColorBrush(pdf.BorderColor);
			border.BorderThickness = new System.Windows.Thickness(pdf.BorderThickness);
			border.CornerRadius = new System.Windows.CornerRadius(pdf.CornerRadius);
			border.Padding = new System.Windows.Thickness(pdf.BorderPadding);

			if (pdf.BorderShadowEnabled)
			{
				DropShadowEffect dropShadowEffect = new DropShadowEffect();
				dropShadowEffect.BlurRadius = pdf.BorderShadowBlurRadius;
				dropShadowEffect.Color = pdf.BorderShadowColor;
				dropShadowEffect.Direction = pdf.BorderShadowDirection;
				dropShadowEffect.Opacity = pdf.BorderShadowOpacity;
				dropShadowEffect.ShadowDepth = pdf.BorderShadowDepth;
				border.Effect = dropShadowEffect;
			}

			// Turning off hit testing here also covers the viewer inside, so mouse input reaches
			// the enclosing DesignerItem and not the PDF viewer.
			border.IsHitTestVisible = false;

			global::DevExpress.Xpf.PdfViewer.PdfViewerControl viewer = new global::DevExpress.Xpf.PdfViewer.PdfViewerControl();
			viewer.Name = GetString(85936) + pdf.PdfID.ToString();

			global::DevExpress.Xpf.PdfViewer.PdfThumbnailsViewerSettings thumbnailsViewerSettings = new global::DevExpress.Xpf.PdfViewer.PdfThumbnailsViewerSettings();
			// The thumbnails, outlines and attachments side panels are all hidden.
			thumbnailsViewerSettings.HideThumbnailsViewer = true;
			viewer.ThumbnailsViewerSettings = thumbnailsViewerSettings;

			global::DevExpress.Xpf.PdfViewer.PdfOutlinesViewerSettings outlinesViewerSettings = new global::DevExpress.Xpf.PdfViewer.PdfOutlinesViewerSettings();
			outlinesViewerSettings.HideOutlinesViewer = true;
			viewer.OutlinesViewerSettings = outlinesViewerSettings;

			global::DevExpress.Xpf.PdfViewer.PdfAttachmentsViewerSettings attachmentsViewerSettings = new global::DevExpress.Xpf.PdfViewer.PdfAttachmentsViewerSettings();
			attachmentsViewerSettings.HideAttachmentsViewer = true;
			viewer.AttachmentsViewerSettings = attachmentsViewerSettings;

			string filepath = App.ResourceFolder + GetString(70306) + pdf.PdfFileName;
			// If the PDF file is missing, the viewer is left with no document and no message is
			// shown.
			if (System.IO.File.Exists(filepath))
			{
				try { viewer.OpenDocument(filepath); }
				catch (System.Exception ex)
				{
					// A failed open clears the document source before the error is reported.
					viewer.DocumentSource = null;
					System.Windows.MessageBox.Show(GetString(85958) + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}

			viewer.CommandBarStyle = global::DevExpress.Xpf.DocumentViewer.CommandBarStyle.Bars;
			viewer.ShowCloseButtonAndDocumentName = true;
			viewer.ShowStartScreen = false;

			//바인딩
			MultiBinding multiBinding = new MultiBinding();
			multiBinding.Converter = new torleRio.BorderClipConverter();
			// The clip is re-evaluated whenever any of the three bound values changes. That
			// includes two values read from the viewer and one read from the border.
			multiBinding.Bindings.Add(new System.Windows.Data.Binding(GetString(85696)) { Source = viewer });
			multiBinding.Bindings.Add(new System.Windows.Data.Binding(GetString(85722)) { Source = viewer });
			multiBinding.Bindings.Add(new System.Windows.Data.Binding(GetString(1328)) { Source = border });
			multiBinding.ConverterParameter = true;

			viewer.SetBinding(System.Windows.UIElement.ClipProperty, multiBinding);
			viewer.IsHitTestVisible = false;

			border.Child = viewer;

			//designerItem Control
			DesignerItem designerItem = new DesignerItem();
			designerItem.Content = border;
			designerItem.Name = GetString(85994) + pdf.PdfID.ToString();
			designerItem.ElementType = ElementTypes.Pdf;
			designerItem.ElementID = pdf.PdfID;
			designerItem.Width = pdf.PdfWidth;
			designerItem.Height = pdf.PdfHeight;

			// A rotation is applied only for a non-zero angle. RotateAngle on the designer item is
			// kept equal to the transform's angle.
			if (pdf.Angle != 0)
			{
				RotateTransform rotation = new RotateTransform();
				designerItem.RenderTransform = rotation;
				rotation.Angle = pdf.Angle;
				designerItem.RotateAngle = pdf.Angle;
			}

			cvPage.Children.Add(designerItem);
			// All three names end in PdfID, so registering a second element with the same PdfID
			// throws, because the name is already registered in cvPage.
			cvPage.RegisterName(designerItem.Name, designerItem);
			cvPage.RegisterName(border.Name, border);
			cvPage.RegisterName(viewer.Name, viewer);

			Canvas.SetLeft(designerItem, pdf.PdfLeft);
			Canvas.SetTop(designerItem, pdf.PdfTop);
			// Count is read before the ElementList.Add below. With 3 existing elements, the item
			// gets ZIndex 3, the same value as its ElementZOrder.
			System.Windows.Controls.Panel.SetZIndex(designerItem, ElementList.Count);

			// Any DefaultSize other than FitWidth or WholePage falls back to ActualSize.
			if (pdf.DefaultSize == PdfDefaultSize.FitWidth) viewer.ZoomMode = global::DevExpress.Xpf.DocumentViewer.ZoomMode.FitToWidth;
			else if (pdf.DefaultSize == PdfDefaultSize.WholePage) viewer.ZoomMode = global::DevExpress.Xpf.DocumentViewer.ZoomMode.PageLevel;
			else viewer.ZoomMode = global::DevExpress.Xpf.DocumentViewer.ZoomMode.ActualSize;

			ElementList.Add(new ElementData()
			{
				ElementType = ElementTypes.Pdf,
				ElementZOrder = ElementList.Count,
				ElementID = pdf.PdfID,
				ElementItemString = pdf.PdfName + GetString(86032),
				IsSelected = false
			});

			// The flag is set once the element is added and is not reset in this method.
			IsElementSelectionSuppressed = true;
		}
	}
}
