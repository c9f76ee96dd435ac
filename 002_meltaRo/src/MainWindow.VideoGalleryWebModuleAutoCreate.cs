/*
 * Fills a newly placed video gallery or web module with its companion controls once the user
 * confirms. Each method works on the last entry of its module list. It adds one video or web
 * element to the module's right, links that element's id to the module and caps its size at 640 by
 * 400. It then lays out buttons beneath the element and stores each button's id in the module.
 * Both methods run only while the button list and the matching video or web list are empty. They
 * finish by applying the module's buttons and selecting the newest module of that type in
 * cmbElement.
 */
using meltaRo.DataClass;
using System.Windows;
using System.Windows.Controls;

namespace meltaRo
{
	public partial class MainWindow
	{
		/// <summary>
		/// Builds the layout for the last video gallery module. It assumes VideoGalleryModuleList
		/// holds at least one entry, since every step indexes its last item.
		/// </summary>
		private void RefreshVideoLayout()
		{
			// The layout is added only when nothing is there yet: any existing button or video
			// skips it, so a second call after a successful run adds nothing.
			if (GetButtonCount(ButtonList) > 0)
				return;
			if (GetVideoCount(VideoList) > 0)
				return;
			if (ShowMessageBox(DecryptString(114776), App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
				return;

			string elementName = "";
			object foundElement = null;
			// The new video goes 200 plus a 20 gap right of the module's left edge, at the same
			// top; a module at (100, 50) puts it at (320, 50).
			double x = GetVideoGalleryDataLeft(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1]) + 200 + 20;
			double y = GetVideoGalleryDataTop(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1]);
			DoAddVideo(x, y);

			// If DoAddVideo added nothing, the buttons fall back to 120 units below the module's
			// top, e.g. (100, 170) for the module above.
			if (GetVideoCount(VideoList) <= 0)
			{
				x = GetVideoGalleryDataLeft(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1]);
				y = GetVideoGalleryDataTop(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1]) + 100 + 20;
			}
			else
			{
				// The module is linked to the video just added, taken as the last entry of
				// VideoList.
				SetVideoGalleryDataId(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1], GetVideoId(VideoList[GetVideoCount(VideoList) - 1]));
				elementName = (string)ConcatStrings(DecryptString(85568), GetVideoId(VideoList[GetVideoCount(VideoList) - 1]).ToString());
				// The video's on-screen element is looked up by a name built from a fixed prefix
				// and the video id. Size is clamped only if that element is a ContentControl.
				foundElement = FindNamedElement(this, elementName);
				if (foundElement is ContentControl)
				{
					ContentControl contentControl = foundElement as ContentControl;
					// Width and height are clamped separately, the data value first and the
					// element then set from it, so both agree; an 800 by 300 video becomes 640 by
					// 300.
					if (GetElementWidth(contentControl) > 640)
					{
						SetVideoWidth(VideoList[GetVideoCount(VideoList) - 1], 640);
						SetElementWidth(contentControl, GetVideoWidth(VideoList[GetVideoCount(VideoList) - 1]));
					}
					if (GetElementHeight(contentControl) > 400)
					{
						SetVideoHeight(VideoList[GetVideoCount(VideoList) - 1], 400);
						SetElementHeight(contentControl, GetVideoHeight(VideoList[GetVideoCount(VideoList) - 1]));
					}
				}
				// Buttons start at the video's left edge, 20 units under its bottom after any
				// clamping.
				x = GetVideoLeft(VideoList[GetVideoCount(VideoList) - 1]);
				y = GetVideoTop(VideoList[GetVideoCount(VideoList) - 1]) + GetVideoHeight(VideoList[GetVideoCount(VideoList) - 1]) + 20;
			}

			DoAddButton(x, y);
			// SetButtonText takes a list index, here that of the last entry in ButtonList, while
			// the module stores the button's id.
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114740));
			SetVideoGalleryDataFirstButtonId(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			// Each next button sits 20 units right of the previous one's right edge; with 80-wide
			// buttons starting at 100 the row is 100, 200, 300, 400.
			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114750));
			SetVideoGalleryDataPreviousButtonId(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114758));
			SetVideoGalleryDataNextButtonId(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114766));
			SetVideoGalleryDataLastButtonId(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			// Called only after all four button ids are stored in the module, using the module's
			// id and name.
			ApplyVideoGalleryModuleButtons(GetVideoGalleryModuleId(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1]), (string)GetVideoGalleryDataName(VideoGalleryModuleList[GetVideoGalleryDataCount(VideoGalleryModuleList) - 1]));

			// Scans from the end so the selection lands on the latest video gallery module in
			// ElementList; the method returns at the first match.
			for (int index = GetElementCount(ElementList) - 1; index >= 0; index--)
			{
				if (GetElementDataType(ElementList[index]) == ElementTypes.VideoGalleryModule)
				{
					SetLookUpSelectedIndex(cmbElement, index);
					return;
				}
			}
		}

		/// <summary>
		/// Same steps as the video layout, for the last web module and WebList, but with seven
		/// buttons in two rows.
		/// </summary>
		private void RefreshWebLayout()
		{
			if (GetButtonCount(ButtonList) > 0)
				return;
			if (GetWebCount(WebList) > 0)
				return;
			if (ShowMessageBox(DecryptString(114836), App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
				return;

			string elementName = "";
			object foundElement = null;
			double x = GetWebModuleLeft(WebModuleList[GetWebModuleCount(WebModuleList) - 1]) + 200 + 20;
			double y = GetWebModuleTop(WebModuleList[GetWebModuleCount(WebModuleList) - 1]);
			DoAddWeb(x, y);

			if (GetWebCount(WebList) <= 0)
			{
				x = GetWebModuleLeft(WebModuleList[GetWebModuleCount(WebModuleList) - 1]);
				y = GetWebModuleTop(WebModuleList[GetWebModuleCount(WebModuleList) - 1]) + 100 + 20;
			}
			else
			{
				// The module is linked to the web element just added, taken as the last entry of
				// WebList.
				SetWebModuleWebId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetWebId(WebList[GetWebCount(WebList) - 1]));
				elementName = (string)ConcatStrings(DecryptString(85862), GetWebId(WebList[GetWebCount(WebList) - 1]).ToString());
				foundElement = FindNamedElement(this, elementName);
				if (foundElement is ContentControl)
				{
					ContentControl contentControl = foundElement as ContentControl;
					if (GetElementWidth(contentControl) > 640)
					{
						SetWebWidth(WebList[GetWebCount(WebList) - 1], 640);
						SetElementWidth(contentControl, GetWebWidth(WebList[GetWebCount(WebList) - 1]));
					}
					if (GetElementHeight(contentControl) > 400)
					{
						SetWebHeight(WebList[GetWebCount(WebList) - 1], 400);
						SetElementHeight(contentControl, GetWebHeight(WebList[GetWebCount(WebList) - 1]));
					}
				}
				x = GetWebLeft(WebList[GetWebCount(WebList) - 1]);
				y = GetWebTop(WebList[GetWebCount(WebList) - 1]) + GetWebHeight(WebList[GetWebCount(WebList) - 1]) + 20;
			}

			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(84508));
			SetWebModuleHomeButtonId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114894));
			SetWebModuleGoBackButtonId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114902));
			SetWebModuleGoForwardButtonId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114910));
			SetWebModuleRefreshButtonId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			// The second row returns to the left edge of the fourth-from-last button, which is the
			// first button of the row above. It moves down by the last button's height plus 20.
			x = GetButtonLeft(ButtonList[GetButtonCount(ButtonList) - 4]);
			y += GetButtonHeight(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114918));
			SetWebModuleScrollUpButtonId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114926));
			SetWebModuleScrollDownButtonId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			x += GetButtonWidth(ButtonList[GetButtonCount(ButtonList) - 1]) + 20;
			DoAddButton(x, y);
			SetButtonText(GetButtonCount(ButtonList) - 1, DecryptString(114934));
			SetWebModuleKeyboardButtonId(WebModuleList[GetWebModuleCount(WebModuleList) - 1], GetButtonId(ButtonList[GetButtonCount(ButtonList) - 1]));

			// Called only after all seven button ids are stored in the web module.
			ApplyWebModuleButtons(GetWebModuleId(WebModuleList[GetWebModuleCount(WebModuleList) - 1]), (string)GetWebModuleName(WebModuleList[GetWebModuleCount(WebModuleList) - 1]));

			// Selects the latest web module in ElementList, searching from the end and returning
			// at the first match.
			for (int index = GetElementCount(ElementList) - 1; index >= 0; index--)
			{
				if (GetElementDataType(ElementList[index]) == ElementTypes.WebModule)
				{
					SetLookUpSelectedIndex(cmbElement, index);
					return;
				}
			}
		}
	}
}
