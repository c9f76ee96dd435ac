/*
 * Builds the on-canvas visuals for the newest video and the newest rich-text block on the page,
 * and records each one in the shared element list. Each render method reads the last entry of its
 * own list. It wraps a styled Border in a ContentControl that is sized, placed and optionally
 * rotated in DPI-adjusted units, then adds it to cvPage and registers its names there. The
 * ElementData entry carries the type and ID, which FindElementIndex matches to get that element's
 * position in ElementList.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using torleRio.DataClass;

namespace torleRio
{
	public partial class frmPage : Window
	{
		/// <summary>
		/// Scans ElementList in order and returns the position of the first entry whose type and ID
		/// both match. When nothing matches it returns 0, the same value as a match at the first
		/// position, so 0 alone does not prove the element exists.
		/// </summary>
		private int FindElementIndex(ElementTypes ElementType, int Index)
		{
			int ReturnValue = 0;

			for(int i1 = 0; i1 <= ElementList.Count - 1; i1++)
			{
				if(ElementList[i1].ElementType == ElementType & ElementList[i1].ElementID == Index)
				{
					ReturnValue = i1;
					break;
				}
			}

			return ReturnValue;
		}

		private void RenderVideoElements()
		{
			// Works on the last video in the list, so the item must already be appended and the
			// list must not be empty.
			int i1 = VideoList.Count - 1;

			Border bVideo = new Border();
			bVideo.Name = GetLocalizedText(66650) + VideoList[i1].VideoID.ToString();
			string ResourcePath = App.ResourceFolder + GetLocalizedText(66676) + VideoList[i1].VideoFileName;
			VideoList[i1].VideoPlayer = new MediaPlayer();
			// MediaEnded is wired to OnVideoPlaybackTick for every video, whether or not its file
			// exists.
			VideoList[i1].VideoPlayer.MediaEnded += OnVideoPlaybackTick;

			// A missing file leaves the player unopened, and the box is shown plain white instead
			// of with video frames.
			if(File.Exists(ResourcePath))
			{
				VideoList[i1].VideoPlayer.Open(new Uri(ResourcePath));
				VideoList[i1].VideoPlayer.Play();

				// The player is drawn into a DrawingVisual and wrapped as an ImageBrush so the
				// Border shows the video as its background. The rectangle uses the same DPI-scaled
				// size as the container: for example, a width of 1920 at DpiWidthFactor 1.25 gives
				// 1536.
				DrawingVisual Dv = new DrawingVisual();
				DrawingContext Dc = Dv.RenderOpen();
				try
				{
					Dc.DrawVideo(VideoList[i1].VideoPlayer, new Rect(0, 0, VideoList[i1].VideoWidth / App.DpiWidthFactor, VideoList[i1].VideoHeight / App.DpiHeightFactor));
				}
				finally
				{
					// Close commits the drawing and runs in finally so the context is closed even
					// if DrawVideo throws; Dv.Drawing holds nothing until then.
					Dc.Close();
				}

				bVideo.Background = new ImageBrush(new DrawingImage(Dv.Drawing));
			}
			else
			{
				bVideo.Background = Brushes.White;
			}

			bVideo.BorderBrush = new SolidColorBrush(VideoList[i1].BorderColor);
			bVideo.BorderThickness = new Thickness(VideoList[i1].BorderThickness);
			bVideo.CornerRadius = new CornerRadius(VideoList[i1].CornerRadius);
			if(VideoList[i1].BorderShadowEnabled == true)
			{
				DropShadowEffect DropShadow1 = new DropShadowEffect();
				DropShadow1.BlurRadius = VideoList[i1].BorderShadowBlurRadius;
				DropShadow1.ShadowDepth = VideoList[i1].BorderShadowDepth;
				DropShadow1.Direction = VideoList[i1].BorderShadowDirection;
				DropShadow1.Color = VideoList[i1].BorderShadowColor;
				DropShadow1.Opacity = VideoList[i1].BorderShadowOpacity;
				bVideo.Effect = DropShadow1;
			}
			bVideo.IsHitTestVisible = false;

			ContentControl cVideo = new ContentControl();
			cVideo.SnapsToDevicePixels = true;
			// With the origin at the centre, any rotation turns the element about its middle
			// rather than its top-left corner.
			cVideo.RenderTransformOrigin = new Point(0.5, 0.5);
			cVideo.Content = bVideo;
			cVideo.Name = "bVideo" + VideoList[i1].VideoID;
			cVideo.Width = VideoList[i1].VideoWidth / App.DpiWidthFactor;
			cVideo.Height = VideoList[i1].VideoHeight / App.DpiHeightFactor;
			if(VideoList[i1].Angle != 0)
			{
				RotateTransform Ct = new RotateTransform();
				Ct.Angle = VideoList[i1].Angle;
				cVideo.RenderTransform = Ct;
			}
			cvPage.Children.Add(cVideo);
			// Registering in cvPage's name scope lets the elements be found by name. Because the
			// names are built from the ID, a repeated ID makes the second registration throw.
			cvPage.RegisterName(cVideo.Name, cVideo);
			cvPage.RegisterName(bVideo.Name, bVideo);
			Canvas.SetLeft(cVideo, VideoList[i1].VideoLeft / App.DpiWidthFactor);
			Canvas.SetTop(cVideo, VideoList[i1].VideoTop / App.DpiHeightFactor);
			// Every element starts at z-index 0, so their stacking follows the order in which they
			// were added to cvPage's children.
			Canvas.SetZIndex(cVideo, 0);

			string ItemName = VideoList[i1].VideoName;
			// ElementZOrder takes the count before the add, so it equals the new entry's own
			// index: with 3 entries already present, it is 3.
			ElementList.Add(new ElementData() { ElementType = ElementTypes.Video, ElementZOrder = ElementList.Count, ElementID = VideoList[i1].VideoID, ElementItemString = ItemName, IsSelected = false });
		}

		private void RenderTextBlockElements()
		{
			// Follows the same pattern as the video path and renders the last text block, so that
			// block must already be in TextBlockList.
			int i1 = TextBlockList.Count - 1;

			Border bTextBlock = new Border();
			bTextBlock.Name = GetLocalizedText(66694) + TextBlockList[i1].TextBlockID.ToString();

			if(TextBlockList[i1].BackMode == ElementBackModes.SingleColor)
			{
				bTextBlock.Background = new SolidColorBrush(TextBlockList[i1].BackColor);
			}
			// The background is picked by BackMode. A mode other than the three handled here
			// leaves the Border with no background set.
			if(TextBlockList[i1].BackMode == ElementBackModes.GradientColor)
			{
				// The gradient runs from the first colour to the second at a 30 degree angle.
				bTextBlock.Background = new LinearGradientBrush(TextBlockList[i1].GradientColor1, TextBlockList[i1].GradientColor2, 30);
			}
			else if(TextBlockList[i1].BackMode == ElementBackModes.Picture)
			{
				string ResourcePath = App.ResourceFolder + GetLocalizedText(65918) + TextBlockList[i1].PictureFileName;
				if(File.Exists(ResourcePath))
				{
					BitmapImage Image = new BitmapImage();
					Image.BeginInit();
					// OnLoad reads the whole file at EndInit, so the file is not held open
					// afterwards. IgnoreImageCache makes a file replaced under the same path load
					// afresh rather than from the cache.
					Image.CacheOption = BitmapCacheOption.OnLoad;
					Image.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
					Image.UriSource = new Uri(ResourcePath, UriKind.Absolute);
					Image.EndInit();
					bTextBlock.Background = new ImageBrush(Image);
				}
				else
				{
					bTextBlock.Background = Brushes.White;
				}
			}
			bTextBlock.BorderBrush = new SolidColorBrush(TextBlockList[i1].BorderColor);
			bTextBlock.BorderThickness = new Thickness(TextBlockList[i1].BorderThickness);
			bTextBlock.CornerRadius = new CornerRadius(TextBlockList[i1].CornerRadius);
			bTextBlock.Padding = new Thickness(TextBlockList[i1].BorderPadding);
			if(TextBlockList[i1].BorderShadowEnabled == true)
			{
				DropShadowEffect DropShadow1 = new DropShadowEffect();
				DropShadow1.BlurRadius = TextBlockList[i1].BorderShadowBlurRadius;
				DropShadow1.ShadowDepth = TextBlockList[i1].BorderShadowDepth;
				DropShadow1.Direction = TextBlockList[i1].BorderShadowDirection;
				DropShadow1.Color = TextBlockList[i1].BorderShadowColor;
				DropShadow1.Opacity = TextBlockList[i1].BorderShadowOpacity;
				bTextBlock.Effect = DropShadow1;
			}
			bTextBlock.IsHitTestVisible = false;

			RichTextBox tbTextBlock = new RichTextBox();
			tbTextBlock.Document = LoadRtfDocument(TextBlockList[i1].RtfFileName, TextBlockList[i1].LineHeight);
			// The transparent background and border let the Border's fill and outline show through
			// the text box.
			tbTextBlock.Background = Brushes.Transparent;
			tbTextBlock.BorderBrush = Brushes.Transparent;
			tbTextBlock.ClipToBounds = true;
			tbTextBlock.Name = "tbTextBlock" + TextBlockList[i1].TextBlockID;
			if(TextBlockList[i1].TextShadowEnabled == true)
			{
				DropShadowEffect DropShadow2 = new DropShadowEffect();
				DropShadow2.BlurRadius = TextBlockList[i1].TextShadowBlurRadius;
				DropShadow2.ShadowDepth = TextBlockList[i1].TextShadowDepth;
				DropShadow2.Direction = TextBlockList[i1].TextShadowDirection;
				DropShadow2.Color = TextBlockList[i1].TextShadowColor;
				DropShadow2.Opacity = TextBlockList[i1].TextShadowOpacity;
				tbTextBlock.Effect = DropShadow2;
			}
			else
			{
				tbTextBlock.Effect = null;
			}

			// Clip is bound through BorderClipConverter to the text box's actual width and height
			// plus one Border property. The clip is recomputed whenever any of the three changes,
			// including when layout first gives the text box its size.
			MultiBinding mb = new MultiBinding();
			mb.Converter = new BorderClipConverter();
			mb.Bindings.Add(new Binding("ActualWidth") { Source = tbTextBlock });
			mb.Bindings.Add(new Binding("ActualHeight") { Source = tbTextBlock });
			mb.Bindings.Add(new Binding(GetLocalizedText(858)) { Source = bTextBlock });
			mb.NotifyOnSourceUpdated = true;
			tbTextBlock.SetBinding(UIElement.ClipProperty, mb);
			tbTextBlock.IsHitTestVisible = false;
			bTextBlock.Child = tbTextBlock;

			ContentControl cTextBlock = new ContentControl();
			cTextBlock.SnapsToDevicePixels = true;
			cTextBlock.RenderTransformOrigin = new Point(0.5, 0.5);
			cTextBlock.Content = bTextBlock;
			cTextBlock.Name = "bTextBlock" + TextBlockList[i1].TextBlockID;
			cTextBlock.Width = TextBlockList[i1].TextBlockWidth / App.DpiWidthFactor;
			cTextBlock.Height = TextBlockList[i1].TextBlockHeight / App.DpiHeightFactor;
			if(TextBlockList[i1].Angle != 0)
			{
				RotateTransform Ct = new RotateTransform();
				Ct.Angle = TextBlockList[i1].Angle;
				cTextBlock.RenderTransform = Ct;
			}
			cvPage.Children.Add(cTextBlock);
			cvPage.RegisterName(cTextBlock.Name, cTextBlock);
			cvPage.RegisterName(bTextBlock.Name, bTextBlock);
			// The wrapper, border and text box are all registered so that each can be looked up by
			// name; a repeated TextBlockID makes registration throw here too.
			cvPage.RegisterName(tbTextBlock.Name, tbTextBlock);
			Canvas.SetLeft(cTextBlock, TextBlockList[i1].TextBlockLeft / App.DpiWidthFactor);
			Canvas.SetTop(cTextBlock, TextBlockList[i1].TextBlockTop / App.DpiHeightFactor);
			Canvas.SetZIndex(cTextBlock, 0);

			string ItemName = TextBlockList[i1].TextBlockName;
			ElementList.Add(new ElementData() { ElementType = ElementTypes.TextBlock, ElementZOrder = ElementList.Count, ElementID = TextBlockList[i1].TextBlockID, ElementItemString = ItemName, IsSelected = false });
		}
	}
}
