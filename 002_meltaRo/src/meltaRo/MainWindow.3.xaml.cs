#region using

using System.Windows.Media;

using ButtonBuilding;
using FolderCounting;
using PictureBuilding;
using SqliteTextBlocks;
using meltaRo.DataClass;

#endregion

namespace meltaRo
{
	public partial class MainWindow
	{
		#region Methodes

		/// <summary>
		/// Fills the folder and page tree with the project, its folders and its pages, sorted by order
		/// </summary>
		private void RebuildFolderPages2()
		{
			var project = new FolderPageData();
			SetFolderPageID(project, 0);
			SetFolderPageKeyID(project, LookupString(75920));
			SetFolderPageName(project, LookupString(75950));
			SetFolderPageParentID(project, LookupString(75938));
			SetFolderPageOrder(project, -1);
			SetFolderPageType(project, FolderPageTypes.Project);
			FolderPageList.Add(project);

			var folder = new PageModels.Folder2();
			ReloadFolder(folder);
			while (IsFolderVisible(folder))
			{
				var folderItem = new FolderPageData();
				SetFolderPageKeyID(folderItem, ConcatStrings(LookupString(84566), GetFolderID(folder).ToString()));
				SetFolderPageParentID(folderItem, LookupString(75920));
				SetFolderPageType(folderItem, FolderPageTypes.Folder);
				SetFolderPageName(folderItem, GetFolderName(folder));
				SetFolderPageID(folderItem, GetFolderID(folder));
				SetFolderPageOrder(folderItem, GetFolderOrder(folder));
				FolderPageList.Add(folderItem);
			}
			ExpandFolder(folder);

			var page = new PageRecord();
			OpenPage(page);
			while (PageHasContent(page))
			{
				var parentId = LookupString(75920);
				if (GetPageFolderID(page) > 0)
					parentId = (string)ConcatStrings(LookupString(84566), GetPageFolderID(page).ToString());

				var pageItem = new FolderPageData();
				SetFolderPageKeyID(pageItem, ConcatStrings(LookupString(84582), GetPageID(page).ToString()));
				SetFolderPageParentID(pageItem, parentId);
				SetFolderPageType(pageItem, FolderPageTypes.Page);
				SetFolderPageName(pageItem, GetPageName2(page));
				SetFolderPageID(pageItem, GetPageID(page));
				SetFolderPageOrder(pageItem, GetPageOrder(page));
				FolderPageList.Add(pageItem);
			}
			ActivatePage(page);

			for (var t = 0; t < GetFolderPageCount(FolderPageList) - 1; t++)
			{
				for (var i = t + 1; i < GetFolderPageCount(FolderPageList); i++)
				{
					if (GetFolderPageOrder(FolderPageList[i]) < GetFolderPageOrder(FolderPageList[t]))
					{
						var tmpFolderPageData = FolderPageList[i];
						RemoveFolderPageAt(FolderPageList, i);
						FolderPageList.Insert(t, tmpFolderPageData);
					}
				}
			}

			RefreshGrid(treePage);
			SelectGridItem(treePage, 0);
		}

		/// <summary>
		/// Returns the name of the page with the given id, or an empty string
		/// </summary>
		private string GetPageNameByNumber(int pageId)
		{
			var name = "";
			for (var i = 0; i < GetFolderPageCount(FolderPageList); i++)
			{
				if (GetFolderPageType(FolderPageList[i]) == FolderPageTypes.Page && GetFolderPageID(FolderPageList[i]) == pageId)
				{
					name = (string)GetFolderPageName(FolderPageList[i]);
					break;
				}
			}
			return name;
		}

