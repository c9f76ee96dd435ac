/*
 * Holds one page's identity and background settings in memory as plain get/set properties over
 * private fields, with no validation or link to storage; only the constructor assigns values, so a
 * new page starts with a single-color white background.
 */
using System.Data.SQLite;
using System.Windows.Media;

namespace torleRio
{
    /*----------------------------------------------------------------------------
     * PageData
     * Class for in-memory page data. Allows faster and easier access to page properties.
      *---------------------------------------------------------------------------*/
    public class PageData
    {
        private int _PageID;
        public int PageID { get { return _PageID; } set { _PageID = value; } }

        private string _PageName;
        public string PageName { get { return _PageName; } set { _PageName = value; } }

        private ElementBackModes _BackMode;
        public ElementBackModes BackMode { get { return _BackMode; } set { _BackMode = value; } }

        private Color _BackColor;
        public Color BackColor { get { return _BackColor; } set { _BackColor = value; } }

        private Color _GradientColor1;
        public Color GradientColor1 { get { return _GradientColor1; } set { _GradientColor1 = value; } }

        private Color _GradientColor2;
        public Color GradientColor2 { get { return _GradientColor2; } set { _GradientColor2 = value; } }

        private string _PictureFileName;
        public string PictureFileName { get { return _PictureFileName; } set { _PictureFileName = value; } }
        
        /// <summary>
        /// Sets only the background mode and color, so GradientColor1 and GradientColor2 keep the
        /// default all-zero Color, PageID stays 0, and PageName and PictureFileName stay null until
        /// a caller assigns them.
        /// </summary>
        public PageData()
        {
            _BackMode = ElementBackModes.SingleColor;
            BackColor = Colors.White;
        }
    }
}
