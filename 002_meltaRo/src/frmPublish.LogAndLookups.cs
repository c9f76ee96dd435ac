/*
 * Holds the frmPublish helpers for picking an output folder, logging to the form's log box,
 * checking whether an id is already in one of the form's item lists, and writing settings into a
 * published SQLite database. QueueLogUpdate hands AppendLog to the window's dispatcher, so code
 * running elsewhere can add log text without touching txtLog itself. ValidateLicense first builds
 * a password string according to the license type. It then opens the database at dbFile, copies
 * projectData fields into the loaded settings together with that password, and saves them. DoLog
 * is static and writes entries to a file without using any form state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Data.SQLite;
using App.Kiosk;
using Diagnostics2;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;

namespace meltaRo
{
    /// <summary>
    /// Interaction logic for frmPublish.xaml
    /// </summary>
    public partial class frmPublish : Window
    {
        #region Void functions...

        /// <summary>
        /// Seeds the picker with App.LatestOutputFolder. An accepted choice goes both to
        /// App.LatestOutputFolder, so the next browse starts there, and to txtOutputFolder.
        /// </summary>
        private void BrowseOutputFolder(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog _folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            SetDialogDescription(_folderDialog, GetResourceString(72342));
            SetSelectedFolder(_folderDialog, App.LatestOutputFolder);
            // The test is for anything other than Cancel, not for OK alone, so every other dialog
            // result also accepts the selection.
            if (ShowFolderDialog(_folderDialog) != System.Windows.Forms.DialogResult.Cancel)
            {
                App.LatestOutputFolder = (string)GetSelectedFolder(_folderDialog);
                SetEditorText(txtOutputFolder, GetSelectedFolder(_folderDialog));
            }
        }

        /// <summary>
        /// Only queues the append at Background priority; the text appears once the dispatcher
        /// reaches that work, after higher-priority items such as input.
        /// </summary>
        private void QueueLogUpdate(string message)
        {
            DispatcherInvoke(GetDispatcher(this), DispatcherPriority.Background, new ProcessUpdateLog(AppendLog), message);
        }

        /// <summary>
        /// Rebuilds the whole log text as old text, then the message, then a resource suffix, so
        /// each entry ends with that suffix. It reads and writes txtLog directly, so callers away
        /// from the UI thread should go through QueueLogUpdate.
        /// </summary>
        private void AppendLog(string message)
        {
            TextEdit val = txtLog;
            SetEditorText(val, ConcatenateThreeValues(GetEditorText(val), message, GetResourceString(72028)));
        }

        #endregion

        #region Bool functions...

        /// <summary>
        /// Linear scan by data id that stops at the first match, so duplicates don't change the
        /// result; an empty list gives false.
        /// </summary>
        private bool HasButton(int button_id)
        {
            bool _bol = false;
            for (int _i = 0; _i < CountButtons(buttons); _i++)
            {
                if (GetButtonDataId(buttons[_i]) == button_id)
                {
                    _bol = true;
                    break;
                }
            }
            return _bol;
        }

        /// <summary>
        /// Same scan as HasButton, over videos.
        /// </summary>
        private bool HasVideo(int file_id)
        {
            bool _bol = false;
            for (int _i = 0; _i < CountVideos(videos); _i++)
            {
                if (GetVideoDataId(videos[_i]) == file_id)
                {
                    _bol = true;
                    break;
                }
            }
            return _bol;
        }

        /// <summary>
        /// Same scan as HasButton, over pictures.
        /// </summary>
        private bool HasPicture(int pic_id)
        {
            bool _bol = false;
            for (int _i = 0; _i < CountPictures(pictures); _i++)
            {
                if (GetPictureDataId(pictures[_i]) == pic_id)
                {
                    _bol = true;
                    break;
                }
            }
            return _bol;
        }

        /// <summary>
        /// Same scan as HasButton, over webItems.
        /// </summary>
        private bool HasWebLink(int code_id)
        {
            bool _bol = false;
            for (int _i = 0; _i < CountWebs(webItems); _i++)
            {
                if (GetWebDataId(webItems[_i]) == code_id)
                {
                    _bol = true;
                    break;
                }
            }
            return _bol;
        }

        /// <summary>
        /// Same scan as HasButton, over pdfs.
        /// </summary>
        private bool HasPdf(int file_id)
        {
            bool _bol = false;
            for (int _i = 0; _i < CountPdfs(pdfs); _i++)
            {
                if (GetPdfDataId(pdfs[_i]) == file_id)
                {
                    _bol = true;
                    break;
                }
            }
            return _bol;
        }

        /// <summary>
        /// Same scan as HasButton, over messageBoards.
        /// </summary>
        private bool HasMessageBoard(int message_id)
        {
            bool _bol = false;
            for (int _i = 0; _i < GetMessageBoardDataListCount(messageBoards); _i++)
            {
                if (GetMessageBoardDataId(messageBoards[_i]) == message_id)
                {
                    _bol = true;
                    break;
                }
            }
            return _bol;
        }

        /// <summary>
        /// Returns false when a Hire or HASP check fails or any database step throws. Otherwise it
        /// returns true, even when LoadSettings finds nothing and nothing is saved.
        /// </summary>
        private bool ValidateLicense(string dbFile)
        {
            string _password = "";
            bool _bol = true;

            // Full, or Shareware whose product id differs from the resource value, gets an
            // encrypted, formatted current time as the password. Every other case, including the
            // remaining Shareware case, falls through to the random password below.
            if (GetLicenseType() == License_Type.Full ||
                (GetLicenseType() == License_Type.Shareware && IsStringNotEqual(App.LicenseProductID, GetResourceString(72034))))
            {
                DateTime _now = GetCurrentTime();
                _password = (string)EncryptText(_now.ToString(GetResourceString(72044)));
            }
            else
            {
                if (GetLicenseType() == License_Type.Hire)
                {
                    // Each Hire check returns before the database is opened. The length test of 30
                    // guarantees that index 28 exists for the substring check. The state must be
                    // nonzero and no greater than the status code.
                    int _statusCode = ReadLicenseStatusCode();
                    int _state = ReadLicenseState();
                    if (GetStringLength(App.ActivationLicense) < 30)
                        return false;
                    if (IsStringNotEqual(GetSubstring(App.ActivationLicense, 28, 1), GetResourceString(72068)))
                        return false;
                    if (IsStringNotEqual(App.LicenseHardwareID, CheckLicenseFlags(true, true, false, false)))
                        return false;
                    if (_state == 0)
                        return false;
                    if (_state > _statusCode)
                        return false;
                }

                if (GetLicenseType() == License_Type.HASP)
                {
                    // The byte read at index 35, less 73, must be zero, otherwise validation
                    // fails.
                    if (new HaspLicenseManager().ReadLicenseByte(35) - 73 != 0)
                        return false;
                }

                // Builds 512 characters, each picked at random from the resource alphabet.
                string _chars = GetResourceString(72074);
                int _charCount = GetStringLength(_chars);
                DateTime _now = GetCurrentTime();
                long _ticks = _now.Ticks;
                // Folds the 64-bit tick count into an int seed by ORing its low and high halves.
                // For example, ticks 0x0000000100000002 gives 2 | 1 = 3.
                Random _rand = new Random((int)(_ticks & 4294967295L) | (int)(_ticks >> 32));
                for (int _i = 0; _i < 512; _i++)
                {
                    int _index = NextRandomInRange(_rand, 0, _charCount);
                    _password = (string)ConcatenateValues(_password, GetSubstring(_chars, _index, 1));
                }

                _now = GetCurrentTime();
                _ticks = _now.Ticks;
                _rand = new Random((int)(_ticks & 4294967295L) | (int)(_ticks >> 32));
                // The seventh character is used as its character code, so 'A' would move the first
                // insertion to 48 + 65 = 113.
                int _offset = _password.ElementAt(6);
                // Each insertion picks one of two resource strings by the parity of a draw below
                // 100. Positions apply to the string already lengthened by earlier insertions.
                _password = (string)InsertText(_password, 48 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72212) : GetResourceString(72206));
                _password = (string)InsertText(_password, 80 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72224) : GetResourceString(72218));
                _password = (string)InsertText(_password, 107 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72068) : GetResourceString(72230));
                _password = (string)InsertText(_password, 156 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72242) : GetResourceString(72236));
                _password = (string)InsertText(_password, 188 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72254) : GetResourceString(72248));
                _password = (string)InsertText(_password, 215 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72266) : GetResourceString(72260));
                _password = (string)InsertText(_password, 296 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72278) : GetResourceString(72272));
                _password = (string)InsertText(_password, 323 + _offset, NextRandomBelow(_rand, 100) % 2 == 0 ? GetResourceString(72266) : GetResourceString(72260));
                // Cuts the result back to 512 characters, dropping whatever the insertions pushed
                // past the end.
                _password = (string)GetSubstring(_password, 0, 512);
            }

            try
            {
                // The connection string is a resource prefix followed by dbFile.
                SQLiteConnection _oCon = new SQLiteConnection((string)ConcatenateValues(GetResourceString(72284), dbFile));
                OpenConnection(_oCon);
                SettingsStore _oSettings = new SettingsStore();
                OpenSettingsReader(_oSettings, _oCon);
                // Settings are overwritten and saved only when loading succeeds.
                if (LoadSettings(_oSettings))
                {
                    SetSettingsIsNew(_oSettings, false);
                    SetProjectVersion(_oSettings, GetProjectVersion(projectData));
                    SetProjectPassword(_oSettings, GetProjectPassword(projectData));
                    SetHomePageId(_oSettings, GetHomePageId(projectData));
                    SetFullScreen(_oSettings, GetFullScreen(projectData));
                    SetWindowWidth(_oSettings, GetWindowWidth(projectData));
                    SetWindowHeight(_oSettings, GetWindowHeight(projectData));
                    SetWindowLeft(_oSettings, GetWindowLeft(projectData));
                    SetWindowTop(_oSettings, GetWindowTop(projectData));
                    SetEnableIdlePage(_oSettings, GetEnableIdlePage(projectData));
                    SetIdlePageId(_oSettings, GetIdlePageId(projectData));
                    SetIdleSeconds(_oSettings, GetIdleSeconds(projectData));
                    SetAutoShutdown(_oSettings, GetAutoShutdown(projectData));
                    SetShutdownTime(_oSettings, GetShutdownTime(projectData));
                    SetHideCursor(_oSettings, GetHideCursor(projectData));
                    // The generated password is stored through SetSpkPath.
                    SetSpkPath(_oSettings, _password);
                    SaveSettings(_oSettings, _oCon);
                }
                _oSettings.ReleaseReader();
                _oSettings = null;
                CloseConnection(_oCon);
            }
            catch (Exception ex)
            {
                // Any exception from opening, loading or saving is reported with its message and
                // makes the method return false.
                ShowMessageBox(ConcatenateValues(GetResourceString(72312), GetExceptionMessage(ex)), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                _bol = false;
            }
            return _bol;
        }

        /// <summary>
        /// Appends one block to the file: leading text, a date and time line, the message line and
        /// a closing line. Opening happens outside the try, so a failure there reaches the caller,
        /// while the finally disposes the writer even if a write throws.
        /// </summary>
        public static void DoLog(string strLogFile, string logMessage)
        {
            StreamWriter sw = (StreamWriter)OpenAppendWriter(strLogFile);
            try
            {
                WriteText(sw, GetResourceString(72360));
                // The current time is read twice, once for the date and once for the time.
                WriteFormattedLineWithTwoArgs(sw, GetResourceString(72376), GetCurrentTime().ToLongDateString(), GetCurrentTime().ToLongTimeString());
                WriteFormattedLineWithArg(sw, GetResourceString(72394), logMessage);
                WriteTextLine(sw, GetResourceString(72410));
            } finally
            {
                if (sw != null)
                    DisposeResource(sw);
            }
        }

        #endregion
    }
}