		/// <summary>
		/// Reloads the buttons of the given page
		/// </summary>
		private void RebuildButtons(int cFolder)
		{
			ClearButtons(ButtonList);
			var record = new ButtonRecord();
			InvokeButton(record, cFolder);
			while (ReadNextButton(record))
			{
				var button = new ButtonData();
				SetButtonID(button, GetButtonID(record));
				SetButtonName(button, GetButtonName(record));
				SetButtonType(button, (ButtonTypes)GetButtonType2(record));
				SetButtonPageID(button, GetButtonPageID(record));
				SetLinkToPageID(button, GetLinkToPageID(record));
				SetLinkToPageName(button, GetPageNameByNumber(GetLinkToPageID(record)));
				SetBackMode(button, (ElementBackModes)GetBackMode(record));
				SetBackColor(button, (Color)ConvertColorFromString(GetBackColor(record)));
				SetGradientColor1(button, (Color)ConvertColorFromString(GetGradientColor1(record)));
				SetGradientColor2(button, (Color)ConvertColorFromString(GetGradientColor2(record)));
				SetBorderColor(button, (Color)ConvertColorFromString(GetBorderColor(record)));
				SetBorderThickness(button, GetBorderThickness(record));
				SetCornerRadius(button, GetCornerRadius(record));
				SetBorderShadowEnabled(button, GetBorderShadowEnabled(record));
				SetBorderShadowBlurRadius(button, GetBorderShadowBlurRadius(record));
				SetBorderShadowDepth(button, GetBorderShadowDepth(record));
				SetBorderShadowDirection(button, GetBorderShadowDirection(record));
				SetBorderShadowOpacity(button, GetBorderShadowOpacity(record));
				SetBorderShadowColor(button, (Color)ConvertColorFromString(GetBorderShadowColor(record)));
				SetText(button, GetText(record));
				SetTextColor(button, (Color)ConvertColorFromString(GetTextColor(record)));
				SetFontName(button, GetFontName(record));
				SetFontFamilyName(button, new FontFamily((string)GetFontName(record)));
				SetFontSize(button, GetFontSize(record));
				SetFontBold(button, GetFontBold(record));
				SetFontItalic(button, GetFontItalic(record));
				SetTextShadowEnabled(button, GetTextShadowEnabled(record));
				SetTextShadowBlurRadius(button, GetTextShadowBlurRadius(record));
				SetTextShadowDepth(button, GetTextShadowDepth(record));
				SetTextShadowDirection(button, GetTextShadowDirection(record));
				SetTextShadowOpacity(button, GetTextShadowOpacity(record));
				SetTextShadowColor(button, (Color)ConvertColorFromString(GetTextShadowColor(record)));
				SetButtonValue1(button, GetButtonValue1(record));
				SetButtonValue2(button, GetButtonValue2(record));
				SetButtonValue3(button, GetButtonValue3(record));
				SetButtonValue4(button, GetButtonValue4(record));
				SetButtonValue5(button, GetButtonValue5(record));
				SetButtonValue6(button, GetButtonValue6(record));
				SetButtonValue7(button, GetButtonValue7(record));
				SetButtonFlag(button, true);
				ButtonList.Add(button);
				BuildButtonElements();
			}
			CloseButtonRecord(record);
			RefreshCanvas(cvPage);
		}

		/// <summary>
		/// Reloads the pictures of the given page
		/// </summary>
		private void RebuildPictures(int cFolder)
		{
			ClearPictures(PictureList);
			var record = new PictureRecord();
			QueryPictures(record, cFolder);
			while (ReadNextPicture(record))
			{
				var picture = new PictureData();
				SetPictureID(picture, GetPictureID(record));
				SetPictureName(picture, GetPictureName(record));
				SetPicturePageID(picture, GetPicturePageID(record));
				SetPictureBorderColor(picture, (Color)ConvertColorFromString(GetPictureBorderColor(record)));
				SetPictureBorderThickness(picture, GetPictureBorderThickness(record));
				SetPictureCornerRadius(picture, GetPictureCornerRadius(record));
				SetPictureShadowEnabled(picture, GetPictureShadowEnabled(record));
				SetPictureShadowBlurRadius(picture, GetPictureShadowBlurRadius(record));
				SetPictureShadowDepth(picture, GetPictureShadowDepth(record));
				SetPictureShadowDirection(picture, GetPictureShadowDirection(record));
				SetPictureShadowOpacity(picture, GetPictureShadowOpacity(record));
				SetPictureShadowColor(picture, (Color)ConvertColorFromString(GetPictureShadowColor(record)));
				SetPictureValue1(picture, GetPictureValue1(record));
				SetPictureValue2(picture, GetPictureValue2(record));
				SetPictureValue3(picture, GetPictureValue3(record));
				SetPictureValue4(picture, GetPictureValue4(record));
				SetPictureValue5(picture, GetPictureValue5(record));
				SetPictureValue6(picture, GetPictureValue6(record));
				SetPictureValue7(picture, GetPictureValue7(record));
				SetPictureValue8(picture, GetPictureValue8(record));
				SetPictureValue9(picture, GetPictureValue9(record));
				SetPictureValue10(picture, GetPictureValue10(record));
				PictureList.Add(picture);
				BuildPictureElements();
			}
			ClosePictureRecord(record);
		}

