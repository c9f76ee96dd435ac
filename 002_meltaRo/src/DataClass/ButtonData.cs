/*
 * Holds the editable settings of one button as properties grouped by Category attributes:
 * identity, link or module target, text and font, text shadow, background, border with its shadow,
 * and placement. Enum and Color values also have string twin properties that convert both ways
 * through the private mapping helpers and WPF's ColorConverter. Setting ButtonType recomputes
 * IsLinkToPageNameReadOnly, and setting LinkToPageID fills the page name through a PageRecord
 * lookup. Only the link-name, read-only flag and placement setters raise PropertyChanged; the rest
 * change without notifying listeners.
 */
using FolderCounting;
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace meltaRo.DataClass
{
    public class ButtonData : IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for ButtonType; writing it directly skips the update of
        /// _isLinkToPageNameReadOnly, so code should go through the property.
        /// </summary>
        private ButtonTypes _btnType;
        /// <summary>
        /// Derived from the button type by the ButtonType setter; stays false until that setter
        /// first runs, whatever _btnType holds.
        /// </summary>
        private bool _isLinkToPageNameReadOnly;
        private double _fontSize;
        private int _iLinkToPageID;
        /// <summary>
        /// Filled either by the page lookup in LinkToPageID or by a direct LinkToPageName write;
        /// the constructor sets it to an empty string so it is not null before either happens.
        /// </summary>
        private string _strLinkToPageName;
        private ElementBackModes _backMode;
        private FontFamily _fontFamilyName;
        private double _iWidth;
        private double _iHeight;
        private double _iLeft;
        private double _iTop;
        private double _angle;
        private int _id;
        private string _name;
        private int _pageID;
        private string _strModuleName;
        private int _transID;
        private bool _enabled;
        private string _text;
        private Color _textColor;
        private bool _fontItalic;
        private bool _fontBold;
        private bool _textShadowEnabled;
        private double _textShadowDepth;
        private double _textShadowDirection;
        private Color _textShadowColor;
        private double _textShadowOpacity;
        private double _textShadowBlurRadius;
        private Color _backColor;
        private Color _gradientColor1;
        private Color _gradientColor2;
        private string _picFileName;
        private Color _borderColor;
        private int _borderThickness;
        private double _cornerRadius;
        private bool _borderShadowEnabled;
        private double _borderShadowDepth;
        private double _borderShadowDirection;
        private Color _borderShadowColor;
        private double _borderShadowOpacity;
        private double _borderShadowBlurRadius;

        public void Dispose()
        {
            
        }

        /// <summary>
        /// Maps the current type to its display string: Link gives "链接", Module gives "模块", any
        /// other value gives an empty string.
        /// </summary>
        private string GetButtonTypeString()
        {
            string strType = "";
            switch (_btnType)
            {
                case ButtonTypes.Link: strType = @"链接"; break;
                case ButtonTypes.Module: strType = @"模块"; break;
                default: strType = @""; break;
            }
            return strType;
        }

        /// <summary>
        /// Inverse of GetButtonTypeString. Anything other than "模块", including an empty string or
        /// null, falls back to Link, so an unknown label turns the button into a link rather than
        /// failing.
        /// </summary>
        private ButtonTypes GetButtonType(string strBtnType)
        {
            ButtonTypes btnType = ButtonTypes.Link;
            if (strBtnType == @"链接")
            {
                btnType = ButtonTypes.Link;
            }
            else if (strBtnType == @"模块")
            {
                btnType = ButtonTypes.Module;
            }

            return btnType;
        }

        /// <summary>
        /// Returns the enum member's own name as text; a value matching none of the three cases
        /// yields an empty string.
        /// </summary>
        private string GetBackMode()
        {
            string strMode = "";

            switch(_backMode)
            {
                case ElementBackModes.SingleColor: strMode = @"SingleColor"; break;
                case ElementBackModes.GradientColor: strMode = @"GradientColor"; break;
                case ElementBackModes.Picture: strMode = @"Picture"; break;
            }

            return strMode;
        }

        /// <summary>
        /// Parses the names produced by the parameterless overload, comparing case-sensitively; an
        /// unrecognised string such as "picture" or "" falls back to SingleColor.
        /// </summary>
        private ElementBackModes GetBackMode(string strMode)
        {
            ElementBackModes mode = ElementBackModes.SingleColor;

            if(strMode == @"SingleColor")
            {
                mode = ElementBackModes.SingleColor;
            }
            else if(strMode == @"GradientColor")
            {
                mode = ElementBackModes.GradientColor;
            }
            else if(strMode == @"Picture")
            {
                mode = ElementBackModes.Picture;
            }

            return mode;
        }
        [Category]
        public int ButtonID { get => _id; set => _id = value; }
        [Category]
        public string ButtonName { get => _name; set => _name = value; }
        [Category]
        public int PageID { get => _pageID; set => _pageID = value; }
        [Category]
        public ButtonTypes ButtonType 
        { 
            get => _btnType; 
            // The read-only flag is set through its property, not its field, so every type change
            // raises PropertyChanged for IsLinkToPageNameReadOnly, even when the value is
            // unchanged.
            set
            {
                _btnType = value;

                if (_btnType != ButtonTypes.Link)
                {
                    IsLinkToPageNameReadOnly = true;
                }
                else
                {
                    IsLinkToPageNameReadOnly = false;
                }
            }
        }
        [Category]
        public string ButtonTypeString
        {
            get => GetButtonTypeString();
            // Routes through ButtonType, so setting the string also updates the read-only flag;
            // e.g. "模块" gives Module and sets the flag to true.
            set => ButtonType = GetButtonType(value);
        }
        [Category]
        public int LinkToPageID 
        {
            get => _iLinkToPageID;
            // Looks up the name of the page with the new id; the name is cleared first so a failed
            // lookup leaves an empty string rather than the previous page's name.
            set
            {
                _iLinkToPageID = value;
                _strLinkToPageName = "";

                PageRecord page = new PageRecord();
                page.ReloadReader(_iLinkToPageID);
                // PageName is copied only when ReadPageFields reports success; CloseReaderIfOpen
                // is called afterwards either way.
                if (page.ReadPageFields())
                {
                    // Writes the field, not LinkToPageName, so no PropertyChanged is raised for
                    // the name on this path.
                    _strLinkToPageName = page.PageName;
                }
                page.CloseReaderIfOpen();
            }
        }
        [Category]
        public string LinkToPageName
        {
            get => _strLinkToPageName;
            set
            {
                _strLinkToPageName = value;

                // Checking for null avoids invoking the event when nobody has subscribed.
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("LinkToPageName"));
                }
            }
        }
        [Category]
        public string ModuleName { get => _strModuleName; set => _strModuleName = value; }
        [Category]
        public bool IsLinkToPageNameReadOnly
        {
            get => _isLinkToPageNameReadOnly;
            set
            {
                _isLinkToPageNameReadOnly = value;

                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("IsLinkToPageNameReadOnly"));
                }
            }
        }

        [Category]
        public int TransitionID { get => _transID; set => _transID = value; }
        [Category]
        public bool Enabled { get => _enabled; set => _enabled = value; }

        [Category("文本")]
        public string Text { get => _text; set => _text = value; }
        [Category("文本")]
        public string TextColorString 
        {
            // Color.ToString gives hex text such as "#FFFF0000" for a colour built from ARGB
            // bytes, which the setter parses back to the same colour.
            get => TextColor.ToString();
            // ConvertFromString accepts forms such as "#FFFF0000" or named colours; text it cannot
            // parse makes the setter throw, and the stored colour keeps its old value.
            set => TextColor = (Color)ColorConverter.ConvertFromString(value);
        }
        [Category("文本")]
        public Color TextColor { get => _textColor; set => _textColor = value; }
        [Category("文本")]
        public string FontName 
        {
            // Returns null while no font family has been assigned.
            get => FontFamilyName?.Source;
            // Builds a new FontFamily from the name on every write; FontFamilyName then holds that
            // object.
            set => FontFamilyName = new FontFamily(value);
        }
        [Category("文本")]
        public FontFamily FontFamilyName { get => _fontFamilyName; set => _fontFamilyName = value; }
        [Category("文本")]
        public double FontSize 
        {
            get => _fontSize;
            // Clamps the size into the range from 1 to 10000 before storing it: -5 or 0 becomes 1,
            // 20000 becomes 10000, 0.5 is kept.
            set
            {
                // NaN fails both comparisons, so it passes the clamp unchanged.
                if (value <= 0d)
                {
                    value = 1d;
                }

                if (value >= 10000d)
                {
                    value = 10000d;
                }

                _fontSize = value;
            }
        }
        [Category("文本")]
        public bool FontItalic { get => _fontItalic; set => _fontItalic = value; }
        [Category("文本")]
        public bool FontBold { get => _fontBold; set => _fontBold = value; }
        [Category("文本")]
        public bool TextShadowEnabled { get => _textShadowEnabled; set => _textShadowEnabled = value; }
        [Category("文本")]
        public string TextShadowEnabledString 
        { 
            // Display-only view of TextShadowEnabled as "启用" or "禁用".
            get => TextShadowEnabled ? @"启用" : @"禁用"; 
            // Writes are accepted and discarded, so only TextShadowEnabled changes the flag.
            set { }
        }

        [Category("文本")]
        public double TextShadowDepth { get => _textShadowDepth; set => _textShadowDepth = value; }
        [Category("文本")]
        public double TextShadowDirection { get => _textShadowDirection; set => _textShadowDirection = value; }
        [Category("文本")]
        public string TextShadowColorString 
        {
            get => TextShadowColor.ToString();
            set => TextShadowColor = (Color)ColorConverter.ConvertFromString(value);
        }
        [Category("文本")]
        public Color TextShadowColor { get => _textShadowColor; set => _textShadowColor = value; }
        [Category("文本")]
        public double TextShadowOpacity { get => _textShadowOpacity; set => _textShadowOpacity = value; }
        [Category("文本")]
        public double TextShadowBlurRadius { get => _textShadowBlurRadius; set => _textShadowBlurRadius = value; }

        [Category("背景")]
        public ElementBackModes BackMode { get => _backMode; set => _backMode = value; }
        [Category("背景")]
        public string BackModeString 
        { 
            get => GetBackMode(); 
            // Goes through GetBackMode(string), so an unknown name silently selects SingleColor
            // instead of throwing.
            set => BackMode = GetBackMode(value); 
        }
        [Category("背景")]
        public string BackColorString
        {
            get => BackColor.ToString();
            set => BackColor = (Color)ColorConverter.ConvertFromString(value);
        }
        [Category("背景")]

        public Color BackColor { get => _backColor; set => _backColor = value; }
        [Category("背景")]
        public string GradientColorString1
        {
            get => GradientColor1.ToString();
            set => GradientColor1 = (Color)ColorConverter.ConvertFromString(value);
        }
        [Category("背景")]
        public Color GradientColor1 { get => _gradientColor1; set => _gradientColor1 = value; }
        [Category("背景")]
        public string GradientColorString2
        {
            get => GradientColor2.ToString();
            set => GradientColor2 = (Color)ColorConverter.ConvertFromString(value);
        }
        [Category("背景")]
        public Color GradientColor2 { get => _gradientColor2; set => _gradientColor2 = value; }
        /// <summary>
        /// Stored as given; nothing here checks that the file exists or that BackMode is Picture.
        /// </summary>
        [Category("背景")]
        public string PictureFileName { get => _picFileName; set => _picFileName = value; }

        [Category("边框")]
        public string BorderColorString
        {
            get => BorderColor.ToString();

            set => BorderColor = (Color)ColorConverter.ConvertFromString(value);
        }
        [Category("边框")]
        public Color BorderColor { get => _borderColor; set => _borderColor = value; }
        /// <summary>
        /// An int, unlike the double-valued corner radius and shadow settings.
        /// </summary>
        [Category("边框")]
        public int       BorderThickness { get => _borderThickness; set => _borderThickness = value; }
        [Category("边框")]
        public double    CornerRadius { get => _cornerRadius; set => _cornerRadius = value; }
        [Category("边框")]
        public bool      BorderShadowEnabled { get => _borderShadowEnabled; set => _borderShadowEnabled = value; }
        [Category("边框")]
        public string BorderShadowEnabledString 
        { 
            // Same read-only display pattern as TextShadowEnabledString, based on
            // BorderShadowEnabled.
            get => BorderShadowEnabled ? @"启用" : @"禁用"; 
            // Assignments are ignored; set BorderShadowEnabled instead.
            set  { }
        }
        [Category("边框")]
        public double    BorderShadowDepth { get => _borderShadowDepth; set => _borderShadowDepth = value; }
        [Category("边框")]
        public double    BorderShadowDirection { get => _borderShadowDirection; set => _borderShadowDirection = value; }
        [Category("边框")]
        public string BorderShadowColorString
        {
            get => BorderShadowColor.ToString();
            set => BorderShadowColor = (Color)ColorConverter.ConvertFromString(value);
        }
        [Category("边框")]
        public Color BorderShadowColor { get => _borderShadowColor; set => _borderShadowColor = value; }
        [Category("边框")]
        public double    BorderShadowOpacity { get => _borderShadowOpacity; set => _borderShadowOpacity = value; }
        [Category("边框")]
        public double    BorderShadowBlurRadius { get => _borderShadowBlurRadius; set => _borderShadowBlurRadius = value; }

        /// <summary>
        /// The five placement properties each raise PropertyChanged with their own name on every
        /// write, so views bound to them follow moves, resizes and rotation.
        /// </summary>
        [Category("位置")]

        public double    ButtonLeft { get => _iLeft; set 
            {
                // No range check here: negative positions and sizes are stored as given.
                _iLeft = value;

                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("ButtonLeft"));
                }
            } 
        }
        [Category("位置")]
        public double    ButtonTop { get => _iTop; 
            set 
            {
                _iTop = value; 

                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("ButtonTop"));
                }
            } 
        }
        [Category("位置")]
        public double    ButtonWidth { get => _iWidth; 
            set 
            {
                _iWidth = value;

                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("ButtonWidth"));
                }
            } 
        }
        [Category("位置")]
        public double    ButtonHeight { get => _iHeight; 
            set 
            {
                _iHeight = value;

                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("ButtonHeight"));
                }
            } 
        }
        [Category("位置")]
        public double   Angle { get => _angle; set 
            {
                // Stored unnormalised; 370 is kept as 370, not wrapped to 10.
                _angle = value;

                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Angle"));
                }
            } 
        }

        
        /// <summary>
        /// Raised only by the link-name, read-only flag and placement setters; listeners see no
        /// event when text, colour, font, border or background values change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only the font size and link name get non-default starting values; the other fields keep
        /// their type defaults until set.
        /// </summary>
        public ButtonData()
        {
            // Assigned to the field, so the FontSize clamp is not involved; 12 lies inside its
            // range anyway.
            _fontSize = 12d;

            _strLinkToPageName = "";
        }
    }
}
