/*
 * Lists files in the resource subfolders (picture, video, flash, gif, rtf, pdf) that no database
 * record refers to, and lets the user open one, delete one, delete all of them or move all of them
 * to another folder. RefreshResourceFiles rebuilds lstTypes, the same list the grid shows, so the
 * bulk actions rescan the disk and then call gridResourceFiles.RefreshData. The ResourceType label
 * is the only thing that links an entry back to its folder. Each action uses an identical switch
 * to turn the label into a subfolder path, so the labels written in RefreshResourceFiles must
 * match those case strings exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.IO;
using System.Diagnostics;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Bars;
using ButtonBuilding;
using FlashPageStore;
using FolderCounting;
using GifPageStore;
using PdfModels;
using PictureBuilding;
using PictureGalleryData;
using SqliteTextBlocks;
using VideoGallery;
using VideoOverlay;
using WebModels;

namespace meltaRo
{
    public partial class frmResourceCleanup : Window
    {

        /// <summary>
        /// Commands whose availability comes from the CanExecute handlers below, which allow them
        /// only while at least one unreferenced file is listed.
        /// </summary>
        public static RoutedCommand MoveToFolderCmd = new RoutedCommand();
        public static RoutedCommand DeleteAllCmd = new RoutedCommand();

        /// <summary>
        /// Unreferenced files found by the last scan. This one instance is the grid's ItemsSource,
        /// so it is cleared and refilled in place rather than replaced; a new list would not be
        /// seen by the grid.
        /// </summary>
        List<ResourceEntry> lstTypes;

        public frmResourceCleanup()

        {
            // Created before InitializeComponent so the CanExecute handlers always have a list
            // whose Count they can read, even on the first query.
            lstTypes = new List<ResourceEntry>();

            InitializeComponent();
        }

        private void DeleteAllCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Bulk delete is offered only when there is something to delete; an empty scan
            // disables it.
            e.CanExecute = lstTypes.Count > 0;
        }

        private void MoveToFolderCmd_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = lstTypes.Count > 0;
        }

        private void frmResourceCleanup_Loaded(object sender, RoutedEventArgs e)
        {
            // The scan fills lstTypes before it is bound, so the grid's first display already
            // holds the results.
            RefreshResourceFiles();
            gridResourceFiles.ItemsSource = lstTypes;
        }

        private void cmdDeleteAll_Click(object sender, RoutedEventArgs e)
        {
            int iIndex;

            MessageBoxResult res = MessageBox.Show(
                "Onece deleted, it cannot be restored." + "\r\n\r\n" +
                "Confirmation delete!!" + "\r\n",
                App.Title,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (res == MessageBoxResult.No)
            {
                return;
            }

            // Walks every listed entry by index. The list is not changed inside the loop, so the
            // index stays valid; the list is rebuilt only after all deletions.
            for (iIndex = 0; iIndex < lstTypes.Count; iIndex++)
            {
                string strTarget = "";
                switch (lstTypes[iIndex].ResourceType)
                {
                    case "Image Files (jpg, png gif etc.)":
                        strTarget = App.ResourceFolder + @"\picture\";
                        break;

                    case "PDF Files":
                        strTarget = App.ResourceFolder + @"\pdf\";
                        break;

                    case "Audio Files (mp3, wav etc.)":
                        strTarget = App.ResourceFolder + @"\rtf\";
                        break;

                    case "Video Files (mp4 etc.)":
                        strTarget = App.ResourceFolder + @"\video\";
                        break;

                    case "Animated GIF Files":
                        strTarget = App.ResourceFolder + @"\gif\";
                        break;

                    case "HTML5 Files (directories)":
                        strTarget = App.ResourceFolder + @"\flash\";
                        break;
                }

                string sourceFilepath = strTarget + lstTypes[iIndex].FileName;
                // Entries whose file has already left the folder since the scan are skipped
                // without a message.
                if (System.IO.File.Exists(sourceFilepath))
                {
                    System.IO.File.Delete(sourceFilepath);
                }
            }

            // Rescanning from disk instead of clearing the list means anything still present in
            // the folders and still unreferenced reappears.
            RefreshResourceFiles();
            gridResourceFiles.RefreshData();

        }
        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// For each subfolder in turn, lists the files in it and asks that type's record classes
        /// whether any record uses the name. Names no check claims are added with a fixed type
        /// label and the same two icon paths. For example, a picture file "a.png" that all ten
        /// image lookups reject becomes an entry labelled "Image Files (jpg, png gif etc.)". Each
        /// subfolder must exist, because DirectoryInfo.GetFiles throws when the directory is
        /// missing.
        /// </summary>
        private void RefreshResourceFiles()
        {
            string strTarget;
            FileInfo[] FilenameforList;
            int iCount;
            int iIndex;
            bool bUsed;

            // Emptied first so entries from an earlier scan do not pile up, since this list is
            // shared with the grid.
            lstTypes.Clear();

            strTarget = App.ResourceFolder + @"\picture\";
            FilenameforList = new DirectoryInfo(strTarget).GetFiles("*.*");
            // With zero files the loop below would not run anyway; the check only skips it
            // explicitly.
            iCount = FilenameforList.Count();
            if (iCount > 0)
            {
                for (iIndex = 0; iIndex < iCount; iIndex++)
                {
                    string strName = FilenameforList[iIndex].Name;
                    // An image counts as used if any of these ten lookups returns true. The ||
                    // operator stops at the first true, so lookups later in the chain run only for
                    // names the earlier ones did not claim.
                    bUsed = new PageRecord().LoadByName(strName)
                        || new ButtonRecord().ButtonExists(strName)
                        || new PictureRecord().PictureExists(strName)
                        || new TextBlockRecord().HasTextBlockNamed(strName)
                        || new PageSettingsRecord().FindPageByName(strName)
                        || new PageSettingsStore().HasPageNamed(strName)
                        || new FlashPage().NameExists(strName)
                        || new GifPage().ExistsByName(strName)
                        || new PictureGalleryItem().ExistsByName(strName)
                        || new MessageBoardExport.PageSettingsStore().CheckNameExists(strName);
                    if (!bUsed)
                    {
                        // Every entry gets the same two relative image paths; only FileName and
                        // ResourceType differ between types.
                        lstTypes.Add(new ResourceEntry
                        {
                            FileName = strName,
                            ResourceType = "Image Files (jpg, png gif etc.)",
                            ViewFile = @"../../../ViewImage.png",
                            DeleteFile = @"../../../DeletefrmDB.png",
                        }
                        );
                    }
                }
            }

            strTarget = App.ResourceFolder + @"\video\";
            FilenameforList = new DirectoryInfo(strTarget).GetFiles("*.*");
            iCount = FilenameforList.Count();
            if (iCount > 0)
            {
                for (iIndex = 0; iIndex < iCount; iIndex++)
                {
                    string strName = FilenameforList[iIndex].Name;
                    // A video is kept out of the list if either the overlay records or the gallery
                    // records use its name.
                    bUsed = new VideoOverlayRecord().HasVideoNamed(strName)
                        || new VideoGalleryEntry().HasVideoFile(strName);
                    if (!bUsed)
                    {
                        lstTypes.Add(new ResourceEntry
                        {
                            FileName = strName,
                            ResourceType = "Video Files (mp4 etc.)",
                            ViewFile = @"../../../ViewImage.png",
                            DeleteFile = @"../../../DeletefrmDB.png"
                        }
                        );
                    }
                }
            }

            strTarget = App.ResourceFolder + @"\flash\";
            FilenameforList = new DirectoryInfo(strTarget).GetFiles("*.*");
            iCount = FilenameforList.Count();
            if (iCount > 0)
            {
                for (iIndex = 0; iIndex < iCount; iIndex++)
                {
                    string strName = FilenameforList[iIndex].Name;
                    // Files in the flash folder are checked by one lookup only, TypeNameExists.
                    bUsed = new FlashPage().TypeNameExists(strName);
                    if (!bUsed)
                    {
                        lstTypes.Add(new ResourceEntry
                        {
                            FileName = strName,
                            ResourceType = "HTML5 Files (directories)",
                            ViewFile = @"../../../ViewImage.png",
                            DeleteFile = @"../../../DeletefrmDB.png"
                        }
                        );
                    }
                }
            }

            strTarget = App.ResourceFolder + @"\gif\";
            FilenameforList = new DirectoryInfo(strTarget).GetFiles("*.*");
            iCount = FilenameforList.Count();
            if (iCount > 0)
            {
                for (iIndex = 0; iIndex < iCount; iIndex++)
                {
                    string strName = FilenameforList[iIndex].Name;
                    // A gif file is listed when TrySaveName returns false for its name.
                    bUsed = new GifPage().TrySaveName(strName);
                    if (!bUsed)
                    {
                        lstTypes.Add(new ResourceEntry
                        {
                            FileName = strName,
                            ResourceType = "Animated GIF Files",
                            ViewFile = @"../../../ViewImage.png",
                            DeleteFile = @"../../../DeletefrmDB.png"
                        }
                        );
                    }
                }
            }

            // Files in the rtf folder are given the audio label. The switches in the other
            // handlers map that label back to \rtf\, so the label and the folder must stay paired.
            strTarget = App.ResourceFolder + @"\rtf\";
            FilenameforList = new DirectoryInfo(strTarget).GetFiles("*.*");
            iCount = FilenameforList.Count();
            if (iCount > 0)
            {
                for (iIndex = 0; iIndex < iCount; iIndex++)
                {
                    string strName = FilenameforList[iIndex].Name;
                    bUsed = new TextBlockRecord().FindTextBlockByName(strName);
                    if (!bUsed)
                    {
                        lstTypes.Add(new ResourceEntry
                        {
                            FileName = strName,
                            ResourceType = "Audio Files (mp3, wav etc.)",
                            ViewFile = @"../../../ViewImage.png",
                            DeleteFile = @"../../../DeletefrmDB.png"
                        }
                        );
                    }
                }
            }

            strTarget = App.ResourceFolder + @"\pdf\";
            FilenameforList = new DirectoryInfo(strTarget).GetFiles("*.*");
            iCount = FilenameforList.Count();
            if (iCount > 0)
            {
                for (iIndex = 0; iIndex < iCount; iIndex++)
                {
                    string strName = FilenameforList[iIndex].Name;
                    // A PDF is listed when TryLoadPageByName returns false for its name.
                    bUsed = new PageSettingsStore().TryLoadPageByName(strName);
                    if (!bUsed)
                    {
                        lstTypes.Add(new ResourceEntry
                        {
                            FileName = strName,
                            ResourceType = "PDF Files",
                            ViewFile = @"../../../ViewImage.png",
                            DeleteFile = @"../../../DeletefrmDB.png"
                        }
                        );
                    }
                }
            }

        }

        /// <summary>
        /// Acts on the grid's selected row, not on anything carried in the event args, and does
        /// nothing when no row is selected. It maps the row's label to its subfolder and hands the
        /// full path to Process.Start, but only if the file is still on disk.
        /// </summary>
        private void OnViewFile(object sender, HyperlinkEditRequestNavigationEventArgs e)
        {
            ResourceEntry resourceType;
            if (gridResourceFiles.SelectedItem == null)
            {
                return;
            }
            resourceType = gridResourceFiles.SelectedItem as ResourceEntry;
            string strFilePath = "";
            string strTarget = "";

            switch (resourceType.ResourceType)
            {
                case "Image Files (jpg, png gif etc.)":
                    strTarget = App.ResourceFolder + @"\picture\";
                    break;

                case "PDF Files":
                    strTarget = App.ResourceFolder + @"\pdf\";
                    break;

                case "Audio Files (mp3, wav etc.)":
                    strTarget = App.ResourceFolder + @"\rtf\";
                    break;

                case "Video Files (mp4 etc.)":
                    strTarget = App.ResourceFolder + @"\video\";
                    break;

                case "Animated GIF Files":
                    strTarget = App.ResourceFolder + @"\gif\";
                    break;

                case "HTML5 Files (directories)":
                    strTarget = App.ResourceFolder + @"\flash\";
                    break;
            }
            strFilePath = strTarget + resourceType.FileName;
            if (File.Exists(strFilePath))
            {
                Process.Start(strFilePath);
            }
        }

        /// <summary>
        /// Deletes the selected row's file after a Yes/No prompt that names it. Unlike the bulk
        /// actions, it updates the list by removing that one entry instead of rescanning every
        /// folder.
        /// </summary>
        private void OnDeleteFile(object sender, HyperlinkEditRequestNavigationEventArgs e)
        {
            ResourceEntry resourceType;
            if (gridResourceFiles.SelectedItem == null)
            {
                return;
            }
            resourceType = gridResourceFiles.SelectedItem as ResourceEntry;
            string strFilePath = "";
            string strTarget = "";

            MessageBoxResult res = MessageBox.Show(
                "It will be deleted: " + resourceType.FileName + "\r\n\r\n" +
                "Onece deleted, it cannot be restored." + "\r\n\r\n" +
                "Confirmation delete!!" + "\r\n",
                App.Title,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            // Only an explicit No aborts. The box offers just Yes and No, so any other result goes
            // on to delete.
            if (res == MessageBoxResult.No)
            {
                return;
            }

            switch (resourceType.ResourceType)
            {
                case "Image Files (jpg, png gif etc.)":
                    strTarget = App.ResourceFolder + @"\picture\";
                    break;

                case "PDF Files":
                    strTarget = App.ResourceFolder + @"\pdf\";
                    break;

                case "Audio Files (mp3, wav etc.)":
                    strTarget = App.ResourceFolder + @"\rtf\";
                    break;

                case "Video Files (mp4 etc.)":
                    strTarget = App.ResourceFolder + @"\video\";
                    break;

                case "Animated GIF Files":
                    strTarget = App.ResourceFolder + @"\gif\";
                    break;

                case "HTML5 Files (directories)":
                    strTarget = App.ResourceFolder + @"\flash\";
                    break;
            }
            strFilePath = strTarget + resourceType.FileName;

            if (File.Exists(strFilePath))
            {
                System.IO.File.Delete(strFilePath);
            }

            // The entry is removed even when the file was already gone, so a row whose file
            // vanished is cleared on the first attempt.
            lstTypes.Remove(resourceType);
            gridResourceFiles.RefreshData();
        }

        /// <summary>
        /// Moves every listed file into a folder the user picks with the WinForms
        /// FolderBrowserDialog, then rescans. Cancel in the dialog returns before any file is
        /// touched.
        /// </summary>
        private void cmdToFolder_Click(object sender, RoutedEventArgs e)
        {
            int iIndex;
            string strTarget;
            string strDirectoryPath;

            System.Windows.Forms.FolderBrowserDialog vFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();

            vFolderBrowserDialog.Description = "Select save folder directory";

            if (vFolderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // select a directory in order to save all files.
            strDirectoryPath = vFolderBrowserDialog.SelectedPath;
            if (strDirectoryPath.Substring(strDirectoryPath.Length - 1) == "\\")
            {
                strDirectoryPath = strDirectoryPath.Substring(0, strDirectoryPath.Length - 1);
            }

            for (iIndex = 0; iIndex < lstTypes.Count; iIndex++)
            {
                strTarget = "";
                switch (lstTypes[iIndex].ResourceType)
                {
                    case "Image Files (jpg, png gif etc.)":
                        strTarget = App.ResourceFolder + @"\picture\";
                        break;

                    case "PDF Files":
                        strTarget = App.ResourceFolder + @"\pdf\";
                        break;

                    case "Audio Files (mp3, wav etc.)":
                        strTarget = App.ResourceFolder + @"\rtf\";
                        break;

                    case "Video Files (mp4 etc.)":
                        strTarget = App.ResourceFolder + @"\video\";
                        break;

                    case "Animated GIF Files":
                        strTarget = App.ResourceFolder + @"\gif\";
                        break;

                    case "HTML5 Files (directories)":
                        strTarget = App.ResourceFolder + @"\flash\";
                        break;
                }

                string sourceFilepath = strTarget + lstTypes[iIndex].FileName;
                // The file keeps its name in the destination. Files with the same name from
                // different subfolders therefore map to the same target path.
                string targetFilepath = strDirectoryPath + "\\" + lstTypes[iIndex].FileName;
                if (System.IO.File.Exists(sourceFilepath))
                {
                    // An existing file at the destination is deleted first, because File.Move
                    // throws when the destination already exists. This overwrites the other file
                    // without asking.
                    if (System.IO.File.Exists(targetFilepath))
                    {
                        System.IO.File.Delete(targetFilepath);
                    }

                    // Only IOException is caught. A failed move is reported and the loop goes on
                    // with the next file; other exception types end the loop.
                    try
                    {
                        System.IO.File.Move(sourceFilepath, targetFilepath);
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show("Failed to the file move to this: " + sourceFilepath + "\r\nReason: " + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            // The rescan drops moved files from the list. Files whose move failed are still in
            // their subfolder and appear again.
            RefreshResourceFiles();
            gridResourceFiles.RefreshData();
        }
    }
}
