/*
 * Creates, checks and loads kiosk project files for the main window. ConfirmSaveChanges asks
 * whether to save pending project or page edits before the caller moves on. CreateNewProject asks
 * for a target path, replaces any existing file with a new SQLite database, writes default kiosk
 * settings and eleven blank pages, rebuilds the resource folder next to it, then closes the
 * current project and opens the new one. ApplyPageProperties reads the stored kiosk settings back,
 * sizes the page canvas from them and copies them onto currentProject.
 */
using App.Kiosk;
using CefSharp;
using CefSharp.Wpf;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.PropertyGrid;
using FolderCounting;
using Microsoft.Win32;
using meltaRo.DataClass;
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns No when nothing needs saving, Yes after a successful save, and Cancel when the
        /// user cancels or the save leaves changes pending, so callers go ahead only on Yes or No.
        /// </summary>
        public MessageBoxResult ConfirmSaveChanges()
        {
            // 프로젝트 데이터와 화면 데이터에 변경사항이 없는 경우 바로 다음
            if (mblnProjectDataChanged == false && mblnPageDataChanged == false)
            {
                return MessageBoxResult.No;
            }

            MessageBoxResult ret = MessageBox.Show(Strings._84416, App.Title,
                                           MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            if (ret == MessageBoxResult.Yes)
            {
                // Runs the save through the shared menu action with no sender or event arguments.
                InvokeMenuItemAction(null, null);

                // If either dirty flag is still set after the save attempt, the save is treated as
                // failed and Cancel is returned so the caller stops.
                if (mblnProjectDataChanged == true ||
                    mblnPageDataChanged == true)
                {
                    ret = MessageBoxResult.Cancel;
                }
            }
            if (ret == MessageBoxResult.No)
            {
                // Choosing No discards the edits, so both flags are cleared and later checks do
                // not ask again.
                mblnProjectDataChanged = false;
                mblnPageDataChanged = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns true only when the new database, its default rows and its resource folder were
        /// all created and the project was reopened; it returns false if the dialog is dismissed or
        /// any step throws.
        /// </summary>
        private Boolean CreateNewProject()
        {
            // Configure save file dialog box
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = Strings._83748; // Default file extension
            dlg.Filter = Strings._83760; // Filter files by extension
            dlg.AddExtension = true;
            dlg.ValidateNames = true;
            dlg.FileName = Strings._84446;
            dlg.OverwritePrompt = true;
            // OverwritePrompt makes the dialog confirm replacing an existing file, which is why
            // the file is deleted below without asking again.
            dlg.Title = Strings._84470;

            // Show save file dialog box
            Nullable<bool> result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == false)
            {
                return false;
            }

            string prjFile = dlg.FileName;

            try
            {
                // The open connection may hold the chosen file, so it is closed before the delete;
                // any error while closing is ignored.
                if (App.Connection.State == ConnectionState.Open)
                {
                    App.Connection.Close();
                }
            }
            catch
            {
            }

            FileInfo fileInfo = new FileInfo(prjFile);
            if (fileInfo.Exists == true)
            {
                try
                {
                    // A failed delete shows the path and the error and stops, leaving the previous
                    // connection closed.
                    fileInfo.Delete();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Strings._67768 + prjFile + Strings._68266 + ex.Message, App.Title,
                                    MessageBoxButton.OK, MessageBoxImage.Warning);

                    return false;
                }
            }

            try
            {
                // Replaces the shared App.Connection, so every later call in this method and in
                // the reopened project uses the new database.
                App.Connection = new SQLiteConnection(Strings._72284 + prjFile);
                App.Connection.Open();

                CreateTablesIfMissing();

                // Default kiosk settings: full screen at the primary monitor size with origin 0,0,
                // home and idle page 1, a 600 second idle timeout, empty password and cursor and
                // context menu left visible.
                SettingsStore settings = new SettingsStore();
                SetKioskIsNew(settings, true);
                SetKioskVersion(settings, Strings._81714);
                SetKioskPassword(settings, "");
                SetKioskHomePageId(settings, 1);
                SetKioskFullScreen(settings, true);
                SetKioskWindowLeft(settings, 0d);
                SetKioskWindowTop(settings, 0d);
                System.Drawing.Size screenSize = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
                SetKioskWindowWidth(settings, screenSize.Width);
                screenSize = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
                SetKioskWindowHeight(settings, screenSize.Height);
                SetKioskShutdownTime(settings, DateTime.Parse(Strings._84494));
                SetKioskIdleSeconds(settings, 600);
                SetKioskIdlePageId(settings, 1);
                SetKioskHideCursor(settings, false);
                SetKioskHideRightClickMenu(settings, false);
                SetKioskSpk(settings, "");
                SaveKioskSettings(settings, App.Connection);

                PageRecord firstPage = new PageRecord();
                // The first page gets id 1 and order 1, matching the home and idle page ids stored
                // above.
                SetPageIsNew(firstPage, true);
                SetPageId(firstPage, 1);
                SetPageRecordName(firstPage, Strings._84508);
                SetPageOrder(firstPage, 1);
                SetPageBackMode(firstPage, 0);
                SetPageBackColor(firstPage, Colors.White.ToString());
                SetPageGradientColor1(firstPage, Colors.AliceBlue.ToString());
                SetPageGradientColor2(firstPage, Colors.CornflowerBlue.ToString());
                SetPageBackImage(firstPage, "");
                SetPageFolderId(firstPage, 0);
                // A transition id of -1 and folder id 0 are the values every default page is given
                // here.
                SetPageTransitionId(firstPage, -1);
                SavePageRecord(firstPage);

                // Adds ten more pages; for i = 1 the page gets id 2 and order 2, for i = 10 it
                // gets id 11 and order 11, so the project starts with eleven pages in all.
                for (int i = 1; i <= 10; i++)
                {
                    PageRecord page = new PageRecord();
                    SetPageIsNew(page, true);
                    SetPageId(page, i + 1);
                    SetPageRecordName(page, Strings._84516 + i.ToString());
                    SetPageOrder(page, i + 1);
                    SetPageBackMode(page, 0);
                    SetPageBackColor(page, Colors.White.ToString());
                    SetPageGradientColor1(page, Colors.AliceBlue.ToString());
                    SetPageGradientColor2(page, Colors.CornflowerBlue.ToString());
                    SetPageBackImage(page, "");
                    SetPageFolderId(page, 0);
                    SetPageTransitionId(page, -1);
                    SavePageRecord(page);
                }

                // 프로그램 프로젝트 파일 변수 재정의
                App.ProjectFile = prjFile;

                // 리소스 폴더 리셋
                App.ResourceFolder = App.ProjectFile.Substring(0,
                                                App.ProjectFile.Length - 5);

                EnsureResourceFolder();

                // Closing and then reopening loads the new file through the normal open path
                // instead of keeping the state built here.
                DoCloseProject();

                DoOpenProject(prjFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings._84524 + ex.Message,
                                App.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any existing resource folder is deleted recursively, then the folder and its subfolders
        /// are created empty; an error from the recursive delete is not caught here and reaches the
        /// caller's catch.
        /// </summary>
        private void EnsureResourceFolder()
        {
            if (Directory.Exists(App.ResourceFolder) == true)
            {
                Directory.Delete(App.ResourceFolder, true);
            }

            TryDeleteFile(App.ResourceFolder);

            CleanResourceFiles();
        }

        /// <summary>
        /// Creates the resource folder and each of its fixed subfolders, each path being the folder
        /// path joined with one string constant.
        /// </summary>
        private void CleanResourceFiles()
        {
            string rootPath;

            TryDeleteFile(App.ResourceFolder);

            rootPath = string.Concat(App.ResourceFolder, Strings._75210);
            TryDeleteFile(rootPath);

            rootPath = string.Concat(App.ResourceFolder, Strings._75252);
            TryDeleteFile(rootPath);

            rootPath = string.Concat(App.ResourceFolder, Strings._75280);
            TryDeleteFile(rootPath);

            rootPath = string.Concat(App.ResourceFolder, Strings._75264);
            TryDeleteFile(rootPath);

            rootPath = string.Concat(App.ResourceFolder, Strings._75292);
            TryDeleteFile(rootPath);

            rootPath = string.Concat(App.ResourceFolder, Strings._75308);
            TryDeleteFile(rootPath);
        }

        /// <summary>
        /// Creates the directory at path only when it does not exist; a failed create shows an
        /// error box and returns normally, so callers carry on with the next folder.
        /// </summary>
        private void TryDeleteFile(string path)
        {
            if (Directory.Exists(path) == false)
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Strings._68134 + path + Strings._68156 + ex.Message, App.Title,
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Reads the kiosk settings from the open connection and puts them into effect in the
        /// editor; the connection must already point at the project database.
        /// </summary>
        private void ApplyPageProperties()
        {
            SettingsStore settings = new SettingsStore();
            OpenKioskSettings(settings, App.Connection);
            ReadKioskSettings(settings);

            // 화면 크기
            if (GetKioskFullScreen(settings))
            {
                cvPage.Width = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width;
                cvPage.Height = System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Height;
            }
            else
            {
                cvPage.Width = GetKioskWindowWidth(settings);
                cvPage.Height = GetKioskWindowHeight(settings);
            }

            // Copies each stored setting onto currentProject, so these properties show the
            // database values after every open.
            SetProjectVersion(currentProject, GetKioskVersion(settings));
            SetProjectDataPassword(currentProject, GetKioskPassword(settings));
            SetProjectHomePageId(currentProject, GetKioskHomePageId(settings));
            SetProjectFullScreen(currentProject, GetKioskFullScreen(settings));
            SetProjectWindowWidth(currentProject, GetKioskWindowWidth(settings));
            SetProjectWindowHeight(currentProject, GetKioskWindowHeight(settings));
            SetProjectWindowLeft(currentProject, GetKioskWindowLeft(settings));
            SetWindowTop(currentProject, GetWindowTop(settings));
            SetEnableIdlePage(currentProject, GetEnableIdlePage(settings));
            SetIdlePageID(currentProject, GetIdlePageID(settings));
            SetIdleSeconds(currentProject, GetIdleSeconds(settings));
            SetAutoShutdown(currentProject, GetAutoShutdown(settings));
            SetShutdownTime(currentProject, GetShutdownTime(settings));
            SetHideCursor(currentProject, GetHideCursor(settings));
            SetHideRightClickMenu(currentProject, GetHideRightClickMenu(settings));
            SetProjectSpk(currentProject, GetSessionPayload(settings));

            // Releases the settings reader after all values have been read.
            ReleaseKioskReader(settings);
        }
    }
}
