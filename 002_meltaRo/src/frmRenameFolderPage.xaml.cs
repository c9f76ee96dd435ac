/*
 * Runs a dialog for naming a folder page. DoSetName can prefill the box, and OK sends the typed
 * text to the owning MainWindow through DoSetFolderPageName, then closes. Owner must be a
 * MainWindow, or OK throws an InvalidCastException.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmRenameFolderPage.xaml
    /// </summary>
    public partial class frmRenameFolderPage : Window
    {
        public frmRenameFolderPage()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (txtName.Text == null)
            {
                MessageBox.Show("Enter the page name.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                txtName.Focus();
                return;
            }

            // Whitespace-only input is rejected, but an accepted name is passed on untrimmed.
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter the page name.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                txtName.Focus();
                return;
            }
            ((MainWindow)this.Owner).DoSetFolderPageName(txtName.Text);
            this.Close();
        }
        /// <summary>
        /// Replaces the box's text; nothing is checked until OK is clicked.
        /// </summary>
        public void DoSetName(string strName)
        {
            txtName.Text = strName;
        }
    }
}
