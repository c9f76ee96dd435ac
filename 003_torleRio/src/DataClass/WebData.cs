/*
 * Holds the settings of one web element on a page as a mutable data bag with no behavior of its
 * own. It covers identity, owning page and URL, background and border styling, picture,
 * transition, position, size, rotation and drop shadow. Each property is a public get/set with an
 * initializer, so a new instance starts white, borderless, unrotated, at the origin and with zero
 * size.
 */
using System;
using System.Windows.Media;
using System.Windows;

namespace torleRio.DataClass
{
    public class WebData
    {
        public int WebID { get; set; } = 0;
        public string WebName { get; set; } = string.Empty;
        public int PageID { get; set; } = 0;
        public string URL { get; set; } = string.Empty;
        /// <summary>
        /// This property has no initializer, so a new instance takes the enum's zero value.
        /// </summary>
        public ElementBackModes BackMode { get; set; }
        public Color BackColor { get; set; } = Colors.White;
        public Color GradientColor1 { get; set; } = Colors.White;
        public Color BorderColor { get; set; } = Colors.White;
        public int BorderThickness { get; set; } = 0;
        public Color GradientColor2 { get; set; } = Colors.White;
        public string PictureFileName { get; set; } = string.Empty;
        public int TransitionID { get; set; } = 0;
        public double CornerRadius { get; set; } = 0;
        public double BorderPadding { get; set; } = 0;
        public double WebLeft { get; set; } = 0;
        public double WebTop { get; set; } = 0;
        public double WebWidth { get; set; } = 0;
        public double WebHeight { get; set; } = 0;
        public double Angle { get; set; } = 0;
        public Boolean BorderShadowEnabled { get; set; } = false;
        /// <summary>
        /// The shadow is off by default, but depth 10, opacity 0.8 and blur radius 8 are already
        /// filled in if it is turned on.
        /// </summary>
        public double BorderShadowDepth { get; set; } = 10;
        public double BorderShadowDirection { get; set; } = 0;
        public Color BorderShadowColor { get; set; } = Colors.Black;
        public double BorderShadowOpacity { get; set; } = 0.8;
        public double BorderShadowBlurRadius { get; set; } = 8;
    }
}
