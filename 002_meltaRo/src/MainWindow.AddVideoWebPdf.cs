/*
 * Adds a new video, web or PDF element at a given position on the current page. Each of the three
 * methods sets its ID one above the current maximum and picks the lowest free numbered default
 * name. It then appends a data object with fixed defaults, tied to the page at selectedIndex, and
 * rebuilds that element type's display. Finally it selects the last entry of the element combo box
 * unless ButtonDataChanged is set, and flags the page data as changed. Only the video method
 * touches files: it first copies the chosen video into the resource folder's video subfolder.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using meltaRo.DataClass;


namespace meltaRo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers. The element stores
        /// only the bare file name, so the video has to sit in the resource video folder, which the
        /// loop below ensures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAddVideo(Double dblLeft, Double dblTop)
        {
            string strFile = "";
            Microsoft.Win32.OpenFileDialog objDialog = null;
            string strSourceFileName = "";
            string strTargetFileName = "";
            int intVideoID = 0;
            bool blnNameExists = false;
            string strName = "";
            int intNameIndex = 0;
            MessageBoxResult result;

            // Repeats the dialog until a usable file is in place. A new name is copied in, and a
            // file already in the resource folder is used as it is. A name clash asks whether to
            // overwrite (Yes), pick another file (No) or give up (Cancel).
            while (true)
            {
                objDialog = new Microsoft.Win32.OpenFileDialog();
                objDialog.Title = "选择视频";
                objDialog.InitialDirectory = App.LatestVideoFolder;
                objDialog.DefaultExt = ".mp4";
                objDialog.Filter = "文件格式 (*." + "mp4" + ")|*." + "mp4" + "|所有文件 (*.*)|*.*";
                // Dismissing the dialog ends the method, so no element is added.
                if (objDialog.ShowDialog() == false)
                {
                    return;
                }

                // Storing the folder makes the next video dialog open where this one ended.
                App.LatestVideoFolder = Path.GetDirectoryName(objDialog.FileName);
                strSourceFileName = objDialog.FileName;
                strTargetFileName = App.ResourceFolder + "\\video\\" + objDialog.SafeFileName;

                if (!File.Exists(strTargetFileName))
                {
                    File.Copy(strSourceFileName, strTargetFileName);
                    strFile = objDialog.SafeFileName;
                    break;
                }

                // This is reached only when the target already exists. Equal paths mean the chosen
                // file is the copy inside the resource folder, so nothing is copied. The check is
                // a plain string comparison.
                if (strSourceFileName == strTargetFileName)
                {
                    strFile = objDialog.SafeFileName;
                    break;
                }

                result = MessageBox.Show("该视频文件名称" + objDialog.SafeFileName + "已存在,确定要替换吗？材料页中使用该资源的页面也会同步刷新资源文件，请择机批量导出所有页面,使资源也在页面上体现出变更效果", App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                // After overwriting, neither of the next two checks matches, and the final break
                // leaves the loop.
                if (result == MessageBoxResult.Yes)
                {
                    File.Copy(strSourceFileName, strTargetFileName, true);
                    strFile = objDialog.SafeFileName;
                }

                if (result == MessageBoxResult.No)
                {
                    // pick another file
                    continue;
                }

                if (result == MessageBoxResult.Cancel)
                {
                    return;
                }

                break;
            }

            // The new ID is one past what GetMaxVideoValue returns, for example 7 when it returns
            // 6.
            intVideoID = GetMaxVideoValue();
            intVideoID++;

            blnNameExists = false;
            strName = "视频1";
            intNameIndex = 1;
            // Tries 视频1 through 视频N, where N is the list count, and stops at the first name that
            // no entry uses. For example, names 视频1 and 视频3 give 视频2 at i = 1. An empty list skips
            // the loop and keeps 视频1.
            for (int i = 0; i < VideoList.Count; i++)
            {
                intNameIndex = i + 1;
                strName = "视频" + intNameIndex.ToString();
                blnNameExists = false;
                for (int j = 0; j < VideoList.Count; j++)
                {
                    if (VideoList[j].VideoName == strName)
                    {
                        blnNameExists = true;
                        break;
                    }
                }

                if (!blnNameExists)
                {
                    break;
                }
            }

            // Still true only if all N candidates are taken, so N+1 must be free. For example,
            // names 视频1 and 视频2 give index 3 and the name 视频3.
            if (blnNameExists)
            {
                intNameIndex++;
                strName = "视频" + intNameIndex.ToString();
            }

            // The element starts at 560 by 360 with looping on, no border or shadow shown,
            // OriginalWidth and OriginalHeight at 0, and TransitionID -1.
            VideoList.Add(new VideoData()
            {
                VideoID = intVideoID,
                VideoName = strName,
                PageID = selectedIndex,
                VideoFileName = strFile,
                VideoLeft = dblLeft,
                VideoTop = dblTop,
                VideoWidth = 560,
                VideoHeight = 360,
                LoopPlay = true,
                BorderColor = (Color)(ColorConverter.ConvertFromString("#FF2E5AAE")),
                BorderThickness = 0,
                CornerRadius = 0,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5,
                BorderShadowDirection = 315,
                BorderShadowColorString = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5,
                BorderShadowOpacity = 0.8,
                Angle = 0,
                OriginalWidth = 0,
                OriginalHeight = 0,
                TransitionID = -1
            });

            BuildVideoItems();
            // Add appends, so the last list item is the video just created.
            RenderVideoThumbnails(VideoList[VideoList.Count - 1].VideoFileName);

            // Unless ButtonDataChanged is set, the combo box moves to the final entry of
            // ElementList.
            if (!ButtonDataChanged)
            {
                cmbElement.SelectedIndex = ElementList.Count - 1;
            }

            // Flags the current page as modified.
            mblnPageDataChanged = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAddWeb(Double dblLeft, Double dblTop)
        {
            int intWebID = 0;
            bool blnNameExists = false;
            string strName = "";
            int intNameIndex = 0;

            // Same ID rule as for videos, based on GetMaxWebValue.
            intWebID = GetMaxWebValue();
            intWebID++;

            blnNameExists = false;
            strName = "网页1";
            intNameIndex = 1;
            // Same lowest-free-number search as for videos, run over WebList with the 网页 prefix.
            for (int i = 0; i < WebList.Count; i++)
            {
                intNameIndex = i + 1;
                strName = "网页" + intNameIndex.ToString();
                blnNameExists = false;
                for (int j = 0; j < WebList.Count; j++)
                {
                    if (WebList[j].WebName == strName)
                    {
                        blnNameExists = true;
                        break;
                    }
                }

                if (!blnNameExists)
                {
                    break;
                }
            }

            if (blnNameExists)
            {
                intNameIndex++;
                strName = "网页" + intNameIndex.ToString();
            }

            WebList.Add(new WebData()
            {
                WebID = intWebID,
                WebName = strName,
                PageID = selectedIndex,
                URL = "http://",
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.White,
                GradientColor1 = Colors.Azure,
                GradientColor2 = Colors.CadetBlue,
                PictureFileName = "",
                WebLeft = dblLeft,
                WebTop = dblTop,
                WebWidth = 560,
                WebHeight = 360,
                BorderColor = (Color)(ColorConverter.ConvertFromString("#FF2E5AAE")),
                BorderThickness = 0,
                BorderPadding = 0,
                CornerRadius = 0,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5,
                BorderShadowDirection = 315,
                BorderShadowColorString = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5,
                BorderShadowOpacity = 0.8,
                Angle = 0,
                TransitionID = -1
            });

            // Called after the Add so that the web element display includes the new entry.
            CreateWebElements();

            // Same combo box selection rule as in the video method.
            if (!ButtonDataChanged)
            {
                cmbElement.SelectedIndex = ElementList.Count - 1;
            }

            // Flags the current page as modified.
            mblnPageDataChanged = true;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAddPdf(Double dblLeft, Double dblTop)
        {
            int intPdfID = 0;
            bool blnNameExists = false;
            string strName = "";
            int intNameIndex = 0;

            // Same ID rule, based on GetMaxPdfValue.
            intPdfID = GetMaxPdfValue();
            intPdfID++;

            blnNameExists = false;
            strName = "PDF1";
            intNameIndex = 1;
            // Same naming search over PdfList with the PDF prefix, so the first PDF is named PDF1.
            for (int i = 0; i < PdfList.Count; i++)
            {
                intNameIndex = i + 1;
                strName = "PDF" + intNameIndex.ToString();
                blnNameExists = false;
                for (int j = 0; j < PdfList.Count; j++)
                {
                    if (PdfList[j].PdfName == strName)
                    {
                        blnNameExists = true;
                        break;
                    }
                }

                if (!blnNameExists)
                {
                    break;
                }
            }

            if (blnNameExists)
            {
                intNameIndex++;
                strName = "PDF" + intNameIndex.ToString();
            }

            // PdfFileName is empty because, unlike the video method, no file is chosen here. The
            // document opens fitted to width, zooms in steps of 10, and hides bookmarks and
            // thumbnails.
            PdfList.Add(new PdfData()
            {
                PdfID = intPdfID,
                PdfName = strName,
                PageID = selectedIndex,
                PdfFileName = "",
                DefaultSize = PdfDefaultSize.FitWidth,
                ShowBookmark = false,
                ShowThumbnail = false,
                ZoomIncrement = 10,
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.White,
                GradientColor1 = Colors.Azure,
                GradientColor2 = Colors.CadetBlue,
                PictureFileName = "",
                PdfLeft = dblLeft,
                PdfTop = dblTop,
                PdfWidth = 560,
                PdfHeight = 360,
                BorderColor = (Color)(ColorConverter.ConvertFromString("#FF2E5AAE")),
                BorderThickness = 0,
                BorderPadding = 0,
                CornerRadius = 0,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5,
                BorderShadowDirection = 315,
                BorderShadowColorString = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5,
                BorderShadowOpacity = 0.8,
                Angle = 0,
                TransitionID = -1
            });

            // Rebuilt after the Add so the new PDF entry is included.
            BuildPdfItems();

            // Same combo box selection rule as in the other two methods.
            if (!ButtonDataChanged)
            {
                cmbElement.SelectedIndex = ElementList.Count - 1;
            }

            // Flags the current page as modified.
            mblnPageDataChanged = true;
        }

    }
}
