/*
 * Looks up button ids held by picture gallery, video gallery, web, PDF and message board modules,
 * and on an empty canvas builds a picture and four buttons for the newest picture gallery module.
 * RebuildCanvas reads and writes the window's shared lists (PictureGalleryModuleList, PictureList,
 * ButtonList, ElementList). Each picture or button it creates gets its id stored back into the
 * module. It then applies the module's buttons and selects that module in cmbElement.
 */
using System.Windows;
using System.Windows.Controls;
using meltaRo.DataClass;


namespace meltaRo
{
    /// <summary>
    /// Logica di interazione per MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns true as soon as any button id of any module equals id, and false only after
        /// every module list has been scanned.
        /// </summary>
        private bool ContainsModuleId(int id)
        {
            // Each picture gallery module holds four button ids (first, previous, next, last), and
            // each is compared in turn.
            for (int k = 0; k < PictureGalleryModuleList.Count; k++)
            {
                if (GetPictureGalleryFirstButtonId(PictureGalleryModuleList[k]) == id)
                    return (true);
                if (GetPictureGalleryPreviousButtonId(PictureGalleryModuleList[k]) == id)
                    return (true);
                if (GetPictureGalleryNextButtonId(PictureGalleryModuleList[k]) == id)
                    return (true);
                if (GetPictureGalleryLastButtonId(PictureGalleryModuleList[k]) == id)
                    return (true);
            }
            // Video gallery modules hold the same four kinds of button id as picture galleries.
            for (int k = 0; k < VideoGalleryModuleList.Count; k++)
            {
                if (GetVideoGalleryFirstButtonId(VideoGalleryModuleList[k]) == id)
                    return (true);
                if (GetVideoGalleryPreviousButtonId(VideoGalleryModuleList[k]) == id)
                    return (true);
                if (GetVideoGalleryNextButtonId(VideoGalleryModuleList[k]) == id)
                    return (true);
                if (GetVideoGalleryLastButtonId(VideoGalleryModuleList[k]) == id)
                    return (true);
            }
            // Web modules hold seven button ids, all checked here.
            for (int k = 0; k < WebModuleList.Count; k++)
            {
                if (GetWebModuleHomeButtonId(WebModuleList[k]) == id)
                    return (true);
                if (GetWebModuleGoBackButtonId(WebModuleList[k]) == id)
                    return (true);
                if (GetWebModuleGoForwardButtonId(WebModuleList[k]) == id)
                    return (true);
                if (GetWebModuleRefreshButtonId(WebModuleList[k]) == id)
                    return (true);
                if (GetWebModuleScrollDownButtonId(WebModuleList[k]) == id)
                    return (true);
                if (GetWebModuleScrollUpButtonId(WebModuleList[k]) == id)
                    return (true);
                if (GetWebModuleKeyboardButtonId(WebModuleList[k]) == id)
                    return (true);
            }
            // PDF modules hold ten button ids: page navigation, scrolling, zoom and two fit modes.
            for (int k = 0; k < PdfModuleList.Count; k++)
            {
                if (GetPdfModuleFirstButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfModulePreviousButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfModuleNextButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfModuleLastButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfScrollDownButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfScrollUpButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfZoomInButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfZoomOutButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfFitWidthButtonId(PdfModuleList[k]) == id)
                    return (true);
                if (GetPdfWholePageButtonId(PdfModuleList[k]) == id)
                    return (true);
            }
            // Message board modules hold five button ids.
            for (int k = 0; k < MessageBoardModuleList.Count; k++)
            {
                if (GetMessageBoardUndoButtonId(MessageBoardModuleList[k]) == id)
                    return (true);
                if (GetMessageBoardRedoButtonId(MessageBoardModuleList[k]) == id)
                    return (true);
                if (GetMessageBoardClearButtonId(MessageBoardModuleList[k]) == id)
                    return (true);
                if (GetMessageBoardSaveButtonId(MessageBoardModuleList[k]) == id)
                    return (true);
                if (GetMessageBoardColorButtonId(MessageBoardModuleList[k]) == id)
                    return (true);
            }
            // Empty lists, or an id that no module uses, give false.
            return (false);
        }

