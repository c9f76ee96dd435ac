/*
 * Decides which routed commands are enabled in the main window and handles the file and help menu
 * clicks. The CanExecute handlers only read state: the page tree's selected item, the element
 * combo's selected index into ElementList, the selectedIndex field and the clipboard flag, then
 * set e.CanExecute. Menu handlers that replace the current project first call ConfirmSaveChanges
 * and stop on Cancel. Opening a project closes the current one only after a file has been chosen,
 * and publishing is refused while project or page changes are unsaved.
 */
using System.Drawing;
using System.Windows;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Input;
using System.Management;
using System.Windows.Media;
using FontFamily = System.Windows.Media.FontFamily;
using System.Windows.Media.Animation;
using DevExpress.Xpf.Editors;
using System.Windows.Threading;
using System.Timers;
using WpfAnimatedGif;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Bars;
using Microsoft.Win32;

using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.LayoutControl;
using meltaRo.DataClass;

namespace meltaRo
{
    public partial class MainWindow : Window
    {
        #region Canexecute ==================================================

        /// <summary>
        /// Enabled for any selected tree node whose type is not Folder, so types other than Page
        /// also pass; with nothing selected it is disabled.
        /// </summary>
        private void CanExecutePageTreeSelection(object sender, CanExecuteRoutedEventArgs e)
        {
            if (treePage.SelectedItem != null && GetFolderPageType(treePage.SelectedItem as FolderPageData) != FolderPageTypes.Folder)
            {
                e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Stricter than the handler above: only a node whose type is exactly Page enables the
        /// command.
        /// </summary>
        private void CanExecuteSelectedPage(object sender, CanExecuteRoutedEventArgs e)
        {
            if (treePage.SelectedItem != null && GetFolderPageType(treePage.SelectedItem as FolderPageData) == FolderPageTypes.Page)
            {
                e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Same rule as CanExecuteSelectedPage: enabled only when the selected tree node is a Page.
        /// </summary>
        private void CanExecuteSelectedPageCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            if (treePage.SelectedItem != null && GetFolderPageType(treePage.SelectedItem as FolderPageData) == FolderPageTypes.Page)
            {
                e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Index 0 counts as disabled, so for example selectedIndex 0 gives false and 1 gives true.
        /// </summary>
        private void CanExecuteAfterRetries(object sender, CanExecuteRoutedEventArgs e)
        {
            if (selectedIndex > 0)
            {
                e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        // 원소 관련 ==============================

        private void CanExecuteElementTypeCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            // A SelectedIndex of -1 means no element is chosen. The index is then used directly as
            // a position in ElementList, so the combo's items must stay in the same order as that
            // list.
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes elementType = ElementList[cmbElement.SelectedIndex].ElementType;
                // Title, Folder and Page entries are structural and never enable the command;
                // every other element type does.
                if (elementType == ElementTypes.Title || elementType == ElementTypes.Folder || elementType == ElementTypes.Page)
                    e.CanExecute = false;
                else
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Enabled only when ElementList holds at least one Page element and the clipboard check on
        /// oMyDataBinding also passes; an empty list disables it.
        /// </summary>
        private void CanExecuteElementListPages(object sender, CanExecuteRoutedEventArgs e)
        {
            bool blnHasPage = false;

            // The scan stops at the first Page found, so its cost depends only on where the first
            // page sits.
            for (int i = 0; i < ElementList.Count; i++)
            {
                if (ElementList[i].ElementType == ElementTypes.Page)
                {
                    blnHasPage = true;
                    break;
                }
            }

            if (blnHasPage)
                e.CanExecute = HasClipboardData(oMyDataBinding);
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Uses the same rule as the other element handlers: a selected element that is not Title,
        /// Folder or Page.
        /// </summary>
        private void CanExecuteSelectedElementFolder(object sender, CanExecuteRoutedEventArgs e)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes elementType = ElementList[cmbElement.SelectedIndex].ElementType;
                if (elementType == ElementTypes.Title || elementType == ElementTypes.Folder || elementType == ElementTypes.Page)
                    e.CanExecute = false;
                else
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Same selection rule as CanExecuteElementTypeCommand, applied to a different command.
        /// </summary>
        private void CanExecuteSelectedElementPage(object sender, CanExecuteRoutedEventArgs e)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes elementType = ElementList[cmbElement.SelectedIndex].ElementType;
                if (elementType == ElementTypes.Title || elementType == ElementTypes.Folder || elementType == ElementTypes.Page)
                    e.CanExecute = false;
                else
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Same selection rule again; a change to the excluded types has to be made in each of
        /// these handlers.
        /// </summary>
        private void CanExecuteElementSelectionState(object sender, CanExecuteRoutedEventArgs e)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes elementType = ElementList[cmbElement.SelectedIndex].ElementType;
                if (elementType == ElementTypes.Title || elementType == ElementTypes.Folder || elementType == ElementTypes.Page)
                    e.CanExecute = false;
                else
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Editing is offered only for ordinary elements, never for Title, Folder or Page entries.
        /// </summary>
        private void CanExecuteElementEdit(object sender, CanExecuteRoutedEventArgs e)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes elementType = ElementList[cmbElement.SelectedIndex].ElementType;
                if (elementType == ElementTypes.Title || elementType == ElementTypes.Folder || elementType == ElementTypes.Page)
                    e.CanExecute = false;
                else
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        /// <summary>
        /// Removal follows the same exclusion, so Title, Folder and Page entries cannot be removed
        /// through this command.
        /// </summary>
        private void CanExecuteElementRemove(object sender, CanExecuteRoutedEventArgs e)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes elementType = ElementList[cmbElement.SelectedIndex].ElementType;
                if (elementType == ElementTypes.Title || elementType == ElementTypes.Folder || elementType == ElementTypes.Page)
                    e.CanExecute = false;
                else
                    e.CanExecute = true;
            }
            else
                e.CanExecute = false;
        }

        #endregion Canexecute

        #region MainMenu ==================================================

        /// <summary>
        /// Closes the main window, which starts the window's normal closing sequence.
        /// </summary>
        private void RunPrimaryMenuCommand(object sender, ItemClickEventArgs e)
        {
            Close();
        }

        private void ShowLayoutPanel(object sender, ItemClickEventArgs e)
        {
            // Cancel in the save prompt leaves the current project untouched.
            if (ConfirmSaveChanges() == MessageBoxResult.Cancel)
                return;

            // The layout is shown and the project marked as opened only when CreateNewProject
            // reports success; otherwise the window stays as it was.
            if (CreateNewProject())
            {
                dockLayoutManager.Visibility = System.Windows.Visibility.Visible;
                SetProjectOpened(oMyDataBinding, true);
            }
        }

        private void OpenProjectFromDialog(object sender, ItemClickEventArgs e)
        {
            if (ConfirmSaveChanges() == MessageBoxResult.Cancel)
                return;

            string _strInputFilePath = "";

            OpenFileDialog _oFileDialog = new OpenFileDialog();
            _oFileDialog.Title = "Open Project";
            // The dialog starts in the most recently used project folder kept on App.
            _oFileDialog.InitialDirectory = App.LatestProjectFolder;
            _oFileDialog.DefaultExt = Strings._83748;
            _oFileDialog.Filter = Strings._83760;

            // A cancelled dialog returns before DoCloseProject, so the project that is open now
            // stays open.
            if (_oFileDialog.ShowDialog() == false)
                return;

            _strInputFilePath = _oFileDialog.FileName;
            // The current project is closed before the new file is loaded, so state from the two
            // projects never mixes.
            DoCloseProject();
            DoOpenProject(_strInputFilePath);
        }

        private void InvokeMenuItemAction(object sender, ItemClickEventArgs e)
        {
            SaveChanges();
        }

        private void PublishProjectItem(object sender, ItemClickEventArgs e)
        {
            // Either unsaved flag blocks publishing; the message asks the user to save before
            // publishing.
            if (mblnProjectDataChanged == true || mblnPageDataChanged == true)
            {
                MessageBox.Show("데이터를 Publish하려면 먼저 저장해주세요.", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Owner is set so the modal dialog stays tied to the main window.
            frmPublish _oDialog = new frmPublish();
            _oDialog.Owner = this;
            _oDialog.ShowDialog();
        }

        /// <summary>
        /// Shows the password dialog as a modal child of the main window, with no check on the
        /// project state first.
        /// </summary>
        private void ShowSetPasswordDialog(object sender, ItemClickEventArgs e)
        {
            frmSetPassword _oDialog = new frmSetPassword();
            _oDialog.Owner = this;
            _oDialog.ShowDialog();
        }

        #region About ==================================================

        private void OpenHelpDocument(object sender, ItemClickEventArgs e)
        {
            // Any failure to start the browser is swallowed, so the click then does nothing.
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the support page with the system's default handler for the address.
        /// </summary>
        private void OpenSupportPage(object sender, ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/support");
        }

        #endregion About
        #endregion MainMenu
    }
}
