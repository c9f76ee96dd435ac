/*
 * Holds the editable settings of one picture as plain fields behind properties: its identity, page
 * and transition numbers, border, drop shadow, position, size, rotation, enlarge options and
 * original size. The CategoryAttribute tags sort these properties into named groups when the
 * object is shown in a property grid. Only the position, size, angle, enlarge switch and
 * original-size setters raise PropertyChanged, so a bound view sees those changes at once and
 * reads the other values only when it next asks. Each color can be set directly or through a
 * string twin that parses text with ColorConverter. Every instance is passed to
 * Initializer.RegisterDisposable when constructed.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace meltaRo
{

    /// <summary>
    /// 图片数据
    /// </summary>
    public class PictureData : IDisposable, INotifyPropertyChanged
    {
        #region 字段

        /// <summary>
        /// The constructor gives no field a starting value, so every number starts at 0, every bool
        /// at false and each string at null until a setter runs.
        /// </summary>
        double pictureWidth;
        double pictureHeight;
        double pictureLeft;
        double pictureTop;

        /// <summary>
        /// Backs Angle, whose setter notifies like the position and size setters.
        /// </summary>
        double angle;

        bool borderShadowEnabled;

        /// <summary>
        /// Shadow settings are stored independently of borderShadowEnabled, so they keep their
        /// values while the shadow is switched off.
        /// </summary>
        double borderShadowDepth;
        double borderShadowDirection;
        Color borderShadowColor;
        double borderShadowOpacity;
        double borderShadowBlurRadius;

        bool enlargeEnabled;
        double enlargeScale;
        int enlargeAnimationDuration;

        /// <summary>
        /// Kept apart from pictureWidth and pictureHeight, so the displayed size can change without
        /// losing the picture's original dimensions.
        /// </summary>
        double originalWidth;
        double originalHeight;

        /// <summary>
        /// 图片ID。
        /// </summary>
        private int pictureID;
        /// <summary>
        /// 图片名称。
        /// </summary>
        private string pictureName;
        /// <summary>
        /// 页面编号。
        /// </summary>
        private int pageID;
        /// <summary>
        /// 图片文件名。
        /// </summary>
        private string pictureFileName;
        /// <summary>
        /// 转场编号。
        /// </summary>
        private int transitionID;
        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color borderColor;

        /// <summary>
        /// 边框厚度。
        /// </summary>
        private int borderThickness;
        /// <summary>
        /// 边角圆角
        /// </summary>
        private double cornerRadius;

        /// <summary>
        /// Raised by eight setters each time they run, even when the new value equals the old one.
        /// The property name is passed as a literal string, so renaming a property means changing
        /// that string too.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion 字段

        #region 属性

        /// <summary>
        /// A CategoryAttribute built without an argument puts PictureID, PictureName, PageID,
        /// PictureFileName and TransitionID in the default Misc category rather than in one of the
        /// named groups.
        /// </summary>
        [System.ComponentModel.CategoryAttribute]
        public int PictureID
        {
            get { return pictureID; }
            set { pictureID = value; }
        }

        [System.ComponentModel.CategoryAttribute]
        public string PictureName
        {
            get { return pictureName; }
            set { pictureName = value; }
        }

        [System.ComponentModel.CategoryAttribute]
        public int PageID
        {
            get { return pageID; }
            set { pageID = value; }
        }

        [System.ComponentModel.CategoryAttribute]
        public string PictureFileName
        {
            get { return pictureFileName; }
            set { pictureFileName = value; }
        }

        [System.ComponentModel.CategoryAttribute]
        public int TransitionID
        {
            get { return transitionID; }
            set { transitionID = value; }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [CategoryAttribute("边框")]
        public string BorderColorString
        {
            // Color.ToString gives the #AARRGGBB form, so setting "Red" and reading it back yields
            // "#FFFF0000".
            get { return this.borderColor.ToString(); }
            set
            {
                System.Windows.Media.ColorConverter converter = new System.Windows.Media.ColorConverter();
                // The static ConvertFromString accepts color names or hex text such as #80FF0000.
                // On text it cannot parse it throws before the assignment, so the old color stays
                // in place.
                this.borderColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        /// <summary>
        /// Shares borderColor with BorderColorString, so a change through either one shows in both.
        /// Neither setter raises PropertyChanged.
        /// </summary>
        [CategoryAttribute("边框")]
        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        /// <summary>
        /// 边框厚度。
        /// </summary>
        [CategoryAttribute("边框")]
        public int BorderThickness
        {
            get { return borderThickness; }
            set { borderThickness = value; }
        }

        /// <summary>
        /// 边角圆角
        /// </summary>
        [CategoryAttribute("边框")]
        public double CornerRadius
        {
            get { return this.cornerRadius; }
            set { this.cornerRadius = value; }
        }

        [CategoryAttribute("位置")]
        public double PictureLeft
        {
            get { return pictureLeft; }
            set
            {
                // The field is stored before the event fires, so handlers that read PictureLeft
                // already get the new value.
                pictureLeft = value;
                // Invoking an event that has no subscribers would throw, so the handler list is
                // checked for null first.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("PictureLeft"));
                }
            }
        }

        [CategoryAttribute("位置")]
        public double PictureTop
        {
            get { return pictureTop; }
            set
            {
                pictureTop = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("PictureTop"));
                }
            }
        }

        [CategoryAttribute("位置")]
        public double PictureWidth
        {
            get { return pictureWidth; }
            set
            {
                pictureWidth = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("PictureWidth"));
                }
            }
        }

        [CategoryAttribute("位置")]
        public double PictureHeight
        {
            get { return pictureHeight; }
            set
            {
                pictureHeight = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("PictureHeight"));
                }
            }
        }

        [CategoryAttribute("位置")]
        public double Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Angle"));
                }
            }
        }

        
        [CategoryAttribute("边框")]
        public bool BorderShadowEnabled
        {
            get { return borderShadowEnabled; }
            set { borderShadowEnabled = value; }
        }

        [CategoryAttribute("边框")]
        public string BorderShadowEnabledString
        {
            // Derived only from borderShadowEnabled: true gives "显示" and false gives "隐藏", so this
            // text always follows BorderShadowEnabled.
            get { return borderShadowEnabled ? "显示" : "隐藏"; }
            set
            {
            }
        }

        [CategoryAttribute("边框")]
        public double BorderShadowDepth
        {
            get { return borderShadowDepth; }
            set { borderShadowDepth = value; }
        }

        [CategoryAttribute("边框")]
        public double BorderShadowDirection
        {
            get { return borderShadowDirection; }
            set { borderShadowDirection = value; }
        }

        [CategoryAttribute("边框")]
        public string BorderShadowColorString
        {
            get { return this.borderShadowColor.ToString(); }
            set
            {
                System.Windows.Media.ColorConverter converter = new System.Windows.Media.ColorConverter();
                // Parsed the same way as BorderColorString. An alpha byte in the text, as in
                // #40000000, stays in the color and is stored apart from borderShadowOpacity.
                this.borderShadowColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        /// <summary>
        /// Shares borderShadowColor with BorderShadowColorString. Like the other shadow values, it
        /// does not notify.
        /// </summary>
        [CategoryAttribute("边框")]
        public Color BorderShadowColor
        {
            get { return this.borderShadowColor; }
            set { this.borderShadowColor = value; }
        }

        [CategoryAttribute("边框")]
        public double BorderShadowOpacity
        {
            get { return borderShadowOpacity; }
            set { borderShadowOpacity = value; }
        }

        [CategoryAttribute("边框")]
        public double BorderShadowBlurRadius
        {
            get { return borderShadowBlurRadius; }
            set { borderShadowBlurRadius = value; }
        }

        [CategoryAttribute("放大")]
        public bool EnlargeEnabled
        {
            get { return enlargeEnabled; }
            set
            {
                // This is the only enlarge setting that notifies. EnlargeScale and
                // EnlargeAnimationDuration change silently, so a listener sees only the on/off
                // switch.
                enlargeEnabled = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("EnlargeEnabled"));
                }
            }
        }

        [CategoryAttribute("放大")]
        public double EnlargeScale
        {
            get { return enlargeScale; }
            set { enlargeScale = value; }
        }

        [CategoryAttribute("放大")]
        public int EnlargeAnimationDuration
        {
            get { return enlargeAnimationDuration; }
            set { enlargeAnimationDuration = value; }
        }

        [CategoryAttribute("图片信息")]
        public double OriginalWidth
        {
            get { return originalWidth; }
            set
            {
                // Stored before the event fires, like the position setters, so handlers read the
                // new original width.
                originalWidth = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("OriginalWidth"));
                }
            }
        }

        [CategoryAttribute("图片信息")]
        public double OriginalHeight
        {
            get { return originalHeight; }
            set
            {
                originalHeight = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("OriginalHeight"));
                }
            }
        }

        #endregion 属性

        #region 构造

        public PictureData()
        {
            // The instance is registered as soon as it exists, before any property has been set.
            Initializer.RegisterDisposable(this);
        }

        #endregion 构造

        public void Dispose()
        {
        }
    }
}
