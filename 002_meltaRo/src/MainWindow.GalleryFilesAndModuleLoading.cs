/*
 * Loads a page's video gallery and web modules from storage into the window's in-memory lists and
 * places them on the design surface. It also copies gallery file lists between stored item records
 * and those lists. For each stored module record, the Draw methods append a module data object,
 * build a bordered DesignerItem at the stored left/top, register its names on cvPage, add a
 * matching ElementData entry, then apply a thumbnail and the module's buttons. Video modules also
 * get their file list filled by RebuildVideoGalleryModule, which finds the module by its index in
 * VideoGalleryModuleList. Each reading loop opens a record, reads until the read call returns
 * false, then closes or resets the record.
 */
using DevExpress.Xpf.Grid;
using PictureGalleryData;
using meltaRo.DataClass;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VideoGallery;
using VideoGallery2;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads the stored file items of the picture module at the given index into its
        /// GalleryFileList. The list is not cleared first, so these files go after any entries the
        /// module already holds.
        /// </summary>
        private void ResetPictureGalleryModule(int intPictureGalleryModuleIndex)
        {
            PictureGalleryItem PictureItem = new PictureGalleryItem();
            // The item reader is opened with the module's id and the selectedIndex field.
            OpenPictureItems(PictureItem, GetDataPictureGalleryModuleId(PictureGalleryModuleList[intPictureGalleryModuleIndex]), selectedIndex);

            // Each file becomes a GalleryFileData that keeps the stored file name and order, with
            // an empty view name.
            while (ReadNextPictureItem(PictureItem))
            {
                GalleryFileData FileData = new GalleryFileData();
                SetGalleryFileName(FileData, GetPictureItemFileName(PictureItem));
                SetGalleryFileOrder(FileData, GetPictureItemOrder(PictureItem));
                SetGalleryFileViewName(FileData, "");
                PictureGalleryModuleList[intPictureGalleryModuleIndex].GalleryFileList.Add(FileData);
            }

            // The reader is closed before the summary below is written.
            ClosePictureItem(PictureItem);

            // The file count, passed through ConcatenateValues with an empty string, goes to
            // SetPictureGalleryFiles. It counts the whole list after the append, including entries
            // that were there before.
            SetPictureGalleryFiles(PictureGalleryModuleList[intPictureGalleryModuleIndex], ConcatenateValues(GetGalleryFileCount(PictureGalleryModuleList[intPictureGalleryModuleIndex].GalleryFileList), ""));
        }

        /// <summary>
        /// Replaces the module's file entries with those in FileList. The existing list object is
        /// cleared and refilled rather than swapped, so code holding GalleryFileList sees the new
        /// contents. An empty FileList leaves the module with no files and still marks the page as
        /// changed.
        /// </summary>
        public void DoSetPictureGalleryFiles(int intPictureGalleryModuleIndex, List<GalleryFileData> FileList)
        {
            PictureGalleryModuleList[intPictureGalleryModuleIndex].GalleryFileList.Clear();

            for (int i = 0; i < FileList.Count; i++)
            {
                PictureGalleryModuleList[intPictureGalleryModuleIndex].GalleryFileList.Add(FileList[i]);
            }

            // Marks the page data as changed.
            mblnPageDataChanged = true;
        }

        /// <summary>
        /// Writes every file of the module as a new item record tied to intPageId, keeping each
        /// file's name and order. Nothing is deleted or checked first, so each call writes the
        /// whole list again.
        /// </summary>
        private void AppendPictureGalleryFiles(int intPictureGalleryModuleIndex, int intPageId)
        {
            PictureGalleryItem PictureItem = new PictureGalleryItem();

            for (int i = 0; i < GetGalleryFileCount(PictureGalleryModuleList[intPictureGalleryModuleIndex].GalleryFileList); i++)
            {
                // A fresh item is built on every pass, so each SavePictureItem call gets its own
                // object flagged as new.
                PictureItem = new PictureGalleryItem();
                SetPictureItemIsNew(PictureItem, true);
                SetPictureItemModuleId(PictureItem, GetDataPictureGalleryModuleId(PictureGalleryModuleList[intPictureGalleryModuleIndex]));
                SetPictureGalleryItemPageId(PictureItem, intPageId);
                SetPictureItemFileName(PictureItem, GetGalleryFileName(PictureGalleryModuleList[intPictureGalleryModuleIndex].GalleryFileList[i]));
                SetPictureItemOrder(PictureItem, GetGalleryFileOrder(PictureGalleryModuleList[intPictureGalleryModuleIndex].GalleryFileList[i]));
                SavePictureItem(PictureItem);
            }
        }

        /// <summary>
        /// The video form of ResetPictureGalleryModule. DrawVideoGalleryModules calls it right
        /// after appending a module and passes that module's index, so the index must already be
        /// valid in VideoGalleryModuleList.
        /// </summary>
        private void RebuildVideoGalleryModule(int intVideoGalleryModuleIndex)
        {
            VideoGalleryEntry VideoItem = new VideoGalleryEntry();
            OpenVideoItems(VideoItem, GetVideoGalleryModuleId(VideoGalleryModuleList[intVideoGalleryModuleIndex]), selectedIndex);

            // Loops while IsVideoItemReady returns true, copying each stored file's name and order
            // and leaving the view name empty.
            while (IsVideoItemReady(VideoItem))
            {
                GalleryFileData FileData = new GalleryFileData();
                SetGalleryFileName(FileData, GetVideoItemFileName(VideoItem));
                SetGalleryFileOrder(FileData, GetVideoItemOrder(VideoItem));
                SetGalleryFileViewName(FileData, "");
                VideoGalleryModuleList[intVideoGalleryModuleIndex].GalleryFileList.Add(FileData);
            }

            // The reader is reset before the count is turned into the module's summary value.
            ResetVideoItem(VideoItem);

            SetVideoGalleryFiles(VideoGalleryModuleList[intVideoGalleryModuleIndex], ConcatenateValues(GetGalleryFileCount(VideoGalleryModuleList[intVideoGalleryModuleIndex].GalleryFileList), ""));
        }

        /// <summary>
        /// Replaces the video module's file entries with FileList in the same list object and marks
        /// the page as changed, even when FileList is empty.
        /// </summary>
        public void DoSetVideoGalleryFiles(int intVideoGalleryModuleIndex, List<GalleryFileData> FileList)
        {
            VideoGalleryModuleList[intVideoGalleryModuleIndex].GalleryFileList.Clear();

            for (int i = 0; i < FileList.Count; i++)
            {
                VideoGalleryModuleList[intVideoGalleryModuleIndex].GalleryFileList.Add(FileList[i]);
            }

            mblnPageDataChanged = true;
        }

        /// <summary>
        /// Saves each file of the video module as a new item record under intPageId, using a fresh
        /// entry per file.
        /// </summary>
        private void AppendVideoGalleryFiles(int intVideoGalleryModuleIndex, int intPageId)
        {
            VideoGalleryEntry VideoItem = new VideoGalleryEntry();

            for (int i = 0; i < GetGalleryFileCount(VideoGalleryModuleList[intVideoGalleryModuleIndex].GalleryFileList); i++)
            {
                VideoItem = new VideoGalleryEntry();
                SetVideoItemIsNew(VideoItem, true);
                SetVideoItemModuleId(VideoItem, GetVideoGalleryModuleId(VideoGalleryModuleList[intVideoGalleryModuleIndex]));
                SetVideoItemPageId(VideoItem, intPageId);
                SetVideoItemFileName(VideoItem, GetGalleryFileName(VideoGalleryModuleList[intVideoGalleryModuleIndex].GalleryFileList[i]));
                SetVideoItemOrder(VideoItem, GetGalleryFileOrder(VideoGalleryModuleList[intVideoGalleryModuleIndex].GalleryFileList[i]));
                SaveVideoItem(VideoItem);
            }
        }

        /// <summary>
        /// Rebuilds the video gallery modules of one page. The module list is cleared first, so a
        /// module's position in VideoGalleryModuleList matches the order in which the records are
        /// read here.
        /// </summary>
        private void DrawVideoGalleryModules(int intPageDataValue)
        {
            ClearVideoGalleryItems(VideoGalleryModuleList);

            VideoGalleryRecord VideoRecord = new VideoGalleryRecord();
            OpenVideoViewsOfPage(VideoRecord, intPageDataValue);

            while (IsVideoViewReady(VideoRecord))
            {
                // Copies the record's ids, name, page, position, four navigation button ids and
                // transition id into a new module data object.
                VideoGalleryModuleData ModuleData = new VideoGalleryModuleData();
                SetVideoGalleryDataModuleId(ModuleData, GetVideoViewModuleId(VideoRecord));
                SetVideoGalleryDataName(ModuleData, GetVideoViewName(VideoRecord));
                SetVideoGalleryDataPageId(ModuleData, GetVideoViewPageId(VideoRecord));
                SetVideoGalleryDataLeft(ModuleData, GetVideoViewLeft(VideoRecord));
                SetVideoGalleryDataTop(ModuleData, GetVideoViewTop(VideoRecord));
                SetVideoGalleryDataId(ModuleData, GetVideoViewId(VideoRecord));
                SetVideoGalleryDataFirstButtonId(ModuleData, GetVideoViewFirstButtonId(VideoRecord));
                SetVideoGalleryDataPreviousButtonId(ModuleData, GetVideoViewPreviousButtonId(VideoRecord));
                SetVideoGalleryDataNextButtonId(ModuleData, GetVideoViewNextButtonId(VideoRecord));
                SetVideoGalleryDataLastButtonId(ModuleData, GetVideoViewLastButtonId(VideoRecord));
                SetVideoGalleryDataTransitionId(ModuleData, GetVideoViewTransitionId(VideoRecord));
                VideoGalleryModuleList.Add(ModuleData);

                // The module just added is last in the list. For example, the third record read
                // gives a count of 3, so i is 2, and RebuildVideoGalleryModule and the lookups
                // below use that index.
                int i = GetVideoGalleryDataCount(VideoGalleryModuleList) - 1;
                RebuildVideoGalleryModule(i);

                Border BorderControl;
                BorderControl = new Border();
                // The border's name is a prefix plus the module id, so each module gets its own
                // name. It is left out of hit testing, which leaves mouse input to the designer
                // item around it.
                SetElementName(BorderControl, ConcatStrings("borderVideoGalleryModule", GetVideoGalleryModuleId(VideoGalleryModuleList[i]).ToString()));
                SetBorderBrushValue(BorderControl, GetBlackBrush());
                SetBorderThicknessValue(BorderControl, new Thickness(1));
                SetHitTestVisible(BorderControl, false);

                // Each module appears as a fixed 200 by 100 DesignerItem tagged with the module
                // type and the record's module id.
                DesignerItem VideoGalleryItem = new DesignerItem();
                SetContentValue(VideoGalleryItem, BorderControl);
                SetElementName(VideoGalleryItem, ConcatStrings("designerItemVideoGalleryModule", GetVideoViewModuleId(VideoRecord).ToString()));
                SetDesignerElementType(VideoGalleryItem, ElementTypes.VideoGalleryModule);
                SetDesignerElementId(VideoGalleryItem, GetVideoViewModuleId(VideoRecord));
                SetElementWidth(VideoGalleryItem, 200);
                SetElementHeight(VideoGalleryItem, 100);

                // The item is added to cvPage's children, and both it and its border are
                // registered by name on cvPage. The item is then placed at the stored left and
                // top.
                AddChildElement(GetPanelChildren(cvPage), VideoGalleryItem);
                RegisterElementName(cvPage, GetElementName(VideoGalleryItem), VideoGalleryItem);
                RegisterElementName(cvPage, GetElementName(BorderControl), BorderControl);
                SetCanvasLeft(VideoGalleryItem, GetVideoGalleryDataLeft(VideoGalleryModuleList[i]));
                SetCanvasTop(VideoGalleryItem, GetVideoGalleryDataTop(VideoGalleryModuleList[i]));

                string strDescription = (string)ConcatStrings(GetVideoViewName(VideoRecord), "");

                // A matching ElementData entry is added to ElementList with z order 0, not
                // selected, and the view name as its text.
                ElementData Element = new ElementData();
                SetElementDataType(Element, ElementTypes.VideoGalleryModule);
                SetElementZOrder(Element, 0);
                SetElementDataId(Element, GetVideoGalleryModuleId(VideoGalleryModuleList[i]));
                SetElementItemText(Element, strDescription);
                SetElementSelected(Element, false);
                this.ElementList.Add(Element);

                // The thumbnail and buttons are applied only after the border and item are
                // registered, and the border is passed by the name it was given above.
                RenderModuleThumbnail((string)GetElementName(BorderControl), "", (string)GetVideoViewName(VideoRecord));
                ApplyVideoGalleryModuleButtons(GetVideoGalleryModuleId(VideoGalleryModuleList[i]), (string)GetVideoGalleryDataName(VideoGalleryModuleList[i]));
            }

            // The view reader is reset once all records of the page have been read.
            ResetVideoView(VideoRecord);
        }

        /// <summary>
        /// Rebuilds the web modules of one page the same way as the video modules. Web modules have
        /// no file list to load, and they carry seven button ids instead of four.
        /// </summary>
        private void DrawWebModules(int intPageDataValue)
        {
            ClearWebModuleItems(WebModuleList);

            WebModuleStorage.WebModuleRecord WebRecord = new WebModuleStorage.WebModuleRecord();
            OpenWebModulesOfPage(WebRecord, intPageDataValue);

            while (IsWebModuleRecordReady(WebRecord))
            {
                WebModuleData ModuleData = new WebModuleData();
                SetWebModuleDataModuleId(ModuleData, GetModuleRecordModuleId(WebRecord));
                SetWebModuleDataName(ModuleData, GetModuleRecordName(WebRecord));
                SetWebModuleDataPageId(ModuleData, GetModuleRecordPageId(WebRecord));
                SetWebModuleDataLeft(ModuleData, GetModuleRecordLeft(WebRecord));
                SetWebModuleDataTop(ModuleData, GetModuleRecordTop(WebRecord));
                SetWebModuleDataId(ModuleData, GetModuleRecordId(WebRecord));
                SetWebModuleHomeButtonId(ModuleData, GetModuleRecordHomeButtonId(WebRecord));
                SetWebModuleGoBackButtonId(ModuleData, GetModuleRecordGoBackButtonId(WebRecord));
                SetWebModuleGoForwardButtonId(ModuleData, GetModuleRecordGoForwardButtonId(WebRecord));
                SetWebModuleRefreshButtonId(ModuleData, GetModuleRecordRefreshButtonId(WebRecord));
                SetWebModuleScrollUpButtonId(ModuleData, GetModuleRecordScrollUpButtonId(WebRecord));
                SetWebModuleScrollDownButtonId(ModuleData, GetModuleRecordScrollDownButtonId(WebRecord));
                SetWebModuleKeyboardButtonId(ModuleData, GetModuleRecordKeyboardButtonId(WebRecord));
                SetWebModuleDataTransitionId(ModuleData, GetModuleRecordTransitionId(WebRecord));
                WebModuleList.Add(ModuleData);

                // i is the index of the module just appended, used for the naming, positioning and
                // ElementData steps below.
                int i = GetWebModuleDataCount(WebModuleList) - 1;

                Border BorderControl;
                BorderControl = new Border();
                SetElementName(BorderControl, ConcatStrings("borderWebModule", GetWebModuleId(WebModuleList[i]).ToString()));
                SetBorderBrushValue(BorderControl, GetBlackBrush());
                SetBorderThicknessValue(BorderControl, new Thickness(1));
                SetHitTestVisible(BorderControl, false);

                DesignerItem WebModuleItem = new DesignerItem();
                SetContentValue(WebModuleItem, BorderControl);
                // Each web module gets a DesignerItem named with a prefix and the record's module
                // id, at the same fixed 200 by 100 size.
                SetElementName(WebModuleItem, ConcatStrings("designerItemWebModule", GetModuleRecordModuleId(WebRecord).ToString()));
                SetDesignerElementType(WebModuleItem, ElementTypes.WebModule);
                SetDesignerElementId(WebModuleItem, GetModuleRecordModuleId(WebRecord));
                SetElementWidth(WebModuleItem, 200);
                SetElementHeight(WebModuleItem, 100);

                AddChildElement(GetPanelChildren(cvPage), WebModuleItem);
                RegisterElementName(cvPage, GetElementName(WebModuleItem), WebModuleItem);
                RegisterElementName(cvPage, GetElementName(BorderControl), BorderControl);
                SetCanvasLeft(WebModuleItem, GetWebModuleDataLeft(WebModuleList[i]));
                SetCanvasTop(WebModuleItem, GetWebModuleDataTop(WebModuleList[i]));

                // The ElementList text for the module is its record name.
                string strDescription = (string)ConcatStrings(GetModuleRecordName(WebRecord), "");

                ElementData Element = new ElementData();
                SetElementDataType(Element, ElementTypes.WebModule);
                SetElementZOrder(Element, 0);
                SetElementDataId(Element, GetWebModuleId(WebModuleList[i]));
                SetElementItemText(Element, strDescription);
                SetElementSelected(Element, false);
                this.ElementList.Add(Element);

                // The thumbnail is drawn for the border found by its registered name, and then the
                // web buttons are applied by module id and name.
                RenderModuleThumbnail((string)GetElementName(BorderControl), "", (string)GetModuleRecordName(WebRecord));
                ApplyWebModuleButtons(GetWebModuleId(WebModuleList[i]), (string)GetWebModuleDataName(WebModuleList[i]));
            }

            // The module reader is reset after the last record.
            ResetWebModuleRecord(WebRecord);
        }
    }
}