		/// <summary>
		/// Reloads the text blocks of the given page
		/// </summary>
		private void RebuildTextBlocks(int cFolder)
		{
			ClearTextBlocks(TextBlockList);
			var record = new TextBlockRecord();
			QueryTextBlocks(record, cFolder);
			while (ReadNextTextBlock(record))
			{
				var textBlock = new TextBlockData();
				SetTextBlockValue1(textBlock, GetTextBlockValue1(record));
				SetTextBlockValue2(textBlock, GetTextBlockValue2(record));
				SetTextBlockValue3(textBlock, GetTextBlockValue3(record));
				SetTextBlockBackMode(textBlock, (ElementBackModes)GetTextBlockBackMode(record));
				SetTextBlockColor1(textBlock, (Color)ConvertColorFromString(GetTextBlockColor1(record)));
				SetTextBlockColor2(textBlock, (Color)ConvertColorFromString(GetTextBlockColor2(record)));
				SetTextBlockColor3(textBlock, (Color)ConvertColorFromString(GetTextBlockColor3(record)));
				SetTextBlockValue4(textBlock, GetTextBlockValue4(record));
				SetTextBlockColor4(textBlock, (Color)ConvertColorFromString(GetTextBlockColor4(record)));
				SetTextBlockValue5(textBlock, GetTextBlockValue5(record));
				SetTextBlockValue6(textBlock, GetTextBlockValue6(record));
				SetTextBlockValue7(textBlock, GetTextBlockValue7(record));
				SetTextBlockValue8(textBlock, GetTextBlockValue8(record));
				SetTextBlockValue9(textBlock, GetTextBlockValue9(record));
				SetTextBlockValue10(textBlock, GetTextBlockValue10(record));
				SetTextBlockValue11(textBlock, GetTextBlockValue11(record));
				SetTextBlockValue12(textBlock, GetTextBlockValue12(record));
				SetTextBlockColor5(textBlock, (Color)ConvertColorFromString(GetTextBlockColor5(record)));
				SetTextBlockValue13(textBlock, GetTextBlockValue13(record));
				SetTextBlockValue14(textBlock, GetTextBlockValue14(record));
				SetTextBlockValue15(textBlock, GetTextBlockValue15(record));
				SetTextBlockValue16(textBlock, GetTextBlockValue16(record));
				SetTextBlockValue17(textBlock, GetTextBlockValue17(record));
				SetTextBlockValue18(textBlock, GetTextBlockValue18(record));
				SetTextBlockValue19(textBlock, GetTextBlockValue19(record));
				SetTextBlockColor6(textBlock, (Color)ConvertColorFromString(GetTextBlockColor6(record)));
				SetTextBlockValue20(textBlock, GetTextBlockValue20(record));
				SetTextBlockValue21(textBlock, GetTextBlockValue21(record));
				SetTextBlockValue22(textBlock, GetTextBlockValue22(record));
				SetTextBlockValue23(textBlock, GetTextBlockValue23(record));
				SetTextBlockValue24(textBlock, GetTextBlockValue24(record));
				SetTextBlockValue25(textBlock, GetTextBlockValue25(record));
				SetTextBlockFlag(textBlock, true);
				TextBlockList.Add(textBlock);
				BuildTextBlockItems();
			}
			CloseTextBlockRecord(record);
			RefreshCanvas(cvPage);
		}

		#endregion Methodes
	}
}
