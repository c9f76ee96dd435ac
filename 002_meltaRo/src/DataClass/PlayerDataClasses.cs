// GifData and ElementData stand only in the player's files (003_torleRio/src/DataClass/GifData.cs and
// 003_torleRio/src/DataClass/ElementData.cs), which the editor compiles as they are.
// The editor's code names them meltaRo.DataClass.GifData / DataClass.ElementData; and ElementData's
// ElementTypes and GifData's ElementBackModes are the editor's enums.
global using ElementTypes = meltaRo.ElementTypes;
global using ElementBackModes = meltaRo.ElementBackModes;

namespace meltaRo.DataClass
{
    public class GifData : torleRio.DataClass.GifData
    {
        // The colours as the project database stores them and the shadow switch as text, as the editor's other data classes give them.
        public string BackColorString
        {
            get { return BackColor.ToString(); }
        }

        public string GradientColorString1
        {
            get { return GradientColor1.ToString(); }
        }

        public string GradientColorString2
        {
            get { return GradientColor2.ToString(); }
        }

        public string BorderColorString
        {
            get { return BorderColor.ToString(); }
        }

        public string BorderShadowEnabledString
        {
            get { if (BorderShadowEnabled) return "是"; else return "否"; }
        }

        // The background mode as the property grid's list (SizeList) names it.
        public string BackModeString
        {
            get
            {
                if (BackMode == ElementBackModes.GradientColor) return "GradientColor";
                if (BackMode == ElementBackModes.Picture) return "Picture";
                return "SingleColor";
            }
            set
            {
                if (value == "GradientColor") BackMode = ElementBackModes.GradientColor;
                else if (value == "Picture") BackMode = ElementBackModes.Picture;
                else BackMode = ElementBackModes.SingleColor;
            }
        }

        // The size of the animation's pictures, taken when it is loaded.
        public int PixelWidth { get; set; }

        public int PixelHeight { get; set; }
    }

    public class ElementData : torleRio.DataClass.ElementData
    {
    }
}
