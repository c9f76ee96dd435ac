/*
 * Holds the settings of one flash element on a page: its ids and file name, background, border and
 * shadow styling, and position, size and rotation. Each color, the background mode and the shadow
 * flag also have a string property that reads and writes the same backing field as text. The
 * Category attributes group the properties under labels in a property grid. Only the five geometry
 * properties raise PropertyChanged, so a binding follows moves, resizes and rotation but not
 * styling changes.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Media;

namespace meltaRo.DataClass
{
    public class FlashData : IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Starts at the enum's zero value. BackModeString turns any member other than Picture,
        /// GradientColor and SingleColor into an empty string.
        /// </summary>
        private ElementBackModes _backmode = new ElementBackModes();
        private double _width;
        private double _height;
        private double _flashLeft;
        private double _flashTop;
        private double _angle;
        private int _flashID = 0;
        private string _flashName = "";
        private int _pageID = 0;
        private string _flashFileName = "";
        private Color _backcolor;
        private Color _backgradientcolor1;
        private Color _backgradientcolor2;
        private string _backPicturefilename = "";
        private int _transitionID = 0;
        private Color _bordercolor;
        private int _borderthickness = 0;
        private double _cornerradius = 0;
        private double _borderpadding = 0;
        private bool _borderShadowEnabled = false;
        private double _borderShadowDepth = 0;
        private double _borderShadowDirection = 0;
        private Color _borderShadowColor;
        /// <summary>
        /// The shadow opacity starts at 1, while the other shadow numbers start at 0.
        /// </summary>
        private double _borderShadowOpacity = 1;
        private double _borderShadowBlurRadius = 0;

        /// <summary>
        /// A Category attribute with no argument puts the property in the grid's default category
        /// rather than a named group.
        /// </summary>
        [System.ComponentModel.Category]
        public int FlashID
        {
            get { return _flashID; }
            set { _flashID = value; }
        }
        
        [System.ComponentModel.Category]
        public string FlashName
        {
            get { return _flashName; }
            set
            {
                _flashName = value;
            }
        }

        [System.ComponentModel.Category]
        public int PageID
        {
            get { return _pageID; }
            set
            {
                _pageID = value;
            }
        }

        [System.ComponentModel.Category]
        public string FlashFileName
        {
            get { return _flashFileName; }
            set { _flashFileName = value; }
        }

        [System.ComponentModel.Category("背景")]
        public ElementBackModes BackMode
        {
            get { return _backmode; }
            set { _backmode = value; }
        }
        /// <summary>
        /// The setter only recognizes the exact, case-sensitive texts "Picture" and
        /// "GradientColor". Any other value, including null or an empty string, sets SingleColor.
        /// Because of this, an empty string from the getter reads back as SingleColor and not as
        /// the mode it came from.
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string BackModeString
        {
            get
            {
                switch (_backmode)
                {
                    case ElementBackModes.Picture:
                        return "Picture";
                    case ElementBackModes.GradientColor:
                        return "GradientColor";
                    case ElementBackModes.SingleColor:
                        return "SingleColor";
                    default:
                        return "";
                }
            }
            set
            {
                if (value == "Picture")
                {
                    _backmode = ElementBackModes.Picture;
                }
                else if (value == "GradientColor")
                {
                    _backmode = ElementBackModes.GradientColor;
                }
                else
                {
                    _backmode = ElementBackModes.SingleColor;
                }
            }
        }

        /// <summary>
        /// Gives BackColor as text. WPF's Color.ToString yields the "#AARRGGBB" form, for example
        /// "#FFFF0000" for opaque red, and ColorConverter parses that form or a named color back,
        /// so the value round-trips. Assigning through the typed BackColor keeps both views in
        /// step.
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string BackColorString
        {
            get
            {
                return BackColor.ToString();
            }
            set
            {
                // A string ColorConverter cannot parse makes the call throw before the assignment,
                // so the previous color stays in place.
                BackColor = (Color)(ColorConverter.ConvertFromString(value));
            }
        }
        [System.ComponentModel.Category("背景")]
        public Color BackColor
        {
            get { return _backcolor; }
            set
            {
                _backcolor = value;
            }
        }

        /// <summary>
        /// Works like BackColorString but for the first gradient stop, stored apart from the single
        /// background color.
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
                GradientColor1 = (Color)(ColorConverter.ConvertFromString(value));
            }
        }
        [System.ComponentModel.Category("背景")]
        public Color GradientColor1
        {
            get { return _backgradientcolor1; }
            set
            {
                _backgradientcolor1 = value;
            }
        }
        /// <summary>
        /// Works like BackColorString but for the second gradient stop.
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
                GradientColor2 = (Color)(ColorConverter.ConvertFromString(value));
            }
        }
        [System.ComponentModel.Category("背景")]
        public Color GradientColor2
        {
            get { return _backgradientcolor2; }
            set
            {
                _backgradientcolor2 = value;
            }
        }
        /// <summary>
        /// Holds the background image path, kept apart from FlashFileName, which names the flash
        /// content itself.
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string PictureFileName
        {
            get { return _backPicturefilename; }
            set
            {
                _backPicturefilename = value;
            }
        }

        [System.ComponentModel.Category]
        public int TransitionID
        {
            get { return _transitionID; }
            set { _transitionID = value; }
        }

        /// <summary>
        /// Gives BorderColor as text in the same round-trip form as BackColorString. A string
        /// ColorConverter cannot parse makes the setter throw without changing the stored color.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public string BorderColorString
        {
            get
            {
                return BorderColor.ToString();
            }
            set
            {
                BorderColor = (Color)(ColorConverter.ConvertFromString(value));
            }
        }
        [System.ComponentModel.Category("边框")]
        public Color BorderColor
        {
            get { return _bordercolor; }
            set
            {
                _bordercolor = value;
            }
        }
        /// <summary>
        /// An int, unlike the double CornerRadius and BorderPadding, so a thickness can only be a
        /// whole number.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public int BorderThickness
        {
            get { return _borderthickness; }
            set { _borderthickness = value; }
        }
        [System.ComponentModel.Category("边框")]
        public double CornerRadius
        {
            get { return _cornerradius; }
            set { _cornerradius = value; }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderPadding
        {
            get { return _borderpadding; }
            set { _borderpadding = value; }
        }
        
        /// <summary>
        /// This setter and those of FlashTop, FlashWidth, FlashHeight and Angle raise
        /// PropertyChanged with their own property name. They raise it on every assignment, even
        /// when the value is unchanged, so a handler can see repeated events.
        /// </summary>
        [System.ComponentModel.Category("位置")]
        public double FlashLeft
        {
            get { return _flashLeft; }
            set
            {
                _flashLeft = value;
                // Checks for null because the event field stays null until a handler subscribes.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("FlashLeft"));
                }
            }
        }

        [System.ComponentModel.Category("位置")]
        public double FlashTop
        {
            get { return _flashTop; }
            set
            {
                _flashTop = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("FlashTop"));
                }
            }
        }
        /// <summary>
        /// The public name FlashWidth maps to the field _width, and the name in the event args must
        /// stay "FlashWidth" so bindings match it.
        /// </summary>
        [System.ComponentModel.Category("位置")]
        public double FlashWidth
        {
            get { return _width; }
            set
            {
                _width = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("FlashWidth"));
                }
            }
        }

        /// <summary>
        /// The public name FlashHeight maps to the field _height, and the event is raised under the
        /// name "FlashHeight".
        /// </summary>
        [System.ComponentModel.Category("位置")]
        public double FlashHeight
        {
            get { return _height; }
            set
            {
                _height = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("FlashHeight"));
                }
            }
        }
        [System.ComponentModel.Category("位置")]
        public double Angle
        {
            get { return _angle; }
            set
            {
                _angle = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Angle"));
                }
            }
        }

        [System.ComponentModel.Category("边框")]
        public bool BorderShadowEnabled
        {
            get { return _borderShadowEnabled; }
            set { _borderShadowEnabled = value; }
        }
        /// <summary>
        /// Maps the shadow flag to one of two fixed texts. Unlike BackModeString, a string that
        /// matches neither text is ignored, and the flag keeps its current value.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public string BorderShadowEnabledString
        {
            get
            {
                if (BorderShadowEnabled)
                {
                    return "阴影";
                }
                else
                {
                    return "无阴影";
                }
            }
            set
            {
                if (value == "阴影")
                {
                    BorderShadowEnabled = true;
                }
                else if (value == "无阴影")
                {
                    BorderShadowEnabled = false;
                }

            }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowDepth
        {
            get { return _borderShadowDepth; }
            set { _borderShadowDepth = value; }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowDirection
        {
            get { return _borderShadowDirection; }
            set { _borderShadowDirection = value; }
        }

        /// <summary>
        /// Gives BorderShadowColor as text in the same round-trip form as the other color strings.
        /// An unparsable string throws, and the shadow color stays unchanged.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public string BorderShadowColorString
        {
            get
            {
                return BorderShadowColor.ToString();
            }
            set
            {
                BorderShadowColor = (Color)(ColorConverter.ConvertFromString(value));
            }
        }
        [System.ComponentModel.Category("边框")]
        public Color BorderShadowColor
        {
            get { return _borderShadowColor; }
            set { _borderShadowColor = value; }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowOpacity
        {
            get { return _borderShadowOpacity; }
            set { _borderShadowOpacity = value; }
        }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowBlurRadius
        {
            get { return _borderShadowBlurRadius; }
            set { _borderShadowBlurRadius = value; }
        }
        
        /// <summary>
        /// Only FlashLeft, FlashTop, FlashWidth, FlashHeight and Angle raise this event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public void Dispose()
        {

        }
    }
}
