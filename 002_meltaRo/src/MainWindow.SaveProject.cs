/*
 * Writes the editor's pending changes to storage when the user saves. SaveChanges is the entry
 * point: it returns at once unless the project or page flag is set, runs four validators that can
 * abort the save, writes kiosk settings and the folder/page tree for project changes, writes the
 * selected page and all its elements for page changes, and clears both flags. WriteProjectData,
 * SaveFolderPages and SavePageData share one pattern: open a record, update it only when the read
 * succeeds, then close it. SaveButtons instead deletes a page's buttons and inserts them all
 * again.
 */
using System;
using System.Windows;
using System.Windows.Input;
using meltaRo.DataClass;
using App.Kiosk;
using ButtonBuilding;
using FolderCounting;
using PageModels;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 변경된 프로젝트 및 페이지 데이터 저장
        /// </summary>
        private void SaveChanges() {
            // 변경된 데이터가 없을 경우
            if (!this.mblnProjectDataChanged && !this.mblnPageDataChanged) {
                return;
            }

            // 입력값 검사
            if (this.ValidatePictureGalleries()) {
                // Each validator returns true when it rejects the input. The save stops there and
                // both change flags stay set, so the edits are still pending on the next save.
                return;
            }

            if (this.ValidateVideoGalleries()) {
                return;
            }

            if (this.ValidateWebModules()) {
                return;
            }

            if (this.VerifyMessageBoardButtonIds()) {
                return;
            }

            // The wait cursor is set only after validation has passed, and it is cleared again at
            // the end of the method.
            Mouse.OverrideCursor = Cursors.Wait;

            // Focus moves to the page tree before anything is read. In WPF this lets bindings that
            // update on lost focus, such as a TextBox's default, push their values first.
            this.treePage.Focus();

            // 프로젝트 데이터 저장
            if (this.mblnProjectDataChanged) {
                // Kiosk settings are written before the folder and page list. Both steps run only
                // for project-level changes.
                this.WriteProjectData();
                this.SaveFolderPages();
            }

            // 페이지 데이터 저장
            if (this.mblnPageDataChanged) {
                // Every page-level writer gets selectedIndex as its page id, so only the currently
                // selected page is written. FillElementItems runs last, after all writers and
                // exporters.
                this.SavePageData(this.selectedIndex);
                this.SaveButtons(this.selectedIndex);
                this.SavePictures(this.selectedIndex);
                this.SaveTextBlocks(this.selectedIndex);
                this.SaveVideos(this.selectedIndex);
                this.SaveWebs(this.selectedIndex);
                this.SavePdfs(this.selectedIndex);
                this.SaveFlashes(this.selectedIndex);
                this.ExportGifs(this.selectedIndex);
                this.ExportMessageBoards(this.selectedIndex);
                this.ExportPictureGalleryModules(this.selectedIndex);
                this.ExportVideoGalleryModules(this.selectedIndex);
                this.ExportWebModules(this.selectedIndex);
                this.ExportPdfModules(this.selectedIndex);
                this.ExportMessageBoardModules(this.selectedIndex);
                this.FillElementItems(this.selectedIndex);
            }

            // 프로젝트 데이터의 변경여부 flag 초기화
            this.mblnProjectDataChanged = false;

            // 페이지 데이터가 변경되었는가에 대한 변수 초기화
            this.mblnPageDataChanged = false;

            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// 프로젝트 데이터 저장
        /// </summary>
        private void WriteProjectData() {
            // A new store is opened on App.Connection for each call. Fields are copied from
            // currentProject and saved only when ReadKioskSettings returns true; otherwise nothing
            // is written.
            var store = new SettingsStore();
            OpenKioskSettings(store, App.Connection);

            if (ReadKioskSettings(store)) {
                SetKioskIsNew(store, false);
                SetKioskVersion(store, GetProjectVersion(this.currentProject));
                SetKioskPassword(store, GetProjectPassword(this.currentProject));
                SetKioskHomePageId(store, GetHomePageId(this.currentProject));
                SetKioskFullScreen(store, GetProjectFullScreen(this.currentProject));
                SetKioskWindowWidth(store, GetProjectWindowWidth(this.currentProject));
                SetKioskWindowHeight(store, GetProjectWindowHeight(this.currentProject));
                SetKioskWindowLeft(store, GetProjectWindowLeft(this.currentProject));
                SetKioskWindowTop(store, GetProjectWindowTop(this.currentProject));
                SetProjectEnableIdlePage(store, GetProjectEnableIdlePage(this.currentProject));
                SetKioskIdlePageId(store, GetProjectIdlePageId(this.currentProject));
                SetKioskIdleSeconds(store, GetProjectIdleSeconds(this.currentProject));
                SetProjectAutoShutdown(store, GetProjectAutoShutdown(this.currentProject));
                SetKioskShutdownTime(store, GetProjectShutdownTime(this.currentProject));
                SetKioskHideCursor(store, GetProjectHideCursor(this.currentProject));
                SetKioskHideRightClickMenu(store, GetProjectHideRightClickMenu(this.currentProject));
                SetKioskSpk(store, GetProjectSpk(this.currentProject));
                SaveKioskSettings(store, App.Connection);
            }

            // The reader is released whether or not the settings were read.
            ReleaseKioskReader(store);
            store = null;
        }

        /// <summary>
        /// 폴더 및 페이지 목록 저장
        /// </summary>
        private void SaveFolderPages() {
            // 폴더 저장
            for (int i = 0; i < FolderPageList.Count; i++) {
                // 폴더가 아닐 경우 건너띄기
                if (GetFolderPageType(FolderPageList[i]) != FolderPageTypes.Folder) {
                    continue;
                }

                var folder = new Folder2();
                OpenFolderById(folder, GetFolderPageID(FolderPageList[i]));

                // Only a folder found by its id is updated. If the read fails, the record is just
                // closed.
                if (ReadNextFolder(folder)) {
                    SetFolderIsNew(folder, false);
                    SetFolderName(folder, GetFolderPageName(FolderPageList[i]));
                    // The order is the 1-based position in the combined FolderPageList, so folders
                    // and pages share one sequence. For [Folder, Page, Page], the folder gets 1
                    // and the pages get 2 and 3.
                    SetFolderOrder(folder, i + 1);
                    SaveFolder(folder);
                }

                CloseFolderRecord(folder);
                folder = null;
            }

            // 페이지 저장
            for (int i = 0; i < FolderPageList.Count; i++) {
                // 페이지가 아닐 경우 건너띄기
                if (GetFolderPageType(FolderPageList[i]) != FolderPageTypes.Page) {
                    continue;
                }

                string parentId = (string) GetFolderParentId(FolderPageList[i]);
                int folderId = 0;

                // The first seven characters of the parent id are compared with a decoded string.
                // On a match, folder id 0 is stored. Otherwise the text from index 6 onward is
                // parsed as the folder id.
                if (parentId.Substring(0, 7) == DecodeString(75920)) {
                    folderId = 0;
                } else {
                    // Example: a parent id whose text from index 6 is "12" gives folderId 12.
                    // Convert.ToInt32 throws FormatException if that text is not numeric.
                    folderId = Convert.ToInt32(parentId.Substring(6));
                }

                var page = new PageRecord();
                OpenPageById(page, GetFolderPageID(FolderPageList[i]));

                // As with folders, a page record is changed only when PageHasContent returns true.
                if (PageHasContent(page)) {
                    SetPageIsNew(page, false);
                    SetPageRecordName(page, GetFolderPageName(FolderPageList[i]));
                    SetPageOrder(page, i + 1);
                    SetPageFolderId(page, folderId);
                    SavePageRecord(page);
                }

                ClosePageRecord(page);
                page = null;
            }
        }

        /// <summary>
        /// 선택된 페이지 데이터 저장
        /// </summary>
        private void SavePageData(int index) {
            // The record is looked up by index, but every value written comes from currentPage.
            var page = new PageRecord();
            OpenPageById(page, index);

            if (PageHasContent(page)) {
                SetPageIsNew(page, false);

                // 다른 페이지에 저장할 경우 이름 변경
                if (index != this.selectedIndex) {
                    string name = GetPageName(this.currentPage) + DecodeString(88148);

                    // The suffix can push the name past the limit. For example, a 130-character
                    // result is cut to its first 128 characters.
                    if (name.Length > 128) {
                        name = name.Substring(0, 128);
                    }

                    SetPageRecordName(page, name);
                    // The same name is written to the last entry of FolderPageList, keeping that
                    // entry in step with the record.
                    SetFolderPageName(FolderPageList[FolderPageList.Count - 1], name);
                }

                SetPageBackMode(page, (int) GetPageDataBackMode(this.currentPage));
                SetPageBackColor(page, GetPageBackColor(this.currentPage).ToString());
                SetPageGradientColor1(page, GetPageGradientColor1(this.currentPage));
                SetPageGradientColor2(page, GetPageGradientColorString2(this.currentPage));
                SetPagePictureFileName(page, GetPagePictureFileName(this.currentPage));
                // The transition id is written as -1 on every save instead of being taken from
                // currentPage.
                SetPageTransitionId(page, -1);
                SavePageRecord(page);
            }

            ClosePageRecord(page);
            page = null;
        }

        /// <summary>
        /// 아이템 버튼 데이터 저장
        /// </summary>
        private void SaveButtons(int pageId) {
            // 페이지의 기존 버튼 삭제
            var record = new ButtonRecord();
            // All existing buttons of the page are deleted first, and every button in ButtonList
            // is inserted again as new. Buttons removed in the editor therefore disappear from
            // storage.
            DeleteButtonsOfPage(record, pageId);
            record = null;

            // ButtonData 대입
            for (int i = 0; i < this.ButtonList.Count; i++) {
                record = new ButtonRecord();
                SetButtonRecordIsNew(record, true);

                SetButtonItemId(record, GetButtonId(this.ButtonList[i]));
                // The owning page comes from the pageId parameter, while the button id comes from
                // the in-memory button.
                SetButtonItemPageId(record, pageId);
                SetButtonItemName(record, GetButtonName(this.ButtonList[i]));
                SetButtonItemType(record, (int) GetButtonType(this.ButtonList[i]));
                SetButtonItemLinkToPageId(record, GetButtonLinkToPageId(this.ButtonList[i]));

                // 배경
                SetButtonItemBackMode(record, (int) GetButtonBackMode(this.ButtonList[i]));
                SetButtonItemBackColor(record, GetButtonBackColorString(this.ButtonList[i]));
                SetButtonItemGradientColor1(record, GetButtonGradientColor1String(this.ButtonList[i]));
                SetButtonItemGradientColor2(record, GetButtonGradientColor2String(this.ButtonList[i]));
                SetButtonItemPictureFileName(record, GetButtonPictureFileName(this.ButtonList[i]));

                // 테두리
                SetButtonItemBorderColor(record, GetButtonBorderColorString(this.ButtonList[i]));
                SetButtonItemBorderThickness(record, GetButtonBorderThickness(this.ButtonList[i]));
                SetButtonItemCornerRadius(record, GetButtonCornerRadius(this.ButtonList[i]));
                SetButtonItemBorderShadowEnabled(record, GetButtonBorderShadowEnabled(this.ButtonList[i]));
                SetButtonItemBorderShadowBlurRadius(record, GetButtonBorderShadowBlurRadius(this.ButtonList[i]));
                SetButtonItemBorderShadowDepth(record, GetButtonBorderShadowDepth(this.ButtonList[i]));
                SetButtonItemBorderShadowDirection(record, GetButtonBorderShadowDirection(this.ButtonList[i]));
                SetButtonItemBorderShadowOpacity(record, GetButtonBorderShadowOpacity(this.ButtonList[i]));
                // Shadow colors are stored through ToString, while the other colors come from
                // getters that already return strings.
                SetButtonItemBorderShadowColor(record, GetButtonBorderShadowColor(this.ButtonList[i]).ToString());

                // 텍스트
                if (GetButtonText(this.ButtonList[i]) != null) {
                    SetButtonItemText(record, GetButtonText(this.ButtonList[i]));
                } else {
                    SetButtonItemText(record, "");
                }

                SetButtonItemTextColor(record, GetButtonTextColorString(this.ButtonList[i]));
                SetButtonItemFontName(record, GetButtonFontName(this.ButtonList[i]));
                SetButtonItemFontSize(record, GetButtonFontSize(this.ButtonList[i]));
                SetButtonItemFontBold(record, GetButtonFontBold(this.ButtonList[i]));
                SetButtonItemFontItalic(record, GetButtonFontItalic(this.ButtonList[i]));
                SetButtonItemTextShadowEnabled(record, GetButtonTextShadowEnabled(this.ButtonList[i]));
                SetButtonItemTextShadowBlurRadius(record, GetButtonTextShadowBlurRadius(this.ButtonList[i]));
                SetButtonItemTextShadowDepth(record, GetButtonTextShadowDepth(this.ButtonList[i]));
                SetButtonItemTextShadowDirection(record, GetButtonTextShadowDirection(this.ButtonList[i]));
                SetButtonItemTextShadowOpacity(record, GetButtonTextShadowOpacity(this.ButtonList[i]));
                SetButtonItemTextShadowColor(record, GetButtonTextShadowColor(this.ButtonList[i]).ToString());

                // 위치 및 크기
                SetButtonItemLeft(record, (int) GetButtonLeft(this.ButtonList[i]));
                SetButtonItemTop(record, (int) GetButtonTop(this.ButtonList[i]));
                SetButtonItemWidth(record, (int) GetButtonWidth(this.ButtonList[i]));
                SetButtonItemHeight(record, (int) GetButtonHeight(this.ButtonList[i]));
                SetButtonItemAngle(record, GetButtonAngle(this.ButtonList[i]));
                SetButtonItemTransitionId(record, GetButtonTransitionId(this.ButtonList[i]));

                // Each button is saved as its own record inside the loop.
                SaveButtonRecord(record);
                record = null;
            }
        }
    }
}
