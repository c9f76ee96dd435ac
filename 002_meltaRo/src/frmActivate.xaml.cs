/*
 * Runs the activation dialog, which licenses the program either online against an activation
 * server or offline from a license file the user picks. With the online option chosen, cmdOK_Click
 * checks the code and calls Activate. Activate sends the code, hardware ID, version and a tick
 * count as a query string, pulls the ReturnStatus element out of the reply and passes it to
 * saveOutput. saveOutput writes Activation.xml under the roaming application-data folder and then
 * calls confirmActivation, which reports the code and response back to the server. Offline
 * activation copies the chosen file into that same folder, and App.OfflineActivation records which
 * option was selected.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Win32;
using System.Xml;
using System.Windows;
using System.ComponentModel;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmActivate.xaml
    /// </summary>
    public partial class frmActivate : Window
    {
        //
        // ** CONSTRUCTOR **
        //
        public frmActivate()
        {
            Helpers.SetTheme(this);
            InitializeComponent();
        }

        //
        // OPTIONS
        //-------------------------------------
        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
           
            bool? l_bIsChecked = null;
            string l_strTempActivationCode = null, l_strLicenseFile = null;

            //
            // ONLINE ACTIVATION
            //--------------------------
            l_bIsChecked = optOnlineActivation.IsChecked;
            // IsChecked is a nullable bool, so .Value throws if the option ever reports null
            // rather than true or false.
            if (l_bIsChecked.Value)
            {
                // error checking
                l_strTempActivationCode = (txtActivationCode.Text).Trim();
                // A code under 20 characters or one lacking the text Filepath: is rejected before
                // any network call, so a 19-character code stops here and the dialog stays open.
                if (l_strTempActivationCode.Length < 20 || !l_strTempActivationCode.Contains("Filepath:"))
                {
                    MessageBox.Show("You must enter an activation code.", App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // send the activation request
                Activate();

                // Store the offline option state in the shared App flag, then close with a true
                // result.
                l_bIsChecked = optOfflineActivation.IsChecked;
                App.OfflineActivation = l_bIsChecked.Value;
                DialogResult = true;
                Close();
            }

            //
            // OFFLINE ACTIVATION
            //-------------------------
            l_bIsChecked = optOfflineActivation.IsChecked;
            if (l_bIsChecked.Value)
            {
                // create a dir for the license file
                l_strLicenseFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                // Add a backslash only when the folder path lacks one, so C:\Data becomes C:\Data\
                // and then C:\Data\Activation\ below.
                if (l_strLicenseFile.Substring(l_strLicenseFile.Length - 1) != "\\")
                    l_strLicenseFile = l_strLicenseFile + "\\";

                l_strLicenseFile = l_strLicenseFile + "Activation\\";

                // The Activation folder is created on first use and reused after that.
                if (!System.IO.Directory.Exists(l_strLicenseFile))
                    System.IO.Directory.CreateDirectory(l_strLicenseFile);

                l_strLicenseFile = l_strLicenseFile + "ActivationData.xml";

                // error checking
                if (txtLicenseFile.Text.Length <= 1 || !File.Exists(txtLicenseFile.Text))
                {
                    // Reached when the box holds at most one character or names no existing file;
                    // the dialog stays open so the user can browse again.
                    MessageBox.Show("No license file specified.", App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // save licence file to Activation folder
                try
                {
                    // Passing true as the overwrite argument replaces an ActivationData.xml left
                    // by an earlier offline activation.
                    File.Copy(txtLicenseFile.Text, l_strLicenseFile, true);
                }
                catch (IOException ex)
                {
                    // Only IOException is caught here; after the message the method goes on to set
                    // the flag and close with a true result.
                    MessageBox.Show(ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                l_bIsChecked = optOfflineActivation.IsChecked;
                App.OfflineActivation = l_bIsChecked.Value;
                DialogResult = true;
                Close();
            }
        }

        //
        // ACTIVATE
        //------------------------------------------
        private void Activate()
        {
            // Sends one activation request and reads the whole reply as text, keeping only the
            // last ReturnStatus element. An ERR status is shown and ends the method; any other
            // status goes to saveOutput, including an empty one when the tags are absent.
            string strActivationCode = null, strDeviceID = null, strVersion = "", strRequestData = null;
            WebRequest objRequest;
            HttpWebResponse objResponse;
            StreamReader objStream;
            string strResponse;
            DateTime activationDate;
            long createTime;

            // generate the request
            strActivationCode = txtActivationCode.Text.Trim().ToUpper();
            // The local time in ticks is sent as the Create value.
            activationDate = DateTime.Now;
            createTime = activationDate.Ticks;
            // Uses the same flags as Window_Loaded, so the server receives the ID the user sees in
            // txtHardwareID.
            strDeviceID = License.Status.GetHardwareID(true, true, false, false);
            strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            strVersion = strVersion.Substring(0, strVersion.Length - 2);
            strRequestData = "ActivationCode=" + strActivationCode
                                   + "&MachineName=" + strDeviceID
                                   + "&Version=" + strVersion
                                   + "&Create=" + createTime.ToString();

            // Create the request
            objRequest = WebRequest.Create("https://activate.example/Activation.aspx?" + strRequestData);
            // With Proxy set to null the request bypasses any configured proxy and connects
            // directly.
            objRequest.Proxy = null;
            // Send the current Windows user's default credentials in case the server asks for
            // them.
            objRequest.Credentials = CredentialCache.DefaultCredentials;
            objResponse = (HttpWebResponse)objRequest.GetResponse();

            // Get the response
            using (Stream stream = objResponse.GetResponseStream())
            {
                objStream = new StreamReader(stream);
                strResponse = objStream.ReadToEnd();

                objStream.Close();
                stream.Close();
            }

            objResponse.Close();
            int startTag;
            int endTag;
            string returnStatus = "";
            // LastIndexOf picks the final pair of tags when the reply holds more than one.
            startTag = strResponse.LastIndexOf("<ReturnStatus>");
            endTag = strResponse.LastIndexOf("</ReturnStatus>");
            if (endTag > startTag)
                returnStatus = strResponse.Substring(startTag + 14, endTag - startTag - 14);

            // A server error is a status that contains a pipe and starts with ERR; it is shown and
            // nothing is saved or confirmed.
            if (returnStatus.Contains("|") && returnStatus.Substring(0, 3) == "ERR")
            {
                // Drop the first five characters, so ERR| Invalid code displays as Invalid code.
                MessageBox.Show(returnStatus.Substring(5), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Save output to file
            saveOutput(strActivationCode, returnStatus);

        }

        //
        // Confirm the activation at the server
        //------------------
        private void confirmActivation(string activationResponse)
        {
            // Repeats Activate's request but appends the server response to the code after a pipe;
            // code ABC with response XYZ sends ActivationCode=ABC|XYZ. The reply body is read and
            // discarded.
            string strActivationCode = null, strDeviceID = null, strVersion = "", strRequestData = null;
            WebRequest objRequest;
            HttpWebResponse objResponse;
            StreamReader objStream;
            DateTime activationDate;
            long createTime;

            // The code is read again from the text box rather than passed in, so it matches what
            // Activate sent only if the box is unchanged.
            strActivationCode = txtActivationCode.Text.Trim().ToUpper() + "|" + activationResponse;
            activationDate = DateTime.Now;
            createTime = activationDate.Ticks;
            strDeviceID = License.Status.GetHardwareID(true, true, false, false);
            strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            strVersion = strVersion.Substring(0, strVersion.Length - 2);
            strRequestData = "ActivationCode=" + strActivationCode
                                   + "&MachineName=" + strDeviceID
                                   + "&Version=" + strVersion
                                   + "&Create=" + createTime.ToString();

            objRequest = WebRequest.Create("https://activate.example/Activation.aspx?" + strRequestData);
            objRequest.Proxy = null;
            objRequest.Credentials = CredentialCache.DefaultCredentials;
            objResponse = (HttpWebResponse)objRequest.GetResponse();

            using (Stream stream = objResponse.GetResponseStream())
            {
                objStream = new StreamReader(stream);
                // The body is read to the end but its content is not used.
                objStream.ReadToEnd();

                objStream.Close();
                stream.Close();
            }

            objResponse.Close();
        }


        //
        // Save Output to file
        //------------------
        private void saveOutput(string activationCode, string activationResponse)
        {
            // Writes the activation record to Activation.xml in the roaming Activation folder and
            // then triggers confirmActivation, so the server is only told after the file is
            // written.
            string filePath = "";
            FileInfo fi;
            string activationDate;

            filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (filePath.Substring(filePath.Length - 1) != "\\")
                filePath = filePath + "\\";

            filePath = filePath + "Activation\\";

            if(System.IO.Directory.Exists(filePath) == false)
            {
                System.IO.Directory.CreateDirectory(filePath);
            }

            filePath = filePath + "Activation.xml";

            fi = new FileInfo(filePath);
            // Any earlier file is removed first; if removal fails the method returns, skipping
            // both the write and the confirmation.
            if (fi.Exists)
            {
                try
                {
                    fi.Delete();
                }
                catch(System.Exception ex)
                {
                    MessageBox.Show("Cannot remove file: " + filePath + "\r\nError: " + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
            }
            fi = null;

            // A 14-digit local timestamp, year down to second, is encrypted before it is stored.
            activationDate = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
            activationDate = App.EncryptString(activationDate);

            // Generate XML doc
            XmlTextWriter objXML = new XmlTextWriter(filePath, null);
            objXML.Formatting = Formatting.Indented;
            objXML.WriteStartDocument(false);
            objXML.WriteComment("Automatically generated activation file.");

            objXML.WriteStartElement("ActivationInformation");
            objXML.WriteElementString("Generator", null, "Firmware Editor");
            objXML.WriteStartElement("Activations");

            // Each of the three ActivationInfo entries has the same shape, a Name of Code,
            // Response or Date followed by an ActivationCode value; only the response is stored
            // unencrypted.
            objXML.WriteStartElement("ActivationInfo");
            objXML.WriteElementString("Name", "Code");
            objXML.WriteElementString("ActivationCode", App.EncryptString(activationCode));
            objXML.WriteEndElement();

            objXML.WriteStartElement("ActivationInfo");
            objXML.WriteElementString("Name", "Response");
            objXML.WriteElementString("ActivationCode", activationResponse);
            objXML.WriteEndElement();

            objXML.WriteStartElement("ActivationInfo");
            objXML.WriteElementString("Name", "Date");
            objXML.WriteElementString("ActivationCode", activationDate);
            objXML.WriteEndElement();

            // This closes Activations; the second WriteEndElement closes the ActivationInformation
            // root.
            objXML.WriteEndElement();
            objXML.Flush();
            objXML.WriteEndElement();
            objXML.Flush();
            // Closing releases the file before the confirmation request is sent.
            objXML.Close();

            // confirm the activation
            confirmActivation(activationResponse);
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            // A false result tells the caller that activation was cancelled.
            DialogResult = false;
            Close();
        }

        private void cmdCopy_Click(object sender, RoutedEventArgs e)
        {
            // Lets the user paste the hardware ID elsewhere, for example into a support request.
            Clipboard.SetText(txtHardwareID.Text);
        }

        private void cmdLicense_Click(object sender, RoutedEventArgs e)
        {
            string strFilter = null;

            // Shows the text Offline License and lists only files matching Offline_*.ssi.
            strFilter = "Offline License|Offline_*.ssi";

            OpenFileDialog objOpen = new OpenFileDialog();

            objOpen.Title = "Select license file to activate";
            objOpen.Filter = strFilter;
            objOpen.InitialDirectory = "";

            // ShowDialog returns a nullable bool, and only true fills in the path; cancelling
            // leaves the box unchanged.
            if (objOpen.ShowDialog() == true)
            {
                txtLicenseFile.Text = objOpen.FileName;
            }
        }

        private void cmdSend_Click(object sender, RoutedEventArgs e)
        {
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), subject, body;
            string recipient = "support@vendor.example";

            // Trims the version the same way as the activation request.
            version = version.Substring(0, version.Length - 2);
            subject = "Firmware Editor " + version + " Activation Request - HARDWARE ID=" + txtHardwareID.Text;
            // %0D%0A is a percent-encoded carriage return and line feed, so the mail client shows
            // line breaks in the body.
            body = string.Concat(new string[] { "Email sent via Firmware Editor ", version, "%0D%0AHARDWARE ID=", txtHardwareID.Text, "%0D%0A" });

            // open the message in the default mail client
            Process.Start(string.Format("mailto:{0}?subject={1}&body={2}", new object[] { recipient, subject, body, null }));
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Fill in the ID when the window opens, so Copy and Send have a value to use.
            txtHardwareID.Text = License.Status.GetHardwareID(true, true, false, false);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, whether through OK or Cancel, so the flag always holds the
            // offline option's final state.
            App.OfflineActivation = optOfflineActivation.IsChecked.Value;
        }
    }
}