        /// <summary>
        /// Despite the name, this returns a count of modules rather than a position. A module adds
        /// one however many of its ids match, so a gallery using id 7 for both next and last counts
        /// once. PdfModuleList is not read here, so the count covers picture gallery, video
        /// gallery, web and message board modules.
        /// </summary>
        private int FindModuleIndex(int id)
        {
            int found = 0;

            for (int k = 0; k < PictureGalleryModuleList.Count; k++)
            {
                if (GetPictureGalleryFirstButtonId(PictureGalleryModuleList[k]) == id ||
                    GetPictureGalleryPreviousButtonId(PictureGalleryModuleList[k]) == id ||
                    GetPictureGalleryNextButtonId(PictureGalleryModuleList[k]) == id ||
                    GetPictureGalleryLastButtonId(PictureGalleryModuleList[k]) == id)
                {
                    found++;
                }
            }
            for (int k = 0; k < VideoGalleryModuleList.Count; k++)
            {
                if (GetVideoGalleryFirstButtonId(VideoGalleryModuleList[k]) == id ||
                    GetVideoGalleryPreviousButtonId(VideoGalleryModuleList[k]) == id ||
                    GetVideoGalleryNextButtonId(VideoGalleryModuleList[k]) == id ||
                    GetVideoGalleryLastButtonId(VideoGalleryModuleList[k]) == id)
                {
                    found++;
                }
            }
            for (int k = 0; k < WebModuleList.Count; k++)
            {
                if (GetWebModuleHomeButtonId(WebModuleList[k]) == id ||
                    GetWebModuleGoBackButtonId(WebModuleList[k]) == id ||
                    GetWebModuleGoForwardButtonId(WebModuleList[k]) == id ||
                    GetWebModuleRefreshButtonId(WebModuleList[k]) == id ||
                    GetWebModuleScrollDownButtonId(WebModuleList[k]) == id ||
                    GetWebModuleScrollUpButtonId(WebModuleList[k]) == id ||
                    GetWebModuleKeyboardButtonId(WebModuleList[k]) == id)
                {
                    found++;
                }
            }
            for (int k = 0; k < MessageBoardModuleList.Count; k++)
            {
                if (GetMessageBoardUndoButtonId(MessageBoardModuleList[k]) == id ||
                    GetMessageBoardRedoButtonId(MessageBoardModuleList[k]) == id ||
                    GetMessageBoardClearButtonId(MessageBoardModuleList[k]) == id ||
                    GetMessageBoardSaveButtonId(MessageBoardModuleList[k]) == id ||
                    GetMessageBoardColorButtonId(MessageBoardModuleList[k]) == id)
                {
                    found++;
                }
            }
            // Zero means none of the four scanned lists has a module with a matching button id.
            return (found);
        }

