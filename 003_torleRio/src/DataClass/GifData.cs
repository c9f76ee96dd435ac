/*
 * Holds the settings for one GIF element on a page: its identity and page link, the file names,
 * the background fill, a transition number, the border, the position, size and rotation, and
 * drop-shadow values. Every property is a plain get/set over a private field. Nothing validates
 * values or raises change notifications, so callers must keep the values consistent themselves.
 */
using System.Windows.Media;

namespace torleRio.DataClass
{
    /// <summary>
    /// Only the default constructor exists, so numbers start at zero, strings at null, bools at
    /// false and the enum at its zero value until a caller sets them.
    /// </summary>
    public class GifData
    {
        /// <summary>
        /// Nothing here makes GifID unique or checks that PageID refers to an existing page.
        /// </summary>
        private int _GifID;
        public int GifID
        {
            get { return _GifID; }
            set { _GifID = value; }
        }

        private string _GifName;

        public string GifName
        {
            get { return _GifName; }
            set { _GifName = value; }
        }

        private int _PageID;

        public int PageID
        {
            get { return _PageID; }
            set { _PageID = value; }
        }

        /// <summary>
        /// GifFileName and PictureFileName are stored exactly as given, with no path check and null
        /// allowed.
        /// </summary>
        private string _GifFileName;
        public string GifFileName
        {
            get { return _GifFileName; }
            set { _GifFileName = value; }
        }

        /// <summary>
        /// BackMode sits beside BackColor, the two gradient colors and PictureFileName, and all of
        /// them are stored whatever the mode, so changing the mode does not clear the others.
        /// </summary>
        private ElementBackModes _BackMode;

        public ElementBackModes BackMode
        {
            get { return _BackMode; }
            set { _BackMode = value; }
        }


        /// <summary>
        /// Color is the WPF value type, so an unset color has every channel, alpha included, at
        /// zero.
        /// </summary>
        private Color _BackColor;

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        private Color _GradientColor1;

        public Color GradientColor1
        {
            get { return _GradientColor1; }
            set { _GradientColor1 = value; }
        }

        private Color _GradientColor2;

        public Color GradientColor2
        {
            get { return _GradientColor2; }
            set { _GradientColor2 = value; }
        }

        private string _PictureFileName;
        public string PictureFileName
        {
            get { return _PictureFileName; }
            set { _PictureFileName = value; }
        }



        /// <summary>
        /// TransitionID is a bare integer that is not checked against any list of transitions.
        /// </summary>
        private int _TransitionID;

        public int TransitionID
        {
            get { return _TransitionID; }
            set { _TransitionID = value; }
        }





        private Color _BorderColor;

        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        /// <summary>
        /// BorderThickness is an int while CornerRadius and BorderPadding are doubles, so a
        /// fractional thickness such as 1.5 cannot be stored here.
        /// </summary>
        private int _BorderThickness;

        public int BorderThickness
        {
            get { return _BorderThickness; }
            set { _BorderThickness = value; }
        }

        private double _CornerRadius;

        public double CornerRadius
        {
            get { return _CornerRadius; }
            set { _CornerRadius = value; }
        }

        private double _BorderPadding;

        public double BorderPadding
        {
            get { return _BorderPadding; }
            set { _BorderPadding = value; }
        }

        /// <summary>
        /// GifLeft, GifTop, GifWidth and GifHeight accept any double, including negatives or NaN,
        /// because no clamping happens in these setters.
        /// </summary>
        private double _GifLeft;

        public double GifLeft
        {
            get { return _GifLeft; }
            set { _GifLeft = value; }
        }

        private double _GifTop;

        public double GifTop
        {
            get { return _GifTop; }
            set { _GifTop = value; }
        }



        private double _GifWidth;
        public double GifWidth
        {
            get { return _GifWidth; }
            set { _GifWidth = value; }
        }

        private double _GifHeight;
        public double GifHeight
        {
            get { return _GifHeight; }
            set { _GifHeight = value; }
        }


        /// <summary>
        /// Angle is not wrapped or limited, so 450 stays 450 rather than becoming 90.
        /// </summary>
        private double _Angle;
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        /// <summary>
        /// BorderShadowEnabled is only a flag, and the shadow depth, direction, color, opacity and
        /// blur below keep their values whether it is true or false.
        /// </summary>
        private bool _BorderShadowEnabled;
        public bool BorderShadowEnabled
        {
            get { return _BorderShadowEnabled; }
            set { _BorderShadowEnabled = value; }
        }


        private double _BorderShadowDepth;
        public double BorderShadowDepth
        {
            get { return _BorderShadowDepth; }
            set { _BorderShadowDepth = value; }
        }

        private double _BorderShadowDirection;
        public double BorderShadowDirection
        {
            get { return _BorderShadowDirection; }
            set { _BorderShadowDirection = value; }
        }

        private Color _BorderShadowColor;
        public Color BorderShadowColor
        {
            get { return _BorderShadowColor; }
            set { _BorderShadowColor = value; }
        }


        /// <summary>
        /// This setter does not limit opacity to any range, so callers must keep it on the scale
        /// the consumer expects.
        /// </summary>
        private double _BorderShadowOpacity;
        public double BorderShadowOpacity
        {
            get { return _BorderShadowOpacity; }
            set { _BorderShadowOpacity = value; }
        }

        private double _BorderShadowBlurRadius;
        public double BorderShadowBlurRadius
        {
            get { return _BorderShadowBlurRadius; }
            set { _BorderShadowBlurRadius = value; }
        }

    }
}
