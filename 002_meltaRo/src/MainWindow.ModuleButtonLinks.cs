/*
 * Ties hardware-style buttons in ButtonList to the modules that reference them, and detaches them
 * again. LinkPdfModuleButtons and LinkMessageBoardButtons look up one module by id, read the
 * button ids stored on it, and stamp every matching button with that module's title and the Module
 * button type. UnlinkModulesById works the other way: given a button id, it walks the picture
 * gallery, video gallery, web and message board module lists and writes -1 into each slot that
 * still holds that id. Both directions share ButtonList and the module lists held by MainWindow.
 */
using System.Drawing.Imaging;
using System.Windows;
using meltaRo.DataClass;
using DevExpress.Xpf.LayoutControl;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.PropertyGrid;
using DevExpress.Xpf.Grid;
using MessageBox = System.Windows.MessageBox;

namespace meltaRo
{
    public partial class MainWindow
    {
        /// <summary>
        /// Marks each button that a PDF module uses for paging, scrolling, zooming or fitting as
        /// belonging to that module, using m_title as the module name.
        /// </summary>
        private void LinkPdfModuleButtons(int m_id, string m_title)
        {
            // d indexes PdfModuleList and is used unchecked for every comparison below, so m_id is
            // expected to name an existing PDF module.
            var d = FindPdfModuleIndex(m_id);

            for (int i = 0; i < ButtonList.Count; i++)
            {
                // Each button is tested against all ten ids the module stores. The getters are
                // called again on every pass rather than read once. A button whose id matches none
                // is left untouched, so a button linked earlier is not cleared here.
                if (ButtonList[i].ButtonID == GetPdfModuleFirstButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfModulePreviousButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfModuleNextButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfModuleLastButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfScrollDownButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfScrollUpButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfZoomInButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfZoomOutButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfFitWidthButtonId(PdfModuleList[d]) ||
                    ButtonList[i].ButtonID == GetPdfWholePageButtonId(PdfModuleList[d]))
                {
                    // Example: if the module's next-page slot holds 7, the button with ButtonID 7
                    // gets m_title as its module name and the Module type. A button matching
                    // several slots is still updated only once per pass.
                    SetButtonDataModuleName(ButtonList[i], m_title);
                    SetButtonType(ButtonList[i], ButtonTypes.Module);
                }
            }
        }

        /// <summary>
        /// Same linking as the PDF version, but over the five undo, redo, clear, save and color ids
        /// of one message board module.
        /// </summary>
        private void LinkMessageBoardButtons(int m_id, string m_title)
        {
            var d = FindMessageBoardModuleIndex(m_id);

            for (int i = 0; i < ButtonList.Count; i++)
            {
                // The match is by id only, so two buttons sharing an id would both be tagged.
                if (ButtonList[i].ButtonID == GetMessageBoardUndoButtonId(MessageBoardModuleList[d]) ||
                    ButtonList[i].ButtonID == GetMessageBoardRedoButtonId(MessageBoardModuleList[d]) ||
                    ButtonList[i].ButtonID == GetMessageBoardClearButtonId(MessageBoardModuleList[d]) ||
                    ButtonList[i].ButtonID == GetMessageBoardSaveButtonId(MessageBoardModuleList[d]) ||
                    ButtonList[i].ButtonID == GetMessageBoardColorButtonId(MessageBoardModuleList[d]))
                {
                    SetButtonDataModuleName(ButtonList[i], m_title);
                    SetButtonType(ButtonList[i], ButtonTypes.Module);
                }
            }
        }

