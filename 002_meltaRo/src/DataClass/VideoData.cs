/*
 * Holds the settings of one video item: ids, name and file, a loop flag, a transition id,
 * on-screen position, size and rotation, border and shadow styling, and the source clip's original
 * size and length. Only the position, size, angle, original-size and original-duration setters
 * notify listeners through PropertyChanged; every other setter only stores its value. Each color
 * has a string twin that converts through the WPF ColorConverter, and property names and display
 * texts are looked up from a resource table by integer key. Handlers are attached through a
 * lock-free compare-and-swap loop, and the static helpers carry out the casts, conversions and
 * delegate calls that the accessors need.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Media;

namespace meltaRo.DataClass
{
    public partial class VideoData : IDisposable, INotifyPropertyChanged
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
        }

        /// <summary>
        /// Casts the argument to string and lets the WPF ColorConverter parse it, so "#FF0000FF"
        /// becomes opaque blue and a named color such as "Red" also works. A non-string argument
        /// fails the cast, and text the converter cannot read throws. Callers unbox the result to
        /// Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseColor(object e)
        {
            return ColorConverter.ConvertFromString((string)e);
        }

        /// <summary>
        /// Looks up text by integer key. Every property name sent with PropertyChanged and every
        /// fixed display string in this class comes from here, so the text a key returns is the
        /// name listeners see for the changed property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int e)
        {
            return Resources2.ResourceStrings.GetString(e);
        }

        /// <summary>
        /// Casts both arguments and invokes the delegate, which runs every handler in its
        /// invocation list on the calling thread. Callers check the field for null first, so an
        /// empty list is not invoked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaisePropertyChanged(object e, object o, object z)
        {
            ((PropertyChangedEventHandler)e).Invoke(o, (PropertyChangedEventArgs)z);
        }

        /// <summary>
        /// Delegate.Combine returns the other argument when one is null, so adding the first
        /// handler stores that handler itself as the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineHandlers(object e, object o)
        {
            return Delegate.Combine((Delegate)e, (Delegate)o);
        }

        /// <summary>
        /// Delegate.Remove returns null once the last handler is gone, which sets the event field
        /// back to null and makes the notifying setters skip raising.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveHandler(object e, object o)
        {
            return Delegate.Remove((Delegate)e, (Delegate)o);
        }

        /// <summary>
        /// Called once per constructed instance, before the constructor sets any field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            Startup.Bootstrapper.WarmUp();
        }

        /// <summary>
        /// Current placement of the video: left and top offset, displayed size and rotation angle.
        /// Each of these setters raises PropertyChanged.
        /// </summary>
        private double videoWidth;

        private double videoHeight;

        private double videoLeft;

        private double videoTop;

        private double angle;

        /// <summary>
        /// Size and length of the source clip, kept apart from the displayed size above and grouped
        /// under the video-info category.
        /// </summary>
        private double originalWidth;

        private double originalHeight;

        private Duration originalDuration;

        /// <summary>
        /// Identity and content fields. Ids, name, file name, loop flag and transition id are
        /// stored as given, with no validation and no notification.
        /// </summary>
        private int videoId;

        private string videoName;

        private int pageId;

        private string videoFileName;

        private bool loopPlay;

        /// <summary>
        /// Player object assigned from outside through VideoPlayer. This class only stores the
        /// reference.
        /// </summary>
        private MediaPlayer videoPlayer;

        private int transitionId;

        /// <summary>
        /// Border and shadow styling. Both colors are also exposed as text through their String
        /// properties.
        /// </summary>
        private Color borderColor;

        private int borderThickness;

        private double cornerRadius;

        private bool borderShadowEnabled;

        private double borderShadowDepth;

        private double borderShadowDirection;

        private Color borderShadowColor;

        private double borderShadowOpacity;

        private double borderShadowBlurRadius;

        /// <summary>
        /// Backing delegate for PropertyChanged, where null means no listeners. It is replaced only
        /// by the compare-and-swap loops in the event accessors.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        [Category]
        public int VideoID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoId = value;
            }
        }

        [Category]
        public string VideoName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoName = value;
            }
        }

        [Category]
        public int PageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pageId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                pageId = value;
            }
        }

        [Category]
        public string VideoFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoFileName = value;
            }
        }

        [Category]
        public bool LoopPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return loopPlay;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                loopPlay = value;
            }
        }

        [Category]
        public MediaPlayer VideoPlayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoPlayer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoPlayer = value;
            }
        }

        [Category]
        public int TransitionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return transitionId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                transitionId = value;
            }
        }

        /// <summary>
        /// Text view of BorderColor. The getter formats the stored color, so opaque blue reads
        /// "#FF0000FF", and the setter parses through ParseColor, so the two round-trip. Assigning
        /// it changes BorderColor directly and raises no notification.
        /// </summary>
        [Category("边框")]
        public string BorderColorString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BorderColor.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                BorderColor = (Color)ParseColor(value);
            }
        }

        [Category("边框")]
        public Color BorderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderColor = value;
            }
        }

        [Category("边框")]
        public int BorderThickness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderThickness;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderThickness = value;
            }
        }

        [Category("边框")]
        public double CornerRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return cornerRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                cornerRadius = value;
            }
        }

        [Category("位置")]
        public double VideoLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoLeft;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoLeft = value;
                // Stores the value, then notifies on every assignment, even when the value is
                // unchanged. The name sent is read from the resource table by key. Nothing is
                // raised while no handler is attached.
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(54504)));
                }
            }
        }

        [Category("位置")]
        public double VideoTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoTop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoTop = value;
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(54526)));
                }
            }
        }

        [Category("位置")]
        public double VideoWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoWidth = value;
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(54546)));
                }
            }
        }

        [Category("位置")]
        public double VideoHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return videoHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                videoHeight = value;
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(54570)));
                }
            }
        }

        [Category("位置")]
        public double Angle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return angle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                angle = value;
                // Uses the same store-then-notify pattern as the position setters, with its own
                // resource key.
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(2058)));
                }
            }
        }

        /// <summary>
        /// The border and shadow setters from here on only store their values and raise no
        /// PropertyChanged, unlike the position setters.
        /// </summary>
        [Category("边框")]
        public bool BorderShadowEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowEnabled = value;
            }
        }

        [Category("边框")]
        public string BorderShadowEnabledString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Picks one of two resource strings by the flag, so this text is derived only from
                // BorderShadowEnabled.
                return BorderShadowEnabled ? ((string)GetResourceString(81748)) : ((string)GetResourceString(81756));
            }
            // The setter discards its value, so assigning this string never changes
            // BorderShadowEnabled.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Category("边框")]
        public double BorderShadowDepth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowDepth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowDepth = value;
            }
        }

        [Category("边框")]
        public double BorderShadowDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowDirection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowDirection = value;
            }
        }

        /// <summary>
        /// Gives the same string-to-color round trip as BorderColorString, reading and writing
        /// BorderShadowColor instead.
        /// </summary>
        [Category("边框")]
        public string BorderShadowColorString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BorderShadowColor.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                BorderShadowColor = (Color)ParseColor(value);
            }
        }

        [Category("边框")]
        public Color BorderShadowColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowColor = value;
            }
        }

        [Category("边框")]
        public double BorderShadowOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowOpacity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowOpacity = value;
            }
        }

        [Category("边框")]
        public double BorderShadowBlurRadius
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return borderShadowBlurRadius;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                borderShadowBlurRadius = value;
            }
        }

        [Category("视频信息")]
        public double OriginalWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return originalWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                originalWidth = value;
                // Notifies like the position setters, under its own resource key.
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(81762)));
                }
            }
        }

        [Category("视频信息")]
        public double OriginalHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return originalHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                originalHeight = value;
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(81792)));
                }
            }
        }

        /// <summary>
        /// Changing this raises a notification only under its own key. OriginalDurationString is
        /// derived from this field but gets no separate notification.
        /// </summary>
        [Category("视频信息")]
        public Duration OriginalDuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return originalDuration;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                originalDuration = value;
                if (propertyChanged != null)
                {
                    RaisePropertyChanged(propertyChanged, this, new PropertyChangedEventArgs((string)GetResourceString(119584)));
                }
            }
        }

        /// <summary>
        /// Read-only, with no setter. It is recomputed from originalDuration on each read.
        /// </summary>
        [Category("视频信息")]
        public string OriginalDurationString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A Duration built from a TimeSpan, such as the zero length set in the
                // constructor, is formatted with the resource format string. Automatic or Forever
                // durations carry no TimeSpan and fall through to the second resource string.
                return originalDuration.HasTimeSpan ? originalDuration.TimeSpan.ToString((string)GetResourceString(127888)) : ((string)GetResourceString(127912));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Takes a snapshot of the current list, builds the combined delegate and publishes
                // it only if the field still holds the snapshot. CompareExchange returns the value
                // it found, so if another thread changed the field in the meantime, the loop
                // retries with that newer list instead of overwriting it and losing a handler.
                PropertyChangedEventHandler val = propertyChanged;
                PropertyChangedEventHandler val2;
                do
                {
                    val2 = val;
                    PropertyChangedEventHandler val3 = (PropertyChangedEventHandler)CombineHandlers(val2, value);
                    val = Interlocked.CompareExchange(ref propertyChanged, val3, val2);
                }
                while ((object)val != (object)val2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Runs the same retry loop as add, removing instead of combining. Removing a
                // handler that was never added leaves the list unchanged.
                PropertyChangedEventHandler val = propertyChanged;
                PropertyChangedEventHandler val2;
                do
                {
                    val2 = val;
                    PropertyChangedEventHandler val3 = (PropertyChangedEventHandler)RemoveHandler(val2, value);
                    val = Interlocked.CompareExchange(ref propertyChanged, val3, val2);
                }
                while ((object)val != (object)val2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VideoData()
        {
            // Runs the dependency warm-up before any field of the instance is initialized.
            InitializeDependencies();
            // Sets an explicit zero-length TimeSpan so that OriginalDurationString takes its
            // formatted branch from the start instead of the no-time text.
            originalDuration = new Duration(new TimeSpan(0L));
            // Called last, so it sees the instance with originalDuration already set to zero.
            InitializeInstance(this);
        }
    }
}
