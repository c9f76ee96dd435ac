/*
 * Shows the folders of the main window's folder list in a tree so the user can pick one as the
 * target for moving a page. The Refresh button appends a "TOP" root keyed "Project", then each
 * folder entry with its ParentID set to that key. Entries that are not folders are skipped. OK
 * needs a selected entry and hands its KeyID to the owning MainWindow's DoMovePageToFolder, so the
 * owner must be a MainWindow.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using CefSharp;
using CefSharp.Wpf;
using Microsoft.Win32;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmMovePageToFolder.xaml
    /// </summary>
    public partial class frmMovePageToFolder : Window
    {
        /// <summary>
        /// Backing list bound to the tree; entries nest by matching ParentID to another entry's
        /// KeyID.
        /// </summary>
        List<FolderPageData> folderPages = new List<FolderPageData>();
        public frmMovePageToFolder()
        {
            InitializeComponent();
            treePage.ItemsSource = folderPages;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Null when nothing is selected, which triggers the warning below.
            FolderPageData oSelectedPage = treePage.SelectedItem as FolderPageData; ;
            if (oSelectedPage == null)
            {
                MessageBox.Show("Please select a folder.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            (this.Owner as MainWindow).DoMovePageToFolder(oSelectedPage.KeyID);
            this.Close();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            //ใส่ Top Project ลงในรายการใหม่
            folderPages.Add(new FolderPageData() { KeyID = "Project", ParentID = "-10", FolderPageType = FolderPageTypes.Folder, FolderPageName = "TOP", FolderPageID = 0 });
            int iTotalList = MainWindow.FolderPageList.Count;

            for (int i = 0; i < iTotalList; i++)
            {
                //แสดงเฉพาะ Folder เท่านั้น
                if (MainWindow.FolderPageList[i].FolderPageType != FolderPageTypes.Folder)
                    continue;

                // Every folder gets ParentID "Project", so all folders sit one level under TOP.
                folderPages.Add(new FolderPageData()
                {
                    KeyID = MainWindow.FolderPageList[i].KeyID,
                    ParentID = "Project",
                    FolderPageType = FolderPageTypes.Folder,
                    FolderPageName = MainWindow.FolderPageList[i].FolderPageName,
                    FolderPageID = MainWindow.FolderPageList[i].FolderPageID
                });
            }
            // A plain List raises no change notifications, so the tree must be refreshed after the
            // additions.
            treePage.RefreshData();
            treeviewPage.ExpandAllNodes();
            // Focuses row handle 0 after the nodes are expanded.
            treeviewPage.FocusedRowHandle = 0;
        }
    }
}
