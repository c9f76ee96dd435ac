/*
 * Holds one picture's page link, placement, border, shadow and enlarge settings in memory as plain
 * get/set properties over private fields, with no validation or link to storage. A picture points
 * to its page through PageID, the same kind of integer as PageData.PageID. The empty constructor
 * assigns nothing, so every field starts at its language default.
 */
using System.Data.SQLite;
using System.Windows.Media;

namespace torleRio
{
    /*----------------------------------------------------------------------------
     * PictureData
     * Class for in-memory picture data. Allows faster and easier access to picture properties.
      *---------------------------------------------------------------------------*/
    public class PictureData
    {
        private int _PictureID;
        public int PictureID { get { return _PictureID; } set { _PictureID = value; } }

        private string _PictureName;
        public string PictureName { get { return _PictureName; } set { _PictureName = value; } }

        /// <summary>
        /// Integer key of the owning page; nothing here checks that a page with this ID exists.
        /// </summary>
        private int _PageID;
        public int PageID { get { return _PageID; } set { _PageID = value; } }        

        private string _PictureFileName;
        public string PictureFileName { get { return _PictureFileName; } set { _PictureFileName = value; } }

        private int _TransitionID;
        public int TransitionID { get { return _TransitionID; } set { _TransitionID = value; } }

        private Color _BorderColor;
        public Color BorderColor { get { return _BorderColor; } set { _BorderColor = value; } }

        /// <summary>
        /// Stored as an int while the sizes and positions below are doubles, so a fractional
        /// thickness cannot be kept here.
        /// </summary>
        private int _BorderThickness;
        public int BorderThickness { get { return _BorderThickness; } set { _BorderThickness = value; } }

        private double _CornerRadius;
        public double CornerRadius { get { return _CornerRadius; } set { _CornerRadius = value; } }

        /// <summary>
        /// Position and size are four independent doubles; nothing here keeps width or height
        /// non-negative or ties them together.
        /// </summary>
        private double _PictureLeft;
        public double PictureLeft { get { return _PictureLeft; } set { _PictureLeft = value; } }

        private double _PictureTop;
        public double PictureTop { get { return _PictureTop; } set { _PictureTop = value; } }

        private double _PictureWidth;
        public double PictureWidth { get { return _PictureWidth; } set { _PictureWidth = value; } }

        private double _PictureHeight;
        public double PictureHeight { get { return _PictureHeight; } set { _PictureHeight = value; } }

        private double _Angle;
        public double Angle { get { return _Angle; } set { _Angle = value; } }

        /// <summary>
        /// The shadow depth, direction, color, opacity and blur values below are stored whether or
        /// not this flag is set; the class itself only records the flag.
        /// </summary>
        private bool _BorderShadowEnabled;
        public bool BorderShadowEnabled { get { return _BorderShadowEnabled; } set { _BorderShadowEnabled = value; } }

        private double _BorderShadowDepth;
        public double BorderShadowDepth { get { return _BorderShadowDepth; } set { _BorderShadowDepth = value; } }

        private double _BorderShadowDirection;
        public double BorderShadowDirection { get { return _BorderShadowDirection; } set { _BorderShadowDirection = value; } }

        private Color _BorderShadowColor;
        public Color BorderShadowColor { get { return _BorderShadowColor; } set { _BorderShadowColor = value; } }

        private double _BorderShadowOpacity;
        public double BorderShadowOpacity { get { return _BorderShadowOpacity; } set { _BorderShadowOpacity = value; } }

        private double _BorderShadowBlurRadius;
        public double BorderShadowBlurRadius { get { return _BorderShadowBlurRadius; } set { _BorderShadowBlurRadius = value; } }

        /// <summary>
        /// EnlargeScale and EnlargeAnimationDuration both start at 0, so a caller that turns
        /// enlargement on must also set them; nothing here supplies a usable default.
        /// </summary>
        private bool _EnlargeEnabled;
        public bool EnlargeEnabled { get { return _EnlargeEnabled; } set { _EnlargeEnabled = value; } }

        private double _EnlargeScale;
        public double EnlargeScale { get { return _EnlargeScale; } set { _EnlargeScale = value; } }

        /// <summary>
        /// Nothing ties this to EnlargeEnabled, so the class accepts IsEnlarged true while
        /// enlargement is disabled.
        /// </summary>
        private bool _IsEnlarged;
        public bool IsEnlarged { get { return _IsEnlarged; } set { _IsEnlarged = value; } }

        private int _EnlargeAnimationDuration;
        public int EnlargeAnimationDuration { get { return _EnlargeAnimationDuration; } set { _EnlargeAnimationDuration = value; } }

        /// <summary>
        /// Leaves every numeric field at 0, every bool false, both strings null and both colors the
        /// all-zero Color, unlike PageData's constructor, which sets a white single-color
        /// background.
        /// </summary>
        public PictureData()
        {
        }
    }
}
