/*
 * Stores one button's settings as plain settable properties with no logic: page and link
 * identifiers, background, border, shadow, text and font styling, and placement with rotation.
 * Colors use the WPF media color struct, so an unset color is all-zero and fully transparent,
 * while an unset string stays null.
 */
using System.Windows.Media;
using torleRio;

namespace torleRio.DataClass
{
    public class ButtonData
    {
        public int ButtonID { get; set; }
        public string ButtonName { get; set; }
        public int PageID { get; set; }
        public ButtonTypes ButtonType { get; set; }
        public int LinkToPageID { get; set; }
        public int TransitionID { get; set; }
        public bool Enabled { get; set; }
        public ElementBackModes BackMode { get; set; }
        /// <summary>
        /// All background variants are kept at once whatever BackMode holds; nothing here clears or
        /// checks the ones that mode leaves unused.
        /// </summary>
        public Color BackColor { get; set; }
        public Color GradientColor1 { get; set; }
        public Color GradientColor2 { get; set; }
        public string PictureFileName { get; set; }
        public Color BorderColor { get; set; }
        public int BorderThickness { get; set; }
        public double CornerRadius { get; set; }
        public bool BorderShadowEnabled { get; set; }
        public double BorderShadowDepth { get; set; }
        public double BorderShadowDirection { get; set; }
        public Color BorderShadowColor { get; set; }
        public double BorderShadowOpacity { get; set; }
        public double BorderShadowBlurRadius { get; set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public string FontName { get; set; }
        public double FontSize { get; set; }
        public bool FontItalic { get; set; }
        public bool FontBold { get; set; }
        public bool TextShadowEnabled { get; set; }
        public double TextShadowDepth { get; set; }
        public double TextShadowDirection { get; set; }
        public Color TextShadowColor { get; set; }
        public double TextShadowOpacity { get; set; }
        public double TextShadowBlurRadius { get; set; }
        /// <summary>
        /// Position, size and angle are unchecked doubles, so zero or negative sizes are kept as
        /// set.
        /// </summary>
        public double ButtonLeft { get; set; }
        public double ButtonTop { get; set; }
        public double ButtonWidth { get; set; }
        public double ButtonHeight { get; set; }
        public double Angle { get; set; }
    }
}
