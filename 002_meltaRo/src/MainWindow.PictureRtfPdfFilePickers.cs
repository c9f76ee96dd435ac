/*
 * Lets the user pick a picture, RTF or PDF file, copies it into a subfolder of App.ResourceFolder
 * and records its bare file name on the element selected in cmbElement, plus one small setter for
 * the project's idle page. The three pickers share a loop: open a file dialog, work out the target
 * path from the resource folder and the chosen file name, copy or ask whether to overwrite, then
 * update the element's list entry and refresh its display. Answering No to the overwrite prompt
 * reopens the dialog; every other path leaves the loop by returning.
 */
using CefSharp.Wpf;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.PdfViewer;
using Microsoft.Win32;
using meltaRo.DataClass;
using System;
using System.Data.SQLite;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using WpfAnimatedGif;
using DevExpress.Xpf.Grid;
using System.IO;



namespace meltaRo
{
    // UI IMPLEMENTATION
    // ===========================================================================
    public partial class MainWindow : Window
    {
        // [ PROJECT ]

        public void DoSetProjectIdlePage(int intPageID, string strPageName)
        {
            // Stores both the id and the name of the idle page, then raises mblnProjectDataChanged
            // to mark project data as changed.
            currentProject.IdlePageID = intPageID;
            currentProject.IdlePageName = strPageName;
            mblnProjectDataChanged = true;
        }


        // [ PICTURE DRAW ]

        // Copies a chosen file into the project's resource folder; when that fails, shows why and answers false.
        private static bool CopyResourceFile(string source, string target, bool overwrite)
        {
            // Any exception from File.Copy is turned into an error box and a false result, so
            // callers only need to return on false.
            try
            {
                File.Copy(source, target, overwrite);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"{meltaRo.Resources.StringTable.LOG_ERR_RESEIVED}\r\n{ex.Message}", App.Title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return false;
            }
        }

