/*
 * Publishes the current project into an output folder. Publish trims a trailing backslash from the
 * chosen folder and builds a subfolder named after the project file, which PrepareOutputFolder
 * clears and validates. It then saves the log, copies the project file and runtime files from the
 * application's folder, and walks every page to collect its elements into that subfolder. File
 * names come from GetResourceString by numeric id. Publish returns false only when folder
 * preparation or CheckPath fails; otherwise it returns true, and it calls ValidateLicense on the
 * project copy unless a blacklist match returns first.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace meltaRo
{
    public partial class frmPublish : Window
    {
        private bool Publish()
        {
            bool result = true;

            string outFolder = txtOutputFolder.Text;
            // Drops one trailing backslash so that joining with "\\" later gives a single
            // separator, e.g. C:\Out\ becomes C:\Out.
            if (outFolder.LastIndexOf("\\") == outFolder.Length - 1)
                outFolder = outFolder.Substring(0, outFolder.Length - 1);

            string projectName = Path.GetFileNameWithoutExtension(App.ProjectFile);
            // For example, output C:\Out and project D:\Work\Demo.prj give the publish folder
            // C:\Out\Demo.
            string publishFolder = outFolder + "\\" + projectName;

            if (!PrepareOutputFolder(publishFolder))
            {
                MessageBox.Show(GetResourceString(72496), App.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // Runs only after PrepareOutputFolder returned true. The log text is split on '\n' and
            // saved into the publish folder before the log box is reset.
            File.WriteAllLines(publishFolder + GetResourceString(72530), txtLog.Text.Split(new char[] { '\n' }));
            txtLog.Text = GetResourceString(72554);
            // Sets the outputFolder field, which is shared with other members of this partial
            // class.
            outputFolder = publishFolder + GetResourceString(72574);

            string appFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (appFolder.LastIndexOf("\\") == appFolder.Length - 1)
                appFolder = appFolder.Substring(0, appFolder.Length - 1);

            string projectCopy = outFolder + "\\" + projectName + GetResourceString(72602);
            // Overwrites any earlier copy; this copy is the file later passed to ValidateLicense.
            File.Copy(App.ProjectFile, projectCopy, true);

            TryCopyFile(appFolder + GetResourceString(69796), outFolder);

            using (StreamWriter writer = File.CreateText(outFolder + GetResourceString(72614)))
            {
                writer.Write(GetResourceString(72654));
                writer.WriteLine(GetResourceString(72826));
                writer.WriteLine(GetResourceString(68298));
                writer.WriteLine(GetResourceString(72920));
            }

            // Runtime files copied next to the published project
            int[] runtimeFiles =
            {
                72974, 73016, 73090, 73184, 73254, 73318, 73374, 73474, 73552, 73616,
                73686, 73760, 73824, 73892, 73966, 74022, 74046, 74066, 74110, 74154,
                74196, 74272, 74338, 74378, 74408, 74446, 74490, 74524, 74566, 74596,
                74630, 74656, 74682, 74708, 74740, 74778, 74818, 74860, 74910, 74962,
                75012
            };
            // Each id names a file relative to appFolder, copied into outFolder rather than the
            // project-named publish folder.
            foreach (int fileId in runtimeFiles)
            {
                TryCopyFile(appFolder + GetResourceString(fileId), outFolder);
            }

            string subFolder = outFolder + GetResourceString(75054);
            // If CheckPath fails, publishing stops with false, but the files copied above stay in
            // place.
            if (!CheckPath(subFolder))
            {
                MessageBox.Show(GetResourceString(75188), App.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            TryCopyFile(appFolder + GetResourceString(75082), subFolder);
            TryCopyFile(appFolder + GetResourceString(75132), subFolder);

            for (int i = 0; i < pages.Count; i++)
            {
                // Only pages with a picture background copy their picture file from the resource
                // folder.
                if (pages[i].BackMode == ElementBackModes.Picture)
                {
                    TryCopyFile(App.ResourceFolder + GetResourceString(68832) + pages[i].PictureFileName,
                        publishFolder + GetResourceString(75210));
                }

                int pageId = pages[i].PageID;
                // Each Collect or Load call gets this page's id and publishFolder and handles that
                // page's elements of one kind.
                CollectButtons(pageId, publishFolder);
                CollectFlashes(pageId, publishFolder);
                CollectGifs(pageId, publishFolder);
                CollectMessageBoards(pageId, publishFolder);
                CollectPictures(pageId, publishFolder);
                LoadTextBlocks(pageId, publishFolder);
                CollectVideos(pageId, publishFolder);
                LoadWebItems(pageId, publishFolder);
                LoadPdfItems(pageId, publishFolder);
                LoadPictureGalleryModules(pageId, publishFolder);
                LoadVideoGalleryModules(pageId, publishFolder);
            }

            //check Blacklist
            if (GetLicenseType() == License_Type.Shareware && App.Registered && App.OfflineActivation)
            {
                // A shareware, registered, offline-activated license whose id and email both match
                // one blacklist entry returns true here, skipping ValidateLicense.
                for (int i = 0; i < App.LicenseBlackList.Count; i++)
                {
                    if (App.LicenseBlackList[i].license_id == App.LicenseID
                        && App.LicenseBlackList[i].email == App.LicensedEmail)
                    {
                        return result;
                    }
                }
            }

            ValidateLicense(projectCopy);
            return result;
        }


        /// <summary>
        /// Deletes an existing folder and all its contents so that publishing starts from an empty
        /// folder. If the delete throws, it shows the folder path and exception message and returns
        /// false. Otherwise the result comes from ValidateSettings.
        /// </summary>
        private bool PrepareOutputFolder(string folder)
        {
            if (Directory.Exists(folder))
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error A001: Unable to show preview!\r\n" + folder + "\r\n\r\n" + ex.Message, App.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }

            return ValidateSettings(folder);
        }
    }
}
