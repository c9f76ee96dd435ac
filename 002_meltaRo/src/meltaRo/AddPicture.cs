#region

using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using meltaRo.DataClass;

#endregion

namespace meltaRo
{
    public partial class MainWindow
    {
        #region Public Procedures

        public void DoAddPicture(double dblLeft, double dblTop)
        {
            var szFileName = "";
            BitmapImage oBitmapImage;

            while (true)
            {
                var oOpenFileDlg = new Microsoft.Win32.OpenFileDialog();
                oOpenFileDlg.Title = "Add Picture";
                oOpenFileDlg.InitialDirectory = App.LatestPictureFolder;
                oOpenFileDlg.DefaultExt = ".png";
                oOpenFileDlg.Filter = App.Msg("_002_0313");

                var blnResult = oOpenFileDlg.ShowDialog();

                if (blnResult == false) return;

                App.LatestPictureFolder = Path.GetDirectoryName(oOpenFileDlg.FileName);

                oBitmapImage = new BitmapImage();
                oBitmapImage.BeginInit();
                oBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                oBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                oBitmapImage.UriSource = new Uri(oOpenFileDlg.FileName, UriKind.Absolute);
                oBitmapImage.EndInit();

                if (oBitmapImage.PixelWidth > 3840 || oBitmapImage.PixelHeight > 3840)
                {
                    var szErrorMessage = App.Msg("_002_0315_1");
                    szErrorMessage += oBitmapImage.PixelWidth;
                    szErrorMessage += App.Msg("_001_0208") + oBitmapImage.PixelHeight;
                    szErrorMessage += App.Msg("_002_0315_2");
                    MessageBox.Show(szErrorMessage, App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                var szSourcePath = oOpenFileDlg.FileName;
                var szDestinationPath = App.ResourceFolder + "\\" + oOpenFileDlg.SafeFileName;

                if (!File.Exists(szDestinationPath))
                {
                    File.Copy(szSourcePath, szDestinationPath);
                    szFileName = oOpenFileDlg.SafeFileName;
                    break;
                }

                if (szSourcePath == szDestinationPath)
                {
                    szFileName = oOpenFileDlg.SafeFileName;
                    break;
                }

                var result = MessageBox.Show(oOpenFileDlg.SafeFileName + " " + App.Msg("_002_0314_3"),
                    App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    File.Copy(szSourcePath, szDestinationPath, true);
                    szFileName = oOpenFileDlg.SafeFileName;
                }

                if (result == MessageBoxResult.No) continue;

                if (result == MessageBoxResult.Cancel) return;

                break;
            }

            var nPictureIndex = GetMaxPictureValue() + 1;
            var blnNameExist = false;
            var szPictureName = "Picture1";
            var nNumber = 1;

            for (var i = 0; i < PictureList.Count; i++)
            {
                nNumber = i + 1;
                szPictureName = "Picture" + nNumber;
                blnNameExist = false;

                foreach (var oPicture in PictureList)
                {
                    if (oPicture.PictureName != szPictureName) continue;

                    blnNameExist = true;
                    break;
                }

                if (!blnNameExist) break;
            }

            if (blnNameExist)
            {
                nNumber++;
                szPictureName = "Picture" + nNumber;
            }

            PictureList.Add(new PictureData
            {
                PictureIndex = nPictureIndex,
                PictureName = szPictureName,
                CategoryGroupID = selectedIndex,
                FullImageName = szFileName,
                ElementLeft = dblLeft,
                ElementTop = dblTop,
                ImageWidth = oBitmapImage.PixelWidth,
                ImageHeight = oBitmapImage.PixelHeight,
                ElementBackColor = (Color) ColorConverter.ConvertFromString("#FFFFFFFF"),
                ElementBorderMode = 0,
                PictureBorderShadowOffset = 0d,
                PictureBorderShadowVisible = false,
                PictureBorderWidth = 5d,
                Angle = 315d,
                PictureBorderShadowColor = Colors.Black.ToString(),
                PictureBorderShadowMediaColor = Colors.Black,
                RoundRectRadius = 5d,
                PictureTransParency = 0.8d,
                PictureShadowOffset = 0d,
                ShadowVisible = false,
                ShadowTransparency = 100d,
                ShadowSize = 500,
                PictureGroupOrder = -1,
                PictureOriginalWidth = oBitmapImage.PixelWidth,
                PictureOriginalHeight = oBitmapImage.PixelHeight
            });

            BuildPictureElements();
            ApplyElementBackgrounds(PictureList[PictureList.Count - 1].PictureName);

            if (!ButtonDataChanged)
                cmbElement.SelectedIndex = ElementList.Count - 1;

            mblnPageDataChanged = true;
        }

        #endregion

        public void DoAddTextBlock()
        {
            var szFileName = "";

            while (true)
            {
                var oOpenFileDlg = new Microsoft.Win32.OpenFileDialog();
                oOpenFileDlg.Title = "Add Text Block";
                oOpenFileDlg.InitialDirectory = App.LatestRtfFolder;
                oOpenFileDlg.DefaultExt = ".rtf";
                oOpenFileDlg.Filter = App.Msg("_002_0314_1");

                var blnResult = oOpenFileDlg.ShowDialog();

                if (blnResult == false) return;

                App.LatestRtfFolder = Path.GetDirectoryName(oOpenFileDlg.FileName);

                var szSourcePath = oOpenFileDlg.FileName;
                var szDestinationFileName = App.ResourceFolder + "_" + oOpenFileDlg.SafeFileName;

                if (!File.Exists(szDestinationFileName))
                {
                    File.Copy(szSourcePath, szDestinationFileName);
                    szFileName = oOpenFileDlg.SafeFileName;
                    break;
                }

                if (szSourcePath == szDestinationFileName)
                {
                    szFileName = oOpenFileDlg.SafeFileName;
                    break;
                }

                var result = MessageBox.Show(oOpenFileDlg.SafeFileName + " " + App.Msg("_002_0314_3"),
                    App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    File.Copy(szSourcePath, szDestinationFileName, true);
                    szFileName = oOpenFileDlg.SafeFileName;
                }

                if (result == MessageBoxResult.No) continue;

                if (result == MessageBoxResult.Cancel) return;

                break;
            }

            var nTextBlockIndex = GetMaxTextBlockValue() + 1;
            var blnNameExist = false;
            var szTextBlockName = "TextBlock1";
            var nNumber = 1;

            for (var i = 0; i < TextBlockList.Count; i++)
            {
                nNumber = i + 1;
                szTextBlockName = "TextBlock" + nNumber;
                blnNameExist = false;

                foreach (var oTextBlock in TextBlockList)
                {
                    if (oTextBlock.TextBlockName != szTextBlockName) continue;

                    blnNameExist = true;
                    break;
                }

                if (!blnNameExist) break;
            }

            if (blnNameExist)
            {
                nNumber++;
                szTextBlockName = "TextBlock" + nNumber;
            }

            TextBlockList.Add(new TextBlockData
            {
                TextBlockIndex = nTextBlockIndex,
                TextBlockName = szTextBlockName,
                CategoryGroupID = selectedIndex,
                RtfFileName = szFileName,
                TextFontSize = 30d,
                ElementBackColorMode = ElementBackModes.SingleColor,
                ElementBackColor = Colors.White,
                ElementGradientStartColor = Colors.Azure,
                ElementGradientEndColor = Colors.CadetBlue,
                LinkPictureName = "",
                LinkTextBgColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"),
                ElementBorderMode = 2,
                PictureBorderShadowOffset = 0d,
                PictureBorderShadowVisible = false,
                PictureBorderWidth = 5d,
                PictureAngle = 315d,
                TextBlockBorderShadowColor = Colors.Black.ToString(),
                TextBlockBorderShadowMediaColor = Colors.Black,
                RoundRectRadius = 5d,
                PictureTransParency = 0.8d,
                PictureShadowOffset = 5d,
                ShadowVisible = false,
                TextShadowSize = 5d,
                TextShadowAngle = 315d,
                TextBlockTextShadowColor = Colors.Black.ToString(),
                TextBlockTextShadowMediaColor = Colors.Black,
                TextShadowBlur = 5d,
                TextShadowTransparency = 0.8d,
                ElementLeft = 100d,
                ElementTop = 100d,
                TextBlockFileWidth = 450d,
                TextBlockFileHeight = 300d,
                NarrationBalloonVisible = true,
                PictureShadowRotationAngle = 0d,
                LinkTextZOrder = -1
            });

            BuildTextBlockItems();
            LoadTextBlockContent(TextBlockList[TextBlockList.Count - 1].RtfFileName);

            if (!ButtonDataChanged)
                cmbElement.SelectedIndex = ElementList.Count - 1;

            mblnPageDataChanged = true;
        }
    }
}
