/*
 * Holds the settings of one video placed on a page: its identity, source file, loop flag, a player
 * reference, and the position, size, border and shadow values. Every member is a private field
 * behind a get/set property that stores and returns the value unchanged, with no checks, events or
 * derived values. Whatever one caller writes is exactly what another reads. A new instance starts
 * with zero numbers, false flags, null strings, a null player and default colors until callers
 * fill it in.
 */
using System;
using System.Windows.Media;
using System.Windows.Controls;

namespace torleRio.DataClass
{
    public class VideoData
    {
        /// <summary>
        /// Identifier of this video. It is separate from the page number in PageID, and this class
        /// checks neither against anything.
        /// </summary>
        private int _VideoID;
        private string _VideoName;
        private int _PageID;
        /// <summary>
        /// Kept only as a string: nothing here opens, checks or loads the file, and it stays null
        /// until set.
        /// </summary>
        private string _VideoFileName;
        private bool _LoopPlay;
        /// <summary>
        /// Holds a reference to a WPF MediaPlayer that callers assign. This class never creates,
        /// opens, plays or closes it, so it is null until someone sets it.
        /// </summary>
        private MediaPlayer _VideoPlayer;

        private int _TransitionID;
        /// <summary>
        /// Color is a struct, so the getter returns a copy. Changing a channel on the returned
        /// value does not change the stored color until it is assigned back through the setter.
        /// </summary>
        private Color _BorderColor;
        private int _BorderThickness;
        private double _CornerRadius;
        private double _VideoLeft;
        private double _VideoTop;
        private double _VideoWidth;
        private double _VideoHeight;
        private double _Angle;
        private bool _BorderShadowEnabled;
        private double _BorderShadowDepth;
        private double _BorderShadowDirection;
        /// <summary>
        /// The string form and BorderShadowColor are stored independently, and setting one does not
        /// update the other. Callers that read both must keep them matching themselves.
        /// </summary>
        private string _BorderShadowColorString;
        private Color _BorderShadowColor;
        private double _BorderShadowOpacity;
        private double _BorderShadowBlurRadius;

        public int VideoID
        {
            get { return _VideoID; }
            set { _VideoID = value; }
        }

        public string VideoName
        {
            get { return _VideoName; }
            set { _VideoName = value; }
        }

        public int PageID
        {
            get { return _PageID; }
            set { _PageID = value; }
        }

        public string VideoFileName
        {
            get { return _VideoFileName; }
            set { _VideoFileName = value; }
        }

        /// <summary>
        /// Boolean is the same type as the bool backing field, so no conversion happens between
        /// property and field.
        /// </summary>
        public Boolean LoopPlay
        {
            get { return _LoopPlay; }
            set { _LoopPlay = value; }
        }

        public MediaPlayer VideoPlayer
        {
            get { return _VideoPlayer; }
            set { _VideoPlayer = value; }
        }

        public int TransitionID
        {
            get { return _TransitionID; }
            set { _TransitionID = value; }
        }

        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        public int BorderThickness
        {
            get { return _BorderThickness; }
            set { _BorderThickness = value; }
        }

        public double CornerRadius
        {
            get { return _CornerRadius; }
            set { _CornerRadius = value; }
        }

        public double VideoLeft
        {
            get { return _VideoLeft; }
            set { _VideoLeft = value; }
        }

        public double VideoTop
        {
            get { return _VideoTop; }
            set { _VideoTop = value; }
        }

        public double VideoWidth
        {
            get { return _VideoWidth; }
            set { _VideoWidth = value; }
        }

        public double VideoHeight
        {
            get { return _VideoHeight; }
            set { _VideoHeight = value; }
        }

        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        public bool BorderShadowEnabled
        {
            get { return _BorderShadowEnabled; }
            set { _BorderShadowEnabled = value; }
        }

        public double BorderShadowDepth
        {
            get { return _BorderShadowDepth; }
            set { _BorderShadowDepth = value; }
        }

        public double BorderShadowDirection
        {
            get { return _BorderShadowDirection; }
            set { _BorderShadowDirection = value; }
        }

        public string BorderShadowColorString
        {
            get { return _BorderShadowColorString; }
            set { _BorderShadowColorString = value; }
        }

        public Color BorderShadowColor
        {
            get { return _BorderShadowColor; }
            set { _BorderShadowColor = value; }
        }

        public double BorderShadowOpacity
        {
            get { return _BorderShadowOpacity; }
            set { _BorderShadowOpacity = value; }
        }

        public double BorderShadowBlurRadius
        {
            get { return _BorderShadowBlurRadius; }
            set { _BorderShadowBlurRadius = value; }
        }

        /// <summary>
        /// Sets nothing itself, so every field keeps its type default until assigned through the
        /// properties.
        /// </summary>
        public VideoData()
        {
        }
    }
}
