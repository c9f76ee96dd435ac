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

        private void HandlePageMouseDown(object sender, MouseButtonEventArgs e)
        {
            SetOverrideCursor(GetWaitCursor());

            int id = ParseInt(GetElementTag(sender as System.Windows.Controls.ContentControl).ToString());
            int index = FindButtonIndex(id);

            if (GetLicense() == LicenseType.Licensed)
            {
                MainWindow owner = (MainWindow)GetWindowOwner(this);
                int offset = ((IEnumerable<char>)GetProjectKey(owner.mProject)).ElementAt(6);
                char flag = ((IEnumerable<char>)GetProjectKey(owner.mProject)).ElementAt(107 + offset);
                if (flag != 'I' && flag != 'i')
                {
                    return;
                }
            }

            BuildPictureAnimations();

            if (GetButtonDataType(ButtonList[index]) == ButtonTypes.Link)
            {
                if (GetLinkToPageId(ButtonList[index]) < 1)
                {
                    ShowMessageBox(GetLocalizedText(68884), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    SetOverrideCursor(null);
                    return;
                }

                DisposeVideos();
                ReleaseResources();
                if (((MainWindow)GetWindowOwner(this)).DoOpenPage(GetLinkToPageId(ButtonList[index]), false))
                {
                    StartTimer(idleTimer);
                }
            }
            else if (GetButtonDataType(ButtonList[index]) == ButtonTypes.Module)
            {
                for (int x = 0; x < GetPictureGalleryCount(PictureGalleryModuleList); x++)
                {
                    if (GetPictureGalleryFirstButtonId(PictureGalleryModuleList[x]) == id)
                    {
                        RefreshPictureGalleryItems(GetPictureGalleryModuleID(PictureGalleryModuleList[x]));
                    }
                    if (GetPictureGalleryPreviousButtonId(PictureGalleryModuleList[x]) == id)
                    {
                        RefreshPictureGalleryItemsBackward(GetPictureGalleryModuleID(PictureGalleryModuleList[x]));
                    }
                    if (GetPictureGalleryNextButtonId(PictureGalleryModuleList[x]) == id)
                    {
                        RefreshPictureGalleryPictures(GetPictureGalleryModuleID(PictureGalleryModuleList[x]));
                    }
                    if (GetPictureGalleryLastButtonId(PictureGalleryModuleList[x]) == id)
                    {
                        RefreshPictureGalleryCounts(GetPictureGalleryModuleID(PictureGalleryModuleList[x]));
                    }
                }

                for (int y = 0; y < GetVideoGalleryCount(VideoGalleryModuleList); y++)
                {
                    if (GetVideoGalleryFirstButtonId(VideoGalleryModuleList[y]) == id)
                    {
                        RefreshVideoGalleryModules(GetVideoGalleryModuleDataId(VideoGalleryModuleList[y]));
                    }
                    if (GetVideoGalleryPreviousButtonId(VideoGalleryModuleList[y]) == id)
                    {
                        RefreshVideoGalleryModulesBackward(GetVideoGalleryModuleDataId(VideoGalleryModuleList[y]));
                    }
                    if (GetVideoGalleryNextButtonId(VideoGalleryModuleList[y]) == id)
                    {
                        RefreshVideoGalleryItems(GetVideoGalleryModuleDataId(VideoGalleryModuleList[y]));
                    }
                    if (GetVideoGalleryLastButtonId(VideoGalleryModuleList[y]) == id)
                    {
                        RefreshVideoGalleryItemsByMatch(GetVideoGalleryModuleDataId(VideoGalleryModuleList[y]));
                    }
                }

                for (int z = 0; z < GetWebModuleCount(WebModuleList); z++)
                {
                    if (GetWebHomeButtonId(WebModuleList[z]) == id)
                    {
                        RefreshWebModules(GetWebModuleId(WebModuleList[z]));
                    }
                    if (GetWebGoBackButtonId(WebModuleList[z]) == id)
                    {
                        ShowWebModule(GetWebModuleId(WebModuleList[z]));
                    }
                    if (GetWebGoForwardButtonId(WebModuleList[z]) == id)
                    {
                        ReloadWebModule(GetWebModuleId(WebModuleList[z]));
                    }
                    if (GetWebRefreshButtonId(WebModuleList[z]) == id)
                    {
                        HideWebModule(GetWebModuleId(WebModuleList[z]));
                    }
                    if (GetWebScrollDownButtonId(WebModuleList[z]) == id)
                    {
                        ScrollWebModuleDown(GetWebModuleId(WebModuleList[z]));
                    }
                    if (GetWebScrollUpButtonId(WebModuleList[z]) == id)
                    {
                        ScrollWebModuleUp(GetWebModuleId(WebModuleList[z]));
                    }
                    if (GetWebKeyboardButtonId(WebModuleList[z]) == id)
                    {
                        EnsureProcessRunning();
                    }
                }

                for (int aa = 0; aa < GetPdfModuleCount(PdfModuleList); aa++)
                {
                    if (GetPdfFirstButtonId(PdfModuleList[aa]) == id)
                    {
                        ScrollPdfViewerPageDown(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfPreviousButtonId(PdfModuleList[aa]) == id)
                    {
                        ScrollPdfViewerPageUp(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfNextButtonId(PdfModuleList[aa]) == id)
                    {
                        ScrollPdfViewerLine(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfLastButtonId(PdfModuleList[aa]) == id)
                    {
                        ScrollPdfViewerEnd(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfScrollDownButtonId(PdfModuleList[aa]) == id)
                    {
                        ScrollPdfViewerLast(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfScrollUpButtonId(PdfModuleList[aa]) == id)
                    {
                        ScrollPdfViewerHome(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfZoomInButtonId(PdfModuleList[aa]) == id)
                    {
                        ZoomInPdfViewer(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfZoomOutButtonId(PdfModuleList[aa]) == id)
                    {
                        ZoomOutPdfViewer(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfFitWidthButtonId(PdfModuleList[aa]) == id)
                    {
                        ShowPdfModuleFitWidth(GetPdfModuleId(PdfModuleList[aa]));
                    }
                    if (GetPdfWholePageButtonId(PdfModuleList[aa]) == id)
                    {
                        ShowPdfModuleFitPage(GetPdfModuleId(PdfModuleList[aa]));
                    }
                }

                for (int ab = 0; ab < GetMessageBoardModuleCount(MessageBoardModuleList); ab++)
                {
                    if (GetMessageBoardUndoButtonId(MessageBoardModuleList[ab]) == id)
                    {
                        UndoStroke(GetMessageBoardModuleId(MessageBoardModuleList[ab]));
                    }
                    if (GetMessageBoardRedoButtonId(MessageBoardModuleList[ab]) == id)
                    {
                        RedoLastStroke(GetMessageBoardModuleId(MessageBoardModuleList[ab]));
                    }
                    if (GetMessageBoardClearButtonId(MessageBoardModuleList[ab]) == id)
                    {
                        RedoAllStrokes(GetMessageBoardModuleId(MessageBoardModuleList[ab]));
                    }
                    if (GetMessageBoardSaveButtonId(MessageBoardModuleList[ab]) == id)
                    {
                        SaveMessageBoardImage(GetMessageBoardModuleId(MessageBoardModuleList[ab]));
                    }
                }
            }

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
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                index = i;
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
                    continue; // 繼續迭代
                }

                // 設置索引為當前迭代器
                item = i;
                break;
            }


            // 返回索引
            return item;
        }


    }

}
