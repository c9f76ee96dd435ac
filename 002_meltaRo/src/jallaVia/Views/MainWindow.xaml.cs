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

        private void CanExecutePageTreeSelection(object e, CanExecuteRoutedEventArgs o)
        {
            if (treePage.SelectedItem != null && GetFolderPageType(treePage.SelectedItem as FolderPageData) != FolderPageTypes.Folder)
            {
                o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteSelectedPage(object e, CanExecuteRoutedEventArgs o)
        {
            if (treePage.SelectedItem != null && GetFolderPageType(treePage.SelectedItem as FolderPageData) == FolderPageTypes.Page)
            {
                o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteSelectedPageCommand(object e, CanExecuteRoutedEventArgs o)
        {
            if (treePage.SelectedItem != null && GetFolderPageType(treePage.SelectedItem as FolderPageData) == FolderPageTypes.Page)
            {
                o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteAfterRetries(object e, CanExecuteRoutedEventArgs o)
        {
            if (selectedIndex > 0)
            {
                o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        // 원소 관련 ==============================

        private void CanExecuteElementTypeCommand(object e, CanExecuteRoutedEventArgs o)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes z = ElementList[cmbElement.SelectedIndex].ElementType;
                if (z == ElementTypes.Title || z == ElementTypes.Folder || z == ElementTypes.Page)
                    o.CanExecute = false;
                else
                    o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteElementListPages(object e, CanExecuteRoutedEventArgs o)
        {
            bool blnHasPage = false;

            for (int i = 0; i < ElementList.Count; i++)
            {
                if (ElementList[i].ElementType == ElementTypes.Page)
                {
                    blnHasPage = true;
                    break;
                }
            }

            if (blnHasPage)
                o.CanExecute = HasClipboardData(oMyDataBinding);
            else
                o.CanExecute = false;
        }

        private void CanExecuteSelectedElementFolder(object e, CanExecuteRoutedEventArgs o)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes z = ElementList[cmbElement.SelectedIndex].ElementType;
                if (z == ElementTypes.Title || z == ElementTypes.Folder || z == ElementTypes.Page)
                    o.CanExecute = false;
                else
                    o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteSelectedElementPage(object e, CanExecuteRoutedEventArgs o)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes z = ElementList[cmbElement.SelectedIndex].ElementType;
                if (z == ElementTypes.Title || z == ElementTypes.Folder || z == ElementTypes.Page)
                    o.CanExecute = false;
                else
                    o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteElementSelectionState(object e, CanExecuteRoutedEventArgs o)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes z = ElementList[cmbElement.SelectedIndex].ElementType;
                if (z == ElementTypes.Title || z == ElementTypes.Folder || z == ElementTypes.Page)
                    o.CanExecute = false;
                else
                    o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteElementEdit(object e, CanExecuteRoutedEventArgs o)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes z = ElementList[cmbElement.SelectedIndex].ElementType;
                if (z == ElementTypes.Title || z == ElementTypes.Folder || z == ElementTypes.Page)
                    o.CanExecute = false;
                else
                    o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        private void CanExecuteElementRemove(object e, CanExecuteRoutedEventArgs o)
        {
            if (cmbElement.SelectedIndex >= 0)
            {
                ElementTypes z = ElementList[cmbElement.SelectedIndex].ElementType;
                if (z == ElementTypes.Title || z == ElementTypes.Folder || z == ElementTypes.Page)
                    o.CanExecute = false;
                else
                    o.CanExecute = true;
            }
            else
                o.CanExecute = false;
        }

        #endregion Canexecute

        #region MainMenu ==================================================

        private void RunPrimaryMenuCommand(object e, ItemClickEventArgs o)
        {
            Close();
        }

        private void ShowLayoutPanel(object e, ItemClickEventArgs o)
        {
            if (ConfirmSaveChanges() == MessageBoxResult.Cancel)
                return;

            if (CreateNewProject())
            {
                dockLayoutManager.Visibility = System.Windows.Visibility.Visible;
                SetProjectOpened(oMyDataBinding, true);
            }
        }

        private void OpenProjectFromDialog(object sender, ItemClickEventArgs o)
        {
            if (ConfirmSaveChanges() == MessageBoxResult.Cancel)
                return;

            string _strInputFilePath = "";

            OpenFileDialog _oFileDialog = new OpenFileDialog();
            _oFileDialog.Title = "Open Project";
            _oFileDialog.InitialDirectory = App.LatestProjectFolder;
            _oFileDialog.DefaultExt = Strings._83748;
            _oFileDialog.Filter = Strings._83760;

            if (_oFileDialog.ShowDialog() == false)
                return;

            _strInputFilePath = _oFileDialog.FileName;
            DoCloseProject();
            DoOpenProject(_strInputFilePath);
        }

        private void InvokeMenuItemAction(object e, ItemClickEventArgs o)
        {
            SaveChanges();
        }

        private void PublishProjectItem(object e, ItemClickEventArgs o)
        {
            if (mblnProjectDataChanged == true || mblnPageDataChanged == true)
            {
                MessageBox.Show("데이터를 Publish하려면 먼저 저장해주세요.", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            frmPublish _oDialog = new frmPublish();
            _oDialog.Owner = this;
            _oDialog.ShowDialog();
        }

        private void ShowSetPasswordDialog(object e, ItemClickEventArgs o)
        {
            frmSetPassword _oDialog = new frmSetPassword();
            _oDialog.Owner = this;
            _oDialog.ShowDialog();
        }

        #region About ==================================================

        private void OpenHelpDocument(object e, ItemClickEventArgs o)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch
            {
            }
        }

        private void OpenSupportPage(object e, ItemClickEventArgs o)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/support");
        }

        #endregion About
        #endregion MainMenu
    }
}
