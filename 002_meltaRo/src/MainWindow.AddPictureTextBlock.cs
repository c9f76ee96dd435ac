/*
 * Lets the user pick a picture or RTF file and copies it into the matching subfolder of the
 * resource folder. A new picture or text-block record is then appended to its list, tied to the
 * current page. Both methods loop on a file dialog until the copy is settled, remember the last
 * folder used, and give the new record the lowest free numbered name. Afterwards they rebuild the
 * element views, select the new element unless ButtonDataChanged is set, and mark the page data as
 * changed.
 */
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

        /// <summary>
        /// Places the new picture at the given left/top position, sized to the image's pixel
        /// dimensions; cancelling the dialog or the overwrite prompt leaves the lists untouched.
        /// </summary>
        public void DoAddPicture(double dblLeft, double dblTop)
        {
            var szFileName = "";
            BitmapImage oBitmapImage;

            // Only the overwrite prompt's No answer repeats the loop; every other path breaks out
            // with szFileName set, or returns.
            while (true)
            {
                var oOpenFileDlg = new Microsoft.Win32.OpenFileDialog();
                oOpenFileDlg.Title = "Add Picture";
                oOpenFileDlg.InitialDirectory = App.LatestPictureFolder;
                oOpenFileDlg.DefaultExt = ".png";
                oOpenFileDlg.Filter = "Picture files (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";

                var blnResult = oOpenFileDlg.ShowDialog();

                if (blnResult == false) return;

                // Stored before any checks, so the next dialog opens in this folder even if the
                // picture is later rejected.
                App.LatestPictureFolder = Path.GetDirectoryName(oOpenFileDlg.FileName);

                oBitmapImage = new BitmapImage();
                oBitmapImage.BeginInit();
                // OnLoad reads the whole image at EndInit, so PixelWidth and PixelHeight are ready
                // below, and IgnoreImageCache makes a replaced file of the same name load fresh.
                oBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                oBitmapImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                oBitmapImage.UriSource = new Uri(oOpenFileDlg.FileName, UriKind.Absolute);
                oBitmapImage.EndInit();

                // A side over 3840 in either dimension aborts the whole command rather than
                // re-opening the dialog; for example, 4000 x 2000 is rejected.
                if (oBitmapImage.PixelWidth > 3840 || oBitmapImage.PixelHeight > 3840)
                {
                    var szErrorMessage = "The picture is too large (at most 3840 x 3840 pixels): ";
                    szErrorMessage += oBitmapImage.PixelWidth;
                    szErrorMessage += " x " + oBitmapImage.PixelHeight;
                    szErrorMessage += " pixels.";
                    MessageBox.Show(szErrorMessage, App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                var szSourcePath = oOpenFileDlg.FileName;
                // Only the bare file name is kept, so files with the same name from different
                // folders map to the same resource file.
                var szDestinationPath = App.ResourceFolder + "\\picture\\" + oOpenFileDlg.SafeFileName;

                if (!File.Exists(szDestinationPath))
                {
                    File.Copy(szSourcePath, szDestinationPath);
                    szFileName = oOpenFileDlg.SafeFileName;
                    break;
                }

                // The selected file already is the resource copy, so nothing is copied and it is
                // reused as-is.
                if (szSourcePath == szDestinationPath)
                {
                    szFileName = oOpenFileDlg.SafeFileName;
                    break;
                }

                var result = MessageBox.Show(oOpenFileDlg.SafeFileName + " " + "already exists in the resource folder. Replace it? (No: choose another file)",
                    App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                // After Yes the code falls through the No and Cancel checks to the final break.
                if (result == MessageBoxResult.Yes)
                {
                    File.Copy(szSourcePath, szDestinationPath, true);
                    szFileName = oOpenFileDlg.SafeFileName;
                }

                if (result == MessageBoxResult.No) continue;

                if (result == MessageBoxResult.Cancel) return;

                break;
            }

            // The ID is one above the value GetMaxPictureValue returns.
            var nPictureIndex = GetMaxPictureValue() + 1;
            var blnNameExist = false;
            var szPictureName = "Picture1";
            var nNumber = 1;

            // Tries Picture1 up to Picture{Count} and stops at the first name no picture uses;
            // with Picture1 and Picture3 present, Picture2 is chosen, and with an empty list the
            // loop is skipped and Picture1 stays.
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

            // If all Count candidates are taken, the Count pictures hold exactly those names, so
            // Count+1 is free; with Picture1 and Picture2, Picture3 results.
            if (blnNameExist)
            {
                nNumber++;
                szPictureName = "Picture" + nNumber;
            }

            // Width and height start at the pixel size and are also kept as
            // OriginalWidth/OriginalHeight; the border is white with thickness 0, and TransitionID
            // is -1.
            PictureList.Add(new PictureData
            {
                PictureID = nPictureIndex,
                PictureName = szPictureName,
                PageID = selectedIndex,
                PictureFileName = szFileName,
                PictureLeft = dblLeft,
                PictureTop = dblTop,
                PictureWidth = oBitmapImage.PixelWidth,
                PictureHeight = oBitmapImage.PixelHeight,
                BorderColor = (Color) ColorConverter.ConvertFromString("#FFFFFFFF"),
                BorderThickness = 0,
                CornerRadius = 0d,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5d,
                BorderShadowDirection = 315d,
                BorderShadowColorString = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5d,
                BorderShadowOpacity = 0.8d,
                Angle = 0d,
                EnlargeEnabled = false,
                EnlargeScale = 100d,
                EnlargeAnimationDuration = 500,
                TransitionID = -1,
                OriginalWidth = oBitmapImage.PixelWidth,
                OriginalHeight = oBitmapImage.PixelHeight
            });

            BuildPictureElements();
            // The new record is the last list entry, so its file name is passed on after the
            // elements are rebuilt.
            ApplyElementBackgrounds(PictureList[PictureList.Count - 1].PictureFileName);

            // Selects the last entry of ElementList unless ButtonDataChanged is set.
            if (!ButtonDataChanged)
                cmbElement.SelectedIndex = ElementList.Count - 1;

            mblnPageDataChanged = true;
        }

        #endregion

        /// <summary>
        /// Unlike DoAddPicture, this takes no position and has no size check; the block always
        /// starts at 100,100 with a 450 x 300 size.
        /// </summary>
        public void DoAddTextBlock()
        {
            var szFileName = "";

            // Same copy loop as for pictures, but it targets the rtf subfolder and remembers
            // LatestRtfFolder.
            while (true)
            {
                var oOpenFileDlg = new Microsoft.Win32.OpenFileDialog();
                oOpenFileDlg.Title = "Add Text Block";
                oOpenFileDlg.InitialDirectory = App.LatestRtfFolder;
                oOpenFileDlg.DefaultExt = ".rtf";
                oOpenFileDlg.Filter = "RichText documents (*.rtf)|*.rtf";

                var blnResult = oOpenFileDlg.ShowDialog();

                if (blnResult == false) return;

                App.LatestRtfFolder = Path.GetDirectoryName(oOpenFileDlg.FileName);

                var szSourcePath = oOpenFileDlg.FileName;
                var szDestinationFileName = App.ResourceFolder + "\\rtf\\" + oOpenFileDlg.SafeFileName;

                // A missing target is copied without asking; an existing one is reused if it is
                // the selected file itself, or else the user chooses to replace it, pick another
                // file, or cancel.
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

                var result = MessageBox.Show(oOpenFileDlg.SafeFileName + " " + "already exists in the resource folder. Replace it? (No: choose another file)",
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

            // The ID is one above the value GetMaxTextBlockValue returns.
            var nTextBlockIndex = GetMaxTextBlockValue() + 1;
            var blnNameExist = false;
            var szTextBlockName = "TextBlock1";
            var nNumber = 1;

            // Same lowest-free-number search as for pictures, using TextBlock1, TextBlock2 and so
            // on.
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

            // Defaults give a white single-color background with a 2-unit white border, 5 units of
            // padding, shadows off, Enabled true and TransitionID -1.
            TextBlockList.Add(new TextBlockData
            {
                TextBlockID = nTextBlockIndex,
                TextBlockName = szTextBlockName,
                PageID = selectedIndex,
                RtfFileName = szFileName,
                LineHeight = 30d,
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.White,
                GradientColor1 = Colors.Azure,
                GradientColor2 = Colors.CadetBlue,
                PictureFileName = "",
                BorderColor = (Color)ColorConverter.ConvertFromString("#FFFFFFFF"),
                BorderThickness = 2,
                CornerRadius = 0d,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5d,
                BorderShadowDirection = 315d,
                BorderShadowColorString = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5d,
                BorderShadowOpacity = 0.8d,
                BorderPadding = 5d,
                TextShadowEnabled = false,
                TextShadowDepth = 5d,
                TextShadowDirection = 315d,
                TextShadowColorString = Colors.Black.ToString(),
                TextShadowColor = Colors.Black,
                TextShadowBlurRadius = 5d,
                TextShadowOpacity = 0.8d,
                TextBlockLeft = 100d,
                TextBlockTop = 100d,
                TextBlockWidth = 450d,
                TextBlockHeight = 300d,
                Enabled = true,
                Angle = 0d,
                TransitionID = -1
            });

            BuildTextBlockItems();
            // The new block is the last entry, so its RTF file name is passed once the items are
            // rebuilt.
            LoadTextBlockContent(TextBlockList[TextBlockList.Count - 1].RtfFileName);

            if (!ButtonDataChanged)
                cmbElement.SelectedIndex = ElementList.Count - 1;

            // Set last, only after the record is added.
            mblnPageDataChanged = true;
        }
    }
}
