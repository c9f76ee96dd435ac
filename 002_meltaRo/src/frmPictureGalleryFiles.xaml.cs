/*
 * Runs a WPF dialog for editing a picture gallery's ordered file list, shown in a DevExpress grid
 * bound to GalleryFilesList. Adding files checks that each can be decoded as an image within 3840
 * pixels per side, copies it into the resource picture folder and appends it. Delete, move up and
 * move down edit the list in place, then doFillOrder renumbers FileOrder as 1-based positions. The
 * list is usually seeded through DoSetGalleryFiles before the window loads. On closing, any change
 * is passed back to the owning MainWindow under mintPictureGalleryModuleIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using System.Data.OleDb;
using Microsoft.Win32;

namespace meltaRo
{
	/// <summary>
	/// Interaction logic for frmPictureGalleryFiles.xaml
	/// </summary>
	public partial class frmPictureGalleryFiles : Window
	{
        /// <summary>
        /// Static commands shared across instances; their CanExecute handlers below enable the
        /// matching buttons.
        /// </summary>
        public static RoutedCommand DeleteCmd = new RoutedCommand();
        public static RoutedCommand MoveUpCmd = new RoutedCommand();
        public static RoutedCommand MoveDownCmd = new RoutedCommand();

        /// <summary>
        /// Set by every editing action and read in Window_Closing to decide whether the list is
        /// sent back to the owner.
        /// </summary>
        private bool DataChanged = false;
        
        public frmPictureGalleryFiles()
        {
            // The list must exist before InitializeComponent and before DoSetGalleryFiles, which
            // fills it; it is bound to the grid only in the Loaded handler.
            GalleryFilesList = new List<DataClass.GalleryFileData>();
            InitializeComponent();
        }

        #region private events
        private void Delete_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = gridGalleryFiles.SelectedItem != null;
        }

        private void MoveUp_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (gridGalleryFiles.SelectedItem != null)
            {
                // Order 1 is already first; allowing it would make cmdMoveUp_Click insert at index
                // -1.
                e.CanExecute = (((DataClass.GalleryFileData)gridGalleryFiles.SelectedItem).FileOrder > 1);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void MoveDown_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (gridGalleryFiles.SelectedItem != null)
            {
                // With 3 files the item with order 3 is last, so moving down is disabled; allowing
                // it would make cmdMoveDown_Click insert past the end.
                e.CanExecute = (((DataClass.GalleryFileData)gridGalleryFiles.SelectedItem).FileOrder < GalleryFilesList.Count);
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void cmdAdd_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = "Select image";
            openDialog.DefaultExt = "";
            openDialog.Filter = "All files (*.*)|*.*";
            openDialog.Multiselect = true;

            // The start folder is remembered in App.LatestPictureFolder and updated from the first
            // chosen file's directory, so the next add opens where the user last picked.
            openDialog.InitialDirectory = App.LatestPictureFolder;
            if (openDialog.ShowDialog() == false)
            {
                return;
            }
            App.LatestPictureFolder = System.IO.Path.GetDirectoryName(openDialog.FileName);
            Mouse.OverrideCursor = Cursors.Wait;

            string[] strFiles = openDialog.FileNames;
            for (int i = 0; i < strFiles.Length; i++)
            {
                string strSourceFile = strFiles[i];
                string file = System.IO.Path.GetFileName(strSourceFile);

                //Check image resolution, 3840 x 3840
                System.Windows.Media.Imaging.BitmapImage b = new System.Windows.Media.Imaging.BitmapImage();
                try
                {
                    b.BeginInit();
                    // OnLoad reads and decodes the whole file during EndInit, so unreadable files
                    // throw inside this try and the source file is not held open; IgnoreImageCache
                    // forces a fresh read instead of a cached copy.
                    b.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                    b.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreImageCache;
                    b.UriSource = new Uri(strSourceFile, UriKind.Absolute);
                    b.EndInit();
                }
                catch (Exception)
                {
                    MessageBox.Show("The selected file (" + strSourceFile + ") could not be read as an image.", App.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    continue;
                }

                // Either side over 3840 pixels rejects the file, e.g. 4000 x 2000 is skipped with
                // a warning while 3840 x 3840 passes.
                if (b.PixelWidth > 3840 || b.PixelHeight > 3840)
                {
                    MessageBox.Show("The selected image (" + strSourceFile + ") has higher resolution than the order limit: 3840 pixels x 0 pixels." + Environment.NewLine +
                    "Currently the picture resolution is " + b.PixelWidth.ToString() + " pixels x " + b.PixelHeight.ToString() + " pixels." + Environment.NewLine +
                    "Please consider resizing the picture.", App.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    continue;
                }

                string strTargetFile = App.ResourceFolder + "\\picture\\" + file;
                if (System.IO.File.Exists(strTargetFile))
                {
                    // When the existing target is the same file as the source, nothing is copied
                    // and the file is still added to the list.
                    if (!App.IsSameFile(strSourceFile, strTargetFile))
                    {
                        MessageBoxResult result = MessageBox.Show("The file " + file + " already exists. Do you want to replace it?", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Yes)
                        {
                            System.IO.File.Copy(strSourceFile, strTargetFile, true);
                        }
                        // Only No skips the file; after Yes the overwritten file is appended like
                        // a new one.
                        if (result == MessageBoxResult.No)
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    System.IO.File.Copy(strSourceFile, strTargetFile);
                }

                // Appending with Count + 1 keeps FileOrder equal to position + 1, which the move
                // and CanExecute handlers rely on.
                GalleryFilesList.Add(new DataClass.GalleryFileData() { FileName = file, FileOrder = GalleryFilesList.Count + 1, ViewFile = Properties.Resources.ResourceManager.GetString("view") });
            }
            gridGalleryFiles.RefreshData();
            Mouse.OverrideCursor = null;
            DataChanged = true;
        }

        public void DoSetGalleryFiles(List<DataClass.GalleryFileData> FileList)
        {
            // Replaces the current contents with the given items and sets each item's ViewFile to
            // the localized "view" text shown in the link column.
            GalleryFilesList.Clear();
            for (int i = 0; i < FileList.Count; i++)
            {
                GalleryFilesList.Add(FileList[i]);
                GalleryFilesList[i].ViewFile = Properties.Resources.ResourceManager.GetString("view");
            }
        }

        /// <summary>
        /// Restores the FileOrder = index + 1 rule after removals and reorders, then refreshes the
        /// grid so the new numbers show.
        /// </summary>
        private void doFillOrder()
        {
            for (int i = 0; i < GalleryFilesList.Count; i++)
            {
                GalleryFilesList[i].FileOrder = i + 1;
            }
            gridGalleryFiles.RefreshData();
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            if (gridGalleryFiles.SelectedItem == null)
            {
                MessageBox.Show("Please note that the changes will not be applied before you save the product!", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (MessageBox.Show("Do you want to delete the selected image file?", App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
            {
                return;
            }

            // Removing leaves a gap in FileOrder, so doFillOrder must run right after.
            GalleryFilesList.Remove((DataClass.GalleryFileData)gridGalleryFiles.SelectedItem);
            doFillOrder();
            DataChanged = true;
        }

        private void frmPictureGalleryFiles_Loaded(object sender, RoutedEventArgs e)
        {
            gridGalleryFiles.ItemsSource = GalleryFilesList;
        }
        /// <summary>
        /// Moves the selected item one place later: with FileOrder 2 it is removed from index 1
        /// and, in the now shorter list, inserted at index 2, giving order 3 after renumbering.
        /// </summary>
        private void cmdMoveDown_Click(object sender, RoutedEventArgs e)
        {
            if (gridGalleryFiles.SelectedItem == null)
            {
                return;
            }
            DataClass.GalleryFileData f = gridGalleryFiles.SelectedItem as DataClass.GalleryFileData;
            GalleryFilesList.RemoveAt(f.FileOrder - 1);
            GalleryFilesList.Insert(f.FileOrder, f);
            // f.FileOrder still holds the old 1-based order here, which equals the item's new list
            // index, so focus follows the moved row.
            tvGalleryFiles.FocusedRowHandle = f.FileOrder;
            doFillOrder();
            DataChanged = true;
        }

        /// <summary>
        /// Moves the selected item one place earlier: with FileOrder 3 it is removed from index 2
        /// and inserted at index 1, giving order 2 after renumbering.
        /// </summary>
        private void cmdMoveUp_Click(object sender, RoutedEventArgs e)
        {
            if (gridGalleryFiles.SelectedItem == null)
            {
                return;
            }
            DataClass.GalleryFileData f = gridGalleryFiles.SelectedItem as DataClass.GalleryFileData;
            GalleryFilesList.RemoveAt(f.FileOrder - 1);
            GalleryFilesList.Insert(f.FileOrder - 2, f);
            // Old order minus 2 is the item's new list index, so focus follows the moved row.
            tvGalleryFiles.FocusedRowHandle = f.FileOrder - 2;
            doFillOrder();
            DataChanged = true;
        }
        /// <summary>
        /// The cast requires the window's Owner to be a MainWindow; the caller must set
        /// mintPictureGalleryModuleIndex so the list is stored for the right module.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DataChanged == true)
            {
                ((MainWindow)this.Owner).DoSetPictureGalleryFiles(mintPictureGalleryModuleIndex, GalleryFilesList);
            }
        }

        /// <summary>
        /// Opens the selected row's file from the resource picture folder with its default program;
        /// it does nothing when no row is selected or the file is not on disk.
        /// </summary>
        private void Hyperlink_RequestNavigation(object sender, HyperlinkEditRequestNavigationEventArgs e)
        {
            DataClass.GalleryFileData f;
            if (gridGalleryFiles.SelectedItem == null)
            {
                return;
            }

            f = gridGalleryFiles.SelectedItem as DataClass.GalleryFileData;

            string s = App.ResourceFolder + "\\picture\\" + f.FileName;

            if (System.IO.File.Exists(s))
            {
                System.Diagnostics.Process.Start(s);
            }
        }

        #endregion

        #region public properties
        /// <summary>
        /// Index of the gallery module being edited, passed back unchanged when the window closes.
        /// </summary>
        public int mintPictureGalleryModuleIndex;
        private List<DataClass.GalleryFileData> GalleryFilesList;
        #endregion
    }
}
