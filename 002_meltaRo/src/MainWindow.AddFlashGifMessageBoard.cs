/*
 * Adds Flash, GIF and message-board elements to the page that is currently selected in the main
 * window. For Flash and GIF, the user picks a file in a loop until it sits in a subfolder of
 * App.ResourceFolder for that type; a name clash can be overwritten, re-picked or cancelled, and
 * the picked folder is remembered for the next dialog. Each element then gets an ID one above the
 * current maximum and the smallest free numbered name. A record with default layout and style is
 * appended to its list, and the visuals are rebuilt. The message board skips the file step and is
 * placed at coordinates from the caller, and every path ends by marking the page data as changed.
 */
using Microsoft.Win32;
using meltaRo.DataClass;
using System.IO;
using System.Windows;
using System.Windows.Media;

namespace meltaRo
{
    public partial class MainWindow
    {
        /// <summary>
        /// 触发添加Flash事件
        /// </summary>
        public void DoAddFlash()
        {
            // The dialog is declared outside the loop because its SafeFileName is still needed
            // after the loop to fill FlashFileName.
            OpenFileDialog flashFile;
            // The loop only exits once the chosen file is in the resource folder; choosing No at
            // the clash prompt comes back here for a fresh dialog, and cancelling either dialog
            // returns with nothing added.
            while (true)
            {
                flashFile = new OpenFileDialog
                {
                    Title = "选择Flash文件",
                    InitialDirectory = App.LatestFlashFolder,
                    DefaultExt = "swf",
                    Filter = "SWF媒体文件（*.swf）|*.swf"
                };

                // ShowDialog returns a nullable bool, and only an explicit false ends the method
                // here.
                if (flashFile.ShowDialog() == false)
                    return;

                // The folder is saved before any copying, so the next dialog opens there even if
                // the user cancels the overwrite prompt.
                App.LatestFlashFolder = Path.GetDirectoryName(flashFile.FileName);

                var sourceFile = flashFile.FileName;
                // Only the bare file name is kept, so files with the same name from different
                // source folders map to the same destination.
                var destFile = Path.Combine(App.ResourceFolder, "Flash", flashFile.SafeFileName);

                if (!File.Exists(destFile))//复制源文件到应用程序的子目录
                {
                    File.Copy(sourceFile, destFile);
                    break;
                }

                // The user picked the copy that is already in the resource folder, so it is used
                // as it is and nothing is copied.
                if (sourceFile == destFile)
                    break;

                var message = "资源目录中已存在同名文件“" + flashFile.SafeFileName + "”，是否覆盖？\r\n（选择“否”重新选择文件）";

                // Yes overwrites the existing file, No reopens the picker, and Cancel aborts.
                var mb = MessageBox.Show(message, App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (mb == MessageBoxResult.Cancel)
                    return;

                if (mb == MessageBoxResult.Yes)
                {
                    File.Copy(sourceFile, destFile, true);
                    break;
                }
            }

            const string flag = "A";//重命名的标识

            // The ID is one above the largest existing value, so IDs freed by removed items are
            // not reused, unlike names.
            var index = GetMaxFlashValue() + 1;

            //查找未被占用的最小编号，进行命名
            var strName = flag + 1;
            var isExist = false;
            // Candidates A1 to A(Count) are tried in order, and the first that no item uses wins;
            // for example, with names A1 and A3 the check finds A1 taken and A2 free, so the
            // result is A2. With an empty list the loop never runs and the name stays A1.
            for (var i = 0; i < FlashList.Count; i++)
            {
                strName = flag + (i + 1);
                isExist = false;
                foreach (var data in FlashList)
                {
                    if (data.FlashName == strName)
                    {
                        isExist = true;
                        break;
                    }
                }

                if (!isExist)
                    break;
            }

            // All candidates were taken, so the Count names fill A1 to A(Count) exactly; for
            // example, A1 and A2 lead to A3, which is surely free.
            if (isExist)
                strName = flag + (FlashList.Count + 1);

            // The new Flash sits on the current page (selectedIndex) at 100,100 with a size of 560
            // by 360, a transparent background and no border; the shadow values are preset but the
            // shadow is off.
            FlashList.Add(new FlashData     //添加本地文件项到项目中
            {
                FlashID = index,
                FlashName = strName,
                PageID = selectedIndex,
                FlashFileName = flashFile.SafeFileName,
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.Transparent,
                GradientColor1 = Colors.Azure,
                GradientColor2 = Colors.CadetBlue,
                PictureFileName = string.Empty,
                FlashLeft = 100d,
                FlashTop = 100d,
                FlashWidth = 560d,
                FlashHeight = 360d,
                BorderColor =
                    (Color)ColorConverter.ConvertFromString("#FF2E5AAE"),
                BorderThickness = 0,
                CornerRadius = 0d,
                BorderPadding = 0d,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5d,
                BorderShadowDirection = 315d,
                BorderShadowColorString = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5d,
                BorderShadowOpacity = 0.8,
                Angle = 0d,
                TransitionID = -1
            });

            // The visuals are rebuilt before loading, and the content is then loaded from the last
            // list item, which is the one just added.
            RenderFlashElements();
            LoadFlashContent(FlashList[FlashList.Count - 1].FlashFileName);

            // The last ElementList entry is selected in cmbElement only when ButtonDataChanged is
            // false.
            if (!ButtonDataChanged)
                cmbElement.SelectedIndex = ElementList.Count - 1;

            // Marks the page data as changed.
            mblnPageDataChanged = true;
        }

        /// <summary>
        /// 触发添加GIF事件
        /// </summary>
        public void DoAddGif()
        {
            // Same pick-and-copy loop as in DoAddFlash, using the Gif subfolder and
            // App.LatestGifFolder.
            OpenFileDialog gifFile;
            while (true)
            {
                gifFile = new OpenFileDialog
                {
                    Title = "选择Gif文件",
                    InitialDirectory = App.LatestGifFolder,
                    DefaultExt = "gif",
                    Filter = "Gif媒体文件（*.Gif）|*.Gif"
                };

                // Only an explicit false from the dialog ends the method with nothing added.
                if (gifFile.ShowDialog() == false)
                    return;

                App.LatestGifFolder = Path.GetDirectoryName(gifFile.FileName);

                var sourceFile = gifFile.FileName;
                var destFile = Path.Combine(App.ResourceFolder, "Gif", gifFile.SafeFileName);//目标文件夹

                if (!File.Exists(destFile))//复制源文件到应用程序的子目录
                {
                    File.Copy(sourceFile, destFile);
                    break;
                }

                // The file picked is already the one in the resource folder, so no copy is made.
                if (sourceFile == destFile)
                    break;

                var message = "资源目录中已存在同名文件“" + gifFile.SafeFileName + "”，是否覆盖？\r\n（选择“否”重新选择文件）";

                var mb = MessageBox.Show(message, App.Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (mb == MessageBoxResult.Cancel)
                    return;

                // Yes overwrites the file, No falls through to a new dialog, and Cancel has
                // already returned.
                if (mb == MessageBoxResult.Yes)
                {
                    File.Copy(sourceFile, destFile, true);
                    break;
                }
            }

            const string flag = "375AC6";//重命名的标识

            // The ID is one above the current maximum, so gaps are not filled.
            var intIndex = GetMaxGifValue() + 1;

            //查找未被占用的最小编号，进行命名
            var strName = flag + 1;
            var isExist = false;
            // The fixed prefix is followed by 1 up to Count, and the first unused candidate is
            // kept; an empty list keeps prefix plus 1.
            for (var i = 0; i < GifList.Count; i++)
            {
                strName = flag + (i + 1);
                isExist = false;
                foreach (var data in GifList)
                {
                    if (data.GifName == strName)
                    {
                        isExist = true;
                        break;
                    }
                }

                if (!isExist)
                    break;
            }

            // Every candidate was in use, so Count plus 1 is the first free number.
            if (isExist)
                strName = flag + (GifList.Count + 1);

            // The GIF gets the same default layout and border as a new Flash item, on the current
            // page.
            GifList.Add(new GifData
            {
                GifID = intIndex,
                GifName = strName,
                PageID = selectedIndex,
                GifFileName = gifFile.SafeFileName,
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.Transparent,
                GradientColor1 = Colors.Azure,
                GradientColor2 = Colors.CadetBlue,
                PictureFileName = string.Empty,
                GifLeft = 100d,
                GifTop = 100d,
                GifWidth = 560d,
                GifHeight = 360d,
                BorderColor =
                    (Color)ColorConverter.ConvertFromString("#FF2E5AAE"),
                BorderThickness = 0,
                CornerRadius = 0d,
                BorderPadding = 0d,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5d,
                BorderShadowDirection = 315d,
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5d,
                BorderShadowOpacity = 0.8,
                Angle = 0d,
                TransitionID = -1
            });

            // The visuals are rebuilt first; the images are then loaded from the last item, which
            // was just added.
            RebuildGifElements();
            LoadGifImages(GifList[GifList.Count - 1].GifFileName);

            // The last ElementList entry is selected only when ButtonDataChanged is false.
            if (!ButtonDataChanged)
                cmbElement.SelectedIndex = ElementList.Count - 1;

            mblnPageDataChanged = true;
        }

        /// <summary>
        /// 在浏览器上的触发添加留言板事件
        /// </summary>
        /// <param name="dblLeft"></param>
        /// <param name="dblTop"></param>
        public void DoAddMessageBoard(double dblLeft, double dblTop)
        {
            //查找目前最大的索引值
            var intIndex = GetMaxMessageBoardValue() + 1;

            var name = "MessageBoard" + 1;
            var booIsExist = false;

            // Numbers 1 to Count inclusive are tried, and the first free name is kept; for
            // example, MessageBoard2 alone gives MessageBoard1.
            for (var i = 1; i < MessageBoardList.Count + 1; i++)//逐个判断序号是否已经存在
            {
                name = "MessageBoard" + i;
                booIsExist = false;

                foreach (var data in MessageBoardList)
                {
                    if (data.MessageBoardName == name)
                    {
                        booIsExist = true;
                        break;
                    }
                }

                if (!booIsExist)//如果序号未被占用，则使用该序号
                    break;
            }

            // Every number up to Count was used, so Count plus 1 is free; for example,
            // MessageBoard1 and MessageBoard2 give MessageBoard3.
            if (booIsExist)
                name = "MessageBoard" + (MessageBoardList.Count + 1);

            // The board is placed at the caller's position on the current page, with a white
            // background and a 2-unit border. FTP upload and mail are off with empty settings, the
            // SMTP port is 25, and the ink is black with width 3.
            MessageBoardList.Add(new MessageBoardData
            {
                MessageBoardID = intIndex,
                MessageBoardName = name,
                PageID = selectedIndex,
                OutputFolder = string.Empty,
                BackMode = ElementBackModes.SingleColor,
                BackColor = Colors.White,
                GradientColor1 = Colors.Azure,
                GradientColor2 = Colors.LightBlue,
                PictureFileName = string.Empty,
                MessageBoardLeft = dblLeft,
                MessageBoardTop = dblTop,
                MessageBoardWidth = 560d,
                MessageBoardHeight = 360d,
                BorderColor =
                    (Color)ColorConverter.ConvertFromString("#FF2E5AAE"),
                BorderThickness = 2,
                CornerRadius = 0d,
                BorderPadding = 0d,
                BorderShadowEnabled = false,
                BorderShadowDepth = 5d,
                BorderShadowDirection = 315d,
                BorderShadowColorString = Colors.Black.ToString(),
                BorderShadowColor = Colors.Black,
                BorderShadowBlurRadius = 5d,
                BorderShadowOpacity = 0.8,
                Angle = 0d,
                UploadToFtpServer = false,
                FtpServer = string.Empty,
                FtpServerPath = string.Empty,
                FtpUser = string.Empty,
                FtpPassword = string.Empty,
                SendMail = false,
                SmtpServer = string.Empty,
                SmtpPort = 25,
                SmtpUseEncryptedConnection = false,
                SmtpEncryptedConnectionType = SmtpEncryptedConnectionTypes.TLS,
                SmtpUser = string.Empty,
                SmtpPassword = string.Empty,
                FromAddress = string.Empty,
                FromName = string.Empty,
                ToAddress = string.Empty,
                ToName = string.Empty,
                Subject = "提示留言",
                InkColor = Colors.Black,
                InkWidth = 3,
                TransitionID = -1
            });

            // No file is involved, so rebuilding the items is the only refresh step, unlike the
            // Flash and GIF paths.
            BuildMessageBoardItems();

            // The last ElementList entry is selected unless ButtonDataChanged is set.
            if (!ButtonDataChanged)
                cmbElement.SelectedIndex = ElementList.Count - 1;

            mblnPageDataChanged = true;
        }
    }
}
