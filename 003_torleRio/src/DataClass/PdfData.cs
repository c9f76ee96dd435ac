using System.Windows.Media;

namespace torleRio.DataClass
{
    public class PdfData
    {
        public PdfData()
        {

        }

        public int PdfID { get; set; }
        public string PdfName { get; set; }
        public int PageID { get; set; }
        public string PdfFileName { get; set; }
        public PdfDefaultSize DefaultSize { get; set; }
        public bool ShowBookmark { get; set; }
        public bool ShowThumbnail { get; set; }
        public int ZoomIncrement { get; set; }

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

        public double PdfLeft { get; set; }
        public double PdfTop { get; set; }
        public double PdfWidth { get; set; }
        public double PdfHeight { get; set; }
        public double Angle { get; set; }

        public bool BorderShadowEnabled { get; set; }
        public double BorderShadowDepth { get; set; }
        public double BorderShadowDirection { get; set; }
        public Color BorderShadowColor { get; set; }
        public double BorderShadowOpacity { get; set; }
        public double BorderShadowBlurRadius { get; set; }
    }
}
