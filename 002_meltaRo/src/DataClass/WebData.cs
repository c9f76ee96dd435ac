/*
 * Holds the settings of one web element on a page: its identity and URL, background, border,
 * shadow, and position and rotation. Category attributes group these settings for a property grid.
 * The background mode and each color are also exposed as string properties that convert to and
 * from the typed properties when read or written, so the typed properties hold the only state.
 * Only the five position and rotation properties raise PropertyChanged, so only changes to those
 * reach bound listeners.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace meltaRo.DataClass
{
    public class WebData : IDisposable, INotifyPropertyChanged
    {
        #region Unused
        public void Dispose()
        {
            return;
        }
        #endregion

        #region Global PRopertiesstring
        /// <summary>
        /// Reading calls ConvertBackModeToString and writing calls ConvertStringToBackMode. Because
        /// the two mappings differ, a mode of Nothing reads as an empty string and comes back as
        /// SingleColor when that string is written.
        /// </summary>
        [System.ComponentModel.Category("背景")]
        public string BackModeString { get { return ConvertBackModeToString(); }
                                set { BackMode = ConvertStringToBackMode(value); } }

        [System.ComponentModel.Category("背景")]
        public string BackColorString { get { return BackColor.ToString(); } 
                                 // ColorConverter accepts named colors or hex forms such as
                                 // "#FFFF0000" and throws on text it cannot parse. Reading returns
                                 // the Color's own string form, so a value read here can be
                                 // written back.
                                 set { BackColor = (Color)ColorConverter.ConvertFromString(value); } }

        [System.ComponentModel.Category("背景")]
        public string GradientColorString1 { get { return GradientColor1.ToString(); } 
                                      set { GradientColor1 = (Color)ColorConverter.ConvertFromString(value); } }
        [System.ComponentModel.Category("背景")]
        public string GradientColorString2 { get { return GradientColor2.ToString(); }
                                      set { GradientColor2 = (Color)ColorConverter.ConvertFromString(value); } }


        [System.ComponentModel.Category("边框")]
        public string BorderColorString { get { return BorderColor.ToString(); }
                                   set { BorderColor = (Color)ColorConverter.ConvertFromString(value); } }

        [System.ComponentModel.Category("边框")]
        public string BorderShadowEnabledString { 
            // Reads the flag as the literal text "True" or "False".
            get { 
                if (BorderShadowEnabled){
                    return "True";
                } else {
                    return "False";
                } 
            }
            set { }
        }

        [System.ComponentModel.Category("边框")]
        public string BorderShadowColorString { get { return BorderShadowColor.ToString(); }
                                   set { BorderShadowColor = (Color)ColorConverter.ConvertFromString(value); } }

        #endregion
        #region Get function
        string ConvertBackModeToString()
        {
            string str;
            // The current mode is copied once so that every comparison below tests the same value.
            ElementBackModes _BackMode = BackMode;
            // Nothing, and any enum value not listed here, map to an empty string.
            if (_BackMode == ElementBackModes.Nothing)    str = "";
            else if (_BackMode == ElementBackModes.SingleColor) str = "SingleColor";
            else if (_BackMode == ElementBackModes.GradientColor) str = "GradientColor";
            else if (_BackMode == ElementBackModes.Picture) str = "Picture";
            else str = "";
            return str;
        }
        #endregion

        #region Set Function
        ElementBackModes ConvertStringToBackMode(string str)
        {
            ElementBackModes mode;
            // The match is exact and case-sensitive. Any other input, including "picture", the
            // empty string and "Nothing", falls through to SingleColor.
            if (str == "SingleColor") mode = ElementBackModes.SingleColor;
            else if (str == "Picture") mode = ElementBackModes.Picture;
            else if (str == "GradientColor") mode = ElementBackModes.GradientColor;
            else mode = ElementBackModes.SingleColor;
            return mode;
        }
        #endregion
        #region Property fot Web class

        /// <summary>
        /// The parameterless Category attribute places these members in the default category rather
        /// than in a named one.
        /// </summary>
        [System.ComponentModel.Category]
        public int WebID { get; set; }
        [System.ComponentModel.Category]
        public string WebName { get; set; }
        [System.ComponentModel.Category]
        public int PageID { get; set; }
        [System.ComponentModel.Category]
        public string URL { get; set; }




        [System.ComponentModel.Category("背景")]
        public ElementBackModes BackMode { get; set; }
        [System.ComponentModel.Category("背景")]
        public Color BackColor { get; set; }
        [System.ComponentModel.Category("背景")]
        public Color GradientColor1 { get; set; }
        [System.ComponentModel.Category("背景")]
        public Color GradientColor2 { get; set; }
        [System.ComponentModel.Category("背景")]
        public string PictureFileName { get; set; }

        [System.ComponentModel.Category]
        public int TransitionID { get; set; }

        [System.ComponentModel.Category("边框")]
        public Color BorderColor { get; set; }
        [System.ComponentModel.Category("边框")]
        public int BorderThickness { get; set; }
        [System.ComponentModel.Category("边框")]
        public double CornerRadius { get; set; }
        [System.ComponentModel.Category("边框")]
        public double BorderPadding { get; set; }
        [System.ComponentModel.Category("位置")]
        public double WebLeft
        {
            get { return _Left; }
            // The setter stores the new value and then notifies listeners, even when the value has
            // not changed.
            set
            {
                _Left = value;
                // The null test skips raising the event when nothing has subscribed, because
                // invoking a null delegate would throw.
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("WebLeft"));

            }
        }
        /// <summary>
        /// Backing field for WebLeft; writing it directly bypasses the change notification.
        /// </summary>
        double _Left;

        [System.ComponentModel.Category("位置")]
        public double WebTop
        {
            get { return _Top; }
            set
            {
                _Top = value;
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("WebTop"));

            }
        }
        double _Top;

        [System.ComponentModel.Category("位置")]
        public double WebWidth
        {
            get { return _Width; }
            set
            {
                _Width = value;
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("WebWidth"));

            }
        }
        double _Width;

        [System.ComponentModel.Category("位置")]
        public double WebHeight
        {
            get { return _Height; }
            set
            {
                _Height = value;
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("WebHeight"));

            }
        }
        double _Height;

        [System.ComponentModel.Category("位置")]
        public double Angle
        {
            get { return _Angle; }
            set
            {
                _Angle = value;
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Angle"));

            }
        }
        double _Angle;

        /// <summary>
        /// Like the other auto-properties, this raises no PropertyChanged, so bound views do not
        /// refresh when it changes.
        /// </summary>
        [System.ComponentModel.Category("边框")]
        public bool BorderShadowEnabled { get; set; }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowDepth { get; set; }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowDirection { get; set; }
        [System.ComponentModel.Category("边框")]
        public Color BorderShadowColor { get; set; }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowOpacity { get; set; }
        [System.ComponentModel.Category("边框")]
        public double BorderShadowBlurRadius { get; set; }


        // notify property change
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

    }
}