        /// <summary>
        /// Removes a button id from module slots in four module lists. Each slot is checked on its
        /// own, so a module holding the id in several slots has every one of them reset. Example: a
        /// web module with home and refresh both set to 4, called with m_id 4, ends with both at
        /// -1. The buttons in ButtonList themselves are not modified here.
        /// </summary>
        private void UnlinkModulesById(int m_id)
        {
            // The loop bound comes from a count helper rather than List.Count, so it relies on
            // that helper matching the list's length.
            for (int i = 0; i < GetPictureGalleryModuleCount(PictureGalleryModuleList); i++)
            {
                if (GetPictureGalleryFirstButtonId(PictureGalleryModuleList[i]) == m_id)
                {
                    SetDataFirstButtonId(PictureGalleryModuleList[i], -1);
                }
                if (GetPictureGalleryPreviousButtonId(PictureGalleryModuleList[i]) == m_id)
                {
                    SetDataPreviousButtonId(PictureGalleryModuleList[i], -1);
                }
                if (GetPictureGalleryNextButtonId(PictureGalleryModuleList[i]) == m_id)
                {
                    SetDataNextButtonId(PictureGalleryModuleList[i], -1);
                }
                if (GetPictureGalleryLastButtonId(PictureGalleryModuleList[i]) == m_id)
                {
                    SetDataLastButtonId(PictureGalleryModuleList[i], -1);
                }
            }

            // Video galleries use their own setters, but the four slots are the same as for
            // picture galleries.
            for (int i = 0; i < GetVideoGalleryDataCount(VideoGalleryModuleList); i++)
            {
                if (GetVideoGalleryFirstButtonId(VideoGalleryModuleList[i]) == m_id)
                {
                    SetVideoGalleryDataFirstButtonId(VideoGalleryModuleList[i], -1);
                }
                if (GetVideoGalleryPreviousButtonId(VideoGalleryModuleList[i]) == m_id)
                {
                    SetVideoGalleryDataPreviousButtonId(VideoGalleryModuleList[i], -1);
                }
                if (GetVideoGalleryNextButtonId(VideoGalleryModuleList[i]) == m_id)
                {
                    SetVideoGalleryDataNextButtonId(VideoGalleryModuleList[i], -1);
                }
                if (GetVideoGalleryLastButtonId(VideoGalleryModuleList[i]) == m_id)
                {
                    SetVideoGalleryDataLastButtonId(VideoGalleryModuleList[i], -1);
                }
            }

            // Web modules carry seven button slots, each compared against m_id separately.
            for (int i = 0; i < WebModuleList.Count; i++)
            {
                if (GetWebModuleHomeButtonId(WebModuleList[i]) == m_id)
                {
                    SetWebModuleHomeButtonId(WebModuleList[i], -1);
                }
                if (GetWebModuleGoBackButtonId(WebModuleList[i]) == m_id)
                {
                    SetWebModuleGoBackButtonId(WebModuleList[i], -1);
                }
                if (GetWebModuleGoForwardButtonId(WebModuleList[i]) == m_id)
                {
                    SetWebModuleGoForwardButtonId(WebModuleList[i], -1);
                }
                if (GetWebModuleRefreshButtonId(WebModuleList[i]) == m_id)
                {
                    SetWebModuleRefreshButtonId(WebModuleList[i], -1);
                }
                if (GetWebModuleScrollDownButtonId(WebModuleList[i]) == m_id)
                {
                    SetWebModuleScrollDownButtonId(WebModuleList[i], -1);
                }
                if (GetWebModuleScrollUpButtonId(WebModuleList[i]) == m_id)
                {
                    SetWebModuleScrollUpButtonId(WebModuleList[i], -1);
                }
                if (GetWebModuleKeyboardButtonId(WebModuleList[i]) == m_id)
                {
                    SetWebModuleKeyboardButtonId(WebModuleList[i], -1);
                }
            }

            // Message board slots mirror the ones LinkMessageBoardButtons reads, so a button
            // linked there can be detached here.
            for (int i = 0; i < MessageBoardModuleList.Count; i++)
            {
                if (GetMessageBoardUndoButtonId(MessageBoardModuleList[i]) == m_id)
                {
                    SetMessageBoardUndoButtonId(MessageBoardModuleList[i], -1);
                }
                if (GetMessageBoardRedoButtonId(MessageBoardModuleList[i]) == m_id)
                {
                    SetMessageBoardRedoButtonId(MessageBoardModuleList[i], -1);
                }
                if (GetMessageBoardClearButtonId(MessageBoardModuleList[i]) == m_id)
                {
                    SetMessageBoardClearButtonId(MessageBoardModuleList[i], -1);
                }
                if (GetMessageBoardSaveButtonId(MessageBoardModuleList[i]) == m_id)
                {
                    SetMessageBoardSaveButtonId(MessageBoardModuleList[i], -1);
                }
                if (GetMessageBoardColorButtonId(MessageBoardModuleList[i]) == m_id)
                {
                    SetMessageBoardColorButtonId(MessageBoardModuleList[i], -1);
                }
            }
        }
    }
}
