/*
 * Loads the project structure and the elements of one page from record readers into the window's
 * lists. LoadFolderPageTree builds a flat FolderPageList of one project entry, every folder and
 * every page, linked by string keys and parent keys, then sorts it by order and refreshes the tree
 * grid. The three Rebuild methods each empty their list, copy every row of a record reader into a
 * fresh data object with colors converted from strings, and build the visual elements.
 * RebuildButtons reads link-target names from FolderPageList, so the tree must be loaded before
 * buttons are rebuilt.
 */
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
		private void LoadFolderPageTree()
		{
			// The single root entry: its key, LookupString(75920), is reused below as the parent
			// key of every folder and of pages without a folder, and its order of -1 tends to keep
			// it first after sorting.
			var project = new FolderPageData();
			SetFolderPageID(project, 0);
			SetFolderPageKeyID(project, LookupString(75920));
			SetFolderPageName(project, LookupString(75950));
			SetFolderPageParentID(project, LookupString(75938));
			SetFolderPageOrder(project, -1);
			SetFolderPageType(project, FolderPageTypes.Project);
			FolderPageList.Add(project);

			var folder = new PageModels.Folder2();
			OpenFolders(folder);
			// Open, read until false, close: each reader here follows this pattern, and the close
			// call releases the reader once every row has been copied.
			while (ReadNextFolder(folder))
			{
				var folderItem = new FolderPageData();
				// Folder keys are a prefix plus the folder ID, so folder 7 gets
				// LookupString(84566) + "7"; pages use a different prefix, so a folder and a page
				// sharing an ID still get distinct keys.
				SetFolderPageKeyID(folderItem, ConcatStrings(LookupString(84566), GetFolderID(folder).ToString()));
				SetFolderPageParentID(folderItem, LookupString(75920));
				SetFolderPageType(folderItem, FolderPageTypes.Folder);
				SetFolderPageName(folderItem, GetFolderName(folder));
				SetFolderPageID(folderItem, GetFolderID(folder));
				SetFolderPageOrder(folderItem, GetFolderOrder(folder));
				FolderPageList.Add(folderItem);
			}
			CloseFolderRecord(folder);

			var page = new PageRecord();
			OpenPage(page);
			while (PageHasContent(page))
			{
				// A page defaults to the project as parent; a positive folder ID rebuilds that
				// folder's key with the same prefix as the folder entries, so a page in folder 7
				// points at the key of folder 7.
				var parentId = LookupString(75920);
				if (GetPageFolderID(page) > 0)
					parentId = (string)ConcatStrings(LookupString(84566), GetPageFolderID(page).ToString());

				var pageItem = new FolderPageData();
				SetFolderPageKeyID(pageItem, ConcatStrings(LookupString(84582), GetPageID(page).ToString()));
				SetFolderPageParentID(pageItem, parentId);
				SetFolderPageType(pageItem, FolderPageTypes.Page);
				SetFolderPageName(pageItem, GetPageRecordName(page));
				SetFolderPageID(pageItem, GetPageID(page));
				SetFolderPageOrder(pageItem, GetPageOrder(page));
				FolderPageList.Add(pageItem);
			}
			ClosePageRecord(page);

			// Sorts ascending by order: whenever a later item has a smaller order than position t,
			// it is removed and reinserted at t, shifting the rest right. For orders [3,1,2]: t=0
			// moves 1 to the front giving [1,3,2]; t=1 moves 2 before 3 giving [1,2,3]. The count
			// stays the same because each removal is paired with an insert.
			for (var t = 0; t < GetFolderPageCount(FolderPageList) - 1; t++)
			{
				for (var i = t + 1; i < GetFolderPageCount(FolderPageList); i++)
				{
					// Strict comparison, so an item whose order equals that at position t is left
					// in place.
					if (GetFolderPageOrder(FolderPageList[i]) < GetFolderPageOrder(FolderPageList[t]))
					{
						var tmpFolderPageData = FolderPageList[i];
						RemoveFolderPageAt(FolderPageList, i);
						FolderPageList.Insert(t, tmpFolderPageData);
					}
				}
			}

			// The grid is refreshed only after sorting so the tree shows the final order, then the
			// first row is selected.
			RefreshGrid(treePage);
			SelectGridItem(treePage, 0);
		}

		/// <summary>
		/// Returns the name of the page with the given id, or an empty string
		/// </summary>
		private string GetPageNameByNumber(int pageId)
		{
			// Stays empty when no page entry matches, for example when a button has no link
			// target.
			var name = "";
			for (var i = 0; i < GetFolderPageCount(FolderPageList); i++)
			{
				// The type check matters because folders and pages share the same numeric ID space
				// in this list; without it a folder with the same ID could supply the name.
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
		private void RebuildButtons(int pageId)
		{
			// Emptying the list first keeps buttons from the previously shown page from mixing
			// with the new ones.
			ClearButtons(ButtonList);
			var record = new ButtonRecord();
			OpenButtonsOfPage(record, pageId);
			while (ReadNextButton(record))
			{
				var button = new ButtonData();
				SetButtonID(button, GetButtonID(record));
				SetButtonName(button, GetButtonName(record));
				SetButtonType(button, (ButtonTypes)GetButtonRecordType(record));
				SetButtonPageID(button, GetButtonPageID(record));
				SetLinkToPageID(button, GetLinkToPageID(record));
				// The link name is looked up in FolderPageList, not in the record, so it reflects
				// the tree as loaded by LoadFolderPageTree.
				SetLinkToPageName(button, GetPageNameByNumber(GetLinkToPageID(record)));
				SetBackMode(button, (ElementBackModes)GetBackMode(record));
				// Colors are stored as strings and converted here; each color field of the record
				// goes through the same conversion and cast.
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
				// The font name is stored twice: once as the raw string and once as a FontFamily
				// built from it.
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
				SetButtonDataPictureFileName(button, GetButtonRecordPictureFileName(record));
				SetButtonDataLeft(button, GetButtonRecordLeft(record));
				SetButtonDataTop(button, GetButtonRecordTop(record));
				SetButtonDataWidth(button, GetButtonRecordWidth(record));
				SetButtonDataHeight(button, GetButtonRecordHeight(record));
				SetButtonDataAngle(button, GetButtonRecordAngle(record));
				SetButtonDataTransitionID(button, GetButtonRecordTransitionID(record));
				// Every loaded button starts enabled regardless of the record.
				SetButtonEnabled(button, true);
				ButtonList.Add(button);
				// Element building runs once per added button, inside the loop, so it is called as
				// many times as there are rows.
				BuildButtonElements();
			}
			CloseButtonRecord(record);
			// The canvas is redrawn once after all buttons are in place.
			RefreshCanvas(cvPage);
		}

		/// <summary>
		/// Reloads the pictures of the given page
		/// </summary>
		private void RebuildPictures(int cFolder)
		{
			// Cleared first so repeated calls replace rather than append pictures.
			ClearPictures(PictureList);
			var record = new PictureRecord();
			// Rows are selected by cFolder, which is handed straight to the query.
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
				SetPictureDataFileName(picture, GetPictureRecordFileName(record));
				SetPictureDataLeft(picture, GetPictureRecordLeft(record));
				SetPictureDataTop(picture, GetPictureRecordTop(record));
				SetPictureDataWidth(picture, GetPictureRecordWidth(record));
				SetPictureDataHeight(picture, GetPictureRecordHeight(record));
				SetPictureDataAngle(picture, GetPictureRecordAngle(record));
				// The enlarge scale and animation duration are copied along with the enable flag
				// so the enlarge behavior is fully restored from the record.
				SetPictureDataEnlargeEnabled(picture, GetPictureRecordEnlargeEnabled(record));
				SetPictureDataEnlargeScale(picture, GetPictureRecordEnlargeScale(record));
				SetPictureDataEnlargeAnimationDuration(picture, GetPictureRecordEnlargeAnimationDuration(record));
				SetPictureDataTransitionID(picture, GetPictureRecordTransitionID(record));
				PictureList.Add(picture);
				// As with buttons, element building runs after each picture is added.
				BuildPictureElements();
			}
			ClosePictureRecord(record);
		}

		/// <summary>
		/// Reloads the text blocks of the given page
		/// </summary>
		private void RebuildTextBlocks(int cFolder)
		{
			// Cleared first so repeated calls replace rather than append text blocks.
			ClearTextBlocks(TextBlockList);
			var record = new TextBlockRecord();
			QueryTextBlocks(record, cFolder);
			while (ReadNextTextBlock(record))
			{
				var textBlock = new TextBlockData();
				SetTextBlockDataId(textBlock, GetTextBlockRecordId(record));
				SetTextBlockDataName(textBlock, GetTextBlockRecordName(record));
				SetTextBlockDataPageID(textBlock, GetTextBlockRecordPageID(record));
				// The back mode is cast from the stored number to ElementBackModes, the same enum
				// used for buttons.
				SetTextBlockBackMode(textBlock, (ElementBackModes)GetTextBlockBackMode(record));
				SetTextBlockDataBackColor(textBlock, (Color)ConvertColorFromString(GetTextBlockRecordBackColor(record)));
				SetTextBlockDataGradientColor1(textBlock, (Color)ConvertColorFromString(GetTextBlockRecordGradientColor1(record)));
				SetTextBlockDataGradientColor2(textBlock, (Color)ConvertColorFromString(GetTextBlockRecordGradientColor2(record)));
				SetTextBlockDataPictureFileName(textBlock, GetTextBlockRecordPictureFileName(record));
				SetTextBlockDataBorderColor(textBlock, (Color)ConvertColorFromString(GetTextBlockRecordBorderColor(record)));
				SetTextBlockDataBorderThickness(textBlock, GetTextBlockRecordBorderThickness(record));
				SetTextBlockDataCornerRadius(textBlock, GetTextBlockRecordCornerRadius(record));
				SetTextBlockDataBorderPadding(textBlock, GetTextBlockRecordBorderPadding(record));
				SetTextBlockDataBorderShadowEnabled(textBlock, GetTextBlockRecordBorderShadowEnabled(record));
				SetTextBlockDataBorderShadowBlurRadius(textBlock, GetTextBlockRecordBorderShadowBlurRadius(record));
				SetTextBlockDataBorderShadowDepth(textBlock, GetTextBlockRecordBorderShadowDepth(record));
				SetTextBlockDataBorderShadowDirection(textBlock, GetTextBlockRecordBorderShadowDirection(record));
				SetTextBlockDataBorderShadowOpacity(textBlock, GetTextBlockRecordBorderShadowOpacity(record));
				SetTextBlockDataBorderShadowColor(textBlock, (Color)ConvertColorFromString(GetTextBlockRecordBorderShadowColor(record)));
				// Only the RTF file name is copied; the text content itself is not read here.
				SetTextBlockDataRtfFileName(textBlock, GetTextBlockRecordRtfFileName(record));
				SetTextBlockDataLineHeight(textBlock, GetTextBlockRecordLineHeight(record));
				SetTextBlockDataTextShadowEnabled(textBlock, GetTextBlockRecordTextShadowEnabled(record));
				SetTextBlockDataTextShadowBlurRadius(textBlock, GetTextBlockRecordTextShadowBlurRadius(record));
				SetTextBlockDataTextShadowDepth(textBlock, GetTextBlockRecordTextShadowDepth(record));
				SetTextBlockDataTextShadowDirection(textBlock, GetTextBlockRecordTextShadowDirection(record));
				SetTextBlockDataTextShadowOpacity(textBlock, GetTextBlockRecordTextShadowOpacity(record));
				SetTextBlockDataTextShadowColor(textBlock, (Color)ConvertColorFromString(GetTextBlockRecordTextShadowColor(record)));
				SetTextBlockDataLeft(textBlock, GetTextBlockRecordLeft(record));
				SetTextBlockDataTop(textBlock, GetTextBlockRecordTop(record));
				SetTextBlockDataWidth(textBlock, GetTextBlockRecordWidth(record));
				SetTextBlockDataHeight(textBlock, GetTextBlockRecordHeight(record));
				SetTextBlockDataAngle(textBlock, GetTextBlockRecordAngle(record));
				SetTextBlockDataTransitionID(textBlock, GetTextBlockRecordTransitionID(record));
				// Every loaded text block starts enabled regardless of the record.
				SetTextBlockEnabled(textBlock, true);
				TextBlockList.Add(textBlock);
				BuildTextBlockItems();
			}
			CloseTextBlockRecord(record);
			// One canvas redraw after every text block has been added and built.
			RefreshCanvas(cvPage);
		}

		#endregion Methodes
	}
}
