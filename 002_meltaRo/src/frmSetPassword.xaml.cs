/*
 * Runs a dialog where a password is typed twice. OK sends it to the owning MainWindow's
 * DoSetPassword only when both boxes match, then closes.
 */
using System.Windows;
using System.Windows.Controls;


namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmSetPassword.xaml
    /// </summary>
    public partial class frmSetPassword : Window
    {
        public frmSetPassword()
        {
            InitializeComponent();
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Only equality is checked, so two empty boxes pass, while a mismatch keeps the dialog
            // open.
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                MessageBox.Show("Password does not Match the Confirm Password.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            ((MainWindow)this.Owner).DoSetPassword(txtPassword.Text);
            this.Close();
        }
    }
}
