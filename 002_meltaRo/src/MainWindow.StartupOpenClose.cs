/*
 * Handles the main window's startup, opening and closing of project files, license activation and
 * shutdown. At startup, ApplyStartupSettings copies saved folder settings into App, hides or shows
 * File menu items according to the license type, starts the background page worker, and then
 * either reopens the last project or shows the start page. DoOpenProject opens a SQLite connection
 * on the chosen file, loads tables and pages, and asks for a password if the project has one.
 * Every failure inside it goes through DoCloseProject, which puts the UI back into the no-project
 * state. On shutdown, ConfirmClose can cancel closing, and SaveSettings writes the folder values
 * back, closes the shared connection and shuts down CefSharp.
 */
using CefSharp;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.PropertyGrid;
using meltaRo.DataClass;
using meltaRo.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Data.SQLite;


namespace meltaRo
{
    public partial class MainWindow : Window
    {
		#region Initialization

        /// <summary>
        /// Reads the eight saved folder and aspect values into App; SaveSettings writes the same
        /// eight values back, so both lists must stay in step.
        /// </summary>
        private void ApplyStartupSettings(object sender, RoutedEventArgs e)
        {
            App.KeepAspectRatio = Settings.Default.KeepAspectRatio;
            App.LatestOutputFolder = Settings.Default.LatestOutputFolder;
            App.LatestPictureFolder = Settings.Default.LatestPictureFolder;
            App.LatestVideoFolder = Settings.Default.LatestVideoFolder;
            App.LatestFlashFolder = Settings.Default.LatestFlashFolder;
            App.LatestRtfFolder = Settings.Default.LatestRtfFolder;
            App.LatestGifFolder = Settings.Default.LatestGifFolder;
            App.LatestProjectFolder = Settings.Default.LatestProjectFolder;

            //  Trial mode
            if (GetLicenseType() == License_Type.Shareware && !App.Registered)
            {
                // An unregistered shareware copy hides New, Open and Start page, and then opens
                // the activation dialog directly with null arguments. These visibility flags later
                // decide whether the last project is reopened and whether the start page appears.
                bFileNew.IsVisible = false;
                bFileOpen.IsVisible = false;
                bFileStartPage.IsVisible = false;

                CheckLicense(null, null);
            }

            //  Hire mode
            if (GetLicenseType() == License_Type.Hire)
            {
                // Hire mode compares two license counts read from the license store.
                int nCountA = GetLicenseCountA();
                int nCountB = GetLicenseCountB();

                if (bHelpActivate.IsVisible)
                {
                    bFileNew.IsVisible = false;
                    bFileOpen.IsVisible = false;
                    bFileStartPage.IsVisible = false;

                    // The activation dialog appears only while the counts are still valid: countB
                    // must be nonzero and not above countA. For example, A=10 and B=4 shows the
                    // dialog, while B=0 or B=12 falls through to the expired branch below.
                    if (nCountB <= nCountA && nCountB != 0)
                        CheckLicense(null, null);
                }

                if (nCountB > nCountA || nCountB == 0)
                {
                    MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.WARNING_HIRE_EXPIRED), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    // An expired hire license also hides Activate, so the menu offers no way to
                    // reactivate in this session.
                    bHelpActivate.IsVisible = false;
                    bFileNew.IsVisible = false;
                    bFileOpen.IsVisible = false;
                    bFileStartPage.IsVisible = false;
                }
            }

            //  Hardware key
            if (GetLicenseType() == License_Type.HASP && ReadByteAt(new Diagnostics2.HaspLicenseManager(), 33) != 83)
            {
                // For a hardware-key license, the byte read at offset 33 must equal 83, or the
                // window closes. The return keeps the worker and project loading from running on a
                // closing window.
                MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.ERROR_HASP_KEY), App.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                Close();
                return;
            }

            // Every path that gets past the hardware-key check starts the worker before any
            // project is opened.
            pageWorker.RunWorkerAsync();

            //  Open last project
            if (App.ProjectFile.Length > 4 && bFileOpen.IsVisible)
            {
                // The last project is reopened only if its stored path is longer than four
                // characters and the license checks above left Open visible. Returning here means
                // the start page is not shown as well.
                DoOpenProject(App.ProjectFile);
                return;
            }

