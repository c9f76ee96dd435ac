/*
 * Lets the user choose pages in a frmSelectPage dialog, either as the link target of the selected
 * button element or as the project's home or idle page. Each click handler opens the dialog
 * modally, owned by this window, with a flag that selects the mode. When the dialog returns true,
 * the handler reads the stored name back from ButtonList or currentProject into the clicked text
 * editor. The Do methods store an ID and name pair and raise a changed flag.
 */
using DevExpress.Xpf.Editors;
using System.Windows;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        #region 设置按键关联界面
        public void DoSetButtonLintToPage(int intLinkToPageID, string strLinkToPageName)
        {
            int intIndex;

            // The element picked in cmbElement gives the ElementID that locates its ButtonList
            // entry, so a selection must exist.
            intIndex = FindButtonIndex(ElementList[cmbElement.SelectedIndex].ElementID);
            ButtonList[intIndex].LinkToPageID = intLinkToPageID;
            ButtonList[intIndex].LinkToPageName = strLinkToPageName;

            // The page, not the project, is marked as changed.
            mblnPageDataChanged = true;
        }
        private void OnSelectButtonLinkPageClick(object sender, RoutedEventArgs e)
        {
            frmSelectPage f;
            bool? blnDialogResult;
            int intIndex;

            f = new frmSelectPage();
            f.Owner = this;
            f.blnSelectButtonLinkPage = true;
            // The current page's ID is handed to the dialog along with the button-link mode.
            f.mintPageID = currentPage.PageID;
            blnDialogResult = f.ShowDialog();
            if (blnDialogResult == true)
            {
                // The button is looked up again after the dialog closes, so the editor shows the
                // value stored in ButtonList.
                intIndex = FindButtonIndex(ElementList[cmbElement.SelectedIndex].ElementID);
                (sender as DevExpress.Xpf.Editors.TextEdit).Text = ButtonList[intIndex].LinkToPageName;
            }
        }
        #endregion

        #region 项目界面跳转
        private void OnSelectProjectHomePageClick(object sender, RoutedEventArgs e)
        {
            frmSelectPage f;
            bool? blnDialogResult;

            f = new frmSelectPage();
            f.Owner = this;
            f.blnSelectProjectHomePage = true;
            blnDialogResult = f.ShowDialog();
            if (blnDialogResult == true)
            {
                (sender as DevExpress.Xpf.Editors.TextEdit).Text = currentProject.HomePageName;
            }
        }
        private void OnSelectProjectIdlePageClick(object sender, RoutedEventArgs e)
        {
            frmSelectPage f;
            bool? blnDialogResult;

            f = new frmSelectPage();
            f.Owner = this;
            f.blnSelectProjectIdlePage = true;
            blnDialogResult = f.ShowDialog();


            // A false or null result leaves the editor text unchanged.
            if (blnDialogResult == true)
            {
                (sender as DevExpress.Xpf.Editors.TextEdit).Text = currentProject.IdlePageName;
            }
        }
        public void DoSetProjectHomePage(int intPageID, string strPageName)
        {
            currentProject.HomePageID = intPageID;
            currentProject.HomePageName = strPageName;
            // This marks project data as changed, unlike the page flag set for button links.
            mblnProjectDataChanged = true;
        }
        #endregion
    }
}
