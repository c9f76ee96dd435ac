// Stand-in for WpfAnimatedGif.ImageBehavior: plays a GIF's frames on an Image, decoded by WPF's own GIF decoder.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace WpfAnimatedGif {
	public static class ImageBehavior {
		static readonly DependencyProperty AnimatedSourceProperty = DependencyProperty.RegisterAttached("AnimatedSource", typeof(ImageSource), typeof(ImageBehavior));
		static readonly DependencyProperty RepeatBehaviorProperty = DependencyProperty.RegisterAttached("RepeatBehavior", typeof(RepeatBehavior), typeof(ImageBehavior), new PropertyMetadata(RepeatBehavior.Forever));

		public static void SetAnimatedSource(Image image, ImageSource value) {
			image.SetValue(AnimatedSourceProperty, value);
			Animate(image);
		}
		public static void SetRepeatBehavior(Image image, RepeatBehavior value) {
			if ((RepeatBehavior)image.GetValue(RepeatBehaviorProperty) == value)
				return;
			image.SetValue(RepeatBehaviorProperty, value);
			Animate(image);
		}
		// Shows the source and, for a GIF of several frames, plays them on Image.Source; a null source stops and clears.
		static void Animate(Image image) {
			ImageSource source = (ImageSource)image.GetValue(AnimatedSourceProperty);
			image.BeginAnimation(Image.SourceProperty, null);
			image.Source = source;
			BitmapImage bitmap = source as BitmapImage;
			if (bitmap == null || bitmap.UriSource == null)
				return;
			GifBitmapDecoder decoder = BitmapDecoder.Create(bitmap.UriSource, BitmapCreateOptions.IgnoreImageCache, BitmapCacheOption.OnLoad) as GifBitmapDecoder;
			if (decoder == null || decoder.Frames.Count < 2)
				return;
			int width = decoder.Frames[0].PixelWidth, height = decoder.Frames[0].PixelHeight;
			ObjectAnimationUsingKeyFrames animation = new ObjectAnimationUsingKeyFrames();
			TimeSpan time = TimeSpan.Zero;
			BitmapSource previous = null;
			foreach (BitmapFrame frame in decoder.Frames) {
				BitmapMetadata metadata = frame.Metadata as BitmapMetadata;
				DrawingVisual visual = new DrawingVisual();
				using (DrawingContext dc = visual.RenderOpen()) {
					if (previous != null)
						dc.DrawImage(previous, new Rect(0, 0, width, height));
					dc.DrawImage(frame, new Rect(Query(metadata, "/imgdesc/Left"), Query(metadata, "/imgdesc/Top"), frame.PixelWidth, frame.PixelHeight));
				}
				RenderTargetBitmap composed = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
				composed.Render(visual);
				composed.Freeze();
				animation.KeyFrames.Add(new DiscreteObjectKeyFrame(composed, KeyTime.FromTimeSpan(time)));
				int delay = Query(metadata, "/grctlext/Delay");
				time += TimeSpan.FromMilliseconds(delay > 0 ? delay * 10 : 100);
				// Disposal 2 restores the background, 3 the picture before this frame.
				int disposal = Query(metadata, "/grctlext/Disposal");
				if (disposal != 3)
					previous = disposal == 2 ? null : composed;
			}
			animation.Duration = time;
			animation.RepeatBehavior = (RepeatBehavior)image.GetValue(RepeatBehaviorProperty);
			image.BeginAnimation(Image.SourceProperty, animation);
		}
		static int Query(BitmapMetadata metadata, string query) {
			object value = metadata != null && metadata.ContainsQuery(query) ? metadata.GetQuery(query) : null;
			return value != null ? Convert.ToInt32(value) : 0;
		}
	}
}
