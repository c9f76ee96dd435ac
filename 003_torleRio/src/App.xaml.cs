/*
 * Keeps application-wide static settings (title, theme, SQLite connection, project and folder
 * paths, DPI scale factors) and gives them defaults in the static constructor. It also offers a
 * reversible text encoding that stores each character as three decimal digits.
 */
using System;
using System.Windows;
using System.Windows.Resources;

using System.Data.SQLite;
using System.Windows.Threading;
using System.ComponentModel;

namespace torleRio
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static string Title;
        public static string Theme;
        public static SQLiteConnection Connection;
        public static string ProjectFile;
        public static string ResourceFolder;
        public static string TempFolder;

        public static double DpiWidthFactor;
        public static double DpiHeightFactor;

        /// <summary>
        /// Always reports a trial license; it takes no input and reads no state.
        /// </summary>
        public static LicenseType License()
        {
            return LicenseType.Trial;
        }

        /// <summary>
        /// Multiplies each character code by 3 and appends it zero-padded to three digits, e.g. 'A'
        /// (65) becomes "195".
        /// </summary>
        public static string EncryptString(string strData)
        {
            string strValue = "";
            string strIndex;
            int i;
            int nChar;
            for (i = 0; i < ((string)strData).Length; i++)
            {
                nChar = (int)Char.Parse(((string)strData).Substring(i, 1));
                nChar *= 3;

                strIndex = (nChar).ToString("D3");
                strValue += strIndex;
            }
            return strValue;
        }

        /// <summary>
        /// Reverses EncryptString by reading three-digit groups and dividing each by 3, so "195"
        /// yields 'A'; a trailing group shorter than three digits is dropped.
        /// </summary>
        public static string DecryptString(string strData)
        {
            string strValue = "";
            int i;
            int nChar;

            for (i = 0; i < ((string)strData).Length; i += 3)
            {
                if (i + 3 > ((string)strData).Length)
                {
                    break;
                }

                nChar = (int.Parse(((string)strData).Substring(i, 3))) / 3;

                strValue += Convert.ToChar(nChar).ToString();
            }

            return strValue;
        }

        static App()
        {
            Title = "torleRio";
            Theme = "";
            ProjectFile = "";
            ResourceFolder = "";
            // Only TempFolder starts with a real path, the system temp directory, and both DPI
            // factors start at 1.0.
            TempFolder = System.IO.Path.GetTempPath();
            DpiWidthFactor = 1.0;
            DpiHeightFactor = 1.0;
        }
    }
}