        private void OnPictureSelectClick(object sender, RoutedEventArgs e)
        {
            // The loop exists only so that answering No to the overwrite prompt can reopen the
            // dialog through continue; every other path ends with a return.
            while (true)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Select a picture file";
                // The dialog opens in App.LatestPictureFolder, which is updated after each
                // accepted pick so the next dialog starts in that folder.
                ofd.InitialDirectory = App.LatestPictureFolder;
                ofd.DefaultExt = ".png";
                ofd.Filter = "image files (*.png, *.jpg, *.gif)|*.png;*.jpg;*.gif";
                // ShowDialog returns a nullable bool; false means the user dismissed the dialog,
                // and the handler ends with nothing changed.
                if (ofd.ShowDialog() == false) return;
                App.LatestPictureFolder = Path.GetDirectoryName(ofd.FileName);

                BitmapImage bi = new BitmapImage();
                try
                {
                    bi.BeginInit();
                    // OnLoad decodes the whole file at EndInit, so the pixel sizes can be read at
                    // once and the file is not held open; IgnoreImageCache makes WPF decode the
                    // file again even if the same URI was loaded earlier.
                    bi.CacheOption = BitmapCacheOption.OnLoad;
                    bi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    bi.UriSource = new Uri(ofd.FileName, UriKind.Absolute);
                    bi.EndInit();

                    // Each side may be at most 3840 pixels: a 4000x2000 image is rejected because
                    // its width exceeds the limit, while 3840x3840 passes. A rejected image is
                    // neither copied nor assigned.
                    if (bi.PixelWidth > 3840 || bi.PixelHeight > 3840)
                    {
                        MessageBox.Show($"{meltaRo.Resources.StringTable.MB_FAIL_TO_UPDATE_PICTURE}\r\n\r\nWidth:{bi.PixelWidth}, Height:{bi.PixelHeight}", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // 복사
                    string strDestName = ofd.FileName;
                    // strDestName holds the chosen source path and strFileName the target.
                    // Choosing D:\art\logo.png gives Path.Combine(App.ResourceFolder,
                    // RS_RESOURCE_FOLDER, "logo.png"). Only the file name is kept, so same-named
                    // files from different folders land on the same target, which the prompt below
                    // handles.
                    string strFileName = Path.Combine(App.ResourceFolder, meltaRo.Resources.StringTable.RS_RESOURCE_FOLDER, Path.GetFileName(ofd.FileName));
                    if (File.Exists(strFileName))
                    {
                        // Picking a file that already sits in the resource folder makes source and
                        // target the same string; nothing is copied and only the name is shown.
                        if (strDestName == strFileName)
                        {
                            ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                        }
                        else
                        {
                            // The format arguments are the target path, the source path and the
                            // resource subfolder name, in that order.
                            System.Windows.MessageBoxResult res = MessageBox.Show(
                                string.Format(meltaRo.Resources.StringTable.LOG_VERIFY_OVERWRITE_FILE,
                                strFileName, strDestName, meltaRo.Resources.StringTable.RS_RESOURCE_FOLDER), App.Title, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);
                            if (res == System.Windows.MessageBoxResult.Yes)
                            {
                                // This branch calls File.Copy directly rather than
                                // CopyResourceFile, so a failure throws to the catch below, which
                                // reports it and returns before any element is updated.
                                File.Copy(strDestName, strFileName, true);
                                ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                            }
                            if (res == System.Windows.MessageBoxResult.No)
                            {
                                continue;
                            }
                            if (res == System.Windows.MessageBoxResult.Cancel)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Without the overwrite flag File.Copy would throw on an existing target,
                        // but this branch runs only after File.Exists was false.
                        File.Copy(strDestName, strFileName);
                        ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                    }

                    // Each type test is checked in turn. PageData writes to currentPage; the other
                    // types map the combo's selected ElementList entry to its ElementID, then to
                    // an index in the matching list through its Find*Index method.
                    if (PropertyElement.SelectedObject is PageData)
                    {
                        currentPage.PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is ButtonData)
                    {
                        int intButtonIndex = FindButtonIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        ButtonList[intButtonIndex].PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is PictureData)
                    {
                        int intPictureIndex = FindPictureIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        PictureList[intPictureIndex].PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is TextBlockData)
                    {
                        int intTextBlockIndex = FindTextBlockIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        TextBlockList[intTextBlockIndex].PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is WebData)
                    {
                        int intWebIndex = FindWebIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        WebList[intWebIndex].PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is PdfData)
                    {
                        int intPdfIndex = FindPdfIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        PdfList[intPdfIndex].PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is FlashData)
                    {
                        int intFlashIndex = FindFlashIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        FlashList[intFlashIndex].PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is GifData)
                    {
                        int intGifIndex = FindGifIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        GifList[intGifIndex].PictureFileName = ofd.SafeFileName;
                    }
                    if (PropertyElement.SelectedObject is MessageBoardData)
                    {
                        int intMessageBoardIndex = FindMessageBoardIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                        MessageBoardList[intMessageBoardIndex].PictureFileName = ofd.SafeFileName;
                    }
                    // This runs only after the file is in place and the selected element's
                    // PictureFileName has been set.
                    ApplyElementBackgrounds(ofd.SafeFileName);
                }
                catch (Exception ex)
                {
                    // Errors from loading, size checking, copying or updating the element all land
                    // here and are reported with the exception message.
                    MessageBox.Show($"{meltaRo.Resources.StringTable.LOG_ERR_RESEIVED}\r\n{ex.Message}", App.Title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                }
                // A completed pass, whether it succeeded or failed, always ends here; only the No
                // answer goes round the loop again.
                return;
            }
        }


        // [ RICH TEXT DRAW ]

        private void OnTextBlockFileClick(object sender, RoutedEventArgs e)
        {
            // This works like the picture picker, without the size check, with the target folder
            // "rtf", and with copies made through CopyResourceFile so that a failed copy returns
            // before the text block is touched.
            while (true)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Select a RichText document";
                ofd.InitialDirectory = App.LatestRtfFolder;
                ofd.DefaultExt = ".rtf";
                ofd.Filter = "RichText document (*.rtf)|*.rtf";
                if (ofd.ShowDialog() == false) return;
                App.LatestRtfFolder = Path.GetDirectoryName(ofd.FileName);

                // 복사
                string strDestName = ofd.FileName;
                // For example, choosing notes.rtf from any folder targets
                // Path.Combine(App.ResourceFolder, "rtf", "notes.rtf").
                string strFileName = Path.Combine(App.ResourceFolder, "rtf", Path.GetFileName(ofd.FileName));
                if (File.Exists(strFileName))
                {
                    if (strDestName == strFileName)
                    {
                        ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                    }
                    else
                    {
                        System.Windows.MessageBoxResult res = MessageBox.Show(
                            string.Format(meltaRo.Resources.StringTable.LOG_VERIFY_OVERWRITE_FILE,
                            strFileName, strDestName, "rtf"), App.Title, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);
                        if (res == System.Windows.MessageBoxResult.Yes)
                        {
                            // CopyResourceFile has already shown the error when it answers false,
                            // so returning leaves RtfFileName and the page flag unchanged.
                            if (!CopyResourceFile(strDestName, strFileName, true))
                                return;
                            ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                        }
                        if (res == System.Windows.MessageBoxResult.No)
                        {
                            continue;
                        }
                        if (res == System.Windows.MessageBoxResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (!CopyResourceFile(strDestName, strFileName, false))
                        return;
                    ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                }

                // The selected element is assumed to be a text block: its ElementID is looked up
                // in TextBlockList, then the new name is stored and its content reloaded.
                int intTextBlockIndex = FindTextBlockIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                TextBlockList[intTextBlockIndex].RtfFileName = ofd.SafeFileName;
                LoadTextBlockContent(ofd.SafeFileName);
                // The page is flagged as changed only on this successful path, after the content
                // has been reloaded.
                mblnPageDataChanged = true;
                return;
            }
        }


        // [ PDF DRAW ]

        private void OnPdfFileSelectClick(object sender, RoutedEventArgs e)
        {
            while (true)
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Select a PDF file";
                // This picker reads and writes App.LatestRtfFolder, the same folder setting as the
                // RTF picker, so both open wherever either was last used.
                ofd.InitialDirectory = App.LatestRtfFolder;
                ofd.DefaultExt = ".pdf";
                ofd.Filter = "PDF files (*.pdf)|*.pdf";
                if (ofd.ShowDialog() == false) return;
                App.LatestRtfFolder = Path.GetDirectoryName(ofd.FileName);

                // 복사
                string strDestName = ofd.FileName;
                string strFileName = Path.Combine(App.ResourceFolder, "pdf", Path.GetFileName(ofd.FileName));
                if (File.Exists(strFileName))
                {
                    if (strDestName == strFileName)
                    {
                        ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                    }
                    else
                    {
                        System.Windows.MessageBoxResult res = MessageBox.Show(
                            string.Format(meltaRo.Resources.StringTable.LOG_VERIFY_OVERWRITE_FILE,
                            strFileName, strDestName, "pdf"), App.Title, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question);
                        if (res == System.Windows.MessageBoxResult.Yes)
                        {
                            // RefreshPdfViewers runs before the copy, so it has already run even
                            // if the copy then fails and the handler returns.
                            RefreshPdfViewers(ofd.SafeFileName);
                            if (!CopyResourceFile(strDestName, strFileName, true))
                                return;
                            ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                        }
                        if (res == System.Windows.MessageBoxResult.No)
                        {
                            continue;
                        }
                        if (res == System.Windows.MessageBoxResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (!CopyResourceFile(strDestName, strFileName, false))
                        return;
                    ((DevExpress.Xpf.Editors.TextEdit)sender).Text = ofd.SafeFileName;
                }

                // As with text blocks, the selected element is looked up in PdfList by its
                // ElementID before the new name is stored.
                int intPdfIndex = FindPdfIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                PdfList[intPdfIndex].PdfFileName = ofd.SafeFileName;
                ProcessUpdatePdf pfn = new ProcessUpdatePdf(RefreshPdfViewer);
                // BeginInvoke at Background priority queues RefreshPdfViewer with the file name
                // instead of calling it now; it runs after this handler returns and
                // higher-priority dispatcher work is done, so mblnPageDataChanged is already set
                // by then.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, pfn, ofd.SafeFileName);
                mblnPageDataChanged = true;
                return;
            }
        }

    }
}
