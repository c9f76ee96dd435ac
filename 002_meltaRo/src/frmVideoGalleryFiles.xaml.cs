/*
 * Lets the user edit the ordered list of video files for one gallery module. Added files are
 * copied into the "video" subfolder of App.ResourceFolder, and each entry's FileOrder is kept as
 * 1..Count. Adding, deleting and moving change the list held in Files, which the grid shows from
 * Window_Loaded on. The owner must be a MainWindow, and it should call DoSetGalleryFiles and set
 * mintVideoGalleryModuleIndex before showing the window. On closing, any changed list is handed
 * back to the owner's DoSetVideoGalleryFiles together with that index.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace meltaRo
{

    public partial class frmVideoGalleryFiles
    {
        public static RoutedCommand DeleteCmd = new RoutedCommand();
        public static RoutedCommand MoveUpCmd = new RoutedCommand();
        public static RoutedCommand MoveDownCmd = new RoutedCommand();
        /// <summary>
        /// Set by every add, delete and move, so an unchanged list is never passed back to the
        /// owner.
        /// </summary>
        bool mblnChanged = false;
        public int mintVideoGalleryModuleIndex;
        /// <summary>
        /// List&lt;T&gt; raises no change notifications, so each edit is followed by
        /// gridGalleryFiles.RefreshData().
        /// </summary>
        List<DataClass.GalleryFileData> Files;
        
        public frmVideoGalleryFiles()
        {
            InitializeComponent();
            Files = new List<DataClass.GalleryFileData> ();
        }

        private void cmdRemove_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = gridGalleryFiles.SelectedItem != null;
        }

        private void cmdUp_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Up is enabled only below the first row. This guard keeps the Insert index in
            // cmdMoveUp_Click from going below zero.
            if (gridGalleryFiles.SelectedItem == null) { e.CanExecute = false; } else { e.CanExecute = (((DataClass.GalleryFileData)gridGalleryFiles.SelectedItem).FileOrder > 1); }
        }

        private void cmdDown_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Down is enabled only above the last row, relying on FileOrder running 1..Count so
            // that the Insert in cmdMoveDown_Click stays in range.
            if (gridGalleryFiles.SelectedItem == null) { e.CanExecute = false; } else { e.CanExecute = (((DataClass.GalleryFileData)gridGalleryFiles.SelectedItem).FileOrder < Files.Count); }
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            string FileName = "";
            string Source = "";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = Properties.Resources.ResourceManager.GetString("LocalDisk");
            dlg.InitialDirectory = App.LatestVideoFolder;
            dlg.DefaultExt = "";
            dlg.Filter = "";
            dlg.Multiselect = true;
            bool? result = dlg.ShowDialog();
            // A null result passes this test as well as true.
            if (result != false)
            {
                App.LatestVideoFolder = System.IO.Path.GetDirectoryName(dlg.FileName);
                Mouse.OverrideCursor = Cursors.Wait;
                foreach (string filename in dlg.FileNames)
                {
                    Source = filename;
                    FileName = System.IO.Path.GetFileName(Source);
                    string Target = App.ResourceFolder + "\\video\\" + FileName;
                    if (!System.IO.File.Exists(Target))
                    { System.IO.File.Copy(Source, Target); }
                    else if (!App.IsSameFile(Source, Target))
                    {
                        System.Windows.MessageBoxResult MsgResult = System.Windows.MessageBox.Show(Properties.Resources.ResourceManager.GetString("QUESTIONCOPYFILE") + FileName + Properties.Resources.ResourceManager.GetString("EXISTSOVER"), App.Title, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question);
                        if (MsgResult == System.Windows.MessageBoxResult.Yes)
                        { System.IO.File.Copy(Source, Target, true); }
                        if (MsgResult == System.Windows.MessageBoxResult.No)
                        { continue; }
                    }

                    // Appends at the next 1-based position: with 3 files present, the new one gets
                    // FileOrder 4.
                    Files.Add(new DataClass.GalleryFileData { FileName = FileName, FileOrder = Files.Count+1, ViewFile = Properties.Resources.ResourceManager.GetString("view") } );
                }
                gridGalleryFiles.RefreshData();
                Mouse.OverrideCursor = null;
                mblnChanged = true;
            }


        }

        public void DoSetGalleryFiles(List<DataClass.GalleryFileData> FileList)
        {
            Files.Clear();
            for (int i = 0; i < FileList.Count; i++)
            {
                Files.Add(FileList[i]);
                // The entries are the caller's own objects, so setting ViewFile here also changes
                // them in the list that was passed in.
                Files[i].ViewFile = Properties.Resources.ResourceManager.GetString("view");
            }
        }

        private void ReOrderGridView()
        {
            for (int i = 0; i < Files.Count; i++)
            {
                Files[i].FileOrder = i+1;
            }
            gridGalleryFiles.RefreshData();
            return;
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            if (gridGalleryFiles.SelectedItem == null) { System.Windows.MessageBox.Show("", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk); return; }
            MessageBoxResult Result = System.Windows.MessageBox.Show(Properties.Resources.ResourceManager.GetString("QUESTIONDELETECUSTOMERFILE"), App.Title, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (Result == System.Windows.MessageBoxResult.No) { return; }

            Files.Remove((DataClass.GalleryFileData)gridGalleryFiles.SelectedItem);
            // Closes the gap left by the removed entry: deleting order 2 of 1,2,3,4 turns the
            // remaining 1,3,4 into 1,2,3.
            ReOrderGridView();
            mblnChanged = true;
        }

        private void Ed_RequestNavigation(object sender, HyperlinkEditRequestNavigationEventArgs e)
        {
            if (gridGalleryFiles.SelectedItem == null) { return; }
            var Item = gridGalleryFiles.SelectedItem as DataClass.GalleryFileData;
            string Source = App.ResourceFolder + "\\video\\" + Item.FileName;
            if (!System.IO.File.Exists(Source)) { return; }
            // Hands the file path to the shell to open. A missing file is skipped with no message.
            System.Diagnostics.Process.Start(Source);
        }

        private void cmdMoveDown_Click(object sender, RoutedEventArgs e)
        {
            var Item = gridGalleryFiles.SelectedItem as DataClass.GalleryFileData;
            if (Item == null) { return; }
            // FileOrder is 1-based, so the item sits at index FileOrder-1. For FileOrder 2, it is
            // removed from index 1 and reinserted at index 2.
            Files.RemoveAt(Item.FileOrder - 1);
            Files.Insert(Item.FileOrder, Item);
            // Set before ReOrderGridView, while FileOrder still holds the old value, so this
            // equals the item's new zero-based index.
            tvGalleryFiles.FocusedRowHandle = Item.FileOrder;
            ReOrderGridView();
            mblnChanged = true;
        }

        private void cmdMoveUp_Click(object sender, RoutedEventArgs e)
        {
            var Item = gridGalleryFiles.SelectedItem as DataClass.GalleryFileData;
            if (Item == null) { return; }
            Files.RemoveAt(Item.FileOrder - 1);
            // For FileOrder 3, the item is removed from index 2 and reinserted at index 1. Its
            // FileOrder becomes 2 after renumbering.
            Files.Insert(Item.FileOrder - 2, Item);
            tvGalleryFiles.FocusedRowHandle = Item.FileOrder - 2;
            ReOrderGridView();
            mblnChanged = true;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Passes the same list object on, not a copy.
            if (mblnChanged) { ((MainWindow)this.Owner).DoSetVideoGalleryFiles(mintVideoGalleryModuleIndex, Files); }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid is bound once, and later edits change this same list in place.
            gridGalleryFiles.ItemsSource = Files;
        }
    }
}
