/*
 * Runs background work for the main window and keeps its command states current. Two work handlers
 * send a GET request built from looked-up strings plus the current tick count, and put the
 * response text in e.Result, or an empty string if the request fails. The completion handlers read
 * that string as e.Result and cut values out from between markers, either to show a new-version
 * button or a license message. A third work handler clears the window's data lists when a stored
 * date lies more than seven days from today, and a completion handler then disables the page tree
 * and detaches the file toolbar handlers. The CanExecute handlers enable project commands only
 * when a project file name is set, and tree commands only for a selected node that is not the
 * project root.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

using DevExpress.Xpf.Bars;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Picks the query prefix by license type, with each later match overriding the default. It
        /// appends the tick count so each request URL differs, and returns the whole response body
        /// as one string.
        /// </summary>
        private void FetchWebContent(object sender, DoWorkEventArgs e)
        {
            DateTime dt = DateTime.Now;
            long ticks = dt.Ticks;
            string d = ticks.ToString();
            CheckLicenseStatus(true, true, false, false);

            string query = LookupString(82994) + d;
            if (GetLicenseType() == License_Type.Shareware)
                query = LookupString(83094) + d;
            if (GetLicenseType() == License_Type.HASP)
                query = LookupString(83188) + d;
            if (GetLicenseType() == License_Type.Hire)
                query = LookupString(83286) + d;

            WebRequest request = WebRequest.Create(LookupString(83380) + query);
            // With Proxy set to null the request goes out directly instead of through the system
            // proxy, and the default credentials are those of the current user.
            request.Proxy = null;
            request.Credentials = CredentialCache.DefaultCredentials;
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream resStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(resStream);
                string content = sr.ReadToEnd();
                sr.Close();
                resStream.Close();
                response.Close();
                e.Result = content;
            }
            catch
            {
                // A failed request leaves an empty string rather than an error. The completion
                // handler then finds no markers, because both indexes are -1, and falls back to
                // the default server version.
                e.Result = "";
            }
        }

        /// <summary>
        /// Shows the new-version button when the server reports a higher version than the running
        /// assembly, and hides it when the local one is higher; equal versions leave the button as
        /// it is.
        /// </summary>
        private void HandleVersionCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                return;
            }
            if (e.Cancelled)
            {
                return;
            }

            string source = e.Result as string;
            string ServerVersion = "";
            string s_code = "";

            int s1 = source.LastIndexOf(LookupString(83480));
            int e1 = source.LastIndexOf(LookupString(83502));
            // Both positions come from LastIndexOf, so the last marker pair wins. The value starts
            // 9 characters after the start marker; for example, s1 = 10 and e1 = 24 yield the 5
            // characters at 19 through 23.
            if (e1 > s1)
            {
                ServerVersion = source.Substring(s1 + 9, e1 - s1 - 9);
            }
            int s2 = source.LastIndexOf(LookupString(83526));
            int e2 = source.LastIndexOf(LookupString(83540));
            if (e2 > s2)
            {
                // Same cut with a 5-character offset; the code extracted here is stored on the
                // button's Tag when an update is offered.
                s_code = source.Substring(s2 + 5, e2 - s2 - 5);
            }
            if (ServerVersion.Trim().Length == 0)
            {
                ServerVersion = LookupString(83556);
            }

            string localVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            localVersion = localVersion.Substring(0, localVersion.Length - 2);
            var v1 = new Version(localVersion);
            var v2 = new Version(ServerVersion);
            var compare = v1.CompareTo(v2);

            // For example, local 1.3.0 against server 1.2.9 gives a positive result and hides the
            // button, while 1.2.0 against 1.2.9 gives a negative one and offers the update.
            if (compare > 0)
            {
                barButtonNewVersion.IsVisible = false;
                return;
            }
            if (compare < 0)
            {
                barButtonNewVersion.Tag = s_code;
                barButtonNewVersion.Hint = LookupString(83570) + ServerVersion;
                barButtonNewVersion.IsVisible = true;
            }
        }

        /// <summary>
        /// Makes sure the application-data path ends with the separator string, and sets
        /// App.LicenseProductID when a particular file under that path is missing. It then sends
        /// the activation code, license status, trimmed version and tick count, and returns the
        /// response body, or an empty string on failure.
        /// </summary>
        private void RequestLicenseActivation(object sender, DoWorkEventArgs e)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Only the last character is compared, so the separator is appended only when it is
            // absent.
            if (path.Substring(path.Length - 1) != (string)LookupString(66696))
            {
                path = path + LookupString(66696);
            }
            if (!File.Exists(path + LookupString(82528)))
            {
                App.LicenseProductID = (string)LookupString(67858);
            }

            DateTime dt = DateTime.Now;
            long ticks = dt.Ticks;
            string d = ticks.ToString();
            string status = (string)CheckLicenseStatus(true, true, false, false);
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            version = version.Substring(0, version.Length - 2);
            // The status is the string CheckLicenseStatus returns, and the version is trimmed the
            // same way as in the version check.
            string query = string.Concat(new string[] { (string)LookupString(67360), App.ActivationCode, (string)LookupString(67470), status, (string)LookupString(67484), version, (string)LookupString(67498), d });

            WebRequest request = WebRequest.Create(LookupString(83590) + query);
            request.Proxy = null;
            request.Credentials = CredentialCache.DefaultCredentials;
            try
            {
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream resStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(resStream);
                string content = sr.ReadToEnd();
                sr.Close();
                resStream.Close();
                response.Close();
                e.Result = content;
            }
            catch
            {
                e.Result = "";
            }
        }

        /// <summary>
        /// Takes the message from between the last marker pair and acts only when it contains a
        /// required marker. The first four characters pick the action, and the text from index 5 on
        /// is shown, skipping the character at index 4.
        /// </summary>
        private void HandleLicenseCheckCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                return;
            }
            if (e.Cancelled)
            {
                return;
            }

            string source = e.Result as string;
            string message = "";
            int s1 = source.LastIndexOf((string)LookupString(67622));
            int e1 = source.LastIndexOf((string)LookupString(67644));
            if (e1 > s1)
            {
                message = source.Substring(s1 + 9, e1 - s1 - 9);
            }
            if (!message.Contains((string)LookupString(67668)))
            {
                return;
            }

            string id = message.Substring(0, 4);
            // One code deletes the online license before showing the warning, the other only shows
            // the warning, and any other code does nothing.
            if (id == (string)LookupString(83696))
            {
                DeleteOnlineLicense();
                MessageBox.Show(message.Substring(5), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            else if (id == (string)LookupString(83708))
            {
                MessageBox.Show(message.Substring(5), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Clears the data lists when the decrypted setting, whose first eight characters are read
        /// as year, month and day, is more than seven days away from today. It skips settings of
        /// seven characters or fewer and one particular product ID.
        /// </summary>
        private void ResetDataLists(object sender, DoWorkEventArgs e)
        {
            if (((string)GetSettingsResource(GetAppSettings())).Length <= 7)
                return;
            if (App.LicenseProductID == (string)LookupString(72034))
                return;

            string saved = (string)DecryptString(GetSettingsResource(GetAppSettings()));
            DateTime savedDate = new DateTime(int.Parse(saved.Substring(0, 4)), int.Parse(saved.Substring(4, 2)), int.Parse(saved.Substring(6, 2)));
            DateTime now = DateTime.Now;
            TimeSpan span = now.Subtract(savedDate);
            // Math.Abs counts future dates as well, so a date 8 days before or after today clears
            // the lists while 7 keeps them; span.Days truncates, so 7 days and 20 hours counts as
            // 7.
            if (Math.Abs(span.Days) <= 7)
                return;

            TempFileList = null;
            ElementList = null;
            ButtonList = null;
            PictureList = null;
            VideoList = null;
            WebList = null;
            PdfList = null;
            PictureGalleryModuleList = null;
        }

        /// <summary>
        /// Acts only after a successful, uncancelled run that left TempFileList null. It then
        /// disables the page tree and removes the publish, new, open and save click handlers, and a
        /// new delegate for the same method removes the one attached earlier.
        /// </summary>
        private void SubscribeToolbarEvents(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                return;
            }
            if (e.Cancelled)
            {
                return;
            }
            if (TempFileList != null)
            {
                return;
            }

            treeviewPage.IsEnabled = false;
            bFilePublish.ItemClick -= new ItemClickEventHandler(PublishProjectItem);
            bFileNew.ItemClick -= new ItemClickEventHandler(ShowLayoutPanel);
            bFileOpen.ItemClick -= new ItemClickEventHandler(OpenProjectFromDialog);
            bFileSave.ItemClick -= new ItemClickEventHandler(InvokeMenuItemAction);
        }

        #region 專案檔作業
        /// <summary>
        /// The save, publish, export, version and close commands all use this test: a project file
        /// name of five or more characters enables the command, and an empty name disables it.
        /// </summary>
        private void CommandBinding_CanExecute_FileSave(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = App.ProjectFile.Length > 4 ? true : false;
        }
        private void CanSaveChanges(object sender, CanExecuteRoutedEventArgs e)
        {
            // Unsaved changes at either project or page level enable saving.
            e.CanExecute = mblnProjectDataChanged || mblnPageDataChanged;
        }
        private void CanPublishProject(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = App.ProjectFile.Length > 4 ? true : false;
        }
        private void CanExportProject(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = App.ProjectFile.Length > 4 ? true : false;
        }
        private void CanCreateVersion(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = App.ProjectFile.Length > 4 ? true : false;
        }
        private void CanCloseProject(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = App.ProjectFile.Length > 4 ? true : false;
        }
        /// <summary>
        /// Edit, delete and move share one rule: the command is disabled with no selection or when
        /// the selected node is the project root, and enabled for any other node, which is cast to
        /// FolderPageData.
        /// </summary>
        private void CanExecuteTreeEdit(object sender, CanExecuteRoutedEventArgs e)
        {
            if (treePage.SelectedItem == null)
                e.CanExecute = false;
            else if ((treePage.SelectedItem as FolderPageData).FolderPageType != FolderPageTypes.Project)
                e.CanExecute = true;
            else
                e.CanExecute = false;
        }
        private void CanExecuteTreeDelete(object sender, CanExecuteRoutedEventArgs e)
        {
            if (treePage.SelectedItem == null)
                e.CanExecute = false;
            else if ((treePage.SelectedItem as FolderPageData).FolderPageType != FolderPageTypes.Project)
                e.CanExecute = true;
            else
                e.CanExecute = false;
        }
        private void CanExecuteTreeMove(object sender, CanExecuteRoutedEventArgs e)
        {
            if (treePage.SelectedItem == null)
                e.CanExecute = false;
            else if ((treePage.SelectedItem as FolderPageData).FolderPageType != FolderPageTypes.Project)
                e.CanExecute = true;
            else
                e.CanExecute = false;
        }

        #endregion
    }
}
