/*
 * Routes a mouse press on a page button to its action, and provides lookups by ID over the form's
 * button, picture, video, web, PDF, message board and gallery module lists. The handler reads the
 * pressed control's Tag as a button ID and finds that button in ButtonList with FindButtonIndex.
 * It then branches on the button's data type. Link buttons open another page through the owning
 * MainWindow. Module buttons are compared with the control button IDs stored on every picture
 * gallery, video gallery, web, PDF and message board module. Each lookup is a linear scan that
 * returns the first matching position or -1.
 */
using CefSharp;
using DevExpress.Xpf.PdfViewer;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WpfAnimatedGif;

namespace torleRio
{
    /// <summary>
    /// frmPage.xaml 的互動邏輯
    /// </summary>
    public partial class frmPage : Window
    {

        /// <summary>
        /// Handles a mouse press on a page element whose Tag holds a button ID. The steps run in a
        /// fixed order: set the wait cursor, resolve the button, pass the licensed project key
        /// check, build picture animations, then dispatch by button type.
        /// </summary>
        private void HandlePageMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The wait cursor stays set for the whole handler; it is cleared on the unset-link
            // path and at the end.
            SetOverrideCursor(GetWaitCursor());

            // The Tag is turned into text and parsed, so the element's Tag must carry the numeric
            // ButtonID. The resulting index is -1 when no ButtonList entry has that ID.
            int id = ParseInt(GetElementTag(sender as System.Windows.Controls.ContentControl).ToString());
            int index = FindButtonIndex(id);

            // Only licensed runs perform the key check below; other license types go straight on
            // to building animations and dispatching.
            if (GetLicense() == LicenseType.Licensed)
            {
                MainWindow owner = (MainWindow)GetWindowOwner(this);
                // The character at position 6 of the project key is widened to its numeric
                // character code. That code is added to 107 to pick the flag position read on the
                // next line; for example, a code of 50 selects position 157.
                int offset = ((IEnumerable<char>)GetProjectKey(owner.mProject)).ElementAt(6);
                char flag = ((IEnumerable<char>)GetProjectKey(owner.mProject)).ElementAt(107 + offset);
                if (flag != 'I' && flag != 'i')
                {
                    return;
                }
            }

            // Picture animations are rebuilt for every press that gets past the check, whatever
            // the button type.
            BuildPictureAnimations();

