/*
 * Holds application-wide static state and the helpers that fill it. Startup takes a project path
 * from the first command-line argument. The licence loaders read XML files under the roaming
 * application-data folder, decode their values with DecryptString and store the results in the
 * static license fields. DoLoadLicense tries the offline activation file first, checking its
 * hardware ID and the blacklist, and falls back to the online activation file only while the app
 * is still unregistered. File helpers poll a file for exclusive access and compare two files by
 * MD5 digest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;

namespace meltaRo
{
    public partial class App : Application
    {
        #region "structures"

        /// <summary>
        /// Blacklist entry; CheckLicenseBlackList rejects a licence only when both email and
        /// license_id match the loaded values.
        /// </summary>
        public class LicenseData
        {
            // the default constructor
            public LicenseData()
            {

            }

            public string email { get; set; }
            public string license_id { get; set; }
        }


        #endregion


        /// <summary>
        /// Gets the license status.
        /// </summary>
        /// <returns></returns>
        public static License_Type LicenseType()
        {
            // Returns Trial whatever the Registered and activation fields hold.
            return License_Type.Trial;
        }


        /// <summary>
        /// Set by DoLoadLicense and DoDeleteOnlineLicense, and cleared again by a blacklist match.
        /// </summary>
        public static Boolean Registered = false;

        /// <summary>
        /// True once the offline activation file has been found, reset to false when DoLoadLicense
        /// goes on to read the online file.
        /// </summary>
        public static Boolean OfflineActivation = false;

        public static string Title = "meltaRo";

        public static string Theme = "";

        public static SQLiteConnection Connection;

        /// <summary>
        /// Gets or sets the current file.
        /// </summary>
        /// <value>The current file.</value>
        public static string ProjectFile = "";

        /// <summary>
        /// Gets or sets the current folder.
        /// </summary>
        /// <value>The current folder.</value>
        public static string ResourceFolder = "";

        public static string ActivationLicense = "";
        public static string ActivationCode = "";
        public static DateTime ActivationDate = DateTime.Now;
        public static string LicenseHardwareID = "";
        public static string LicenseProductID = "";
        public static string LicensedEmail = "";
        public static string LicenseID = "";

        public static double MMperPixel = 0.26458333333333334;

        public static Boolean KeepAspectRatio = true;


        public static string LatestOutputFolder = "";
        public static string LatestPictureFolder = "";
        public static string LatestVideoFolder = "";
        public static string LatestFlashFolder = "";
        public static string LatestRtfFolder = "";
        public static string LatestGifFolder = "";
        public static string LatestProjectFolder = "";

        /// <summary>
        /// Checked by CheckLicenseBlackList; an empty list leaves any licence in place.
        /// </summary>
        public static List<LicenseData> LicenseBlackList = new List<LicenseData>();

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            var splashScreen = new SplashScreen("trapper1.png");
            // The splash closes on its own once startup finishes, because autoClose is true.
            splashScreen.Show(true);

            if (e.Args.Length != 0)
            {
                var strFile = e.Args[0];

                // Only the first argument is considered, and it is kept only if the file exists
                // and its last four characters, upper-cased, equal SSMM; otherwise ProjectFile
                // stays empty.
                if (File.Exists(strFile))
                {
                    if (strFile.Substring(strFile.Length - 4, 4).ToUpper() == "SSMM")
                    {
                        ProjectFile = strFile;
                    }
                }
            }

            new MainWindow().Show();
        }

        /// <summary>
        /// Opening with FileShare.None fails while any other handle is open on the file. A missing
        /// file also counts as locked, since FileNotFoundException is an IOException; other
        /// exceptions propagate.
        /// </summary>
        public static Boolean IsFileLocked(string strFile)
        {
            Boolean fileLocked = false;
            FileStream fileStream = null;

            var fileInfo = new FileInfo(strFile);

            try
            {
                fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                fileLocked = true;
            }
            finally
            {
                // Closes the probe handle at once so the check itself does not keep the file
                // locked.
                fileStream?.Close();
            }

            return fileLocked;
        }

        /// <summary>
        /// Polls every 300 ms until the file opens exclusively or dblWaitSeconds pass, and returns
        /// in either case without saying which. With 2 seconds, a file that stays locked is probed
        /// about seven times.
        /// </summary>
        public static void WaitForFileUnlocked(string strFile, double dblWaitSeconds)
        {

            var stardDate = DateTime.Now;

            while (IsFileLocked(strFile))
            {
                if ((DateTime.Now > stardDate.AddSeconds(dblWaitSeconds)))
                {
                    return;
                }

                Thread.Sleep(300);
            }
        }

        public static Boolean IsSameFile(string strSrcFile, string strDstFile)
        {
            Boolean result;

            // The digests are compared as strings, so equal content gives equal results whatever
            // the file names; open or read errors propagate to the caller.
            if ((FileToMd5Hash(strDstFile) == FileToMd5Hash(strSrcFile)))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private static string FileToMd5Hash(object fileName)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName.ToString()))
            {
                // The digest bytes are turned into text only so two digests can be compared with
                // ==.
                return Encoding.Default.GetString(md5.ComputeHash(stream));
            }
        }

        /// <summary>
        /// Each character becomes its code times three, zero-padded to three digits: 'A' (65) gives
        /// 195, so "AB" gives "195198". Codes above 333 give more than three digits, while
        /// DecryptString reads fixed groups of three.
        /// </summary>
        public static string EncryptString(string strData)
        {
            var strEncryptedData = "";
            int i;

            var loopTo = strData.Length;

            for (i = 0; i < loopTo; i++)
            {
                int bytVal;

                bytVal = char.Parse(strData.Substring(i, 1));

                bytVal *= 3;

                var strVal = bytVal.ToString("000");

                strEncryptedData = strEncryptedData + strVal;
            }


            return strEncryptedData;
        }

        public static string DecryptString(string strData)
        {
            var strDecryptedData = "";
            int i;

            // Reads three-digit groups and divides each by three, so "195198" yields 65 and 66,
            // that is "AB".
            for (i = 0; i < strData.Length; i += 3)
            {
                if ((i + 2 > strData.Length))
                {
                    break;
                }

                var bytVal = int.Parse(strData.Substring(i, 3)) / 3;

                strDecryptedData = strDecryptedData + Convert.ToChar(bytVal);
            }

            return strDecryptedData;
        }

        public static void DoLoadHireLicense()
        {
            string strFileName;

            // The path is built as %AppData%\meltaRo\Licence.lic, adding a backslash only when the
            // folder path lacks one.
            strFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (strFileName.Substring(strFileName.Length - 1) == @"\")
            {
                // No backslash necessary
            }
            else
            {
                strFileName += @"\";
            }

            strFileName += @"meltaRo\Licence.lic";

            if (File.Exists(strFileName))
            {

            }
            else
            {
                return;
            }

            try
            {
                var xmlDocument = new System.Xml.XmlDocument();

                // A null resolver keeps the loader from fetching external resources referenced by
                // the file.
                xmlDocument.XmlResolver = null;

                xmlDocument.Load(strFileName);

                foreach (System.Xml.XmlNode xmlNode in xmlDocument.SelectNodes(@"/LicenceInformation/Items/Item"))
                {
                    var strVal = xmlNode["Name"].InnerText;
                    var strValType = xmlNode["Value"].InnerText;

                    // Only the items named "Activation Code" and "Base Licence" are used; others
                    // are ignored, and a repeated name overwrites the earlier value.
                    if (strVal == "Activation Code")
                    {
                        ActivationLicense = DecryptString(strValType);
                    }

                    if (strVal == "Base Licence")
                    {
                        LicenseHardwareID = DecryptString(strValType);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an item missing its Name or Value child, ends the loop
                // and shows a warning; fields already set stay set.
                MessageBox.Show("Unable to load license file. " + ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        public static void DoLoadLicense()
        {
            string strFileName;

            strFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (strFileName.Substring(strFileName.Length - 1) == @"\")
            {
                // No backslash necessary
            }
            else
            {
                strFileName += @"\";
            }

            // Both activation files live in %AppData%\Activation, so the offline file is checked
            // before the online path is finished.
            var strOfflineFile = strFileName + @"Activation\ActivationData.xml";

            strFileName += @"Activation\Activation.xml";

            if (File.Exists(strOfflineFile))
            {
                // We are offline
                OfflineActivation = true;

                License.Status.LoadLicense(strOfflineFile);

                Registered = License.Status.Licensed;

                if (Registered)
                {
                    // Check that this is the current PC
                    LicenseHardwareID = License.Status.License_HardwareID;

                    // An offline licence counts only when its stored hardware ID equals the one
                    // computed for this machine.
                    if (LicenseHardwareID == License.Status.GetHardwareID(true, true, false, false))
                    {

                    }
                    else
                    {
                        Registered = false;
                    }

                    CheckLicenseBlackList();
                }
            }

            // A valid offline licence ends the search, so the online file is read only when the
            // offline file is missing or rejected.
            if (Registered)
            {
                return;
            }

            if (File.Exists(strFileName))
            {

            }
            else
            {
                return;
            }

            OfflineActivation = false;

            try
            {
                var xmlDocument = new System.Xml.XmlDocument();

                xmlDocument.XmlResolver = null;

                xmlDocument.Load(strFileName);

                foreach (System.Xml.XmlNode xmlNode in xmlDocument.SelectNodes(@"/ActivationInformation/Activations/ActivationInfo"))
                {
                    var strVal = xmlNode["Name"].InnerText;
                    var strValType = xmlNode["ActivationCode"].InnerText;

                    if (strVal == "Code")
                    {
                        ActivationCode = DecryptString(strValType);
                    }

                    if (strVal == "Response")
                    {
                        var strRawLicense = DecryptString(strValType);

                        // The decoded response interleaves product and hardware IDs: characters 4,
                        // 12 and 19 form the product ID and the rest, in order, the hardware ID. A
                        // 24-character response gives a 3-character product ID and a 21-character
                        // hardware ID.
                        LicenseProductID = strRawLicense.Substring(4, 1) + strRawLicense.Substring(12, 1) + strRawLicense.Substring(19, 1);

                        LicenseHardwareID = strRawLicense.Substring(0, 4) + strRawLicense.Substring(5, 7) + strRawLicense.Substring(13, 6) + strRawLicense.Substring(20);
                    }
                }
            }
            catch
            {

            }
        }

        public static void DoDeleteOnlineLicense()
        {
            string strFileName;

            strFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            if (strFileName.Substring(strFileName.Length - 1) == @"\")
            {
                // No backslash necessary
            }
            else
            {
                strFileName += @"\";
            }

            // Only the online Activation.xml is removed; the offline ActivationData.xml and
            // OfflineActivation are left as they are.
            strFileName += @"Activation\Activation.xml";

            if (File.Exists(strFileName))
            {
                File.Delete(strFileName);

                Registered = false;
                ActivationCode = "";
                LicenseHardwareID = "";
                LicenseProductID = "";
            }

        }

        private static void CheckLicenseBlackList()
        {
            int i;

            if (License.Status.Licensed == false)
            {
                return;
            }

            // Copies the email, ID and product values out of the licence key list by exact key
            // name, the last match winning.
            var srtLicense = (SortedList)License.Status.KeyValueList;
            for (i = 0; i < srtLicense.Count; i++)
            {
                var strKey = srtLicense.GetKey(i).ToString();
                var s2 = srtLicense.GetByIndex(i).ToString();

                if (strKey == "License_Emailn")
                {
                    LicensedEmail = s2;
                }

                if (strKey == "License_IDL")
                {
                    LicenseID = s2;
                }

                if (strKey == "License_Productt")
                {
                    LicenseProductID = s2;
                }
            }

            // is the licence in the blacklist?
            foreach (var item in LicenseBlackList)
            {
                // A match clears Registered, sets LicenseHardwareID to "NOT_CONNECTED" and marks
                // the licence status unlicensed, so later status checks also see it as not
                // licensed.
                if (item.email == LicensedEmail && item.license_id == LicenseID)
                {
                    Registered = false;

                    LicenseHardwareID = "NOT_CONNECTED";

                    License.Status.SetLicensed(false);
                }
            }
        }
    }
}