            //  Start page
            if (Settings.Default.StartPage && bFileStartPage.IsVisible)
            {
                frmStartPage dlg = new frmStartPage();
                dlg.Owner = this;
                dlg.Show();
            }
        }

        /// <summary>
        /// File.GetAttributes runs outside the try block, so a missing path throws to the caller
        /// instead of showing the can't-open message. A read-only file is refused with the
        /// not-a-document message and closes any open project.
        /// </summary>
        public void DoOpenProject(string strFile)
        {
            //  Latest folder
            FileAttributes attrs = File.GetAttributes(strFile);
            // Only a writable file updates the remembered project folder.
            if ((attrs & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
            {
                App.LatestProjectFolder = Path.GetDirectoryName(strFile);
            }
            else
            {
                MessageBox.Show(string.Format(Functions.GetSSMMTextString(CONSTANTS.ERROR_NOT_SSMM_DOC), strFile, App.Title), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                DoCloseProject();
                return;
            }

            //  Check save
            if (ConfirmSaveChanges() == MessageBoxResult.Cancel)
                return;

            // Both change flags are cleared after the save prompt, so loading the new document is
            // not counted as user edits; the finally block clears them again.
            mblnProjectDataChanged = false;
            mblnPageDataChanged = false;

            //  Do open document
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                //  Create connection
                App.Connection = new SQLiteConnection(@"Data Source=" + strFile);
                // The new connection replaces App.Connection before any loading call.
                // DoCloseProject and SaveSettings close this same shared connection.
                App.Connection.Open();

                //  Load project data
                CreateTablesIfMissing();
                ApplyPageProperties();

                // Check password
                if (currentProject.Password.Length > 0)
                {
                    // A dialog result other than true (for example the user closing it) closes the
                    // project. Otherwise the stored Password is compared with PasswordEntered, and
                    // a mismatch also closes the project.
                    frmPassword dlg = new frmPassword();
                    dlg.Owner = this;
                    bool? result = dlg.ShowDialog();
                    if (result == true)
                    {
                        if (currentProject.Password != currentProject.PasswordEntered)
                        {
                            // The wait cursor is cleared before the message box so the user does
                            // not see a busy cursor over the dialog.
                            Mouse.OverrideCursor = null;
                            MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.ERROR_WRONG_PASSWORD), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            DoCloseProject();
                            return;
                        }
                    }
                    else
                    {
                        DoCloseProject();
                        Mouse.OverrideCursor = null;
                        return;
                    }
                }

                LoadFolderPageTree();

                dockLayoutManager.Visibility = Visibility.Visible;
                bScaleSlider.IsEnabled = true;

                // ProjectFile and the title are set only after the password check, so a rejected
                // open leaves them at the empty values DoCloseProject sets.
                App.ProjectFile = strFile;
                Title = string.Concat(App.Title, "-" + CONSTANTS.ARROW_CHAR + " ", strFile, " ");

                treeviewPage.ExpandAllNodes();

                oMyDataBinding.IsProjectOpened = true;

                //  Resource folder
                App.ResourceFolder = App.ProjectFile.Substring(0, App.ProjectFile.Length - 5);
                CleanResourceFiles();

                if (currentProject.ServerPassphrase.Length > 0)
                {
                    currentProject.ServerPassphrase = "";
                    mblnProjectDataChanged = true;
                }
            }
            catch (Exception exp)
            {
                // Any exception during loading shows the message with the exception text and
                // resets to the no-project state.
                MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.ERROR_CANT_OPEN_DOC) + "\n" + exp.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                DoCloseProject();
            }
            finally
            {
                //  Turn off datachanged flags
                Mouse.OverrideCursor = null;
                // The finally block also runs on the early password returns, so the cursor is
                // always restored and both flags are false when this method ends.
                mblnProjectDataChanged = false;
                mblnPageDataChanged = false;
            }
        }

        public void DoCloseProject()
        {
            // Clears the page, tree and property grid first, then closes the connection. Errors
            // from Close are swallowed, including the NullReferenceException when no connection
            // was ever made. No save prompt happens here.
            ClearPage();
            FolderPageList.Clear();
            treeviewPage.Nodes.Clear();
            PropertyElement.PropertyDefinitions.Clear();
            PropertyElement.SelectedObject = null;

            //  Close database connection
            try { App.Connection.Close(); }
            catch { }

            //  Back to no project
            App.ProjectFile = "";
            Title = App.Title;
            dockLayoutManager.Visibility = Visibility.Hidden;
            bScaleSlider.IsEnabled = false;
            oMyDataBinding.IsProjectOpened = false;
            oMyDataBinding.IsPageOpened = false;
        }
                
        #endregion

        #region Event Handlers 

        /// <summary>
        /// Called from the menu and from startup with null arguments. It handles shareware and hire
        /// activation in turn, and each path checks the license type separately.
        /// </summary>
        private void CheckLicense(object sender, ItemClickEventArgs e)
        {
            if (GetLicenseType() == License_Type.Shareware)
            {
                frmActivate dlg = new frmActivate();
                dlg.Owner = this;
                bool? result = dlg.ShowDialog();
                if (result == true)
                {
                    if (App.OfflineActivation)
                    {
                        MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.INFO_OFFLINE_ACTIVATION), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        // Offline activation only shows the info message and runs the primary menu
                        // command. It does not set Registered.
                        RunPrimaryMenuCommand(null, null);
                    }
                    else
                    {
                        LoadLicense();

                        if (App.LicenseProductID == CONSTANTS.PRODUCT_ID_SHAREWARE)
                            App.Registered = true;
                        else
                            App.Registered = false;

                        // Registered ends up depending on the loaded hardware ID matching the
                        // value CheckLicenseStatus(true, true, false, false) returns.
                        if (App.LicenseHardwareID == CheckLicenseStatus(true, true, false, false))
                            App.Registered = true;
                        else
                            App.Registered = false;

                        // An activation code shorter than 16 characters is rejected before the
                        // registered branch, so no menu items are shown again.
                        if (App.ActivationCode.Length < 16)
                        {
                            MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.ERROR_INVALID_ACTIVATION), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        if (App.Registered)
                        {
                            // A successful activation undoes what startup hid: New, Open and Start
                            // page reappear and Activate is hidden.
                            bHelpActivate.IsVisible = false;
                            bFileNew.IsVisible = true;
                            bFileOpen.IsVisible = true;
                            bFileStartPage.IsVisible = true;

                            MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.INFO_ACTIVATED), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.ERROR_INVALID_ACTIVATION), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                }
            }

            if (GetLicenseType() == License_Type.Hire)
            {
                frmActivateHR dlg2 = new frmActivateHR();
                dlg2.Owner = this;
                bool? result2 = dlg2.ShowDialog();
                if (result2 == true)
                {
                    LoadHireLicense();
                    int nCountA = GetLicenseCountA();
                    int nCountB = GetLicenseCountB();

                    // At least 30 characters are required, which also keeps Substring(26, 1) in
                    // range.
                    if (App.ActivationLicense.Length < 30)
                    {
                        MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.ERROR_HIRE_LICENSE), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // All three must hold: the character at index 26 equals PRODUCT_ID_PARALLEL,
                    // the hardware ID matches, and countA is at least countB. Unlike the startup
                    // check, a countB of zero passes here.
                    if (App.ActivationLicense.Substring(26, 1) == CONSTANTS.PRODUCT_ID_PARALLEL &&
                        App.LicenseHardwareID == CheckLicenseStatus(true, true, false, false) &&
                        nCountA >= nCountB)
                    {
                        MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.INFO_HIRE_ACTIVATED), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        RunPrimaryMenuCommand(null, null);
                        return;
                    }

                    MessageBox.Show(Functions.GetSSMMTextString(CONSTANTS.ERROR_HIRE_LICENSE), App.Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        private void OpenHelpTopic(object sender, ItemClickEventArgs e)
        {
            Process.Start(CONSTANTS.HELP_FILE);
        }

        private void ShowAboutWindow(object sender, ItemClickEventArgs e)
        {
            AboutWindow dlg = new AboutWindow();
            dlg.Owner = this;
            dlg.ShowDialog();
        }

        private void ConfirmClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //  Check save
            if (ConfirmSaveChanges() == MessageBoxResult.Cancel)
            {
                // Cancelling the save prompt cancels the window close.
                e.Cancel = true;
            }

            // ReleaseVideos runs even when the close was cancelled above.
            ReleaseVideos();
        }
        
        private void SaveSettings(object sender, EventArgs e)
        {
            try
            {
                // Before closing, all rows are deleted from the table named by ITEM_NAME_OBJECT.
                // Close then runs a second time outside the open-state test, and any failure
                // there, including a null connection, is ignored.
                if (App.Connection != null && App.Connection.State == System.Data.ConnectionState.Open)
                {
                    using (SQLiteCommand cmd = App.Connection.CreateCommand())
                    {
                        cmd.CommandText = "DELETE FROM [" + CONSTANTS.ITEM_NAME_OBJECT + "];";
                        cmd.ExecuteNonQuery();
                    }
                }
                App.Connection.Close();
            }
            catch
            {
            }

            // Copies the App values back into the settings that ApplyStartupSettings read at
            // startup.
            Settings.Default.KeepAspectRatio = App.KeepAspectRatio;
            Settings.Default.LatestOutputFolder = App.LatestOutputFolder;
            Settings.Default.LatestPictureFolder = App.LatestPictureFolder;
            Settings.Default.LatestVideoFolder = App.LatestVideoFolder;
            Settings.Default.LatestFlashFolder = App.LatestFlashFolder;
            Settings.Default.LatestRtfFolder = App.LatestRtfFolder;
            Settings.Default.LatestGifFolder = App.LatestGifFolder;
            Settings.Default.LatestProjectFolder = App.LatestProjectFolder;

            if (GetLicenseType() == License_Type.Shareware &&
                (Settings.Default.Resource.Length < 7 || App.LicenseProductID == CONSTANTS.PRODUCT_ID_SHAREWARE))
            {
                // For shareware, Resource is replaced with the encrypted current timestamp. This
                // happens when the stored value is shorter than seven characters or the product ID
                // is the shareware one.
                Settings.Default.Resource = (string)EncryptPassword(DateTime.Now.ToString(CONSTANTS.DATE_FORMAT));
            }

            Settings.Default.Save();

            DeleteTempFiles();
            // CefSharp expects Cef.Shutdown to be called once before the process exits, and it is
            // the final step here.
            Cef.Shutdown();
        }
        #endregion
    }
}
