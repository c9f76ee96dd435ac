/*
 * Holds one page's id, name and background settings: a mode, a single colour, two gradient colours
 * and a picture file name. Each colour and the mode also have a string property that converts to
 * and from the typed value, so the page can be kept as text. Only PageName raises PropertyChanged,
 * so a bound view updates on rename alone.
 */
using System;

namespace meltaRo
{
    /// <summary>
    /// 页面数据
    /// </summary> 
    public class PageData : IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Plain auto-property with no change notification.
        /// </summary>
        [System.ComponentModel.Category("基本")]
        public int PageID { get; set; }

        #region 属性-页面名称
        /// <summary>
        /// Starts as an empty string rather than null, so PageName reads as "" until it is
        /// assigned.
        /// </summary>
        private string _PageName = "";

        [System.ComponentModel.Category("基本")]
        public string PageName
        {
            get { return _PageName; }
            set
            {
                _PageName = value;
                // The null check lets the name be set before anyone subscribes. The event fires on
                // every assignment, even when the value is unchanged.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("PageName"));
                }
            }
        }
        #endregion

        #region 背景模式
        private ElementBackModes _BackMode;
        /// <summary>
        /// 背景模式
        /// </summary> 
        [System.ComponentModel.Category("背景")]
        public ElementBackModes BackMode
        {
            get { return _BackMode; }
            // Setting the mode here or through BackModeString raises no PropertyChanged.
            set { _BackMode = value; }
        }
        /// <summary>
        /// 背景模式 - 字符串
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string BackModeString
        {
            get
            {
                // A mode outside the three listed cases reads back as an empty string.
                string str = "";
                switch (BackMode)
                {
                    case ElementBackModes.SingleColor:
                        str = "SingleColor";
                        break;
                    case ElementBackModes.GradientColor:
                        str = "GradientColor";
                        break;
                    case ElementBackModes.Picture:
                        str = "Picture";
                        break;
                }
                return str;
            }
            set
            {
                // Any text other than "GradientColor" or "Picture" maps to SingleColor, including
                // "", null and misspellings. An unknown mode, which the getter writes as "",
                // therefore reads back as SingleColor.
                ElementBackModes mode = ElementBackModes.SingleColor;
                if (value == "GradientColor")
                {
                    mode = ElementBackModes.GradientColor;
                }
                else if (value == "Picture")
                {
                    mode = ElementBackModes.Picture;
                }
                BackMode = mode;
            }
        }
        #endregion

        #region 背景单色

        /// <summary>
        /// 背景颜色 - 字符串
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string BackColorString
        {
            get
            {
                // WPF writes an sRGB colour as "#AARRGGBB", for example "#FFFF0000" for opaque
                // red. ColorConverter reads that form back in the setter.
                return BackColor.ToString();
            }
            set
            {
                // ColorConverter also accepts named colours such as "Red". Text it cannot parse
                // throws here, and BackColor keeps its old value.
                BackColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }

        /// <summary>
        /// Until set, this holds default(Color), which has all four channels at zero.
        /// </summary>
        private System.Windows.Media.Color _BackColor;

        /// <summary>
        /// 背景颜色
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public System.Windows.Media.Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        #endregion

        #region 背景渐变色

        /// <summary>
        /// 背景渐变颜色1 - 字符串
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string GradientColorString1
        {
            get
            {
                return GradientColor1.ToString();
            }
            set
            {
                // Parses the same way as BackColorString, and bad text throws before
                // GradientColor1 changes.
                GradientColor1 = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        /// <summary>
        /// 背景渐变颜色1
        /// </summary>
        private System.Windows.Media.Color _GradientColor1;
        /// <summary>
        /// 背景渐变颜色1
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public System.Windows.Media.Color GradientColor1
        {
            get { return _GradientColor1; }
            set { _GradientColor1 = value; }
        }

        /// <summary>
        /// 背景渐变颜色2 - 字符串
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string GradientColorString2
        {
            get
            {
                return GradientColor2.ToString();
            }
            set
            {
                // Parses the same way as GradientColorString1, and bad text leaves GradientColor2
                // unchanged.
                GradientColor2 = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        /// <summary>
        /// 背景渐变颜色2
        /// </summary>
        private System.Windows.Media.Color _GradientColor2;
        /// <summary>
        /// 背景渐变颜色2
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public System.Windows.Media.Color GradientColor2
        {
            get { return _GradientColor2; }
            set { _GradientColor2 = value; }
        }
        #endregion

        #region 背景图片


        /// <summary>
        /// Unlike _PageName, this starts as null when no picture is given.
        /// </summary>
        private string _PictureFileName;
        /// <summary>
        /// 背景图片文件名
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string PictureFileName
        {
            get { return _PictureFileName; }
            set { _PictureFileName = value; }
        }

        #endregion

        /// <summary>
        /// Raised only from the PageName setter.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Releases nothing, because the page holds only managed values.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
