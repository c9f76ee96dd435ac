/*
 * Dialog that collects a password and passes it to the owning MainWindow through DoEnterPassword,
 * then closes with a true result. Cancel closes with a false result and passes nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmPassword.xaml
    /// </summary>
    public partial class frmPassword : Window
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmPassword()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Owner must have been set to a MainWindow before the dialog is shown, or this cast
            // fails.
            MainWindow mainWindow = (MainWindow)this.Owner;
            mainWindow.DoEnterPassword(txtPassword.Text);
            this.DialogResult = true;
            this.Close();
        }

        void frmOptions_Loaded(object sender, RoutedEventArgs e)
        {
            // Putting focus in the password box lets the user type at once.
            this.txtPassword.Focus();
        }

    }
}
