/*
 * Runs a dialog that sends an entered activation code to a licensing web service and stores the
 * returned licence number locally. On OK, a code of at least five characters disables the button
 * and starts FnDownloadLicense, which makes two GET requests. The first response's text between
 * the last VALUE tags is passed to SaveLicenceNumber, which writes it with two other values into
 * an XML file under the user's application-data folder. The second request resends the code with
 * that number appended. The dialog then closes with DialogResult true, while Cancel closes it with
 * false.
 */
using System;
using System.Windows;
using System.IO;
using System.Net.Http;
using System.Xml;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmActivateHR.xaml
    /// </summary>
    public partial class frmActivateHR : Window
    {
        public frmActivateHR()
        {
                InitializeComponent();
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // The length test uses the untrimmed text, so surrounding spaces count toward the five
            // characters even though only the trimmed code is sent.
            if (txtActivationCode.Text.Length >= 5)
            {
                // Stops repeat clicks from starting another download while the requests are
                // awaited; nothing here enables the button again.
                cmdOK.IsEnabled = false;
                FnDownloadLicense();
            }
            else
            {
                MessageBox.Show("Please enter a valid activation code.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Being async void, the click handler returns at the first await, and this method closes
        /// the dialog itself once both requests complete.
        /// </summary>
        private async void FnDownloadLicense()
        {
            var httpClient = new HttpClient();

            String activationCode = txtActivationCode.Text.Trim();
            // Each request carries the current tick count as DT, so every URL differs.
            long tick = DateTime.Now.Ticks;
            string timestamp = tick.ToString();
            string sendTo = "http://activation.licensing.example/getLicense.aspx?SYSID=" + activationCode + "&DT=" + timestamp;
            var res = await httpClient.GetStringAsync(sendTo);

            httpClient.Dispose();

            string licenceNumber = "";
            // For "<A><VALUE>ABC123</VALUE></A>", start is 3 and end is 16, so Substring(10, 6)
            // yields "ABC123"; if the end tag is missing or comes first, licenceNumber stays
            // empty.
            int startSubstring =  res.LastIndexOf( "<VALUE>" );
            int endSubstring =  res.LastIndexOf("</VALUE>");

            if (endSubstring > startSubstring)
            {
                licenceNumber = res.Substring(startSubstring + 7, (endSubstring - startSubstring) - 7);
            }

            // Only values of five or more characters are saved; otherwise no file is written, but
            // the second request still runs.
            if (licenceNumber.Length > 4)
            {
                SaveLicenceNumber(licenceNumber);
            }

            // The LIC value is appended inside the SYSID part and may be empty; the second
            // response is not examined.
            activationCode = txtActivationCode.Text.Trim() + "&LIC=" + licenceNumber;
            tick = DateTime.Now.Ticks;
            timestamp = tick.ToString();
            sendTo = "http://activation.licensing.example/getLicense.aspx?SYSID=" + activationCode + "&DT=" + timestamp;
            httpClient = new HttpClient();
            res = await httpClient.GetStringAsync(sendTo);

            httpClient.Dispose();

            DialogResult = true;
            Close();
        }
        /// <summary>
        /// Returns true when the directory exists or was created; on failure it reports the error
        /// and returns false so the caller can stop.
        /// </summary>
        private bool EnsureDirectoryExists(string directory)
        {
            if (!Directory.Exists(directory))
            {
                try
                {
                    Directory.CreateDirectory(directory);
                }
                catch (Exception er)
                {
                    System.Windows.MessageBox.Show("Problem creating directory " + directory + Environment.NewLine + er.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            return true;
        }

        private void SaveLicenceNumber(string saveLicence)
        {
            String exPath = System.Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );

            // Ensures a trailing backslash so the folder and file names below join into a valid
            // path.
            if( exPath.Substring( exPath.Length - 1 ) != "\\" )
            {
                exPath += "\\";
            }

            if( !EnsureDirectoryExists( exPath + "meltaRo" ) )
            {
                return;
            }

            string doc = exPath + "meltaRo\\Licence.lic";

            FileInfo fileInfo = new FileInfo(doc);

            // Any earlier licence file is removed first; if removal fails, nothing is written.
            if( fileInfo.Exists )
            {
                try
                {
                    fileInfo.Delete();
                }
                catch( Exception ex )
                {
                    MessageBox.Show( "Problem removing" + Environment.NewLine + doc + Environment.NewLine + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation );
                    return;
                }
            }

            fileInfo = null;

            // Both the GetHardwareID result and the yyyyMMdd date pass through App.EncryptString
            // before being stored.
            string baseLicence = License.Status.GetHardwareID(true, true, false, false);
            baseLicence = App.EncryptString(baseLicence);

            string generationDate = string.Format("{0:yyyyMMdd}", DateTime.Now);
            generationDate = App.EncryptString(generationDate);

            // A null encoding makes XmlTextWriter write UTF-8 without an encoding declaration.
            XmlTextWriter xmlWriter = new XmlTextWriter(doc, null);
            
            xmlWriter.Formatting = System.Xml.Formatting.Indented;
            xmlWriter.WriteStartDocument(false);
            xmlWriter.WriteComment("Section");
            xmlWriter.WriteStartElement("LicenceInformation");
            xmlWriter.WriteElementString("Version", null, "V50");
            xmlWriter.WriteStartElement("Items");
            xmlWriter.WriteStartElement("Item");
            xmlWriter.WriteElementString("Name", "Activation Code");
            xmlWriter.WriteElementString("Value", saveLicence);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Item");
            xmlWriter.WriteElementString("Name", "Base Licence");
            xmlWriter.WriteElementString("Value", baseLicence);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("Item");
            xmlWriter.WriteElementString("Name", "Generation Date");
            xmlWriter.WriteElementString("Value", generationDate);
            xmlWriter.WriteEndElement();
            // Closes Items; the WriteEndElement below closes the LicenceInformation root.
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
            xmlWriter.Close();
        }
        
    }
}
