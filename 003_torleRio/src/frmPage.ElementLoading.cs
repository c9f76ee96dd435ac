/*
 * Loads the stored elements of one page into the window's lists and turns them into on-screen
 * elements. Each of the five loaders takes the same path: empty its list, open a reader for the
 * page id, copy every field of each record read into a new data object, add that object to the
 * list, call a build or render step, and finally close or reset the reader. Buttons and pictures
 * are built once after their list is full, while text blocks, videos and web elements call their
 * render step after every added record. Loading buttons is also gated by a check on the project
 * key of the owning main window.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace torleRio
{
	public partial class frmPage : Window
	{
		/// <summary>
		/// Fills ButtonList for the given page, but when the license is Licensed it first requires
		/// a flag character in the project key and stops early if that flag is absent.
		/// </summary>
		private void LoadButtons(int pageId)
		{
			// The list is emptied before the key check, so an early return leaves the page with no
			// buttons at all rather than those from a previous load.
			ClearButtons(ButtonList);
			// The key check runs only for the Licensed value; any other result from GetLicense
			// goes straight to reading records.
			if (GetLicense() == LicenseType.Licensed)
			{
				// The cast requires this window's owner to be a MainWindow; any other owner type
				// throws InvalidCastException here.
				MainWindow owner = (MainWindow)GetWindowOwner(this);
				// The character at index 6 is implicitly converted to its numeric character code,
				// and that code is used as an offset; for example, a character with code 65 gives
				// an offset of 65.
				int offset = ((string)GetProjectKey(owner.mProject)).ElementAt(6);
				// The flag is read at index 107 plus that offset, so an offset of 65 reads index
				// 172; a key shorter than that makes ElementAt throw ArgumentOutOfRangeException.
				char flag = ((string)GetProjectKey(owner.mProject)).ElementAt(107 + offset);
				// The letter is accepted in either case; any other character returns before a
				// reader is created, so neither BuildButtonElements nor ResetButton runs.
				if (flag != 'I' && flag != 'i')
				{
					return;
				}
			}

			ButtonReaders.ButtonRecord record = new ButtonReaders.ButtonRecord();
			// The loop relies on IsButtonValid turning false once the page's records run out; a
			// page with no buttons still reaches BuildButtonElements with an empty list.
			OpenPageButtons(record, pageId);
			while (IsButtonValid(record))
			{
				torleRio.DataClass.ButtonData button = new torleRio.DataClass.ButtonData();
				SetButtonId(button, GetButtonId(record));
				SetButtonName(button, GetButtonName(record));
				SetButtonType(button, (ButtonTypes)GetButtonType(record));
				SetButtonPageId(button, GetButtonPageId(record));
				SetLinkToPageId(button, GetButtonLinkToPageId(record));
				SetButtonBackMode(button, (ElementBackModes)GetButtonBackMode(record));
				// Each stored color goes through ParseColor, and the cast then requires that
				// result to be a Color value.
				SetButtonBackColor(button, (Color)ParseColor(GetButtonBackColor(record)));
				SetButtonGradientColor1(button, (Color)ParseColor(GetButtonGradientColor1(record)));
				SetButtonGradientColor2(button, (Color)ParseColor(GetButtonGradientColor2(record)));
				SetButtonBorderColor(button, (Color)ParseColor(GetButtonBorderColor(record)));
				SetButtonBorderThickness(button, GetButtonBorderThickness(record));
				SetButtonCornerRadius(button, GetButtonCornerRadius(record));
				SetButtonBorderShadowEnabled(button, IsButtonBorderShadowEnabled(record));
				SetButtonBorderShadowBlurRadius(button, GetButtonBorderShadowBlurRadius(record));
				SetButtonBorderShadowDepth(button, GetButtonBorderShadowDepth(record));
				SetButtonBorderShadowDirection(button, GetButtonBorderShadowDirection(record));
				SetButtonBorderShadowOpacity(button, GetButtonBorderShadowOpacity(record));
				SetButtonBorderShadowColor(button, (Color)ParseColor(GetButtonBorderShadowColor(record)));
				SetButtonText(button, GetButtonText(record));
				SetButtonTextColor(button, (Color)ParseColor(GetButtonTextColor(record)));
				SetButtonFontName(button, GetButtonFontName(record));
				SetButtonFontSize(button, GetButtonFontSize(record));
				SetButtonFontBold(button, GetButtonFontBold(record));
				SetButtonFontItalic(button, GetButtonFontItalic(record));
				SetButtonTextShadowEnabled(button, GetButtonTextShadowEnabled(record));
				SetButtonTextShadowBlurRadius(button, GetButtonTextShadowBlurRadius(record));
				SetButtonTextShadowDepth(button, GetButtonTextShadowDepth(record));
				SetButtonTextShadowDirection(button, GetButtonTextShadowDirection(record));
				SetButtonTextShadowOpacity(button, GetButtonTextShadowOpacity(record));
				SetButtonTextShadowColor(button, (Color)ParseColor(GetButtonTextShadowColor(record)));
				SetButtonPictureFileName(button, GetButtonPictureFileName(record));
				SetButtonLeft(button, GetButtonLeft(record));
				SetButtonTop(button, GetButtonTop(record));
				SetButtonWidth(button, GetButtonWidth(record));
				SetButtonHeight(button, GetButtonHeight(record));
				SetButtonAngle(button, GetButtonAngle(record));
				SetButtonTransitionId(button, GetButtonTransitionId(record));
				// The enabled state is not read from the record, so every loaded button starts
				// enabled.
				SetButtonEnabled(button, true);
				ButtonList.Add(button);
			}
			// Elements are built once, after the list holds every button of the page, and the
			// reader is reset only after that.
			BuildButtonElements();
			ResetButton(record);
		}

		/// <summary>
		/// Fills PictureList for the given page in the same read, copy and add pattern, then builds
		/// all picture elements in one pass once the reader is exhausted.
		/// </summary>
		private void LoadPictures(int pageId)
		{
			ClearPictures(PictureList);
			PictureReaders.PictureDataAccess record = new PictureReaders.PictureDataAccess();
			SelectPicture(record, pageId);
			while (ReadPictureRecord(record))
			{
				PictureData picture = new PictureData();
				SetPictureId(picture, GetPictureRecordId(record));
				SetPictureName(picture, GetPictureName(record));
				SetPicturePageId(picture, GetPicturePageId(record));
				SetPictureBorderColor(picture, (Color)ParseColor(GetPictureBorderColor(record)));
				SetPictureBorderThickness(picture, GetPictureBorderThickness(record));
				SetPictureCornerRadius(picture, GetPictureCornerRadius(record));
				SetPictureBorderShadowEnabled(picture, GetPictureBorderShadowEnabled(record));
				SetPictureBorderShadowBlurRadius(picture, GetPictureBorderShadowBlurRadius(record));
				SetPictureBorderShadowDepth(picture, GetPictureBorderShadowDepth(record));
				SetPictureBorderShadowDirection(picture, GetPictureBorderShadowDirection(record));
				SetPictureBorderShadowOpacity(picture, GetPictureBorderShadowOpacity(record));
				SetPictureBorderShadowColor(picture, (Color)ParseColor(GetPictureBorderShadowColor(record)));
				// Only the file name is stored here; the image itself is not opened while the
				// records are read.
				SetPictureDataFileName(picture, GetPictureRecordFileName(record));
				SetPictureLeft(picture, GetPictureRecordLeft(record));
				SetPictureTop(picture, GetPictureTop(record));
				SetPictureWidth(picture, GetPictureWidth(record));
				SetPictureHeight(picture, GetPictureHeight(record));
				SetPictureAngle(picture, GetPictureAngle(record));
				SetPictureEnlargeEnabled(picture, GetPictureRecordEnlargeEnabled(record));
				SetPictureEnlargeScale(picture, GetPictureEnlargeScale(record));
				SetPictureEnlargeAnimationDuration(picture, GetPictureEnlargeAnimationDuration(record));
				// The enlarged state is not taken from the record, so each picture starts not
				// enlarged even when enlarging is enabled.
				SetPictureIsEnlarged(picture, false);
				SetPictureTransitionId(picture, GetPictureTransitionId(record));
				PictureList.Add(picture);
			}
			// Building happens after the loop, so it sees the complete list; the reader is closed
			// only afterwards.
			BuildPictureElements();
			ClosePictureRecord(record);
		}

		/// <summary>
		/// Fills TextBlockList for the given page, including background mode, border, padding, the
		/// RTF file name, line height and text shadow, and ends by invalidating the page canvas
		/// layout.
		/// </summary>
		private void LoadTextBlocks(int pageId)
		{
			ClearTextBlocks(TextBlockList);
			Styling.TextBlockRecord record = new Styling.TextBlockRecord();
			SelectTextBlock(record, pageId);
			while (ReadTextBlockRecord(record))
			{
				TextBlockData textBlock = new TextBlockData();
				SetTextBlockId(textBlock, GetTextBlockId(record));
				SetTextBlockName(textBlock, GetTextBlockName(record));
				SetStylePageID(textBlock, GetTextBlockPageId(record));
				SetStyleBackMode(textBlock, (ElementBackModes)GetStyleBackMode(record));
				SetStyleBackColor(textBlock, (Color)ParseColor(GetStyleBackColor(record)));
				SetStyleGradientColor1(textBlock, (Color)ParseColor(GetStyleGradientColor1(record)));
				SetStyleGradientColor2(textBlock, (Color)ParseColor(GetStyleGradientColor2(record)));
				SetStylePictureFileName(textBlock, GetStylePictureFileName(record));
				SetStyleBorderColor(textBlock, (Color)ParseColor(GetStyleBorderColor(record)));
				SetStyleBorderThickness(textBlock, GetStyleBorderThickness(record));
				SetStyleCornerRadius(textBlock, GetStyleCornerRadius(record));
				SetStyleBorderPadding(textBlock, GetStyleBorderPadding(record));
				SetStyleBorderShadowEnabled(textBlock, GetStyleBorderShadowEnabled(record));
				SetStyleBorderShadowBlurRadius(textBlock, GetStyleBorderShadowBlurRadius(record));
				SetStyleBorderShadowDepth(textBlock, GetStyleBorderShadowDepth(record));
				SetStyleBorderShadowDirection(textBlock, GetStyleBorderShadowDirection(record));
				SetStyleBorderShadowOpacity(textBlock, GetStyleBorderShadowOpacity(record));
				SetStyleBorderShadowColor(textBlock, (Color)ParseColor(GetStyleBorderShadowColor(record)));
				// The record supplies an RTF file name rather than the text itself.
				SetStyleRtfFileName(textBlock, GetStyleRtfFileName(record));
				SetStyleLineHeight(textBlock, GetStyleLineHeight(record));
				SetStyleTextShadowEnabled(textBlock, GetStyleTextShadowEnabled(record));
				SetStyleTextShadowBlurRadius(textBlock, GetStyleTextShadowBlurRadius(record));
				SetStyleTextShadowDepth(textBlock, GetStyleTextShadowDepth(record));
				SetStyleTextShadowDirection(textBlock, GetStyleTextShadowDirection(record));
				SetStyleTextShadowOpacity(textBlock, GetStyleTextShadowOpacity(record));
				SetStyleTextShadowColor(textBlock, (Color)ParseColor(GetStyleTextShadowColor(record)));
				SetStyleTextBlockLeft(textBlock, GetStyleTextBlockLeft(record));
				SetStyleTextBlockTop(textBlock, GetStyleTextBlockTop(record));
				SetStyleTextBlockWidth(textBlock, GetStyleTextBlockWidth(record));
				SetStyleTextBlockHeight(textBlock, GetStyleTextBlockHeight(record));
				SetStyleAngle(textBlock, GetStyleAngle(record));
				SetStyleTransitionID(textBlock, GetStyleTransitionID(record));
				// As with buttons, enabled is always set to true rather than read from the record.
				SetStyleEnabled(textBlock, true);
				TextBlockList.Add(textBlock);
				// Rendering runs once per record, right after each add, so each call sees the list
				// as it has grown so far rather than the finished list.
				RenderTextBlockElements();
			}
			CloseTextBlockRecord(record);
			// The layout of cvPage is invalidated only after the reader is closed, once every text
			// block has been added.
			InvalidateLayout(cvPage);
		}

		/// <summary>
		/// Fills VideoList for the given page with border, shadow, file, position, angle, looping
		/// and transition values, calling RenderVideoElements after each record is added.
		/// </summary>
		private void LoadVideos(int pageId)
		{
			ClearVideos(VideoList);
			Clips.PageRecord record = new Clips.PageRecord();
			SelectVideo(record, pageId);
			while (ReadClipRecord(record))
			{
				torleRio.DataClass.VideoData video = new torleRio.DataClass.VideoData();
				SetClipVideoID(video, GetClipVideoID(record));
				SetClipVideoName(video, GetClipVideoName(record));
				SetClipPageID(video, GetClipPageID(record));
				SetClipBorderColor(video, (Color)ParseColor(GetClipBorderColor(record)));
				SetClipBorderThickness(video, GetClipBorderThickness(record));
				SetClipCornerRadius(video, GetClipCornerRadius(record));
				SetClipBorderShadowEnabled(video, GetClipBorderShadowEnabled(record));
				SetClipBorderShadowBlurRadius(video, GetClipBorderShadowBlurRadius(record));
				SetClipBorderShadowDepth(video, GetClipBorderShadowDepth(record));
				SetClipBorderShadowDirection(video, GetClipBorderShadowDirection(record));
				SetClipBorderShadowOpacity(video, GetClipBorderShadowOpacity(record));
				SetClipBorderShadowColor(video, (Color)ParseColor(GetClipBorderShadowColor(record)));
				SetClipVideoFileName(video, GetClipVideoFileName(record));
				SetClipVideoLeft(video, GetClipVideoLeft(record));
				SetClipVideoTop(video, GetClipVideoTop(record));
				SetClipVideoWidth(video, GetClipVideoWidth(record));
				SetClipVideoHeight(video, GetClipVideoHeight(record));
				SetClipAngle(video, GetClipAngle(record));
				// The loop flag is copied straight from the record; unlike buttons and text
				// blocks, video objects get no enabled flag here.
				SetClipLoopPlay(video, GetClipLoopPlay(record));
				// The transition id comes from GetTransitionModelId, whose name differs from the
				// other loaders' transition getters.
				SetVideoDataTransitionId(video, GetTransitionModelId(record));
				VideoList.Add(video);
				// Called inside the loop, so rendering repeats for every video read, each time
				// with the list as filled so far.
				RenderVideoElements();
			}
			// The reader is closed only after the last record has been read and rendered.
			CloseClipRecord(record);
		}

		/// <summary>
		/// Fills WebList for the given page with background, border, padding, shadow, URL and
		/// placement values, calling BuildPageItems after each record is added.
		/// </summary>
		private void LoadWebs(int pageId)
		{
			ClearWebDataList(WebList);
			PageDesigner.WebPageRecord record = new PageDesigner.WebPageRecord();
			SelectWebElementPage(record, pageId);
			while (ReadWebElement(record))
			{
				torleRio.DataClass.WebData web = new torleRio.DataClass.WebData();
				SetWebDataId(web, GetWebElementId(record));
				SetWebDataName(web, GetWebElementName(record));
				SetWebDataPageId(web, GetWebElementPageId(record));
				SetWebDataBackMode(web, (ElementBackModes)GetWebElementBackMode(record));
				SetWebDataBackColor(web, (Color)ParseColor(GetWebElementBackColor(record)));
				SetWebDataGradientColor1(web, (Color)ParseColor(GetWebElementGradientColor1(record)));
				SetWebDataGradientColor2(web, (Color)ParseColor(GetWebElementGradientColor2(record)));
				SetWebDataPictureFileName(web, GetWebElementPictureFileName(record));
				SetWebDataBorderColor(web, (Color)ParseColor(GetWebElementBorderColor(record)));
				SetWebDataBorderThickness(web, GetWebElementBorderThickness(record));
				SetWebDataCornerRadius(web, GetWebElementCornerRadius(record));
				SetWebDataBorderPadding(web, GetWebElementBorderPadding(record));
				SetWebDataBorderShadowEnabled(web, GetWebElementBorderShadowEnabled(record));
				SetWebDataBorderShadowBlurRadius(web, GetWebElementBorderShadowBlurRadius(record));
				SetWebDataBorderShadowDepth(web, GetWebElementBorderShadowDepth(record));
				SetWebDataBorderShadowDirection(web, GetWebElementBorderShadowDirection(record));
				SetWebDataBorderShadowOpacity(web, GetWebElementBorderShadowOpacity(record));
				SetWebDataBorderShadowColor(web, (Color)ParseColor(GetWebElementBorderShadowColor(record)));
				// The URL is stored exactly as read; nothing here checks or loads it.
				SetWebDataURL(web, GetWebElementURL(record));
				SetWebDataWebLeft(web, GetWebElementWebLeft(record));
				SetWebDataWebTop(web, GetWebElementWebTop(record));
				SetWebDataWebWidth(web, GetWebElementWebWidth(record));
				SetWebDataWebHeight(web, GetWebElementWebHeight(record));
				SetWebDataAngle(web, GetWebElementAngle(record));
				SetWebDataTransitionId(web, GetWebElementTransitionId(record));
				WebList.Add(web);
				// BuildPageItems runs once per web record, so a page with no web records never
				// calls it from this method.
				BuildPageItems();
			}
			// The reader is released after the loop ends, whether or not any record was read.
			ReleaseWebElement(record);
		}
	}


}
