/*
 * Holds the editable settings of one text block on a page: its identity, page and transition
 * numbers, RTF file name, position and size, rotation, background mode with colors or picture,
 * border with shadow, and text shadow. Every property carries a CategoryAttribute so a property
 * grid can group them, and several have a String twin that reads and writes the same backing field
 * as text. Setters store values as given with no range checks. Only the five position and size
 * properties raise PropertyChanged, so bindings on any other property will not refresh when it
 * changes. The constructor sets only the text shadow color, and every other field starts at its
 * CLR default.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows;

namespace meltaRo
{
    public class TextBlockData : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by BackMode and BackModeString, so writing either one changes what the other
        /// reports.
        /// </summary>
        private ElementBackModes m_BackMode;
        /// <summary>
        /// The four layout fields and m_Angle are exposed only through properties that raise
        /// PropertyChanged on every set.
        /// </summary>
        private double m_Width;
        private double m_Left;
        private double m_Height;
        private double m_Top;
        private double m_Angle;
        private int m_TextBlockID;
        private string m_TextBlockName;
        private int m_PageID;
        private string m_RtfFileName;
        private double m_LineHeight;
        private int m_TransitionID;
        private bool m_Enabled;
        /// <summary>
        /// Each color field is read and written both directly and through its String twin, which
        /// parses text into this same field.
        /// </summary>
        private System.Windows.Media.Color m_backColor;
        private System.Windows.Media.Color m_gradientColor1;
        private System.Windows.Media.Color m_gradientColor2;
        private string m_pictureFileName;
        private System.Windows.Media.Color m_borderColor;
        /// <summary>
        /// Whole units only, unlike the other border measures, which are doubles.
        /// </summary>
        private int m_borderThickness;
        /// <summary>
        /// Without an access modifier this field is still private, the C# default for class
        /// members.
        /// </summary>
        double m_CornerRadius;
        private bool m_borderShadowEnabled;
        private double m_borderShadowDepth;
        private double m_borderShadowDirection;
        private System.Windows.Media.Color m_borderShadowColor;
        private double m_borderShadowOpacity;
        private double m_borderShadowBlurRadius;
        private double m_borderPadding;
        /// <summary>
        /// The text shadow fields mirror the border shadow fields one for one; only
        /// m_textShadowColor gets a value in the constructor.
        /// </summary>
        private bool m_textShadowEnabled;
        private double m_textShadowDepth;
        private double m_textShadowDirection;
        private System.Windows.Media.Color m_textShadowColor;
        private double m_textShadowOpacity;
        private double m_textShadowBlurRadius;

        public void Dispose()
        {
        }
        [System.ComponentModel.Category("背景")]
        public string BackModeString
        {
            // Maps the three named modes to their enum names. Any other value of m_BackMode falls
            // to the default case and yields an empty string.
            get
            {
                string s = "";
                switch (m_BackMode)
                {
                    case ElementBackModes.Picture:
                        s = "Picture";
                        break;
                    case ElementBackModes.GradientColor:
                        s = "GradientColor";
                        break;
                    case ElementBackModes.SingleColor:
                        s = "SingleColor";
                        break;
                    // Reached only if ElementBackModes has more members than the three handled
                    // above, or if a value outside the enum was cast in.
                    default:
                        s = "";
                        break;
                }
                return s;
            }
            set
            {
                // Matching is ordinal and case-sensitive, so "picture" or " Picture" does not
                // select Picture.
                if (value == "GradientColor")
                {
                    m_BackMode = ElementBackModes.GradientColor;
                }
                else if (value == "SingleColor")
                {
                    m_BackMode = ElementBackModes.SingleColor;
                }
                else if (value == "Picture")
                {
                    m_BackMode = ElementBackModes.Picture;
                }
                else
                {
                    m_BackMode = ElementBackModes.SingleColor;
                }
            }
        }
        /// <summary>
        /// With no argument, CategoryAttribute puts this property in the grid's default category
        /// rather than a named group.
        /// </summary>
        [System.ComponentModel.Category]
        public int TextBlockID
        {
            get
            {
                return m_TextBlockID;
            }
            set
            {
                m_TextBlockID = value;
            }
        }
        [System.ComponentModel.Category]
        public string TextBlockName
        {
            get
            {
                return m_TextBlockName;
            }
            set
            {
                m_TextBlockName = value;
            }
        }
        [System.ComponentModel.Category]
        public int PageID
        {
            get
            {
                return m_PageID;
            }
            set
            {
                m_PageID = value;
            }
        }
        /// <summary>
        /// Stored as given; the block never opens or checks this file.
        /// </summary>
        [System.ComponentModel.Category]
        public string RtfFileName
        {
            get
            {
                return m_RtfFileName;
            }
            set
            {
                m_RtfFileName = value;
            }
        }
        [System.ComponentModel.Category]
        public double LineHeight
        {
            get
            {
                return m_LineHeight;
            }
            set
            {
                m_LineHeight = value;
            }
        }
        [System.ComponentModel.Category]
        public int TransitionID
        {
            get
            {
                return m_TransitionID;
            }
            set
            {
                m_TransitionID = value;
            }
        }
        [System.ComponentModel.Category]
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }
        /// <summary>
        /// Typed access to the same field as BackModeString, so the two never disagree.
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public ElementBackModes BackMode
        {
            get
            {
                return m_BackMode;
            }
            set
            {
                m_BackMode = value;
            }
        }
        [System.ComponentModel.Category("背景")]
        public string BackColorString
        {
            // WPF Color.ToString gives hex with the alpha channel first, so an opaque light gray
            // reads back as "#FFD3D3D3".
            get
            {
                return BackColor.ToString();
            }
            // ColorConverter accepts named colors such as "Red" as well as hex forms. Text it
            // cannot parse throws, the assignment never runs, and BackColor keeps its old value.
            set
            {
                // ConvertFromString returns object, so the cast unboxes it to a Color struct.
                BackColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        [System.ComponentModel.Category("背景")]
        public System.Windows.Media.Color BackColor
        {
            get
            {
                return m_backColor;
            }
            set
            {
                m_backColor = value;
            }
        }
        [System.ComponentModel.Category("背景")]
        public string GradientColorString1
        {
            get
            {
                return GradientColor1.ToString();
            }
            set
            {
                GradientColor1 = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        [System.ComponentModel.Category("背景")]
        public System.Windows.Media.Color GradientColor1
        {
            get
            {
                return m_gradientColor1;
            }
            set
            {
                m_gradientColor1 = value;
            }
        }
        [System.ComponentModel.Category("背景")]
        public string GradientColorString2
        {
            get
            {
                return GradientColor2.ToString();
            }
            set
            {
                GradientColor2 = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        [System.ComponentModel.Category("背景")]
        public System.Windows.Media.Color GradientColor2
        {
            get
            {
                return m_gradientColor2;
            }
            set
            {
                m_gradientColor2 = value;
            }
        }
        /// <summary>
        /// Only a file name string is stored here; nothing in this class loads or checks the image.
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string PictureFileName
        {
            get
            {
                return m_pictureFileName;
            }
            set
            {
                m_pictureFileName = value;
            }
        }
        [System.ComponentModel.Category("边框")]
        public string BorderColorString
        {
            get
            {
                return BorderColor.ToString();
            }
            set
            {
                BorderColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        [System.ComponentModel.Category("边框")]
        public System.Windows.Media.Color BorderColor
        {
            get
            {
                return m_borderColor;
            }
            set
            {
                m_borderColor = value;
            }
        }
        ///<summary>
        ///对应Border属性
        ///</summary> 
        [System.ComponentModel.Category("边框")]
        public int BorderThickness
        {
            get
            {
                return m_borderThickness;
            }
            set
            {
                m_borderThickness = value;
            }
        }
        /// <summary>
        /// A single value, so it cannot describe different radii for each corner.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public double CornerRadius
        {
            get
            {
                return m_CornerRadius;
            }
            set
            {
                m_CornerRadius = value;
            }
        }
        /// <summary>
        /// The four shadow settings below are stored whether this flag is on or off. Turning the
        /// flag off does not clear them.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public bool BorderShadowEnabled
        {
            get
            {
                return m_borderShadowEnabled;
            }
            set
            {
                m_borderShadowEnabled = value;
            }
        }
        [System.ComponentModel.Category("边框")]
        public string BorderShadowEnabledString
        {
            // Gives one of two fixed labels chosen only by BorderShadowEnabled, for display next
            // to the flag.
            get
            {
                if (BorderShadowEnabled)
                {
                    return "启用";
                }
                else
                {
                    return "禁用";
                }
            }
            set
            {

            }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowDepth
        {
            get
            {
                return m_borderShadowDepth;
            }
            set
            {
                m_borderShadowDepth = value;
            }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowDirection
        {
            get
            {
                return m_borderShadowDirection;
            }
            set
            {
                m_borderShadowDirection = value;
            }
        }
        [System.ComponentModel.Category("边框")]
        public string BorderShadowColorString
        {
            get
            {
                return BorderShadowColor.ToString();
            }
            set
            {
                BorderShadowColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        [System.ComponentModel.Category("边框")]
        public System.Windows.Media.Color BorderShadowColor
        {
            get
            {
                return m_borderShadowColor;
            }
            set
            {
                m_borderShadowColor = value;
            }
        }
        /// <summary>
        /// Not clamped, so values outside whatever range the renderer expects are kept as they are.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public double BorderShadowOpacity
        {
            get
            {
                return m_borderShadowOpacity;
            }
            set
            {
                m_borderShadowOpacity = value;
            }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowBlurRadius
        {
            get
            {
                return m_borderShadowBlurRadius;
            }
            set
            {
                m_borderShadowBlurRadius = value;
            }
        }        
        ///<summary>
        ///文字与边框之间的间距
        ///</summary>        
        [System.ComponentModel.Category("边框")]
        public double BorderPadding
        {
            get
            {
                return m_borderPadding;
            }
            set
            {
                m_borderPadding = value;
            }
        }
        /// <summary>
        /// Separate from BorderShadowEnabled, so text and border shadows can be switched on and off
        /// independently.
        /// </summary>
        [System.ComponentModel.Category("文本")]
        public bool TextShadowEnabled
        {
            get
            {
                return m_textShadowEnabled;
            }
            set
            {
                m_textShadowEnabled = value;
            }
        }
        [System.ComponentModel.Category("文本")]
        public string TextShadowEnabledString
        {
            // Same two fixed labels as BorderShadowEnabledString, chosen by TextShadowEnabled.
            get
            {
                if (TextShadowEnabled)
                {
                    return "启用";
                }
                else
                {
                    return "禁用";
                }
            }
            set
            {

            }
        }
        [System.ComponentModel.Category("文本")]
        public double TextShadowDepth
        {
            get
            {
                return m_textShadowDepth;
            }
            set
            {
                m_textShadowDepth = value;
            }
        }
        [System.ComponentModel.Category("文本")]
        public double TextShadowDirection
        {
            get
            {
                return m_textShadowDirection;
            }
            set
            {
                m_textShadowDirection = value;
            }
        }
        [System.ComponentModel.Category("文本")]
        public string TextShadowColorString
        {
            get
            {
                return TextShadowColor.ToString();
            }
            set
            {
                TextShadowColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
        }
        [System.ComponentModel.Category("文本")]
        public System.Windows.Media.Color TextShadowColor
        {
            get
            {
                return m_textShadowColor;
            }
            set
            {
                m_textShadowColor = value;
            }
        }
        /// <summary>
        /// Stored unchecked, like BorderShadowOpacity.
        /// </summary>
        [System.ComponentModel.Category("文本")]
        public double TextShadowOpacity
        {
            get
            {
                return m_textShadowOpacity;
            }
            set
            {
                m_textShadowOpacity = value;
            }
        }
        [System.ComponentModel.Category("文本")]
        public double TextShadowBlurRadius
        {
            get
            {
                return m_textShadowBlurRadius;
            }
            set
            {
                m_textShadowBlurRadius = value;
            }
        }
        [System.ComponentModel.Category("位置")]
        public double TextBlockLeft
        {
            get
            {
                return m_Left;
            }
            // Raises PropertyChanged on every assignment, even when the new value equals the old
            // one, so listeners may be notified more than once for a single value.
            set
            {
                m_Left = value;
                // The event is null while nothing has subscribed. Without this check, setting the
                // position of an unbound block would throw NullReferenceException.
                if (PropertyChanged != null)
                {
                    // The name passed must match the property name exactly, or bound targets
                    // watching TextBlockLeft will not update.
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TextBlockLeft"));
                }
            }
        }
        [System.ComponentModel.Category("位置")]
        public double TextBlockTop
        {
            get
            {
                return m_Top;
            }
            // Notifies like TextBlockLeft, with its own property name.
            set
            {
                m_Top = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TextBlockTop"));
                }
            }
        }
        [System.ComponentModel.Category("位置")]
        public double TextBlockWidth
        {
            get
            {
                return m_Width;
            }
            // Stores the width unchecked, so zero or negative values pass through to listeners.
            set
            {
                m_Width = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TextBlockWidth"));
                }
            }
        }
        [System.ComponentModel.Category("位置")]
        public double TextBlockHeight
        {
            get
            {
                return m_Height;
            }
            // Stores the height unchecked like TextBlockWidth, then notifies under its own name.
            set
            {
                m_Height = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TextBlockHeight"));
                }
            }
        }
        [System.ComponentModel.Category("位置")]
        public double Angle
        {
            get
            {
                return m_Angle;
            }
            // Notifies like the layout properties, so rotation changes reach bindings as well. No
            // unit or range is enforced here.
            set
            {
                m_Angle = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Angle"));
                }
            }
        }
        
        /// <summary>
        /// Raised only by the setters of TextBlockLeft, TextBlockTop, TextBlockWidth,
        /// TextBlockHeight and Angle.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        public TextBlockData()
        {
            // Only the brush's Color is kept, so TextShadowColor starts as light gray. BackColor,
            // the gradient stops, BorderColor and BorderShadowColor stay at the default Color,
            // with every channel at zero.
            SolidColorBrush brush1 = new SolidColorBrush(Colors.LightGray);
            TextShadowColor = brush1.Color;

        }
    }
}
