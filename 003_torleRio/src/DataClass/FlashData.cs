/*
 * Plain data holder with no logic of its own for one flash item: identity and page ID, background,
 * border, placement, rotation and border shadow, all as get/set properties.
 */
using System.Windows.Media;

namespace torleRio.DataClass
{
    public class FlashData
    {
        public FlashData()
        {

        }

        public int FlashID { get; set; }
        public string FlashName { get; set; }
        public int PageID { get; set; }
        public string FlashFileName { get; set; }

        /// <summary>
        /// Nothing here checks BackMode against the colors or picture file; each background value
        /// is stored as set.
        /// </summary>
        public ElementBackModes BackMode { get; set; }
        public Color BackColor { get; set; }
        public Color GradientColor1 { get; set; }
        public Color GradientColor2 { get; set; }
        public string PictureFileName { get; set; }
        public int TransitionID { get; set; }
        public Color BorderColor { get; set; }
        public int BorderThickness { get; set; }
        public double CornerRadius { get; set; }
        public double BorderPadding { get; set; }

        public double FlashLeft { get; set; }
        public double FlashTop { get; set; }
        public double FlashWidth { get; set; }
        public double FlashHeight { get; set; }
        public double Angle { get; set; }

        /// <summary>
        /// The shadow values below keep whatever was set even while BorderShadowEnabled is false.
        /// </summary>
        public bool BorderShadowEnabled { get; set; }
        public double BorderShadowDepth { get; set; }
        public double BorderShadowDirection { get; set; }
        public Color BorderShadowColor { get; set; }
        public double BorderShadowOpacity { get; set; }
        public double BorderShadowBlurRadius { get; set; }
    }
}
