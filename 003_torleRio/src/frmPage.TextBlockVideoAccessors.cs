/*
 * Copies text-block style values and video clip values from record objects into the page's data
 * objects, using small static accessors that take their target as a plain object. Each getter
 * casts its argument to Styling.TextBlockRecord or Clips.PageRecord and returns one property. Each
 * setter casts to TextBlockData or VideoData and assigns one property, so a value travels from a
 * record getter, through the caller, into the matching setter. ReadTextBlockRecord,
 * CloseTextBlockRecord and SelectVideo pass calls straight through to the records, and ClearVideos
 * empties a video collection. None of the methods keeps state of its own, so every read reflects
 * what the record holds at the moment of the call.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using WpfAnimatedGif;
using System.Windows.Media.Animation;
using System.Windows.Annotations;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using torleRio.DataClass;
using System.IO.Packaging;

namespace torleRio
{
    /// <summary>
    /// Interaction logic for frmPage.xaml
    /// </summary>
    public partial class frmPage : Window
    {
        
        /// <summary>
        /// Every accessor here follows one pattern: cast the object argument to a concrete type,
        /// then touch one member. A wrong type throws InvalidCastException, and a null argument
        /// ends in NullReferenceException, because neither the cast nor the member access checks
        /// for it. NoInlining stops the JIT from folding the method into its caller, so each access
        /// stays a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStylePageID(object o, int value)
        {
            ((TextBlockData)o).PageID = value;
        }
        /// <summary>
        /// The getter returns a plain int, while SetStyleBackMode takes ElementBackModes, so the
        /// caller must cast between them. For example, a record value of 2 has to become
        /// (ElementBackModes)2. C# accepts any int in such a cast, even one that names no member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStyleBackMode(object o)
        {
            return ((Styling.TextBlockRecord)o).BackMode;
        }
        /// <summary>
        /// Takes the enum type rather than int, so a caller holding the int from GetStyleBackMode
        /// must convert it first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBackMode(object o, ElementBackModes value)
        {
            ((TextBlockData)o).BackMode = value;
        }
        /// <summary>
        /// Colours come back boxed as object, while SetStyleBackColor and the other colour setters
        /// take a Color value. A caller has to unbox to Color before passing the value on. Unboxing
        /// throws InvalidCastException if the boxed value is not a Color, and
        /// NullReferenceException if it is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor(object o)
        {
            return ((Styling.TextBlockRecord)o).BackColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBackColor(object o, Color value)
        {
            ((TextBlockData)o).BackColor = value;
        }
        /// <summary>
        /// GradientColor1 and GradientColor2 travel as two separate pairs, with the same
        /// boxed-getter, typed-setter split as BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleGradientColor1(object o)
        {
            return ((Styling.TextBlockRecord)o).GradientColor1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleGradientColor1(object o, Color value)
        {
            ((TextBlockData)o).GradientColor1 = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleGradientColor2(object o)
        {
            return ((Styling.TextBlockRecord)o).GradientColor2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleGradientColor2(object o, Color value)
        {
            ((TextBlockData)o).GradientColor2 = value;
        }
        /// <summary>
        /// The picture file name comes back as object, and the matching setter also takes object.
        /// The getter's result can therefore be passed straight to SetStylePictureFileName without
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStylePictureFileName(object o)
        {
            return ((Styling.TextBlockRecord)o).PictureFileName;
        }
        /// <summary>
        /// The (string) cast lets a null through as null, while any non-string object throws
        /// InvalidCastException before the property is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStylePictureFileName(object o, object s)
        {
            ((TextBlockData)o).PictureFileName = (string)s;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBorderColor(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderColor(object o, Color value)
        {
            ((TextBlockData)o).BorderColor = value;
        }
        /// <summary>
        /// Border thickness is an int on both sides, so nothing is widened or rounded. The corner
        /// radius and padding pairs that follow use double on both sides instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStyleBorderThickness(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderThickness;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderThickness(object o, int value)
        {
            ((TextBlockData)o).BorderThickness = value;
        }
        /// <summary>
        /// CornerRadius and BorderPadding are double in getter and setter, so values such as 4.5
        /// pass through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleCornerRadius(object o)
        {
            return ((Styling.TextBlockRecord)o).CornerRadius;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleCornerRadius(object o, double value)
        {
            ((TextBlockData)o).CornerRadius = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleBorderPadding(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderPadding;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderPadding(object o, double value)
        {
            ((TextBlockData)o).BorderPadding = value;
        }
        /// <summary>
        /// The border shadow settings come as six pairs: enabled flag, blur radius, depth,
        /// direction, opacity and colour. Only the colour is returned boxed; the others keep their
        /// bool or double type end to end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetStyleBorderShadowEnabled(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderShadowEnabled;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderShadowEnabled(object o, bool value)
        {
            ((TextBlockData)o).BorderShadowEnabled = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleBorderShadowBlurRadius(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderShadowBlurRadius;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderShadowBlurRadius(object o, double value)
        {
            ((TextBlockData)o).BorderShadowBlurRadius = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleBorderShadowDepth(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderShadowDepth;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderShadowDepth(object o, double value)
        {
            ((TextBlockData)o).BorderShadowDepth = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleBorderShadowDirection(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderShadowDirection;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderShadowDirection(object o, double value)
        {
            ((TextBlockData)o).BorderShadowDirection = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleBorderShadowOpacity(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderShadowOpacity;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderShadowOpacity(object o, double value)
        {
            ((TextBlockData)o).BorderShadowOpacity = value;
        }
        /// <summary>
        /// As with BackColor, this boxed shadow colour must be unboxed to Color before
        /// SetStyleBorderShadowColor will accept it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBorderShadowColor(object o)
        {
            return ((Styling.TextBlockRecord)o).BorderShadowColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderShadowColor(object o, Color value)
        {
            ((TextBlockData)o).BorderShadowColor = value;
        }
        /// <summary>
        /// The RTF file name gets the same handling as the picture file name: an object getter, and
        /// a setter that casts with (string).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleRtfFileName(object o)
        {
            return ((Styling.TextBlockRecord)o).RtfFileName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleRtfFileName(object o, object s)
        {
            ((TextBlockData)o).RtfFileName = (string)s;
        }
        /// <summary>
        /// LineHeight is double on both sides and is copied without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleLineHeight(object o)
        {
            return ((Styling.TextBlockRecord)o).LineHeight;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleLineHeight(object o, double value)
        {
            ((TextBlockData)o).LineHeight = value;
        }
        /// <summary>
        /// The text shadow pairs match the border shadow pairs one for one in types, but read and
        /// write the TextShadow properties of the record and the block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetStyleTextShadowEnabled(object o)
        {
            return ((Styling.TextBlockRecord)o).TextShadowEnabled;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextShadowEnabled(object o, bool value)
        {
            ((TextBlockData)o).TextShadowEnabled = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleTextShadowBlurRadius(object o)
        {
            return ((Styling.TextBlockRecord)o).TextShadowBlurRadius;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextShadowBlurRadius(object o, double value)
        {
            ((TextBlockData)o).TextShadowBlurRadius = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleTextShadowDepth(object o)
        {
            return ((Styling.TextBlockRecord)o).TextShadowDepth;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextShadowDepth(object o, double value)
        {
            ((TextBlockData)o).TextShadowDepth = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleTextShadowDirection(object o)
        {
            return ((Styling.TextBlockRecord)o).TextShadowDirection;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextShadowDirection(object o, double value)
        {
            ((TextBlockData)o).TextShadowDirection = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleTextShadowOpacity(object o)
        {
            return ((Styling.TextBlockRecord)o).TextShadowOpacity;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextShadowOpacity(object o, double value)
        {
            ((TextBlockData)o).TextShadowOpacity = value;
        }
        /// <summary>
        /// The text shadow colour is also returned boxed and needs unboxing to Color for the setter
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleTextShadowColor(object o)
        {
            return ((Styling.TextBlockRecord)o).TextShadowColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextShadowColor(object o, Color value)
        {
            ((TextBlockData)o).TextShadowColor = value;
        }
        /// <summary>
        /// The block's position and size are read as int but written as double. C# widens int to
        /// double implicitly, so a caller can pass this getter's result straight to
        /// SetStyleTextBlockLeft; a record value of 120 arrives as 120.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStyleTextBlockLeft(object o)
        {
            return ((Styling.TextBlockRecord)o).TextBlockLeft;
        }
        /// <summary>
        /// The double parameter also accepts fractional positions from callers that do not go
        /// through the int getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextBlockLeft(object o, double value)
        {
            ((TextBlockData)o).TextBlockLeft = value;
        }
        /// <summary>
        /// Top, width and height follow the same int-in, double-out widening as Left. For example,
        /// a width of 300 from the record is stored as 300.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStyleTextBlockTop(object o)
        {
            return ((Styling.TextBlockRecord)o).TextBlockTop;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextBlockTop(object o, double value)
        {
            ((TextBlockData)o).TextBlockTop = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStyleTextBlockWidth(object o)
        {
            return ((Styling.TextBlockRecord)o).TextBlockWidth;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextBlockWidth(object o, double value)
        {
            ((TextBlockData)o).TextBlockWidth = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStyleTextBlockHeight(object o)
        {
            return ((Styling.TextBlockRecord)o).TextBlockHeight;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextBlockHeight(object o, double value)
        {
            ((TextBlockData)o).TextBlockHeight = value;
        }
        /// <summary>
        /// Angle is double in both getter and setter, unlike the position and size pairs just
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetStyleAngle(object o)
        {
            return ((Styling.TextBlockRecord)o).Angle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleAngle(object o, double value)
        {
            ((TextBlockData)o).Angle = value;
        }
        /// <summary>
        /// TransitionID is an int on both sides and is copied as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStyleTransitionID(object o)
        {
            return ((Styling.TextBlockRecord)o).TransitionID;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTransitionID(object o, int value)
        {
            ((TextBlockData)o).TransitionID = value;
        }
        /// <summary>
        /// Enabled is written from the bool the caller passes; no getter in this group reads it
        /// from a TextBlockRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleEnabled(object o, bool value)
        {
            ((TextBlockData)o).Enabled = value;
        }
        /// <summary>
        /// Returns the bool from LoadFromReader unchanged, so the caller sees exactly what that
        /// method reports about the load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadTextBlockRecord(object o)
        {
            return ((Styling.TextBlockRecord)o).LoadFromReader();
        }
        /// <summary>
        /// Passes the call to CloseReaderIfOpen and returns nothing, so a caller cannot tell from
        /// here whether a reader was open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseTextBlockRecord(object o)
        {
            ((Styling.TextBlockRecord)o).CloseReaderIfOpen();
        }
        /// <summary>
        /// Collection&lt;T&gt;.Clear calls the virtual ClearItems, so a derived collection such as
        /// ObservableCollection runs its own override and raises its change notification.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearVideos(object o)
        {
            ((Collection<VideoData>)o).Clear();
        }
        /// <summary>
        /// Calls OpenPageReader on the Clips.PageRecord, passing s through unchanged. The Clip
        /// getters below read from that same record type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectVideo(object o, int s)
        {
            ((Clips.PageRecord)o).OpenPageReader(s);
        }
        /// <summary>
        /// The clip accessors mirror the style ones. Getters cast to Clips.PageRecord and setters
        /// cast to VideoData, so each value moves from the page record into a VideoData item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClipVideoID(object o)
        {
            return ((Clips.PageRecord)o).VideoID;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipVideoID(object o, int value)
        {
            ((VideoData)o).VideoID = value;
        }
        /// <summary>
        /// VideoName comes back as object. The setter below casts it with (string), so null passes
        /// through and any other non-string type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipVideoName(object o)
        {
            return ((Clips.PageRecord)o).VideoName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipVideoName(object o, object s)
        {
            ((VideoData)o).VideoName = (string)s;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClipPageID(object o)
        {
            return ((Clips.PageRecord)o).PageID;
        }
        /// <summary>
        /// PageID is an int on both sides, like VideoID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipPageID(object o, int value)
        {
            ((VideoData)o).PageID = value;
        }
        /// <summary>
        /// The clip border colour is boxed as object, like the style colours, and must be unboxed
        /// to Color for SetClipBorderColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipBorderColor(object o)
        {
            return ((Clips.PageRecord)o).BorderColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderColor(object o, Color value)
        {
            ((VideoData)o).BorderColor = value;
        }
        /// <summary>
        /// Clip border thickness is an int in both getter and setter, matching the text-block pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClipBorderThickness(object o)
        {
            return ((Clips.PageRecord)o).BorderThickness;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderThickness(object o, int value)
        {
            ((VideoData)o).BorderThickness = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipCornerRadius(object o)
        {
            return ((Clips.PageRecord)o).CornerRadius;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipCornerRadius(object o, double value)
        {
            ((VideoData)o).CornerRadius = value;
        }
        /// <summary>
        /// The clip border shadow pairs keep the same types as their text-block counterparts: a
        /// bool flag, double measures and a boxed colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetClipBorderShadowEnabled(object o)
        {
            return ((Clips.PageRecord)o).BorderShadowEnabled;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderShadowEnabled(object o, bool value)
        {
            ((VideoData)o).BorderShadowEnabled = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipBorderShadowBlurRadius(object o)
        {
            return ((Clips.PageRecord)o).BorderShadowBlurRadius;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderShadowBlurRadius(object o, double value)
        {
            ((VideoData)o).BorderShadowBlurRadius = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipBorderShadowDepth(object o)
        {
            return ((Clips.PageRecord)o).BorderShadowDepth;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderShadowDepth(object o, double value)
        {
            ((VideoData)o).BorderShadowDepth = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipBorderShadowDirection(object o)
        {
            return ((Clips.PageRecord)o).BorderShadowDirection;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderShadowDirection(object o, double value)
        {
            ((VideoData)o).BorderShadowDirection = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipBorderShadowOpacity(object o)
        {
            return ((Clips.PageRecord)o).BorderShadowOpacity;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderShadowOpacity(object o, double value)
        {
            ((VideoData)o).BorderShadowOpacity = value;
        }
        /// <summary>
        /// This boxed shadow colour needs unboxing to Color before it reaches
        /// SetClipBorderShadowColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipBorderShadowColor(object o)
        {
            return ((Clips.PageRecord)o).BorderShadowColor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipBorderShadowColor(object o, Color value)
        {
            ((VideoData)o).BorderShadowColor = value;
        }
        /// <summary>
        /// The video file name uses the object getter and string-cast setter pattern, so it can
        /// flow straight from the record into VideoData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClipVideoFileName(object o)
        {
            return ((Clips.PageRecord)o).VideoFileName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipVideoFileName(object o, object s)
        {
            ((VideoData)o).VideoFileName = (string)s;
        }
        /// <summary>
        /// Unlike the text-block position, the video position and size are double in both getter
        /// and setter, so no widening happens here; 12.5 stays 12.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipVideoLeft(object o)
        {
            return ((Clips.PageRecord)o).VideoLeft;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipVideoLeft(object o, double value)
        {
            ((VideoData)o).VideoLeft = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipVideoTop(object o)
        {
            return ((Clips.PageRecord)o).VideoTop;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipVideoTop(object o, double value)
        {
            ((VideoData)o).VideoTop = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipVideoWidth(object o)
        {
            return ((Clips.PageRecord)o).VideoWidth;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipVideoWidth(object o, double value)
        {
            ((VideoData)o).VideoWidth = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipVideoHeight(object o)
        {
            return ((Clips.PageRecord)o).VideoHeight;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipVideoHeight(object o, double value)
        {
            ((VideoData)o).VideoHeight = value;
        }
        /// <summary>
        /// The clip angle is double on both sides, like the text-block angle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClipAngle(object o)
        {
            return ((Clips.PageRecord)o).Angle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipAngle(object o, double value)
        {
            ((VideoData)o).Angle = value;
        }
        /// <summary>
        /// LoopPlay is a bool on both sides and is copied without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetClipLoopPlay(object o)
        {
            return ((Clips.PageRecord)o).LoopPlay;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClipLoopPlay(object o, bool value)
        {
            ((VideoData)o).LoopPlay = value;
        }
    }
}
