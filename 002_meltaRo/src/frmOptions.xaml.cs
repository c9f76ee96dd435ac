/*
 * Dialog that edits the application-wide KeepAspectRatio flag held on App. On load the checkbox is
 * filled from App.KeepAspectRatio. OK writes the checkbox back to it and closes, while Cancel
 * closes without writing, so the setting stays unchanged.
 */
using System.Windows;
using System.Windows.Controls;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmOptions.xaml
    /// </summary>
    public partial class frmOptions : Window
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmOptions()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Value requires IsChecked to be non-null, so the checkbox must not be in its
            // indeterminate state.
            bool? result = chkKeepAspectRatio.IsChecked;
            App.KeepAspectRatio = result.Value;
            this.Close();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void frmOptions_Loaded(object sender, RoutedEventArgs e)
        {
            this.chkKeepAspectRatio.IsChecked = App.KeepAspectRatio;
        }
    }
}