            // The button type decides whether the press navigates to another page or drives a
            // module control on this page.
            if (GetButtonDataType(ButtonList[index]) == ButtonTypes.Link)
            {
                // A link target below 1 is treated as unset: the user sees a localized warning,
                // the cursor is restored, and nothing is disposed or navigated.
                if (GetLinkToPageId(ButtonList[index]) < 1)
                {
                    ShowMessageBox(GetLocalizedText(68884), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    SetOverrideCursor(null);
                    return;
                }

                // Videos are disposed and resources released before the owner opens the target
                // page, so this page's media is freed even when DoOpenPage returns false.
                DisposeVideos();
                ReleaseResources();
                // The idle timer is restarted only when DoOpenPage reports success.
                if (((MainWindow)GetWindowOwner(this)).DoOpenPage(GetLinkToPageId(ButtonList[index]), false))
                {
                    StartTimer(idleTimer);
                }
            }
            else if (GetButtonDataType(ButtonList[index]) == ButtonTypes.Module)
            {
                // Each module loop compares the pressed ID with every control button ID of every
                // module, with no break or else. An ID shared by several roles or modules
                // therefore triggers each matching action in turn, and an ID that matches none
                // does nothing.
                for (int i = 0; i < GetPictureGalleryCount(PictureGalleryModuleList); i++)
                {
                    if (GetPictureGalleryFirstButtonId(PictureGalleryModuleList[i]) == id)
                    {
                        RefreshPictureGalleryItems(GetPictureGalleryModuleID(PictureGalleryModuleList[i]));
                    }
                    if (GetPictureGalleryPreviousButtonId(PictureGalleryModuleList[i]) == id)
                    {
                        RefreshPictureGalleryItemsBackward(GetPictureGalleryModuleID(PictureGalleryModuleList[i]));
                    }
                    if (GetPictureGalleryNextButtonId(PictureGalleryModuleList[i]) == id)
                    {
                        RefreshPictureGalleryPictures(GetPictureGalleryModuleID(PictureGalleryModuleList[i]));
                    }
                    if (GetPictureGalleryLastButtonId(PictureGalleryModuleList[i]) == id)
                    {
                        RefreshPictureGalleryCounts(GetPictureGalleryModuleID(PictureGalleryModuleList[i]));
                    }
                }

                // Video gallery actions receive the value from GetVideoGalleryModuleDataId, not a
                // value from a module ID getter like the other loops use.
                for (int i = 0; i < GetVideoGalleryCount(VideoGalleryModuleList); i++)
                {
                    if (GetVideoGalleryFirstButtonId(VideoGalleryModuleList[i]) == id)
                    {
                        RefreshVideoGalleryModules(GetVideoGalleryModuleDataId(VideoGalleryModuleList[i]));
                    }
                    if (GetVideoGalleryPreviousButtonId(VideoGalleryModuleList[i]) == id)
                    {
                        RefreshVideoGalleryModulesBackward(GetVideoGalleryModuleDataId(VideoGalleryModuleList[i]));
                    }
                    if (GetVideoGalleryNextButtonId(VideoGalleryModuleList[i]) == id)
                    {
                        RefreshVideoGalleryItems(GetVideoGalleryModuleDataId(VideoGalleryModuleList[i]));
                    }
                    if (GetVideoGalleryLastButtonId(VideoGalleryModuleList[i]) == id)
                    {
                        RefreshVideoGalleryItemsByMatch(GetVideoGalleryModuleDataId(VideoGalleryModuleList[i]));
                    }
                }

                // Web module actions receive the matching module's ID, except the keyboard button,
                // which calls EnsureProcessRunning with no module argument.
                for (int i = 0; i < GetWebModuleCount(WebModuleList); i++)
                {
                    if (GetWebHomeButtonId(WebModuleList[i]) == id)
                    {
                        RefreshWebModules(GetWebModuleId(WebModuleList[i]));
                    }
                    if (GetWebGoBackButtonId(WebModuleList[i]) == id)
                    {
                        ShowWebModule(GetWebModuleId(WebModuleList[i]));
                    }
                    if (GetWebGoForwardButtonId(WebModuleList[i]) == id)
                    {
                        ReloadWebModule(GetWebModuleId(WebModuleList[i]));
                    }
                    if (GetWebRefreshButtonId(WebModuleList[i]) == id)
                    {
                        HideWebModule(GetWebModuleId(WebModuleList[i]));
                    }
                    if (GetWebScrollDownButtonId(WebModuleList[i]) == id)
                    {
                        ScrollWebModuleDown(GetWebModuleId(WebModuleList[i]));
                    }
                    if (GetWebScrollUpButtonId(WebModuleList[i]) == id)
                    {
                        ScrollWebModuleUp(GetWebModuleId(WebModuleList[i]));
                    }
                    if (GetWebKeyboardButtonId(WebModuleList[i]) == id)
                    {
                        EnsureProcessRunning();
                    }
                }

                // PDF modules expose ten control buttons. Each is checked on its own against the
                // pressed ID and, on a match, its action receives that module's ID.
                for (int i = 0; i < GetPdfModuleCount(PdfModuleList); i++)
                {
                    if (GetPdfFirstButtonId(PdfModuleList[i]) == id)
                    {
                        ScrollPdfViewerPageDown(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfPreviousButtonId(PdfModuleList[i]) == id)
                    {
                        ScrollPdfViewerPageUp(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfNextButtonId(PdfModuleList[i]) == id)
                    {
                        ScrollPdfViewerLine(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfLastButtonId(PdfModuleList[i]) == id)
                    {
                        ScrollPdfViewerEnd(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfScrollDownButtonId(PdfModuleList[i]) == id)
                    {
                        ScrollPdfViewerLast(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfScrollUpButtonId(PdfModuleList[i]) == id)
                    {
                        ScrollPdfViewerHome(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfZoomInButtonId(PdfModuleList[i]) == id)
                    {
                        ZoomInPdfViewer(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfZoomOutButtonId(PdfModuleList[i]) == id)
                    {
                        ZoomOutPdfViewer(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfFitWidthButtonId(PdfModuleList[i]) == id)
                    {
                        ShowPdfModuleFitWidth(GetPdfModuleId(PdfModuleList[i]));
                    }
                    if (GetPdfWholePageButtonId(PdfModuleList[i]) == id)
                    {
                        ShowPdfModuleFitPage(GetPdfModuleId(PdfModuleList[i]));
                    }
                }

                // Message board actions work on the strokes or the saved image of the module whose
                // button matched.
                for (int i = 0; i < GetMessageBoardModuleCount(MessageBoardModuleList); i++)
                {
                    if (GetMessageBoardUndoButtonId(MessageBoardModuleList[i]) == id)
                    {
                        UndoStroke(GetMessageBoardModuleId(MessageBoardModuleList[i]));
                    }
                    if (GetMessageBoardRedoButtonId(MessageBoardModuleList[i]) == id)
                    {
                        RedoLastStroke(GetMessageBoardModuleId(MessageBoardModuleList[i]));
                    }
                    if (GetMessageBoardClearButtonId(MessageBoardModuleList[i]) == id)
                    {
                        RedoAllStrokes(GetMessageBoardModuleId(MessageBoardModuleList[i]));
                    }
                    if (GetMessageBoardSaveButtonId(MessageBoardModuleList[i]) == id)
                    {
                        SaveMessageBoardImage(GetMessageBoardModuleId(MessageBoardModuleList[i]));
                    }
                }
            }

            // Reached once either branch finishes, and also for button types that are neither Link
            // nor Module, which fall through with no action.
            SetOverrideCursor(null);
        }


        /// <summary>
        /// 根據指定的ID取得按鈕列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>按鈕列表的索引</returns>
        private int FindButtonIndex(int id)
        {
            // 索引變數
            int index = -1;

            // 迴圈：使用迭代器遍歷所有按鈕資料
            for (int i = 0; i < ButtonList.Count; i++)
            {
                // 如果按鈕ID不等於指定ID
                if (ButtonList[i].ButtonID != id)
                {
                    // Linear scan over ButtonList. The first entry whose ButtonID equals id wins,
                    // so with duplicate IDs the later entries are never returned. An empty list or
                    // no match leaves the result at -1.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                index = i;
                // Stopping at the first match keeps the earliest index; HandlePageMouseDown uses
                // this result directly to index ButtonList.
                break;
            }

            // 返回索引
            return index;
        }




        /// <summary>
        /// 根據指定的ID取得圖片列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>圖片列表的索引</returns>
        private int FindPictureIndex(int id)
        {
            // 索引變數
            var item = -1;

            // 迴圈：使用迭代器遍歷所有圖片資料
            for (int i = 0; i < PictureList.Count; i++)
            {
                // 如果圖片ID不等於指定ID
                if (PictureList[i].PictureID != id)
                {
                    // The same first-match search over PictureList, compared by PictureID; the
                    // result is -1 when the list is empty or no entry matches.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                break;
            }

            // 返回索引
            return item;
        }


        /// <summary>
        /// 根據指定的ID取得影片列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>影片列表的索引</returns>
        private int FindVideoIndex(int id)
        {
            // 索引變數
            var item = -1;

            // 迴圈：使用迭代器遍歷所有影片資料
            for (int i = 0; i < VideoList.Count; i++)
            {
                // 如果影片ID不等於指定ID
                if (VideoList[i].VideoID != id)
                {
                    // The same first-match search over VideoList by VideoID; duplicate IDs resolve
                    // to the lowest index.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                break;
            }

            // 返回索引
            return item;
        }

        /// <summary>
        /// 根據指定的ID取得網頁列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>網頁列表的索引</returns>
        private int FindWebIndex(int id)
        {
            // 索引變數
            var item = -1;

            // 迴圈：使用迭代器遍歷所有網頁資料
            for (int i = 0; i < WebList.Count; i++)
            {
                // 如果網頁ID不等於指定ID
                if (WebList[i].WebID != id)
                {
                    // The same first-match search over WebList by WebID; the result is -1 when
                    // nothing matches.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                break;
            }

            // 返回索引
            return item;
        }

        /// <summary>
        /// 根據指定的ID取得PDF列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>PDF列表的索引</returns>
        private int FindPdfIndex(int id)
        {
            // 索引變數
            var item = -1;

            // 迴圈：使用迭代器遍歷所有PDF資料
            for (int i = 0; i < PdfList.Count; i++)
            {
                // 如果PDF ID不等於指定ID
                if (PdfList[i].PdfID != id)
                {
                    // The same first-match search over PdfList by PdfID; an empty list returns -1
                    // without entering the loop.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                break;
            }

            // 返回索引
            return item;
        }

        /// <summary>
        /// 根據指定的ID取得留言板列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>留言板列表的索引</returns>
        private int FindMessageBoardIndex(int id)
        {
            // 索引變數
            var item = -1;


            // 迴圈：使用迭代器遍歷所有留言板資料
            for (int i = 0; i < MessageBoardList.Count; i++)
            {

                // 如果留言板ID不等於指定ID
                if (MessageBoardList[i].MessageBoardID != id)
                {
                    // The same first-match search over MessageBoardList by MessageBoardID.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                break;
            }




            // 返回索引
            return item;
        }

        /// <summary>
        /// 根據指定的ID取得圖片集模組列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>圖片集模組列表的索引</returns>
        private int FindPictureGalleryModuleIndex(int id)
        {
            // 索引變數
            var item = -1;


            // 迴圈：使用迭代器遍歷所有圖片集模組資料
            for (int i = 0; i < PictureGalleryModuleList.Count; i++)
            {

                // 如果模組ID不等於指定ID
                if (PictureGalleryModuleList[i].PictureGalleryModuleID != id)
                {
                    // The same first-match search over PictureGalleryModuleList by
                    // PictureGalleryModuleID; -1 signals that no module has the ID.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                break;
            }


            // 返回索引
            return item;
        }


        /// <summary>
        /// 根據指定的ID取得影片集模組列表的索引
        /// </summary>
        /// <param name="id">指定的ID</param>
        /// <returns>影片集模組列表的索引</returns>
        private int FindVideoGalleryModuleIndex(int id)
        {
            // 索引變數
            var item = -1;

            // 迴圈：使用迭代器遍歷所有影片集模組資料
            for (int i = 0; i < VideoGalleryModuleList.Count; i++)
            {
                // 如果模組ID不等於指定ID
                if (VideoGalleryModuleList[i].VideoGalleryModuleID != id)
                {
                    // The same first-match search over VideoGalleryModuleList by
                    // VideoGalleryModuleID.
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                // Breaking here returns the earliest matching module position, as each lookup in
                // this file does.
                break;
            }


            // 返回索引
            return item;
        }


    }

}
