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

            while (true)
            {
                objDialog = new Microsoft.Win32.OpenFileDialog();
                objDialog.Title = "选择视频";
                objDialog.InitialDirectory = App.LatestVideoFolder;
                objDialog.DefaultExt = ".mp4";
                objDialog.Filter = "文件格式 (*." + "mp4" + ")|*." + "mp4" + "|所有文件 (*.*)|*.*";
                if (objDialog.ShowDialog() == false)
                {
                    return;
                }

                App.LatestVideoFolder = Path.GetDirectoryName(objDialog.FileName);
                strSourceFileName = objDialog.FileName;
                strTargetFileName = App.ResourceFolder + "\\" + objDialog.SafeFileName;

                if (!File.Exists(strTargetFileName))
                {
                    File.Copy(strSourceFileName, strTargetFileName);
                    strFile = objDialog.SafeFileName;
                    break;
                }

                if (strSourceFileName == strTargetFileName)
                {
                    strFile = objDialog.SafeFileName;
                    break;
                }

                result = MessageBox.Show("该视频文件名称" + objDialog.SafeFileName + "已存在,确定要替换吗？材料页中使用该资源的页面也会同步刷新资源文件，请择机批量导出所有页面,使资源也在页面上体现出变更效果", App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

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

            intVideoID = GetMaxVideoValue();
            intVideoID++;

            blnNameExists = false;
            strName = "视频1";
            intNameIndex = 1;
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

            if (blnNameExists)
            {
                intNameIndex++;
                strName = "视频" + intNameIndex.ToString();
            }

            VideoList.Add(new VideoData()
            {
                VideoID = intVideoID,
                VideoName = strName,
                DataID = selectedIndex,
                VideoFileName = strFile,
                VideoLeft = dblLeft,
                VideoTop = dblTop,
                VideoWidth = 560,
                VideoHeight = 360,
                Visibility = true,
                RenderTransform = (Color)(ColorConverter.ConvertFromString("#FF2E5AAE")),
                ZIndex = 0,
                RenderTransformOrigin = 0,
                LocationLock = false,
                BorderThickness = 5,
                ShadowDirection = 315,
                BorderShadowColor2 = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                DelayTime = 5,
                Scale = 0.8,
                OriginAngle = 0,
                OriginScale = 0,
                OriginX = 0,
                ConfigID = -1
            });

            BuildVideoItems();
            RenderVideoThumbnails(VideoList[VideoList.Count - 1].VideoFileName);

            if (!ButtonDataChanged)
            {
                cmbElement.SelectedIndex = ElementList.Count - 1;
            }

            mblnPageDataChanged = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAddWeb(Double dblLeft, Double dblTop)
        {
            int intWebID = 0;
            bool blnNameExists = false;
            string strName = "";
            int intNameIndex = 0;

            intWebID = GetMaxWebValue();
            intWebID++;

            blnNameExists = false;
            strName = "网页1";
            intNameIndex = 1;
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
                DataID = selectedIndex,
                FileName = "http://",
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.White,
                BackColor2 = Colors.Azure,
                ForeColor = Colors.CadetBlue,
                Href = "",
                WebLeft = dblLeft,
                WebTop = dblTop,
                WebWidth = 560,
                WebHeight = 360,
                RenderTransform = (Color)(ColorConverter.ConvertFromString("#FF2E5AAE")),
                ZIndex = 0,
                RenderTransformOrigin = 0,
                CornerRadius = 0,
                LocationLock = false,
                BorderThickness = 5,
                ShadowDirection = 315,
                BorderShadowColor2 = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                DelayTime = 5,
                Scale = 0.8,
                OriginAngle = 0,
                ConfigID = -1
            });

            CreateWebElements();

            if (!ButtonDataChanged)
            {
                cmbElement.SelectedIndex = ElementList.Count - 1;
            }

            mblnPageDataChanged = true;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAddPdf(Double dblLeft, Double dblTop)
        {
            int intPdfID = 0;
            bool blnNameExists = false;
            string strName = "";
            int intNameIndex = 0;

            intPdfID = GetMaxPdfValue();
            intPdfID++;

            blnNameExists = false;
            strName = "PDF1";
            intNameIndex = 1;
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

            PdfList.Add(new PdfData()
            {
                PdfID = intPdfID,
                PdfName = strName,
                DataID = selectedIndex,
                PdfFileName = "",
                DefaultSize = PdfDefaultSize.FitWidth,
                CanDownload = false,
                CanHighlight = false,
                HighlightLineWidth = 10,
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.White,
                BackColor2 = Colors.Azure,
                ForeColor = Colors.CadetBlue,
                ImgFileName = "",
                PdfLeft = dblLeft,
                PdfTop = dblTop,
                PdfWidth = 560,
                PdfHeight = 360,
                RenderTransform = (Color)(ColorConverter.ConvertFromString("#FF2E5AAE")),
                ZIndex = 0,
                RenderTransformOrigin = 0,
                CornerRadius = 0,
                LocationLock = false,
                BorderThickness = 5,
                ShadowDirection = 315,
                BorderShadowColor2 = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                DelayTime = 5,
                Scale = 0.8,
                OriginAngle = 0,
                ConfigID = -1
            });

            BuildPdfItems();

            if (!ButtonDataChanged)
            {
                cmbElement.SelectedIndex = ElementList.Count - 1;
            }

            mblnPageDataChanged = true;
        }

    }
}
