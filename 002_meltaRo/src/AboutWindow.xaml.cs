/*
 * Shows the assembly version and a license description in the about window, then closes the window
 * from its mouse-down handler. The constructor sets the version label and then writes the license
 * label, with the hire and HASP cases in the switch writing last.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();

            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            // create version number without the revision
            string ver = version.ToString(); ver = ver.Substring(0, ver.Length - 2);

            lblVersion.Content = "Version " + ver;

            if (App.LicenseType() == License_Type.OfflineWinLic)
                lblLicense.Content = "Licensed";

            if (App.LicenseType() == License_Type.Shareware)
            {
                if (App.Registered)
                {
                    // Activation codes longer than 20 characters get the "Registered Licensee"
                    // wording.
                    if (App.ActivationCode.Length > 20)
                        lblLicense.Content = "Registered Licensee";
                    else
                        lblLicense.Content = "Licensee";
                }
                else
                    lblLicense.Content = "Shareware Mode";
            }

            bool flag;
            String dateStr;
            int now, month;

            // License types not handled by the checks above or by this switch keep whatever label
            // text the window started with.
            switch (App.LicenseType())
            {
                case License_Type.Hire:
                    flag = false;

                    now = License.Status.GetTimeLimit();
                    month = License.Status.GetTimeUsed();
                    dateStr = "\nExpiery: " + month.ToString() + " " + now.ToString();

                    // A used-time value of 0, or one above the limit, replaces the expiry line
                    // with the expired notice.
                    if (month > now || month == 0)
                        dateStr = "\nLicense expired";

                    // look into activation license for the hire marker
                    if (App.ActivationLicense.Length > 30
                        && App.ActivationLicense.Substring(27, 1) == "H"
                        && App.LicenseHardwareID == License.Status.GetHardwareID(true, true, false, false)
                        && now >= month)
                        flag = true;

                    // The expiry or expired line is appended below whichever heading is chosen
                    // here.
                    if (flag)
                        lblLicense.Content = "Application in Demo Mode";
                    else
                        lblLicense.Content = "Hire License";

                    lblLicense.Content += dateStr;
                    break;

                case License_Type.HASP:
                    lblLicense.Content = "HASP License";
                    break;
            }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse press anywhere that reaches this handler dismisses the window.
            this.Close();
        }
    }
}
