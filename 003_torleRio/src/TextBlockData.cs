/*
 * Holds one text block's settings as plain auto-properties with no logic or checks: its IDs and
 * page, RTF file, line height, transition, background, border, shadows, and placement with size
 * and angle.
 */
using System.Windows.Media;

namespace torleRio
{
    public class TextBlockData
    {
        // Variablen für die Datenbankeintragungen
        public int TextBlockID { get; set; }
        public string TextBlockName { get; set; }
        public int PageID { get; set; }
        /// <summary>
        /// This and PictureFileName start as null until assigned, so code reading them must handle
        /// a missing file name.
        /// </summary>
        public string RtfFileName { get; set; }
        public double LineHeight { get; set; }
        public int TransitionID { get; set; }
        public bool Enabled { get; set; }
        public ElementBackModes BackMode { get; set; }
        /// <summary>
        /// Unset Color properties hold default(Color), with every channel including alpha at zero,
        /// so they draw fully transparent.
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
        public double BorderPadding { get; set; }
        public bool TextShadowEnabled { get; set; }
        public double TextShadowDepth { get; set; }
        public double TextShadowDirection { get; set; }
        public Color TextShadowColor { get; set; }
        public double TextShadowOpacity { get; set; }
        public double TextShadowBlurRadius { get; set; }
        /// <summary>
        /// Position, size and Angle start at zero; nothing here keeps width or height positive.
        /// </summary>
        public double TextBlockLeft { get; set; }
        public double TextBlockTop { get; set; }
        public double TextBlockWidth { get; set; }
        public double TextBlockHeight { get; set; }
        public double Angle { get; set; }
    }
}
