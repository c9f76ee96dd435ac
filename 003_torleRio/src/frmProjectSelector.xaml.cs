/*
 * Dialog for picking one project name. The caller fills the list through DoLoadProjects. OK copies
 * the selected name into App.ProjectFile and ends with DialogResult true, and Cancel ends with
 * false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace torleRio
{
    /// <summary>
    /// Interaction logic for frmProjectSelector.xaml
    /// </summary>
    public partial class frmProjectSelector : Window
    {
        public frmProjectSelector()
        {
            
            InitializeComponent();
        }

        

        /// <summary>
        /// Names are appended, so a second call lists them again. An empty array leaves nothing
        /// selected, and OK then only shows a prompt.
        /// </summary>
        public void DoLoadProjects(String[] strProjectNames)
        {
            // For each listed project
            for (int i = 0; i < strProjectNames.Length; i++)
            {
                // Add to project selector
                lstProject.Items.Add(strProjectNames[i]);
            }
            // Select the first project
            if (lstProject.Items.Count > 0)
            {
                lstProject.SelectedIndex = 0;
            }

        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (lstProject.SelectedIndex >= 0)
            {
                App.ProjectFile = lstProject.SelectedItem.ToString();
                // In a window opened with ShowDialog, this makes ShowDialog return true.
                DialogResult = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("Please select project first", App.Title, MessageBoxButton.OK, MessageBoxImage.Information);
                return;

            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
