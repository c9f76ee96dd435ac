/*
 * Builds the about window, showing the executing assembly's version and, for a licensed install, a
 * license line; clicking the image closes it.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace torleRio
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();

            string strVersion = string.Empty;

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            strVersion = ver.ToString();
            int iPos = strVersion.Length - 2;
            strVersion = strVersion.Substring(0, iPos);

            this.lblVersion.Content = "Version " + strVersion;

            // Otherwise the license label keeps the content set in the XAML.
            if (App.License() == LicenseType.Licensed)
            {
                this.lblLicense.Content = "torleRio is licensed to Brimedor University";
            }

        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

    }
}
