/*
 * Start window that saves whether it should appear at startup and shows one panel only under a
 * demo license. Each sample button builds a file path under the shared Common Documents folder. If
 * the file exists, the owning main window asks to save changes, closes the current project and
 * opens the sample, in that order. Hyperlinks open outside the application.
 */
using DevExpress.Xpf.PdfViewer;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.ComponentModel;
using DevExpress.Xpf.Core;

namespace meltaRo
{
    public partial class frmStartPage
    {
        public frmStartPage()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void frmStartPage_Closing(object sender, CancelEventArgs e)
        {
            // IsChecked is nullable, so an indeterminate (null) state is saved as false. Because
            // this runs on every close, including through cmdOK, the setting is always persisted.
            if (chkStartUp.IsChecked == true)
                Properties.Settings.Default.StartPage = true;
            else
                Properties.Settings.Default.StartPage = false;

            Properties.Settings.Default.Save();
        }

        private void frmStartPage_Loaded(object sender, RoutedEventArgs e)
        {
            if (Properties.Settings.Default.StartPage)
                chkStartUp.IsChecked = true;
            else
                chkStartUp.IsChecked = false;

            // Collapsed rather than hidden, so the panel takes no layout space unless the license
            // type is demo.
            if (App.LicenseType() == License_Type.LT_DEMO)
                lcIM.Visibility = System.Windows.Visibility.Visible;
            else
                lcIM.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void cmdSample1_Click(object sender, RoutedEventArgs e)
        {
            string path;

            path = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            // Appends a separator only when one is missing, so the relative file name always joins
            // as a proper path.
            if (path.Substring(path.Length - 1) != "\\")
                path += "\\";
            path += "ASIC Editor\\Sample Project.ssi";

            if (System.IO.File.Exists(path))
            {
                // Owner must be a MainWindow or the cast throws. Choosing Cancel at the save
                // prompt returns before anything is closed, leaving the current project and this
                // window open.
                MainWindow m = (MainWindow)this.Owner;
                if (m.ConfirmSaveChanges() == MessageBoxResult.Cancel)
                    return;
                m.DoCloseProject();
                m.DoOpenProject(path);

                Close();
            }
            else
                MessageBox.Show("Could not find: " + path, App.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void cmdSample2_Click(object sender, RoutedEventArgs e)
        {
            string path;

            path = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            if (path.Substring(path.Length - 1) != "\\")
                path += "\\";
            // Same flow as the first sample, but this file sits directly in the Common Documents
            // folder.
            path += "ASIC Editor.ssi";

            if (System.IO.File.Exists(path))
            {
                MainWindow m = (MainWindow)this.Owner;
                if (m.ConfirmSaveChanges() == MessageBoxResult.Cancel)
                    return;
                m.DoCloseProject();
                m.DoOpenProject(path);

                Close();
            }
            else
                MessageBox.Show("Could not find: " + path, App.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Hands the link to the shell. Setting Handled stops the framework from also
            // navigating itself.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
