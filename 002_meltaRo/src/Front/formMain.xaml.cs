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
            this.SetOverrideCursor(this.GetWaitCursor());
            FolderCounting.PageRecord pageRecord = new FolderCounting.PageRecord();
            this.ApplyPageSelection(pageRecord, pageNumber);
            if (this.PageHasContent(pageRecord))
            {
                this.SetPageId2(this.currentPage, this.GetPageID(pageRecord));
                this.SetPageName(this.currentPage, this.GetPageNameByNumber(this.GetPageID(pageRecord)));
                this.SetPageBackMode(this.currentPage, (ElementBackModes)this.GetPageBackMode(pageRecord));
                this.SetPageBackColor(this.currentPage, (Color)this.ConvertColorFromString(this.GetPageBackColor2(pageRecord)));
                this.SetPageGradientColor1(this.currentPage, (Color)this.ConvertColorFromString(this.GetPageGradientColor12(pageRecord)));
                this.SetPageGradientColor2(this.currentPage, (Color)this.ConvertColorFromString(this.GetPageGradientColor2(pageRecord)));
                this.SetPagePictureFileName(this.currentPage, this.GetPagePictureFileName2(pageRecord));
                if (this.GetPageBackMode2(this.currentPage) == ElementBackModes.Color)
                {
                    this.cvPage.Background = new SolidColorBrush(this.GetPageBackColor(this.currentPage));
                }
                if (this.GetPageBackMode2(this.currentPage) == ElementBackModes.GradientColor)
                {
                    this.cvPage.Background = new LinearGradientBrush(this.GetPageColorGradient1(this.currentPage), this.GetPageColorGradient2(this.currentPage), 30.0);
                }
                if (this.GetPageBackMode2(this.currentPage) == ElementBackModes.Picture)
                {
                    string path = (string)this.ConcatThreeStrings(App.ResourceFolder, this.LookupString(68832), this.GetPagePictureFileName2(pageRecord));
                    if (this.FileExists(path))
                    {
                        BitmapImage bitmapImage = new BitmapImage();
                        bitmapImage.BeginInit();
                        bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                        bitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        bitmapImage.UriSource = new Uri(path, UriKind.Absolute);
                        bitmapImage.EndInit();
                        this.cvPage.Background = new ImageBrush(bitmapImage);
                    }
                    else
                    {
                        this.cvPage.Background = this.GetDefaultPageBrush();
                    }
                }
            }
            string itemText = (string)this.ConcatStrings(this.GetPageNameByNumber(pageNumber), this.LookupString(113628));
            meltaRo.DataClass.ElementData elementData = new meltaRo.DataClass.ElementData();
            this.SetElementDataType(elementData, ElementTypes.Page);
            this.SetElementZOrder(elementData, 1);
            this.SetElementDataId(elementData, pageNumber);
            this.SetElementItemText(elementData, itemText);
            this.SetElementSelected(elementData, true);
            this.ElementList.Add(elementData);
            this.ActivatePage(pageRecord);
            pageRecord = null;
            this.SetLookUpSelectedIndex(this.cmbElement, this.GetElementCount(this.ElementList) - 1);
            this.UpdateElementDisplay(0);
            this.RebuildButtons(this.selectedIndex);
            this.RebuildPictures(this.selectedIndex);
            this.RebuildTextBlocks(this.selectedIndex);
            this.RebuildShapeItems(this.selectedIndex);
            this.RebuildLineItems(this.selectedIndex);
            this.RebuildVideoItems(this.selectedIndex);
            this.RebuildFlashItems(this.selectedIndex);
            this.RebuildGifItems(this.selectedIndex);
            this.RebuildSoundItems(this.selectedIndex);
            this.RebuildSlideItems(this.selectedIndex);
            this.DrawVideoGalleryModules(this.selectedIndex);
            this.DrawWebModules(this.selectedIndex);
            this.RebuildPdfModuleItems(this.selectedIndex);
            this.RebuildMessageBoardItems(this.selectedIndex);
            this.RefreshElementBindings();
            this.SetOverrideCursor(null);
        }

        private void OnPasteFolderPage(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            if (this.GetSelectedItem(this.treePage) == null)
            {
                this.ShowMessageBox(this.LookupString(113488), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            meltaRo.DataClass.FolderPageData folderPageData = this.GetSelectedItem(this.treePage) as meltaRo.DataClass.FolderPageData;
            FolderPageTypes type = this.GetFolderPageType(folderPageData);
            int id = this.GetFolderPageID(folderPageData);
            string parentId = (string)this.GetFolderParentId(folderPageData);
            int currentIndex = 0;
            bool moved = false;
            for (int i = 0; i < this.GetFolderPageCount(FolderPageList); i++)
            {
                if (this.GetFolderPageType(FolderPageList[i]) == type && this.GetFolderPageID(FolderPageList[i]) == id)
                {
                    currentIndex = i;
                    break;
                }
            }
            if (currentIndex != 0)
            {
                for (int j = currentIndex - 1; j >= 0; j--)
                {
                    if (this.StringEquals(this.GetFolderParentId(FolderPageList[j]), parentId))
                    {
                        meltaRo.DataClass.FolderPageData previousItem = FolderPageList[j];
                        this.RemoveFolderPageAt(FolderPageList, j);
                        FolderPageList.Insert(currentIndex, previousItem);
                        moved = true;
                        break;
                    }
                }
                if (moved)
                {
                    this.RefreshGrid(this.treePage);
                    this.mblnProjectDataChanged = true;
                    return;
                }
            }
            if (type == FolderPageTypes.Folder)
            {
                this.ShowMessageBox(this.LookupString(113724), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            if (type == FolderPageTypes.Page)
            {
                this.ShowMessageBox(this.LookupString(113742), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void OnCutFolderPage(object sender, DevExpress.Xpf.Bars.ItemClickEventArgs e)
        {
            if (this.GetSelectedItem(this.treePage) == null)
            {
                this.ShowMessageBox(this.LookupString(113488), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            meltaRo.DataClass.FolderPageData folderPageData = this.GetSelectedItem(this.treePage) as meltaRo.DataClass.FolderPageData;
            FolderPageTypes type = this.GetFolderPageType(folderPageData);
            int id = this.GetFolderPageID(folderPageData);
            string parentId = (string)this.GetFolderParentId(folderPageData);
            int currentIndex = 0;
            bool moved = false;
            for (int i = 0; i < this.GetFolderPageCount(FolderPageList); i++)
            {
                if (this.GetFolderPageType(FolderPageList[i]) == type && this.GetFolderPageID(FolderPageList[i]) == id)
                {
                    currentIndex = i;
                    break;
                }
            }
            if (currentIndex != this.GetFolderPageCount(FolderPageList) - 1)
            {
                for (int j = currentIndex + 1; j < this.GetFolderPageCount(FolderPageList); j++)
                {
                    if (this.StringEquals(this.GetFolderParentId(FolderPageList[j]), parentId))
                    {
                        meltaRo.DataClass.FolderPageData nextItem = FolderPageList[j];
                        this.RemoveFolderPageAt(FolderPageList, j);
                        FolderPageList.Insert(currentIndex, nextItem);
                        moved = true;
                        break;
                    }
                }
                if (moved)
                {
                    this.RefreshGrid(this.treePage);
                    this.mblnProjectDataChanged = true;
                    return;
                }
            }
            if (type == FolderPageTypes.Folder)
            {
                this.ShowMessageBox(this.LookupString(113772), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            if (type == FolderPageTypes.Page)
            {
                this.ShowMessageBox(this.LookupString(113792), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void RebuildFolderPages()
        {
            bool found = false;
            string folderName = (string)this.LookupString(113824);
            int number = 1;
            for (int i = 0; i < this.GetFolderPageCount(FolderPageList); i++)
            {
                number = i + 1;
                folderName = (string)this.ConcatStrings(this.LookupString(113836), number.ToString());
                found = false;
                for (int j = 0; j < this.GetFolderPageCount(FolderPageList); j++)
                {
                    if (this.GetFolderPageType(FolderPageList[j]) == FolderPageTypes.Folder && this.StringEquals(this.GetFolderPageName(FolderPageList[j]), folderName))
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
            if (found)
            {
                number++;
                folderName = (string)this.ConcatStrings(this.LookupString(113836), number.ToString());
            }
            PageModels.Folder2 folder = new PageModels.Folder2();
            int folderId = this.GetFolderSelectorValue(folder) + 1;
            this.ApplyFolderFlag(folder, true);
            this.SetFolderSelectorId(folder, folderId);
            this.SetFolderName(folder, folderName);
            int order = this.FindMaxFolderPageOrder() + 1;
            this.SetFolderOrder(folder, order);
            this.IsFolderEntryReady(folder);
            meltaRo.DataClass.FolderPageData folderPageData = new meltaRo.DataClass.FolderPageData();
            this.SetFolderPageKeyID(folderPageData, this.ConcatStrings(this.LookupString(84566), folderId.ToString()));
            this.SetFolderPageParentID(folderPageData, this.LookupString(75920));
            this.SetFolderPageType(folderPageData, FolderPageTypes.Folder);
            this.SetFolderPageName(folderPageData, folderName);
            this.SetFolderPageID(folderPageData, folderId);
            this.SetFolderPageOrder(folderPageData, order);
            FolderPageList.Add(folderPageData);
            this.RefreshGrid(this.treePage);
        }
    }
}
