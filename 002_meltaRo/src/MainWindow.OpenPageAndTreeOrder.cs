/*
 * Loads a page's stored background onto the editing canvas and adds the page as an entry in
 * ElementList. It also reorders and adds entries in the folder/page tree. ApplyPageBackground
 * reads a page record and copies its fields into currentPage. It then picks a brush for cvPage
 * from the back mode and rebuilds every element kind for the selected index. The two tree handlers
 * find the selected entry in FolderPageList by type and ID and swap it with the nearest entry that
 * has the same parent ID, then refresh treePage and flag the project as changed. AddNewFolder
 * picks an unused numbered name, saves a new folder record and appends a matching tree entry.
 */
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.PropertyGrid;
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace meltaRo
{
    public partial class MainWindow : Window, IComponentConnector
    {
        private void ApplyPageBackground(int pageNumber)
        {
            // The wait cursor stays up through the record read and every rebuild, and is cleared
            // only at the end of the method.
            SetOverrideCursor(GetWaitCursor());
            FolderCounting.PageRecord pageRecord = new FolderCounting.PageRecord();
            OpenPageById(pageRecord, pageNumber);
            // Page fields are copied only when the record has content. Otherwise cvPage keeps
            // whatever background it had, but the page entry below is still added.
            if (PageHasContent(pageRecord))
            {
                SetPageDataId(this.currentPage, GetPageID(pageRecord));
                SetPageName(this.currentPage, this.GetPageNameByNumber(GetPageID(pageRecord)));
                SetPageBackMode(this.currentPage, (ElementBackModes)GetPageBackMode(pageRecord));
                SetPageBackColor(this.currentPage, (Color)ConvertColorFromString(GetPageRecordBackColor(pageRecord)));
                SetPageGradientColor1(this.currentPage, (Color)ConvertColorFromString(GetPageRecordGradientColor1(pageRecord)));
                SetPageGradientColor2(this.currentPage, (Color)ConvertColorFromString(GetPageGradientColor2(pageRecord)));
                SetPageDataPictureFileName(this.currentPage, GetPageRecordPictureFileName(pageRecord));
                // The three mode checks are independent, and only the matching mode replaces
                // cvPage.Background. Any other mode value leaves the current brush in place.
                if (GetPageDataBackMode(this.currentPage) == ElementBackModes.Color)
                {
                    this.cvPage.Background = new SolidColorBrush(GetPageBackColor(this.currentPage));
                }
                if (GetPageDataBackMode(this.currentPage) == ElementBackModes.GradientColor)
                {
                    // The third argument is the gradient angle in degrees, running from gradient
                    // color 1 to gradient color 2.
                    this.cvPage.Background = new LinearGradientBrush(GetPageDataGradientColor1(this.currentPage), GetPageDataGradientColor2(this.currentPage), 30.0);
                }
                if (GetPageDataBackMode(this.currentPage) == ElementBackModes.Picture)
                {
                    // The path joins the resource folder, a looked-up path segment and the picture
                    // file name stored in the record.
                    string path = (string)ConcatThreeStrings(App.ResourceFolder, LookupString(68832), GetPageRecordPictureFileName(pageRecord));
                    if (FileExists(path))
                    {
                        BitmapImage bitmapImage = new BitmapImage();
                        bitmapImage.BeginInit();
                        // OnLoad decodes the whole image at EndInit, so the file is not kept open
                        // afterwards. IgnoreImageCache forces a fresh read, so a replaced file at
                        // the same path shows its new content.
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        bitmapImage.UriSource = new Uri(path, UriKind.Absolute);
                        bitmapImage.EndInit();
                        this.cvPage.Background = new ImageBrush(bitmapImage);
                    }
                    else
                    {
                        // When the picture file is missing, the default brush is used instead of
                        // leaving an earlier page's image on the canvas.
                        this.cvPage.Background = GetDefaultPageBrush();
                    }
                }
            }
            // The entry text is built from the name looked up by pageNumber, not by the record's
            // ID, plus a looked-up suffix.
            string itemText = (string)ConcatStrings(this.GetPageNameByNumber(pageNumber), LookupString(113628));
            meltaRo.DataClass.ElementData elementData = new meltaRo.DataClass.ElementData();
            SetElementDataType(elementData, ElementTypes.Page);
            SetElementZOrder(elementData, 1);
            SetElementDataId(elementData, pageNumber);
            SetElementItemText(elementData, itemText);
            SetElementSelected(elementData, true);
            this.ElementList.Add(elementData);
            // The record is closed only after all its values have been copied into currentPage.
            ClosePageRecord(pageRecord);
            pageRecord = null;
            // The last index is the page entry just appended, so the combo points at this page.
            SetLookUpSelectedIndex(this.cmbElement, GetElementCount(this.ElementList) - 1);
            this.UpdateElementDisplay(0);
            // Every rebuild and draw call receives the current selectedIndex.
            // RefreshElementBindings runs only after all of them have finished.
            this.RebuildButtons(this.selectedIndex);
            this.RebuildPictures(this.selectedIndex);
            this.RebuildTextBlocks(this.selectedIndex);
            this.RebuildVideos(this.selectedIndex);
            this.RebuildWebs(this.selectedIndex);
            this.RebuildPdfs(this.selectedIndex);
            this.RebuildFlashItems(this.selectedIndex);
            this.RebuildGifItems(this.selectedIndex);
            this.RebuildMessageBoards(this.selectedIndex);
            this.RebuildPictureGalleryModules(this.selectedIndex);
            this.DrawVideoGalleryModules(this.selectedIndex);
            this.DrawWebModules(this.selectedIndex);
            this.RebuildPdfModuleItems(this.selectedIndex);
            this.RebuildMessageBoardItems(this.selectedIndex);
            this.RefreshElementBindings();
            SetOverrideCursor(null);
        }

        /// <summary>
        /// Moves the selected tree entry one place up among entries with the same parent ID by
        /// swapping it with the nearest earlier sibling.
        /// </summary>
        private void OnPasteFolderPage(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            if (GetSelectedItem(this.treePage) == null)
            {
                // With no selection, a message is shown and the list is left unchanged.
                ShowMessageBox(LookupString(113488), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            meltaRo.DataClass.FolderPageData folderPageData = GetSelectedItem(this.treePage) as meltaRo.DataClass.FolderPageData;
            FolderPageTypes type = GetFolderPageType(folderPageData);
            int id = GetFolderPageID(folderPageData);
            string parentId = (string)GetFolderParentId(folderPageData);
            int currentIndex = 0;
            bool moved = false;
            // A linear search matches on both type and ID, since a folder and a page may share an
            // ID. If nothing matches, currentIndex stays 0 and the entry is treated as first.
            for (int i = 0; i < GetFolderPageCount(FolderPageList); i++)
            {
                if (GetFolderPageType(FolderPageList[i]) == type && GetFolderPageID(FolderPageList[i]) == id)
                {
                    currentIndex = i;
                    break;
                }
            }
            // Index 0 has no earlier entry, so the code goes straight to the message.
            if (currentIndex != 0)
            {
                for (int j = currentIndex - 1; j >= 0; j--)
                {
                    // Entries with other parent IDs are skipped and keep their positions.
                    if (StringEquals(GetFolderParentId(FolderPageList[j]), parentId))
                    {
                        meltaRo.DataClass.FolderPageData previousItem = FolderPageList[j];
                        // Example: [A(p), X, B(p)] with B selected at 2. A at 0 matches; removing
                        // it gives [X, B], and inserting at 2 gives [X, B, A], so B now comes
                        // before A.
                        RemoveFolderPageAt(FolderPageList, j);
                        FolderPageList.Insert(currentIndex, previousItem);
                        moved = true;
                        break;
                    }
                }
                if (moved)
                {
                    RefreshGrid(this.treePage);
                    this.mblnProjectDataChanged = true;
                    return;
                }
            }
            // Reached when no earlier sibling exists. The message depends on whether the entry is
            // a folder or a page.
            if (type == FolderPageTypes.Folder)
            {
                ShowMessageBox(LookupString(113724), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            if (type == FolderPageTypes.Page)
            {
                ShowMessageBox(LookupString(113742), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Moves the selected tree entry one place down among entries with the same parent ID by
        /// swapping it with the nearest later sibling.
        /// </summary>
        private void OnCutFolderPage(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            if (GetSelectedItem(this.treePage) == null)
            {
                ShowMessageBox(LookupString(113488), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            meltaRo.DataClass.FolderPageData folderPageData = GetSelectedItem(this.treePage) as meltaRo.DataClass.FolderPageData;
            FolderPageTypes type = GetFolderPageType(folderPageData);
            int id = GetFolderPageID(folderPageData);
            string parentId = (string)GetFolderParentId(folderPageData);
            int currentIndex = 0;
            bool moved = false;
            for (int i = 0; i < GetFolderPageCount(FolderPageList); i++)
            {
                if (GetFolderPageType(FolderPageList[i]) == type && GetFolderPageID(FolderPageList[i]) == id)
                {
                    currentIndex = i;
                    break;
                }
            }
            // The last entry has nothing after it, so the search is skipped.
            if (currentIndex != GetFolderPageCount(FolderPageList) - 1)
            {
                for (int j = currentIndex + 1; j < GetFolderPageCount(FolderPageList); j++)
                {
                    if (StringEquals(GetFolderParentId(FolderPageList[j]), parentId))
                    {
                        meltaRo.DataClass.FolderPageData nextItem = FolderPageList[j];
                        // Removing at j, which is above currentIndex, leaves the selected entry in
                        // place. Example: [A(p), X, B(p)] with A selected at 0. B is removed,
                        // giving [A, X], then inserted at 0, giving [B, A, X].
                        RemoveFolderPageAt(FolderPageList, j);
                        FolderPageList.Insert(currentIndex, nextItem);
                        moved = true;
                        break;
                    }
                }
                if (moved)
                {
                    RefreshGrid(this.treePage);
                    this.mblnProjectDataChanged = true;
                    return;
                }
            }
            // Reached when no later sibling exists. The message depends on the entry's type.
            if (type == FolderPageTypes.Folder)
            {
                ShowMessageBox(LookupString(113772), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            if (type == FolderPageTypes.Page)
            {
                ShowMessageBox(LookupString(113792), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Creates a folder with a unique numbered name and appends it to both the stored folders
        /// and the tree list.
        /// </summary>
        private void AddNewFolder()
        {
            bool found = false;
            // With an empty list the loop never runs, so this unnumbered name is used as is.
            string folderName = LookupString(113824);
            int number = 1;
            // Tries prefix+1, prefix+2 and so on, up to the list count, and stops at the first
            // name no folder uses. Example: with three entries and folders prefix1 and prefix2,
            // the loop stops at prefix3. Only folder-type entries are compared.
            for (int i = 0; i < GetFolderPageCount(FolderPageList); i++)
            {
                number = i + 1;
                folderName = (string)ConcatStrings(LookupString(113836), number.ToString());
                found = false;
                for (int j = 0; j < GetFolderPageCount(FolderPageList); j++)
                {
                    if (GetFolderPageType(FolderPageList[j]) == FolderPageTypes.Folder && StringEquals(GetFolderPageName(FolderPageList[j]), folderName))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    break;
                }
            }
            // If every candidate up to the count is taken, the loop ends with number equal to the
            // count, so the name becomes count+1.
            if (found)
            {
                number++;
                folderName = (string)ConcatStrings(LookupString(113836), number.ToString());
            }
            PageModels.Folder2 folder = new PageModels.Folder2();
            // The ID is one above the current maximum folder ID. The order is one above the
            // maximum tree order, so the folder sorts last.
            int folderId = GetMaxFolderId(folder) + 1;
            SetFolderIsNew(folder, true);
            SetFolderSelectorId(folder, folderId);
            SetFolderName(folder, folderName);
            int order = GetMaxFolderPageOrder() + 1;
            SetFolderOrder(folder, order);
            // The folder record is saved before the tree entry is built from the same ID, name and
            // order.
            SaveFolder(folder);
            meltaRo.DataClass.FolderPageData folderPageData = new meltaRo.DataClass.FolderPageData();
            // The key ID joins a looked-up prefix with the folder ID. The parent ID is set to a
            // fixed looked-up value.
            SetFolderPageKeyID(folderPageData, ConcatStrings(LookupString(84566), folderId.ToString()));
            SetFolderPageParentID(folderPageData, LookupString(75920));
            SetFolderPageType(folderPageData, FolderPageTypes.Folder);
            SetFolderPageName(folderPageData, folderName);
            SetFolderPageID(folderPageData, folderId);
            SetFolderPageOrder(folderPageData, order);
            // Appending puts the entry at the end of the list, matching its maximal order value.
            FolderPageList.Add(folderPageData);
            RefreshGrid(this.treePage);
        }
    }
}
