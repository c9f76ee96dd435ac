/*
 * Fills the window's module lists for one page and then stacks the page's controls by their stored
 * z-order. The web, PDF and message board loaders each reset their list, open a record for the
 * page id and copy every row into a new data object. The two gallery loaders instead walk the
 * gallery module lists already held by the window, append each gallery's files to a shared picture
 * or video list and store a file count on each gallery module. UpdateElements copies stored
 * z-orders onto matching ElementList entries, then passes every entry to ApplyElementContent,
 * which finds the named control in this window and sets its z-index.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using TorleRioData;
using PdfViewer;
using MessageBoardPages;
using PictureGallery.Data;
using PageStorage;

namespace torleRio
{
    /// <summary>
    /// frmPage.xaml 的交互逻辑
    /// </summary>
    public partial class frmPage : Window
    {
        /// <summary>
        /// Rebuilds WebModuleList for the given page: one DataClass.WebModuleData is added for each
        /// row the record yields, with each setter fed by the matching getter on that row, so the
        /// position, web id, seven button ids and transition id are carried across one to one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadWebModules(int pageId)
        {
            // The list is reset before the record is opened, so the rows read below are appended
            // to whatever this call leaves, not to an earlier page's modules.
            ClearWebModules(WebModuleList);
            WebModuleRecord record = new WebModuleRecord();
            SelectWebModuleItem(record, pageId);
            // Each true result adds exactly one module; when the page has no rows the body never
            // runs and the list stays as reset.
            while (IsWebModuleReady(record))
            {
                DataClass.WebModuleData module = new DataClass.WebModuleData();
                SetWebModuleID(module, GetWebModuleID(record));
                SetWebModuleName(module, GetWebModuleName(record));
                SetWebModulePageID(module, GetWebModulePageID(record));
                SetWebModuleLeft(module, GetWebModuleLeft(record));
                SetWebModuleTop(module, GetWebModuleTop(record));
                SetWebModuleWebID(module, GetWebModuleWebID(record));
                SetWebModuleHomeButtonID(module, GetWebModuleHomeButtonID(record));
                SetWebModuleGoBackButtonID(module, GetWebModuleGoBackButtonID(record));
                SetWebModuleGoForwardButtonID(module, GetWebModuleGoForwardButtonID(record));
                SetWebModuleRefreshButtonID(module, GetWebModuleRefreshButtonID(record));
                SetWebModuleScrollUpButtonID(module, GetWebModuleScrollUpButtonID(record));
                SetWebModuleScrollDownButtonID(module, GetWebModuleScrollDownButtonID(record));
                SetWebModuleKeyboardButtonID(module, GetWebModuleKeyboardButtonID(record));
                SetWebModuleTransitionID(module, GetWebModuleTransitionID(record));
                WebModuleList.Add(module);
            }
            // Called once after the loop ends, whether or not any row was read.
            ResetWebModuleState(record);
        }

        /// <summary>
        /// Same pattern as LoadWebModules for PDF modules: the list is reset, a record is opened
        /// for the page id, and each row becomes one DataClass.PdfModuleData holding its position,
        /// PDF id, ten navigation and zoom button ids and transition id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPdfModules(int pageId)
        {
            ClearPdfModules(PdfModuleList);
            PdfViewerState record = new PdfViewerState();
            SelectPdfModule(record, pageId);
            while (IsPdfModuleValid(record))
            {
                DataClass.PdfModuleData module = new DataClass.PdfModuleData();
                SetPdfModuleID(module, GetPdfModuleID(record));
                SetPdfModuleName(module, GetPdfModuleName(record));
                SetPageID(module, GetPageID(record));
                SetPdfModuleLeft(module, GetPdfModuleLeft(record));
                SetPdfModuleTop(module, GetPdfModuleTop(record));
                SetPdfID(module, GetPdfID(record));
                SetFirstButtonID(module, GetFirstButtonID(record));
                SetPreviousButtonID(module, GetPreviousButtonID(record));
                SetNextButtonID(module, GetNextButtonID(record));
                SetLastButtonID(module, GetLastButtonID(record));
                SetScrollUpButtonID(module, GetScrollUpButtonID(record));
                SetScrollDownButtonID(module, GetScrollDownButtonID(record));
                SetZoomInButtonID(module, GetZoomInButtonID(record));
                SetZoomOutButtonID(module, GetZoomOutButtonID(record));
                SetFitWidthButtonID(module, GetFitWidthButtonID(record));
                SetWholePageButtonID(module, GetWholePageButtonID(record));
                SetPdfTransitionID(module, GetPdfTransitionID(record));
                PdfModuleList.Add(module);
            }
            // Closes the record once the loop has finished; no rows are read after this point.
            ClosePdfModule(record);
        }

        /// <summary>
        /// Same pattern for message board modules, where each row carries a board id, five tool
        /// button ids (undo, redo, clear, save, color) and a transition id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadMessageBoardModules(int pageId)
        {
            ClearMessageBoardModules(MessageBoardModuleList);
            ModuleRecord record = new ModuleRecord();
            SelectMessageBoardModule(record, pageId);
            while (IsMessageBoardModuleValid(record))
            {
                DataClass.MessageBoardModuleData module = new DataClass.MessageBoardModuleData();
                SetMessageBoardModuleID(module, GetMessageBoardModuleID(record));
                SetMessageBoardModuleName(module, GetMessageBoardModuleName(record));
                SetMessageBoardModulePageID(module, GetMessageBoardPageID(record));
                SetMessageBoardModuleLeft(module, GetMessageBoardModuleLeft(record));
                SetMessageBoardModuleTop(module, GetMessageBoardModuleTop(record));
                SetMessageBoardID(module, GetMessageBoardID(record));
                SetUndoButtonID(module, GetUndoButtonID(record));
                SetRedoButtonID(module, GetRedoButtonID(record));
                SetClearButtonID(module, GetClearButtonID(record));
                SetSaveButtonID(module, GetSaveButtonID(record));
                SetColorButtonID(module, GetColorButtonID(record));
                SetMessageBoardModuleTransitionID(module, GetMessageBoardTransitionID(record));
                MessageBoardModuleList.Add(module);
            }
            // Runs after the last row, so every module for the page is already in
            // MessageBoardModuleList.
            CloseMessageBoardModule(record);
        }

        /// <summary>
        /// Unlike the three loaders above, this does not reset GalleryPictureList; it appends to
        /// it, and every entry is tagged with its gallery's module id so files from different
        /// galleries on the page can be told apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGalleryPictures(int pageId)
        {
            // The gallery count is read again on each pass, and galleryIndex is both the position
            // in PictureGalleryModuleList and the index later passed to LoadGalleryPictureItem.
            for (int galleryIndex = 0; galleryIndex < GetPictureGalleryCount(PictureGalleryModuleList); galleryIndex++)
            {
                // Restarted for every gallery, so it ends equal to the number of rows read for
                // that gallery alone.
                int fileCount = 0;
                PicturePageRecord record = new PicturePageRecord();
                // Rows are selected by both the gallery's module id and the page id.
                OpenGalleryPictures(record, GetPictureGalleryModuleID(PictureGalleryModuleList[galleryIndex]), pageId);
                while (IsPictureValid(record))
                {
                    DataClass.GalleryFileData objGalleryFileData = new DataClass.GalleryFileData();
                    SetGalleryFileName(objGalleryFileData, GetGalleryPictureFileName(record));
                    SetGalleryFileOrder(objGalleryFileData, GetPictureOrder(record));
                    SetGalleryModuleID(objGalleryFileData, GetPictureGalleryModuleID(PictureGalleryModuleList[galleryIndex]));
                    GalleryPictureList.Add(objGalleryFileData);
                    fileCount++;
                }
                ResetPictureSelection(record);
                record = null;
                // Example: with two galleries holding 3 and 0 pictures, the modules get counts 3
                // and 0, and only the first gets the LoadGalleryPictureItem call with galleryIndex
                // 0 and 1 as its last argument.
                SetPictureGalleryFileCount(PictureGalleryModuleList[galleryIndex], fileCount);
                // A gallery with no rows keeps its count of 0 and gets no item load.
                if (fileCount > 0)
                {
                    LoadGalleryPictureItem(GetPictureGalleryModuleID(PictureGalleryModuleList[galleryIndex]), galleryIndex, 1);
                }
            }
        }

        /// <summary>
        /// Mirrors LoadGalleryPictures for videos: files are appended to GalleryVideoList, tagged
        /// with the module's data id, counted per gallery, and a first item load is made only for
        /// galleries that returned rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGalleryVideos(int pageId)
        {
            for (int galleryIndex = 0; galleryIndex < GetVideoGalleryCount(VideoGalleryModuleList); galleryIndex++)
            {
                int fileCount = 0;
                VideoGalleryData.VideoGalleryRecord record = new VideoGalleryData.VideoGalleryRecord();
                OpenGalleryVideos(record, GetVideoGalleryModuleDataId(VideoGalleryModuleList[galleryIndex]), pageId);
                while (IsVideoValid(record))
                {
                    DataClass.GalleryFileData objGalleryFileData = new DataClass.GalleryFileData();
                    SetGalleryFileName(objGalleryFileData, GetGalleryVideoFileName(record));
                    SetGalleryFileOrder(objGalleryFileData, GetVideoOrder(record));
                    SetGalleryModuleID(objGalleryFileData, GetVideoGalleryModuleDataId(VideoGalleryModuleList[galleryIndex]));
                    GalleryVideoList.Add(objGalleryFileData);
                    fileCount++;
                }
                ResetVideoSelection(record);
                record = null;
                // The count is written even when it is 0, so each video gallery module ends up
                // holding its own file count.
                SetVideoGalleryFileCount(VideoGalleryModuleList[galleryIndex], fileCount);
                if (fileCount > 0)
                {
                    LoadGalleryVideoItem(GetVideoGalleryModuleDataId(VideoGalleryModuleList[galleryIndex]), galleryIndex, 1);
                }
            }
        }

        /// <summary>
        /// Copies stored z-orders onto the page's elements and then applies them to the on-screen
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateElements()
        {
            ElementStore store = new ElementStore();
            // The store is opened for the current page's data id, read from pageData.
            SelectElement(store, GetPageDataId(pageData));
            while (IsElementItemValid(store))
            {
                // Linear search: each stored row scans ElementList from the start, so 10 rows over
                // 20 elements can take up to 200 comparisons.
                for (int i = 0; i < GetElementCount(ElementList); i++)
                {
                    // Both type and id must agree, so elements of different types that share an id
                    // are not confused.
                    if (GetElementType(ElementList[i]) == GetElementItemType(store) &&
                        GetElementID(ElementList[i]) == GetElementItemID(store))
                    {
                        SetElementZOrder(ElementList[i], GetElementItemZOrder(store));
                        // Stops at the first match, so if two entries share type and id only the
                        // earlier one takes the stored z-order; a row that matches no element
                        // changes nothing.
                        break;
                    }
                }
            }
            ResetElementItem(store);
            store = null;
            // Runs only after all stored z-orders have been copied, so every element, including
            // any with no stored row, is applied with the z-order it holds at that point.
            for (int i = 0; i < GetElementCount(ElementList); i++)
            {
                ApplyElementContent(i);
            }
        }

        /// <summary>
        /// Pushes one ElementList entry's z-order onto its control. Each of the nine type branches
        /// builds a control name from a type-specific text prefix followed by the element id, looks
        /// that name up in this window and, when the result is a ContentControl, sets its z-index
        /// to the element's z-order; an element of any other type does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyElementContent(int index)
        {
            if (GetElementType(ElementList[index]) == ElementTypes.Button)
            {
                // The prefix comes from GetLocalizedText with a per-type key, the numeric id is
                // appended as text, and the ConcatStrings result is cast back to string for the
                // lookup.
                string name = (string)ConcatStrings(GetLocalizedText(65940), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                // A null lookup result or a control of another kind fails this test, so a missing
                // control is skipped without an error.
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            // The remaining branches repeat the Button branch with their own prefix key; they are
            // separate if statements, so the type is read and compared again in each one.
            if (GetElementType(ElementList[index]) == ElementTypes.Picture)
            {
                string name = (string)ConcatStrings(GetLocalizedText(65984), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            if (GetElementType(ElementList[index]) == ElementTypes.TextBlock)
            {
                string name = (string)ConcatStrings(GetLocalizedText(66030), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            if (GetElementType(ElementList[index]) == ElementTypes.Video)
            {
                string name = (string)ConcatStrings(GetLocalizedText(66080), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            if (GetElementType(ElementList[index]) == ElementTypes.Web)
            {
                string name = (string)ConcatStrings(GetLocalizedText(66122), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            if (GetElementType(ElementList[index]) == ElementTypes.Pdf)
            {
                string name = (string)ConcatStrings(GetLocalizedText(66160), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            if (GetElementType(ElementList[index]) == ElementTypes.Flash)
            {
                string name = (string)ConcatStrings(GetLocalizedText(66198), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            if (GetElementType(ElementList[index]) == ElementTypes.Gif)
            {
                string name = (string)ConcatStrings(GetLocalizedText(66240), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
            if (GetElementType(ElementList[index]) == ElementTypes.MessageBoard)
            {
                // Last of the nine branches; its name is built and looked up exactly as in the
                // branches above, with only the prefix key differing.
                string name = (string)ConcatStrings(GetLocalizedText(66278), GetElementID(ElementList[index]).ToString());
                object control = FindNamedElement(this, name);
                if (control is ContentControl)
                {
                    SetElementZIndex(control as ContentControl, GetElementZOrder(ElementList[index]));
                }
            }
        }
    }
}
