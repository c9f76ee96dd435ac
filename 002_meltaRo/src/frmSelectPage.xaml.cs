/*
 * A modal dialog that lets the user pick a page from a tree and passes the chosen page's ID and
 * name back to the owning MainWindow. Before showing it, the caller sets one or more of the three
 * flags, and for button links also mintPageID. OK then calls the MainWindow setter that matches
 * each set flag. The tree is bound to the owner's tree source, and OK is enabled only while a
 * page, not a folder, is selected.
 */
using meltaRo.DataClass;
using System.Runtime.CompilerServices;
using System.Windows;
namespace meltaRo
{
    public partial class frmSelectPage : Window
    {
        public bool blnSelectButtonLinkPage;
        public bool blnSelectProjectHomePage;
        public bool blnSelectProjectIdlePage;
        /// <summary>
        /// Page ID that a button link may not target; the constructor sets it to -1.
        /// </summary>
        public int mintPageID;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmSelectPage()
        {
            InitializeComponent();
            mintPageID = -1;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns false, and none of the owner's setters run.
            DialogResult = false;
            Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            FolderPageData objFolderPageData;
            if (treePage.SelectedItem == null)
            {
                MessageBox.Show(ResourceStrings.GetString(75748), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            objFolderPageData = treePage.SelectedItem as FolderPageData;
            // OK repeats the page-type check itself, so it does not rely on the button's enabled
            // state.
            if (objFolderPageData.FolderPageType != FolderPageTypes.Page)
            {
                MessageBox.Show(ResourceStrings.GetString(75748), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // Owner must be a MainWindow, or this cast throws.
            var parent = (MainWindow)Owner;
            if (blnSelectButtonLinkPage)
            {
                // With mintPageID 7, choosing page 7 shows a message, and the dialog stays open.
                if (objFolderPageData.FolderPageID == mintPageID)
                {
                    MessageBox.Show(ResourceStrings.GetString(75768), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                parent.DoSetButtonLintToPage(objFolderPageData.FolderPageID, objFolderPageData.FolderPageName);
            }
            // These are separate checks, not else-if, so one choice can set several targets.
            if (blnSelectProjectHomePage)
            {
                parent.DoSetProjectHomePage(objFolderPageData.FolderPageID, objFolderPageData.FolderPageName);
            }
            if (blnSelectProjectIdlePage)
            {
                parent.DoSetProjectIdlePage(objFolderPageData.FolderPageID, objFolderPageData.FolderPageName);
            }
            DialogResult = true;
            Close();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void treePage_SelectedItemChanged(object sender, DevExpress.Xpf.Grid.SelectedItemChangedEventArgs e)
        {
            // A cleared selection leaves the OK button in its previous state.
            if (treePage.SelectedItem == null) return;
            if ((treePage.SelectedItem as FolderPageData).FolderPageType != FolderPageTypes.Page)
            {
                cmdOK.IsEnabled = false;
                return;
            }
            cmdOK.IsEnabled = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmSelectPage_Loaded(object sender, RoutedEventArgs e)
        {
            var parent = (MainWindow)Owner;
            // Both trees share the same source object.
            treePage.ItemsSource = parent.treePage.ItemsSource;
        }
    }
}
