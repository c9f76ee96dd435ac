/*
 * Handles clicks on pictures in the window, toggling each one between its laid-out position and a
 * centred, enlarged, unrotated view. PictureMouseDown reads the picture id from the clicked
 * control's Tag. It then closes any other enlarged picture through BuildPictureAnimations and runs
 * a storyboard that animates width, height, left, top and angle. The window is disabled while that
 * storyboard runs. OnStoryboardCompleted re-enables the window and, once no picture is left
 * enlarged, RefreshElements puts every picture back at its stored z-order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using torleRio.DataClass;


namespace torleRio
{
	/// <summary>
	/// frmPage.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class frmPage : Window
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PictureMouseDown(object sender, MouseButtonEventArgs e)
		{
			ContentControl CTRLSource = sender as ContentControl;
			// The Tag must hold the picture id as integer text, or int.Parse throws; the index
			// found from it is used for every PictureList lookup below.
			int pictureId = int.Parse(CTRLSource.Tag.ToString());
			int pictureIdx = FindPictureIndex(pictureId);
			// Pictures whose enlarge option is off ignore the click entirely, so no state or
			// z-order changes.
			if (!GetPictureEnlargeEnabled(PictureList[pictureIdx]))
			{
				return;
			}
			// Before a picture is enlarged, any other enlarged picture is snapped back, so at most
			// one is enlarged at a time. When the clicked picture is already enlarged, this step
			// is skipped.
			if (!GetPictureIsEnlarged(PictureList[pictureIdx]))
			{
				BuildPictureAnimations();
			}
			// Raised above the other elements so the growing picture is drawn on top;
			// RefreshElements or BuildPictureAnimations later restores the stored z-order.
			Panel.SetZIndex(CTRLSource, 10000);

			Storyboard StoryboardPicture = new Storyboard();
			// The same duration, taken from the picture's data in milliseconds, drives all five
			// animations so they finish together.
			Duration PictureDuration = new Duration(TimeSpan.FromMilliseconds(GetPictureDataEnlargeAnimationDuration(PictureList[pictureIdx])));
			DoubleAnimation PictureWidthAnimation = new DoubleAnimation();
			DoubleAnimation PictureHeightAnimation = new DoubleAnimation();
			DoubleAnimation PictureLeftAnimation = new DoubleAnimation();
			DoubleAnimation PictureTopAnimation = new DoubleAnimation();
			DoubleAnimation PictureAngleAnimation = new DoubleAnimation();
			StoryboardPicture.Children.Add(PictureWidthAnimation);
			StoryboardPicture.Children.Add(PictureHeightAnimation);
			StoryboardPicture.Children.Add(PictureLeftAnimation);
			StoryboardPicture.Children.Add(PictureTopAnimation);
			StoryboardPicture.Children.Add(PictureAngleAnimation);

			// Shrinking back runs from the control's current size and position to the picture's
			// stored width, height, left, top and angle.
			if (GetPictureIsEnlarged(PictureList[pictureIdx]))
			{
				PictureWidthAnimation.From = GetTargetWidth(CTRLSource);
				PictureWidthAnimation.To = GetPictureDataWidth(PictureList[pictureIdx]);
				PictureWidthAnimation.Duration = PictureDuration;
				PictureHeightAnimation.From = GetTargetHeight(CTRLSource);
				PictureHeightAnimation.To = GetPictureDataHeight(PictureList[pictureIdx]);
				PictureHeightAnimation.Duration = PictureDuration;
				PictureLeftAnimation.From = Canvas.GetLeft(CTRLSource);
				PictureLeftAnimation.To = GetPictureLeft(PictureList[pictureIdx]);
				PictureLeftAnimation.Duration = PictureDuration;
				PictureTopAnimation.From = Canvas.GetTop(CTRLSource);
				PictureTopAnimation.To = GetPictureDataTop(PictureList[pictureIdx]);
				PictureTopAnimation.Duration = PictureDuration;
				PictureAngleAnimation.From = 0d;
				PictureAngleAnimation.To = GetPictureDataAngle(PictureList[pictureIdx]);
				PictureAngleAnimation.Duration = PictureDuration;
			}
			else
			{
				PictureWidthAnimation.From = GetPictureDataWidth(PictureList[pictureIdx]);
				// Compares the window's aspect ratio with the picture's to pick the limiting side.
				// Example: window 1000x800, picture 400x200, scale 80: 1.25 < 2, so width is
				// bound, giving 1000*80/100 = 800.
				if (GetElementWidth(this) / GetElementHeight(this) < GetPictureDataWidth(PictureList[pictureIdx]) / GetPictureDataHeight(PictureList[pictureIdx]))
				{
					PictureWidthAnimation.To = GetElementWidth(this) * GetPictureDataEnlargeScale(PictureList[pictureIdx]) / 100d;
				}
				else
				{
					// Height is the limiting side here: the window height scaled by the
					// percentage, converted to a width through the picture's width/height ratio,
					// so the picture keeps its proportions.
					PictureWidthAnimation.To = GetElementHeight(this) * GetPictureDataEnlargeScale(PictureList[pictureIdx]) / 100d * GetPictureDataWidth(PictureList[pictureIdx]) / GetPictureDataHeight(PictureList[pictureIdx]);
				}
				PictureWidthAnimation.Duration = PictureDuration;
				PictureHeightAnimation.From = GetPictureDataHeight(PictureList[pictureIdx]);
				// Height follows from the chosen width and the stored aspect ratio; in the example
				// above, 800*200/400 = 400.
				PictureHeightAnimation.To = PictureWidthAnimation.To * GetPictureDataHeight(PictureList[pictureIdx]) / GetPictureDataWidth(PictureList[pictureIdx]);
				PictureHeightAnimation.Duration = PictureDuration;
				PictureLeftAnimation.From = Canvas.GetLeft(CTRLSource);
				// Centres the picture horizontally; in the example above, (1000-800)/2 = 100.
				PictureLeftAnimation.To = (GetElementWidth(this) - PictureWidthAnimation.To) / 2;
				PictureLeftAnimation.Duration = PictureDuration;
				PictureTopAnimation.From = Canvas.GetTop(CTRLSource);
				// Recomputes the enlarged height the same way and centres it vertically; in the
				// example above, (800-400)/2 = 200.
				PictureTopAnimation.To = (GetElementHeight(this) - PictureWidthAnimation.To * GetPictureDataHeight(PictureList[pictureIdx]) / GetPictureDataWidth(PictureList[pictureIdx])) / 2;
				PictureTopAnimation.Duration = PictureDuration;
				// The enlarged view is always shown unrotated, turning from the stored angle to 0.
				PictureAngleAnimation.From = GetPictureDataAngle(PictureList[pictureIdx]);
				PictureAngleAnimation.To = 0d;
				PictureAngleAnimation.Duration = PictureDuration;
			}

			Storyboard.SetTarget(PictureWidthAnimation, CTRLSource);
			Storyboard.SetTarget(PictureHeightAnimation, CTRLSource);
			Storyboard.SetTarget(PictureLeftAnimation, CTRLSource);
			Storyboard.SetTarget(PictureTopAnimation, CTRLSource);
			Storyboard.SetTarget(PictureAngleAnimation, CTRLSource);
			// Each property path comes from GetLocalizedText by a fixed number;
			// BuildPictureAnimations uses the same five numbers, so the two must stay paired.
			Storyboard.SetTargetProperty(PictureWidthAnimation, new PropertyPath(GetLocalizedText(66446)));
			Storyboard.SetTargetProperty(PictureHeightAnimation, new PropertyPath(GetLocalizedText(66460)));
			Storyboard.SetTargetProperty(PictureLeftAnimation, new PropertyPath(GetLocalizedText(66476)));
			Storyboard.SetTargetProperty(PictureTopAnimation, new PropertyPath(GetLocalizedText(66506)));
			Storyboard.SetTargetProperty(PictureAngleAnimation, new PropertyPath(GetLocalizedText(66534)));
			StoryboardPicture.Completed += OnStoryboardCompleted;
			// Disables the whole window so no further clicks start overlapping storyboards;
			// OnStoryboardCompleted turns it back on.
			IsEnabled = false;
			// The flag flips before the animation starts, so by the time Completed fires it
			// already holds the new state.
			SetPictureIsEnlarged(PictureList[pictureIdx], !GetPictureIsEnlarged(PictureList[pictureIdx]));
			StoryboardPicture.Begin(CTRLSource, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStoryboardCompleted(object sender, EventArgs e)
		{
			IsEnabled = true;
			bool pictureEnlarged = false;
			// Scans all pictures; when one is still enlarged, its raised z-order is kept.
			for (int i = 0; i < PictureList.Count; i++)
			{
				if (GetPictureIsEnlarged(PictureList[i]))
				{
					pictureEnlarged = true;
					break;
				}
			}
			if (!pictureEnlarged)
			{
				RefreshElements();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshElements()
		{
			int elementIdx;
			string Code;
			object element;

			for (int i = 0; i < PictureList.Count; i++)
			{
				// Controls are found by name: the text from GetLocalizedText(65984) followed by
				// the picture id. A name that does not resolve to a ContentControl is skipped.
				elementIdx = FindElementIndex(ElementTypes.Picture, GetPictureId(PictureList[i]));
				Code = GetLocalizedText(65984) + GetPictureId(PictureList[i]).ToString();
				element = FindName(Code);
				if (element is ContentControl)
				{
					// The z-order is taken from the matching ElementList entry for this picture.
					Panel.SetZIndex(element as ContentControl, GetElementZOrder(ElementList[elementIdx]));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildPictureAnimations()
		{
			int elementIdx;
			string Code;
			object element;

			for (int i = 0; i < PictureList.Count; i++)
			{
				// Only pictures currently flagged as enlarged are reset; the others are left
				// alone.
				if (GetPictureIsEnlarged(PictureList[i]))
				{
					Code = GetLocalizedText(65984) + GetPictureId(PictureList[i]).ToString();
					element = FindName(Code);
					if (element is ContentControl)
					{
						ContentControl CTRLSource = element as ContentControl;
						elementIdx = FindElementIndex(ElementTypes.Picture, GetPictureId(PictureList[i]));
						Panel.SetZIndex(CTRLSource, GetElementZOrder(ElementList[elementIdx]));

						Storyboard StoryboardPicture = new Storyboard();
						// A 1 ms duration makes the reset effectively immediate instead of a
						// visible shrink.
						Duration PictureDuration = new Duration(TimeSpan.FromMilliseconds(1d));
						DoubleAnimation PictureWidthAnimation = new DoubleAnimation();
						DoubleAnimation PictureHeightAnimation = new DoubleAnimation();
						DoubleAnimation PictureLeftAnimation = new DoubleAnimation();
						DoubleAnimation PictureTopAnimation = new DoubleAnimation();
						DoubleAnimation PictureAngleAnimation = new DoubleAnimation();
						StoryboardPicture.Children.Add(PictureWidthAnimation);
						StoryboardPicture.Children.Add(PictureHeightAnimation);
						StoryboardPicture.Children.Add(PictureLeftAnimation);
						StoryboardPicture.Children.Add(PictureTopAnimation);
						StoryboardPicture.Children.Add(PictureAngleAnimation);

						// Mirrors the shrink branch of PictureMouseDown: the control returns to
						// its stored size, position and angle.
						PictureWidthAnimation.From = GetTargetWidth(CTRLSource);
						PictureWidthAnimation.To = GetPictureDataWidth(PictureList[i]);
						PictureWidthAnimation.Duration = PictureDuration;
						PictureHeightAnimation.From = GetTargetHeight(CTRLSource);
						PictureHeightAnimation.To = GetPictureDataHeight(PictureList[i]);
						PictureHeightAnimation.Duration = PictureDuration;
						PictureLeftAnimation.From = Canvas.GetLeft(CTRLSource);
						PictureLeftAnimation.To = GetPictureLeft(PictureList[i]);
						PictureLeftAnimation.Duration = PictureDuration;
						PictureTopAnimation.From = Canvas.GetTop(CTRLSource);
						PictureTopAnimation.To = GetPictureDataTop(PictureList[i]);
						PictureTopAnimation.Duration = PictureDuration;
						PictureAngleAnimation.From = 0d;
						PictureAngleAnimation.To = GetPictureDataAngle(PictureList[i]);
						PictureAngleAnimation.Duration = PictureDuration;

						Storyboard.SetTarget(PictureWidthAnimation, CTRLSource);
						Storyboard.SetTarget(PictureHeightAnimation, CTRLSource);
						Storyboard.SetTarget(PictureLeftAnimation, CTRLSource);
						Storyboard.SetTarget(PictureTopAnimation, CTRLSource);
						Storyboard.SetTarget(PictureAngleAnimation, CTRLSource);
						Storyboard.SetTargetProperty(PictureWidthAnimation, new PropertyPath(GetLocalizedText(66446)));
						Storyboard.SetTargetProperty(PictureHeightAnimation, new PropertyPath(GetLocalizedText(66460)));
						Storyboard.SetTargetProperty(PictureLeftAnimation, new PropertyPath(GetLocalizedText(66476)));
						Storyboard.SetTargetProperty(PictureTopAnimation, new PropertyPath(GetLocalizedText(66506)));
						Storyboard.SetTargetProperty(PictureAngleAnimation, new PropertyPath(GetLocalizedText(66534)));
						StoryboardPicture.Begin(CTRLSource, true);
						// Cleared right after Begin, so the caller sees no picture enlarged once
						// this method returns.
						SetPictureIsEnlarged(PictureList[i], false);
					}
				}
			}
			// Restores all stored z-orders after the reset; the caller then raises the clicked
			// picture to 10000.
			RefreshElements();
		}

	}
}
