/*
 * Holds the settings of one PDF slide element: its identifiers and file, viewer options,
 * background, border, shadow, and position and rotation on the canvas. Enum and color fields each
 * have a paired string property that converts through the private encoder and decoder methods or
 * the WPF ColorConverter, so the same state can be read and written as text. Only the five
 * position properties raise PropertyChanged; every other setter just stores its field. Category
 * and Browsable attributes arrange the properties for a property grid; DefaultSize, ShowBookmark
 * and ShowThumbnail are hidden there.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace meltaRo.DataClass
{
  /// <summary>
  /// Pdf格式幻灯片类
  /// </summary>
	public class PdfData : IDisposable, INotifyPropertyChanged
	{
    #region 对象销毁器
		/// <summary>
		/// The body is empty, so disposing leaves every field and every PropertyChanged subscriber
		/// as it was, and the object stays usable afterwards.
		/// </summary>
		public void Dispose()
		{
		}
    #endregion

    #region 各种编码器与解码器
    /// <summary>
    /// Maps m_BackMode to its member name. A value outside the three listed cases leaves the result
    /// empty, and BackModeDecoder reads that back as SingleColor.
    /// </summary>
    private string BackModeEncoder()
		{
			// 将 pdf 项目的模式编码为字符串
			string instance_value = "";
			switch (m_BackMode)
			{
				case ElementBackModes.SingleColor:
					instance_value = "SingleColor";
					break;
				case ElementBackModes.GradientColor:
					instance_value = "GradientColor";
					break;
				case ElementBackModes.Picture:
					instance_value = "Picture";
					break;
			}
			return instance_value;
		}
		/// <summary>
		/// Reverses BackModeEncoder with ordinal, case-sensitive comparisons. Text such as
		/// "picture" or " Picture" does not match, and like null it falls through to SingleColor.
		/// </summary>
		private ElementBackModes BackModeDecoder(string instance_value)
		{
			// 将字符串背景解码为 pdf 幻灯片类的背景类型
			ElementBackModes decoder_value = ElementBackModes.SingleColor;
			if (string.Equals(instance_value, "SingleColor"))
			{
				decoder_value = ElementBackModes.SingleColor;
			}
			else if (string.Equals(instance_value, "GradientColor"))
			{
				decoder_value = ElementBackModes.GradientColor;
			}
			else if (string.Equals(instance_value, "Picture"))
			{
				decoder_value = ElementBackModes.Picture;
			}
			else
			{
				decoder_value = ElementBackModes.SingleColor;
			}
			return decoder_value;
		}		
		/// <summary>
		/// Uses the same scheme as BackModeEncoder for m_DefaultSize; an unlisted enum value yields
		/// an empty string.
		/// </summary>
		private string PdfDefaultSizeEncoder()
		{
			// 返回字符串默认尺寸值
			string instance_value = "";
			switch (m_DefaultSize)
			{
				case PdfDefaultSize.Default:
					instance_value = "Default";
					break;
				case PdfDefaultSize.FitWidth:
					instance_value = "FitWidth";
					break;
				case PdfDefaultSize.WholePage:
					instance_value = "WholePage";
					break;
			}
			return instance_value;
		}
		/// <summary>
		/// Any unrecognized text becomes FitWidth. That is also the value the m_DefaultSize field
		/// starts with, so bad input returns the setting to its initial state.
		/// </summary>
		private PdfDefaultSize PdfDefaultSizeDecoder(string instance_value)
		{
			// 将字符串默认尺寸解码为值
			PdfDefaultSize decoder_value = PdfDefaultSize.FitWidth;
			if (string.Equals(instance_value, "Default"))
			{
				decoder_value = PdfDefaultSize.Default;
			}
			else if (string.Equals(instance_value, "FitWidth"))
			{
				decoder_value = PdfDefaultSize.FitWidth;
			}
			else if (string.Equals(instance_value, "WholePage"))
			{
				decoder_value = PdfDefaultSize.WholePage;
			}
			else
			{
				decoder_value = PdfDefaultSize.FitWidth;
			}
			return decoder_value;
		}
    #endregion

    #region 属性

    /// <summary>
    /// A parameterless Category attribute puts the property in the property grid's default Misc
    /// group, while the named CategoryAttribute entries below group the background, border and
    /// position settings.
    /// </summary>
    [Category]
    public int PdfID
    {
			get { return m_iPdfID; }
      set { m_iPdfID = value; }
    }
    
    [Category]
    public string PdfName
    {
			get { return m_strPdfName; }
      set { m_strPdfName = value; }
    }
    
    [Category]
    public int PageID
    {
			get { return m_iPageID; }
      set { m_iPageID = value; }
    }
    
    [Category]
    public string PdfFileName
    {
			get { return m_strPdfFileName; }
      set { m_strPdfFileName = value; }
    }
    
    /// <summary>
    /// Hidden from the property grid; the visible DefaultSizeString exposes the same field as text.
    /// </summary>
    [Category]
		[Browsable(false)]
    public PdfDefaultSize DefaultSize
    {
			get { return m_DefaultSize; }
      set { m_DefaultSize = value; }
    }
    
    [Category]
		[Browsable(false)]
		public bool ShowBookmark
    {
			get { return m_bShowBookmark; }
      set { m_bShowBookmark = value; }
    }
    
    [Browsable(false)]
    [Category]
    public bool ShowThumbnail
    {
			get { return m_bShowThumbnails; }
      set { m_bShowThumbnails = value; }
    }
    
    [Category]
    public string DefaultSizeString
    {
			get { return PdfDefaultSizeEncoder(); }
      // Writes m_DefaultSize through the decoder. Assigning "WholePage" makes DefaultSize return
      // WholePage, but a misspelt value quietly becomes FitWidth instead of raising an error.
      set { m_DefaultSize = PdfDefaultSizeDecoder(value); }
    }
    
    [Category]
    public int ZoomIncrement
    {
			get { return m_ZoomIncrement; }
      set { m_ZoomIncrement = value; }
    }
   
		[CategoryAttribute("背景")]
		public ElementBackModes BackMode
    {
			get { return m_BackMode; }
      set { m_BackMode = value; }
    }

    [CategoryAttribute("背景")]
		public string BackModeString
    {
			get { return BackModeEncoder(); }
      set { m_BackMode = BackModeDecoder(value); }
    }
    
		/// <summary>
		/// Color.ToString gives the #AARRGGBB form, so opaque red reads "#FFFF0000". The setter
		/// parses with ColorConverter, which accepts that form and also named colors: writing "Red"
		/// reads back as "#FFFF0000". Unlike the enum strings, text that cannot be parsed throws
		/// instead of falling back to a default.
		/// </summary>
		[CategoryAttribute("背景")]
		public string BackColorString
    {
			get { return BackColor.ToString(); }
      set { BackColor = (global::System.Windows.Media.Color)global::System.Windows.Media.ColorConverter.ConvertFromString(value); }
    }

    [CategoryAttribute("背景")]
		public Color BackColor
    {
			get { return m_BackColor; }
      set { m_BackColor = value; }
    }
    
		/// <summary>
		/// Both gradient colors, the border color and the shadow color use the same text round trip
		/// as BackColorString. Each string and Color pair shares one field, so writing either form
		/// updates both.
		/// </summary>
		[CategoryAttribute("背景")]
		public string GradientColorString1
    {
			get { return GradientColor1.ToString(); }
      set { GradientColor1 = (global::System.Windows.Media.Color)global::System.Windows.Media.ColorConverter.ConvertFromString(value); }
    }

    [CategoryAttribute("背景")]
		public Color GradientColor1
    {
			get { return m_GradientColor1; }
      set { m_GradientColor1 = value; }
    }
    
		[CategoryAttribute("背景")]
		public string GradientColorString2
    {
			get { return GradientColor2.ToString(); }
      set { GradientColor2 = (global::System.Windows.Media.Color)global::System.Windows.Media.ColorConverter.ConvertFromString(value); }
    }

    [CategoryAttribute("背景")]
		public Color GradientColor2
    {
			get { return m_GradientColor2; }
      set { m_GradientColor2 = value; }
    }

    [CategoryAttribute("背景")]
		public string PictureFileName
    {
			get { return m_strPictureFileName; }
      set { m_strPictureFileName = value; }
    }

    [Category]
    public int TransitionID
    {
			get { return m_iTransitionID; }
      set { m_iTransitionID = value; }
    }

    [CategoryAttribute("边框")]
		public string BorderColorString
    {
			get { return BorderColor.ToString(); }
			set { BorderColor = (global::System.Windows.Media.Color)global::System.Windows.Media.ColorConverter.ConvertFromString(value); }
    }

    [CategoryAttribute("边框")]
		public Color BorderColor
    {
			get { return m_BorderColor; }
      set { m_BorderColor = value; }
    }
    
		[CategoryAttribute("边框")]
		public int BorderThickness
    {
			get { return m_BorderThickness; }
      set { m_BorderThickness = value; }
    }
    
		[CategoryAttribute("边框")]
		public double CornerRadius
    {
			get { return m_CornerRadius; }
      set { m_CornerRadius = value; }
    }
		
		[CategoryAttribute("边框")]
		public double BorderPadding
    {
			get { return m_BorderPadding; }
      set { m_BorderPadding = value; }
    }
    
		[CategoryAttribute("位置")]
		public double PdfLeft
    {
			get { return m_PdfLeft; }
      set
      {
        // The value is stored before the event is raised, so handlers read the new value. The
        // event fires on every assignment, even when the value is unchanged, and the name passed
        // must match the property name for bindings to refresh. PdfTop, PdfWidth, PdfHeight and
        // Angle follow the same pattern.
        m_PdfLeft = value;
        // The null check skips raising the event when nobody has subscribed, because invoking a
        // null delegate would throw.
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs("PdfLeft"));
        }
      }
    }
    
		[CategoryAttribute("位置")]
		public double PdfTop
    {
			get { return m_PdfTop; }
      set
      {
        m_PdfTop = value;
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs("PdfTop"));
        }
      }
    }
    
		[CategoryAttribute("位置")]
		public double PdfWidth
    {
			get { return m_PdfWidth; }
      set
      {
        m_PdfWidth = value;
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs("PdfWidth"));
        }
      }
    }
   
		[CategoryAttribute("位置")]
		public double PdfHeight
    {
			get { return m_PdfHeight; }
      set
      {
        m_PdfHeight = value;
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs("PdfHeight"));
        }
      }
		}
    
		[CategoryAttribute("位置")]
		public double Angle
    {
			get { return m_Angle; }
      set
      {
        m_Angle = value;
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new PropertyChangedEventArgs("Angle"));
        }
      }
    }
		
		/// <summary>
		/// Unlike the position properties, the border and shadow setters raise no notification, so
		/// a change here is not announced through PropertyChanged.
		/// </summary>
		[CategoryAttribute("边框")]
		public bool BorderShadowEnabled
    {
			get { return m_BorderShadowEnabled; }
      set { m_BorderShadowEnabled = value; }
    }

    /// <summary>
    /// Display text only: the getter returns 是 or 否 from BorderShadowEnabled, and the empty setter
    /// discards any assigned value, so the flag changes only through BorderShadowEnabled.
    /// </summary>
    [CategoryAttribute("边框")]
    public string BorderShadowEnabledString
    {
			get { if (BorderShadowEnabled) return "是"; else return "否"; }
      set { }
    }

    [CategoryAttribute("边框")]
		public double BorderShadowDepth
    {
			get { return m_BorderShadowDepth; }
      set { m_BorderShadowDepth = value; }
    }
    
		[CategoryAttribute("边框")]
		public double BorderShadowDirection
    {
			get { return m_BorderShadowDirection; }
      set { m_BorderShadowDirection = value; }
    }
    
		[CategoryAttribute("边框")]
		public string BorderShadowColorString
    {
			get { return BorderShadowColor.ToString(); }
      set { BorderShadowColor = (global::System.Windows.Media.Color)global::System.Windows.Media.ColorConverter.ConvertFromString(value); }
    }

    [CategoryAttribute("边框")]
		public Color BorderShadowColor
    {
			get { return m_BorderShadowColor; }
      set { m_BorderShadowColor = value; }
    }
   
		[CategoryAttribute("边框")]
		public double BorderShadowOpacity
    {
			get { return m_BorderShadowOpacity; }
      set { m_BorderShadowOpacity = value; }
    }
   
		[CategoryAttribute("边框")]
		public double BorderShadowBlurRadius
    {
			get { return m_BorderShadowBlurRadius; }
      set { m_BorderShadowBlurRadius = value; }
    }
   
    #endregion

    #region 数据

    private ElementBackModes m_BackMode;
    /// <summary>
    /// This is the only backing field with an explicit initializer; the rest start at their type's
    /// default until set.
    /// </summary>
    private PdfDefaultSize m_DefaultSize = PdfDefaultSize.FitWidth;
    private double m_PdfWidth;
    private double m_PdfHeight;
    private double m_PdfLeft;
    private double m_PdfTop;
    private double m_Angle;
    private int m_iPdfID;
    private string m_strPdfName;
    private int m_iPageID;
    private string m_strPdfFileName;
    private bool m_bShowBookmark;
    private bool m_bShowThumbnails;
    private int m_ZoomIncrement;
    private Color m_BackColor;
    private Color m_GradientColor1;
    private Color m_GradientColor2;
    private string m_strPictureFileName;
    private int m_iTransitionID;
    private Color m_BorderColor;
    private int m_BorderThickness;
    private double m_CornerRadius;
    private double m_BorderPadding;
    private bool m_BorderShadowEnabled;
    private double m_BorderShadowDepth;
    private double m_BorderShadowDirection;
    private Color m_BorderShadowColor;
    private double m_BorderShadowOpacity;
    private double m_BorderShadowBlurRadius;

		/// <summary>
		/// Raised only by PdfLeft, PdfTop, PdfWidth, PdfHeight and Angle, each passing its own
		/// property name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
    #endregion
  }    
}