        /// <summary>
        /// Fills an empty canvas with a picture and a row of four buttons for the last module in
        /// PictureGalleryModuleList. That list must not be empty, because every step reads the item
        /// at Count - 1.
        /// </summary>
        private void RebuildCanvas()
        {
            string name = "";
            object foundObj = null;
            double left = 0, top = 0;
            ContentControl cont;

            // Runs only when the canvas holds no buttons and no pictures, so existing content is
            // never doubled or rewired.
            if (ButtonList.Count > 0)
                return;
            if (PictureList.Count > 0)
                return;
            // The user must confirm; answering No leaves everything unchanged.
            if (ShowMessageBox("그림 갤러리용 그림과 버튼을 자동으로 만들까요?", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                return;

            // The picture goes to the right of the gallery, 200 + 20 past its left edge and at the
            // same top. For example, a gallery at (100, 50) places the picture at (320, 50).
            left = GetPictureGalleryLeft(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1]) + 200d + 20d;
            top = GetPictureGalleryTop(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1]);
            DoAddPicture(left, top);

            // DoAddPicture may add nothing, so the button row position depends on whether a
            // picture now exists.
            if (PictureList.Count > 0)
            {
                // The new picture's id is stored in the module so the gallery shows into it.
                SetDataPictureId(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1], GetPictureId(PictureList[PictureList.Count - 1]));
                // The on-screen control is found by name, built from the picture id, so its size
                // can be read and clamped.
                name = "designerItemPicture" + GetPictureId(PictureList[PictureList.Count - 1]).ToString();
                foundObj = FindNamedElement(this, name);
                if (foundObj is ContentControl)
                {
                    cont = foundObj as ContentControl;
                    // The width is capped at 640. The data width is set first and then copied to
                    // the control, so both stay equal.
                    if (GetElementWidth(cont) > 640d)
                    {
                        SetPictureWidth(PictureList[PictureList.Count - 1], 640d);
                        SetElementWidth(cont, GetPictureWidth(PictureList[PictureList.Count - 1]));
                    }
                    // The height is capped at 400 in the same data-then-control order.
                    if (GetElementHeight(cont) > 400d)
                    {
                        SetPictureHeight(PictureList[PictureList.Count - 1], 400d);
                        SetElementHeight(cont, GetPictureHeight(PictureList[PictureList.Count - 1]));
                    }
                }
                // Buttons start under the picture with a 20 gap. A picture at top 50 with height
                // 400 gives a button row at top 470.
                left = GetPictureLeft(PictureList[PictureList.Count - 1]);
                top = GetPictureTop(PictureList[PictureList.Count - 1]) + GetPictureHeight(PictureList[PictureList.Count - 1]) + 20d;
            }
            else
            {
                // With no picture, buttons go at the gallery's left, 100 + 20 below its top.
                left = GetPictureGalleryLeft(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1]);
                top = GetPictureGalleryTop(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1]) + 100d + 20d;
            }

            // Each button is added at the running left edge; its id then becomes the matching
            // module button id.
            DoAddButton(left, top);
            // SetButtonText takes an index into ButtonList, while the other calls take the list
            // item itself.
            SetButtonText(ButtonList.Count - 1, DecryptString(114740));
            SetDataFirstButtonId(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1], GetButtonId(ButtonList[ButtonList.Count - 1]));
            // The next button starts 20 past this one's right edge. For example, a button at left
            // 320 with width 80 places the next one at 420.
            left += GetButtonWidth(ButtonList[ButtonList.Count - 1]) + 20d;

            DoAddButton(left, top);
            SetButtonText(ButtonList.Count - 1, DecryptString(114750));
            SetDataPreviousButtonId(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1], GetButtonId(ButtonList[ButtonList.Count - 1]));
            left += GetButtonWidth(ButtonList[ButtonList.Count - 1]) + 20d;

            DoAddButton(left, top);
            SetButtonText(ButtonList.Count - 1, DecryptString(114758));
            SetDataNextButtonId(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1], GetButtonId(ButtonList[ButtonList.Count - 1]));
            left += GetButtonWidth(ButtonList[ButtonList.Count - 1]) + 20d;

            DoAddButton(left, top);
            SetButtonText(ButtonList.Count - 1, DecryptString(114766));
            // No left shift follows the fourth button because nothing else is placed in this row.
            SetDataLastButtonId(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1], GetButtonId(ButtonList[ButtonList.Count - 1]));

            // Applied only after all four ids are stored, so the module is wired with the full set
            // in one call.
            ApplyPictureGalleryModuleButtons(GetDataPictureGalleryModuleId(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1]), GetPictureGalleryName(PictureGalleryModuleList[PictureGalleryModuleList.Count - 1]) as string);

            // Scans ElementList from the end so the most recent picture gallery element is
            // selected. The method returns at the first match, and it selects nothing if there is
            // no such element.
            for (int k = ElementList.Count - 1; k >= 0; k--)
            {
                if (GetElementDataType(ElementList[k]) == ElementTypes.PictureGalleryModule)
                {
                    SetLookUpSelectedIndex(cmbElement, k);
                    return;
                }
            }
        }
    }
}
