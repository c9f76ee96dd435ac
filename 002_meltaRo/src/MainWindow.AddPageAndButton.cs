/*
 * Adds new pages and buttons to the editor. One method finds a free numbered page name, saves a
 * page record with default background settings, adds a matching entry to the page tree list under
 * the target folder and expands that folder. The other finds a free numbered button name and
 * caption, adds a styled button at the given position, rebuilds the button elements and sets the
 * page-data changed flag. In both, the new id, and for pages the order, is one past the current
 * maximum.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Picks the target folder from the tree selection. A selected root or folder is itself the
        /// target, a selected page uses its parent key, and no selection gives folder 0.
        /// </summary>
        private void RebuildPageTree()
        {
            int folderId = 0;
            string parentId = "";
            int pageOrder = 0;
            bool nameExists;
            string pageName;
            int pageNumber;

            if (GetSelectedItem(treePage) != null)
            {
                FolderPageData selected = GetSelectedItem(treePage) as FolderPageData;
                if (GetFolderPageType(selected) == FolderPageTypes.Root || GetFolderPageType(selected) == FolderPageTypes.Folder)
                {
                    folderId = GetFolderPageID(selected);
                }
                else
                {
                    parentId = (string)GetFolderParentId(selected);
                    // A parent key whose first seven characters match the root key string means
                    // top level. Otherwise the folder number is parsed from the key after its
                    // sixth character.
                    if (StringEquals(SubstringRange(parentId, 0, 7), GetString(75920)))
                        folderId = 0;
                    else
                        folderId = ParseInt(SubstringFrom(parentId, 6));
                }
            }
            else
            {
                folderId = 0;
            }

            nameExists = false;
            pageName = GetString(113846);
            pageNumber = 1;
            // Tries numbers 1 up to the list count in turn and stops at the first numbered name
            // that no page uses. Only Page entries are compared, so a folder with that name
            // doesn't block it. With pages numbered 1 and 2 in a list of three items, 3 is chosen.
            // On an empty list the loop is skipped and the separate default name is kept.
            for (int i = 0; i < GetFolderPageCount(FolderPageList); i++)
            {
                pageNumber = i + 1;
                pageName = (string)ConcatStrings(GetString(84516), pageNumber.ToString());
                nameExists = false;
                for (int j = 0; j < GetFolderPageCount(FolderPageList); j++)
                {
                    if (GetFolderPageType(FolderPageList[j]) == FolderPageTypes.Page
                        && StringEquals(GetFolderPageName(FolderPageList[j]), pageName))
                    {
                        nameExists = true;
                        break;
                    }
                }
                if (!nameExists)
                    break;
            }
            // If every number up to the count was taken, the number after the count is used, for
            // example 4 for a list of three.
            if (nameExists)
            {
                pageNumber++;
                pageName = (string)ConcatStrings(GetString(84516), pageNumber.ToString());
            }

            // The saved record gets a white background with a two-colour gradient pair, no image
            // and no transition.
            FolderCounting.PageRecord page = new FolderCounting.PageRecord();
            int pageId = GetMaxPageId(page) + 1;
            SetPageIsNew(page, true);
            SetPageId(page, pageId);
            SetPageRecordName(page, pageName);
            pageOrder = GetMaxFolderPageOrder() + 1;
            SetPageOrder(page, pageOrder);
            SetPageBackMode(page, 0);
            Color color = GetWhiteColor();
            SetPageBackColor(page, color.ToString());
            color = GetAliceBlueColor();
            SetPageGradientColor1(page, color.ToString());
            color = GetCornflowerBlueColor();
            SetPageGradientColor2(page, color.ToString());
            SetPageBackImage(page, "");
            SetPageFolderId(page, folderId);
            SetPageTransitionId(page, -1);
            SavePageRecord(page);

            // A top-level page gets the root key as parent. A page in a folder gets the folder
            // prefix plus the folder id, the form parsed above.
            parentId = GetString(75920);
            if (folderId > 0)
                parentId = (string)ConcatStrings(GetString(84566), folderId.ToString());

            BindingList<FolderPageData> pages = FolderPageList;
            FolderPageData item = new FolderPageData();
            SetFolderPageKeyID(item, ConcatStrings(GetString(84582), pageId.ToString()));
            SetFolderPageParentID(item, parentId);
            SetFolderPageType(item, FolderPageTypes.Page);
            SetFolderPageName(item, pageName);
            SetFolderPageID(item, pageId);
            SetFolderPageOrder(item, pageOrder);
            // Adding to the bound list puts the entry in the tree. The grid is refreshed before
            // its rows are read back below.
            pages.Add(item);

            RefreshGrid(treePage);

            if (folderId > 0)
            {
                // Searches the grid rows for the target folder. If none matches, row 0 is
                // expanded.
                int expandRow = 0;
                int count = GetFolderPageCount(FolderPageList);
                for (int row = 0; row < count; row++)
                {
                    FolderPageData rowData = GetGridRow(treePage, row) as FolderPageData;
                    if (GetFolderPageID(rowData) == folderId && GetFolderPageType(rowData) == FolderPageTypes.Folder)
                    {
                        expandRow = row;
                        break;
                    }
                }
                ExpandTreeNode(treeviewPage, expandRow);
            }
        }

        /// <summary>
        /// Creates a link button with no target page at the given left and top, on the page given
        /// by selectedIndex.
        /// </summary>
        public void DoAddButton(double dblLeft, double dblTop)
        {
            int buttonId = GetMaxButtonValue() + 1;
            bool nameExists = false;
            string buttonName = GetString(113856);
            string buttonText = GetString(113868);
            int buttonNumber = 1;

            // Uses the same free-number search as for pages, over all buttons. The caption takes
            // the same number as the name, so the two stay paired.
            for (int i = 0; i < ButtonList.Count; i++)
            {
                buttonNumber = i + 1;
                buttonName = (string)ConcatStrings(GetString(113878), buttonNumber.ToString());
                buttonText = (string)ConcatStrings(GetString(113888), buttonNumber.ToString());
                nameExists = false;
                for (int j = 0; j < ButtonList.Count; j++)
                {
                    if (StringEquals(GetButtonName(ButtonList[j]), buttonName))
                    {
                        nameExists = true;
                        break;
                    }
                }
                if (!nameExists)
                    break;
            }
            if (nameExists)
            {
                buttonNumber++;
                buttonName = (string)ConcatStrings(GetString(113878), buttonNumber.ToString());
                buttonText = (string)ConcatStrings(GetString(113888), buttonNumber.ToString());
            }

            BindingList<ButtonData> buttons = ButtonList;
            ButtonData button = new ButtonData();
            SetButtonID(button, buttonId);
            SetButtonName(button, buttonName);
            SetButtonType(button, ButtonTypes.Link);
            SetButtonPageID(button, selectedIndex);
            SetLinkToPageID(button, -1);
            SetLinkToPageName(button, "");
            SetButtonDataModuleName(button, GetString(81756));
            SetBackMode(button, ElementBackModes.SingleColor);
            SetBackColor(button, (Color)ConvertColorFromString(GetString(113896)));
            SetGradientColor1(button, GetAzureColor());
            SetGradientColor2(button, GetCadetBlueColor());
            SetBorderColor(button, (Color)ConvertColorFromString(GetString(113918)));
            SetBorderThickness(button, 2);
            SetCornerRadius(button, 0d);
            SetBorderShadowEnabled(button, false);
            SetBorderShadowDepth(button, 5d);
            SetBorderShadowDirection(button, 315d);
            // Shadow and text colours are each set both as a string and as a typed colour.
            SetButtonBorderShadowColor(button, GetBlackColor().ToString());
            SetBorderShadowColor(button, GetBlackColor());
            SetBorderShadowBlurRadius(button, 5d);
            SetBorderShadowOpacity(button, 0.8);
            SetText(button, buttonText);
            SetButtonTextColor(button, GetDarkBlueBrush().ToString());
            SetTextColor(button, GetDarkBlueColor());
            SetFontName(button, GetString(113940));
            SetFontFamilyName(button, new FontFamily(GetString(113940)));
            SetFontSize(button, 24d);
            SetFontBold(button, false);
            SetFontItalic(button, false);
            SetTextShadowEnabled(button, false);
            SetTextShadowDepth(button, 5d);
            SetTextShadowDirection(button, 315d);
            SetButtonTextShadowColor(button, GetBlackColor().ToString());
            SetTextShadowColor(button, GetBlackColor());
            SetTextShadowBlurRadius(button, 5d);
            SetTextShadowOpacity(button, 0.8);
            SetButtonDataPictureFileName(button, "");
            SetButtonDataLeft(button, dblLeft);
            SetButtonDataTop(button, dblTop);
            SetButtonDataWidth(button, 180d);
            SetButtonDataHeight(button, 60d);
            SetButtonEnabled(button, true);
            SetButtonDataAngle(button, 0d);
            SetButtonDataTransitionID(button, -1);
            buttons.Add(button);

            // Rebuilds the button elements from ButtonList. Unless ButtonDataChanged is set, it
            // then selects the last entry in the element combo.
            BuildButtonElements();

            if (!ButtonDataChanged)
                SetLookUpSelectedIndex(cmbElement, GetElementCount(ElementList) - 1);

            mblnPageDataChanged = true;
        }
    }
}
