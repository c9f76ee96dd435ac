/*
 * Exposes the picture, text block, video and web records to other code through small static
 * wrappers that take untyped object arguments. Each setter casts its first argument to a record
 * type (PictureRecord, TextBlockRecord, VideoOverlayRecord or PageSettingsRecord) and then assigns
 * one property or calls one method. Each getter casts its argument to a data type (PictureData,
 * TextBlockData, VideoData or WebData) and returns one property. Getters and setters share
 * property names, so a caller can read a value from a data object, pass it to the matching record
 * setter, and then persist the record through that kind's Save wrapper. No state is kept here, and
 * every wrapper is marked NoInlining, so the JIT keeps each one as its own call.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using System.Runtime.CompilerServices;

using CefSharp;
using CefSharp.Wpf;
using PictureBuilding;
using SqliteTextBlocks;
using VideoOverlay;
using WebModels;
using meltaRo.DataClass;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The picture setters start here. Each one casts element to PictureRecord. Any other type
        /// throws InvalidCastException, and a null element throws NullReferenceException at the
        /// assignment. The int thickness is stored as given, with no range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderThickness(object element, int value)
        {
            ((PictureRecord)element).BorderThickness = value;
        }

        /// <summary>
        /// The corner radius is a double, unlike the int border thickness above, so a fractional
        /// radius such as 2.5 reaches the record unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureCornerRadius(object element, double value)
        {
            ((PictureRecord)element).CornerRadius = value;
        }

        /// <summary>
        /// Only the enable flag is set here. The blur, depth, direction, opacity and color setters
        /// below are separate calls, so these wrappers do not tie their order to this flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowEnabled(object element, bool value)
        {
            ((PictureRecord)element).BorderShadowEnabled = value;
        }

        /// <summary>
        /// The blur radius is passed through as a double with no clamping, so a negative or very
        /// large value reaches the record as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowBlurRadius(object element, double value)
        {
            ((PictureRecord)element).BorderShadowBlurRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowDepth(object element, double value)
        {
            ((PictureRecord)element).BorderShadowDepth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowDirection(object element, double value)
        {
            ((PictureRecord)element).BorderShadowDirection = value;
        }

        /// <summary>
        /// Opacity is passed as a raw double. Nothing here limits it to a range, so any value the
        /// caller supplies is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowOpacity(object element, double value)
        {
            ((PictureRecord)element).BorderShadowOpacity = value;
        }

        /// <summary>
        /// The color arrives as object and is cast to string. A null value passes through as a null
        /// string, while a boxed non-string value throws InvalidCastException before anything is
        /// assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowColor(object element, object value)
        {
            ((PictureRecord)element).BorderShadowColor = (string)value;
        }

        /// <summary>
        /// The picture placement setters take double for left, top, width and height. The text
        /// block placement setters further down take int instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureLeft(object element, double value)
        {
            ((PictureRecord)element).PictureLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTop(object element, double value)
        {
            ((PictureRecord)element).PictureTop = value;
        }

        /// <summary>
        /// Width and height are stored independently. Nothing here keeps an aspect ratio, so
        /// setting one leaves the other unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureWidth(object element, double value)
        {
            ((PictureRecord)element).PictureWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureHeight(object element, double value)
        {
            ((PictureRecord)element).PictureHeight = value;
        }

        /// <summary>
        /// The angle is stored as given. Nothing here wraps it into a fixed range, so 370 stays 370
        /// rather than becoming 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureAngle(object element, double value)
        {
            ((PictureRecord)element).Angle = value;
        }

        /// <summary>
        /// Getters cast to PictureData, not PictureRecord, so the two halves of a pair expect
        /// different objects. Passing a record here throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetPictureEnlargeEnabled(object data)
        {
            // A null data argument throws NullReferenceException at this property read.
            return ((PictureData)data).EnlargeEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureEnlargeEnabled(object element, bool value)
        {
            ((PictureRecord)element).EnlargeEnabled = value;
        }

        /// <summary>
        /// The scale is a double on both the data side and the record side, so copying it through
        /// this getter and SetPictureEnlargeScale involves no conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureEnlargeScale(object data)
        {
            return ((PictureData)data).EnlargeScale;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureEnlargeScale(object element, double value)
        {
            ((PictureRecord)element).EnlargeScale = value;
        }

        /// <summary>
        /// The duration is an int on both sides. No unit conversion happens here, so a value of 300
        /// on the data object becomes 300 on the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPictureEnlargeAnimationDuration(object data)
        {
            return ((PictureData)data).EnlargeAnimationDuration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureEnlargeAnimationDuration(object element, int value)
        {
            ((PictureRecord)element).EnlargeAnimationDuration = value;
        }

        /// <summary>
        /// TransitionID is read from the data object as an int and passed on without being checked
        /// against any list of transitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPictureTransitionID(object data)
        {
            return ((PictureData)data).TransitionID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTransitionID(object element, int value)
        {
            ((PictureRecord)element).TransitionID = value;
        }

        /// <summary>
        /// Returns the bool from SavePictureChanges unchanged, so the caller has to check it. No
        /// exception handling surrounds the call, so anything the record throws reaches the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SavePictureRecord(object element)
        {
            return ((PictureRecord)element).SavePictureChanges();
        }

        /// <summary>
        /// The text block wrappers start here. The int value is handed straight to DeleteTextBlock,
        /// and its int result is returned without being interpreted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DeleteTextBlocksOfPage(object element, int value)
        {
            return ((TextBlockRecord)element).DeleteTextBlock(value);
        }

        /// <summary>
        /// The new-record flag is set through SetIsNewRecord, a method rather than a property. The
        /// video and web wrappers below use the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockIsNew(object element, bool value)
        {
            ((TextBlockRecord)element).SetIsNewRecord(value);
        }

        /// <summary>
        /// The identifier and page ID below are plain int assignments. Neither is checked for zero,
        /// negative values or duplicates here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockIdentifier(object element, int value)
        {
            ((TextBlockRecord)element).TextBlockID = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockPageID(object element, int value)
        {
            ((TextBlockRecord)element).PageID = value;
        }

        /// <summary>
        /// The name is cast from object to string. A null value is assigned as null, while a
        /// non-string value throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockName(object element, object value)
        {
            ((TextBlockRecord)element).TextBlockName = (string)value;
        }

        /// <summary>
        /// BackMode is assigned as a raw int. What its values mean is left to TextBlockRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBackMode(object element, int value)
        {
            ((TextBlockRecord)element).BackMode = value;
        }

        /// <summary>
        /// The color string is returned typed as object. Feeding the result straight into
        /// SetTextBlockBackColor works, because that setter casts it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBlockBackColorString(object data)
        {
            return ((TextBlockData)data).BackColorString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBackColor(object element, object value)
        {
            ((TextBlockRecord)element).BackColor = (string)value;
        }

        /// <summary>
        /// The two gradient colors are read and written as separate pairs. The data side names end
        /// in String, while the record properties do not, and each setter has to be called on its
        /// own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBlockGradientColorString1(object data)
        {
            return ((TextBlockData)data).GradientColorString1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockGradientColor1(object element, object value)
        {
            ((TextBlockRecord)element).GradientColor1 = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBlockGradientColorString2(object data)
        {
            return ((TextBlockData)data).GradientColorString2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockGradientColor2(object element, object value)
        {
            ((TextBlockRecord)element).GradientColor2 = (string)value;
        }

        /// <summary>
        /// Only the file name string is assigned here. No file is opened or checked for existence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockPictureFileName(object element, object value)
        {
            ((TextBlockRecord)element).PictureFileName = (string)value;
        }

        /// <summary>
        /// The border color follows the same pattern as the back color: it is returned as object so
        /// that it can be passed straight to SetTextBlockBorderColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBlockBorderColorString(object data)
        {
            return ((TextBlockData)data).BorderColorString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderColor(object element, object value)
        {
            ((TextBlockRecord)element).BorderColor = (string)value;
        }

        /// <summary>
        /// The text block border thickness is an int, while the corner radius and shadow values
        /// that follow are doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderThickness(object element, int value)
        {
            ((TextBlockRecord)element).BorderThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockCornerRadius(object element, double value)
        {
            ((TextBlockRecord)element).CornerRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderShadowEnabled(object element, bool value)
        {
            ((TextBlockRecord)element).BorderShadowEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderShadowBlurRadius(object element, double value)
        {
            ((TextBlockRecord)element).BorderShadowBlurRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderShadowDepth(object element, double value)
        {
            ((TextBlockRecord)element).BorderShadowDepth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderShadowDirection(object element, double value)
        {
            ((TextBlockRecord)element).BorderShadowDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderShadowOpacity(object element, double value)
        {
            ((TextBlockRecord)element).BorderShadowOpacity = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderShadowColor(object element, object value)
        {
            ((TextBlockRecord)element).BorderShadowColor = (string)value;
        }

        /// <summary>
        /// The padding is a double and is assigned as given, with no lower bound enforced here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockBorderPadding(object element, double value)
        {
            ((TextBlockRecord)element).BorderPadding = value;
        }

        /// <summary>
        /// Only the RTF file name is stored. These wrappers do not read or parse the file's
        /// content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockRtfFileName(object element, object value)
        {
            ((TextBlockRecord)element).RtfFileName = (string)value;
        }

        /// <summary>
        /// The line height is passed as a double with no validation, so zero or negative values
        /// reach the record unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockLineHeight(object element, double value)
        {
            ((TextBlockRecord)element).LineHeight = value;
        }

        /// <summary>
        /// The text shadow setters mirror the border shadow setters above with the same argument
        /// types. They write separate TextShadow properties, so the shadow behind the text and the
        /// shadow around the border are configured independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTextShadowEnabled(object element, bool value)
        {
            ((TextBlockRecord)element).TextShadowEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTextShadowBlurRadius(object element, double value)
        {
            ((TextBlockRecord)element).TextShadowBlurRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTextShadowDepth(object element, double value)
        {
            ((TextBlockRecord)element).TextShadowDepth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTextShadowDirection(object element, double value)
        {
            ((TextBlockRecord)element).TextShadowDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTextShadowOpacity(object element, double value)
        {
            ((TextBlockRecord)element).TextShadowOpacity = value;
        }

        /// <summary>
        /// The shadow color uses the object-to-string cast: null passes through, and a non-string
        /// value throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTextShadowColor(object element, object value)
        {
            ((TextBlockRecord)element).TextShadowColor = (string)value;
        }

        /// <summary>
        /// Text block geometry takes int, unlike pictures and videos. A caller holding 10.6 must
        /// convert it first, and whether that gives 10 or 11 depends on the conversion the caller
        /// uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockLeft(object element, int value)
        {
            ((TextBlockRecord)element).TextBlockLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTop(object element, int value)
        {
            ((TextBlockRecord)element).TextBlockTop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockWidth(object element, int value)
        {
            ((TextBlockRecord)element).TextBlockWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockHeight(object element, int value)
        {
            ((TextBlockRecord)element).TextBlockHeight = value;
        }

        /// <summary>
        /// The angle stays a double here even though position and size are int, so fractional
        /// rotations such as 12.5 are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockAngle(object element, double value)
        {
            ((TextBlockRecord)element).Angle = value;
        }

        /// <summary>
        /// The transition getter casts to TextBlockData and returns its int. It pairs with
        /// SetTextBlockTransitionID just below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextBlockTransitionID(object data)
        {
            return ((TextBlockData)data).TransitionID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockTransitionID(object element, int value)
        {
            ((TextBlockRecord)element).TransitionID = value;
        }

        /// <summary>
        /// Returns the bool from SaveToDatabase unchanged. The caller sees false or any exception
        /// that the record produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveTextBlockRecord(object element)
        {
            return ((TextBlockRecord)element).SaveToDatabase();
        }

        /// <summary>
        /// The video wrappers start here. The int value goes to DeleteVideoPages, and that method's
        /// int result is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DeleteVideosOfPage(object element, int value)
        {
            return ((VideoOverlayRecord)element).DeleteVideoPages(value);
        }

        /// <summary>
        /// The video new-record flag is set by method call, as for text blocks, through
        /// SetIsNewRecord.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoIsNew(object element, bool value)
        {
            ((VideoOverlayRecord)element).SetIsNewRecord(value);
        }

        /// <summary>
        /// VideoID and PageID are plain int assignments with no checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoID(object element, int value)
        {
            ((VideoOverlayRecord)element).VideoID = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoPageID(object element, int value)
        {
            ((VideoOverlayRecord)element).PageID = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoName(object element, object value)
        {
            ((VideoOverlayRecord)element).VideoName = (string)value;
        }

        /// <summary>
        /// VideoName and VideoFileName are separate strings, so setting one leaves the other
        /// untouched. Both use the same object-to-string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoFileName(object element, object value)
        {
            ((VideoOverlayRecord)element).VideoFileName = (string)value;
        }

        /// <summary>
        /// The cast names meltaRo.DataClass.VideoData in full, so it binds to that type whatever
        /// other VideoData the imported namespaces declare.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVideoBorderColorString(object data)
        {
            return ((meltaRo.DataClass.VideoData)data).BorderColorString;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderColor(object element, object value)
        {
            ((VideoOverlayRecord)element).BorderColor = (string)value;
        }

        /// <summary>
        /// The video border thickness is an int, while the corner radius and all shadow values
        /// below are doubles, as for pictures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderThickness(object element, int value)
        {
            ((VideoOverlayRecord)element).BorderThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoCornerRadius(object element, double value)
        {
            ((VideoOverlayRecord)element).CornerRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderShadowEnabled(object element, bool value)
        {
            ((VideoOverlayRecord)element).BorderShadowEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderShadowBlurRadius(object element, double value)
        {
            ((VideoOverlayRecord)element).BorderShadowBlurRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderShadowDepth(object element, double value)
        {
            ((VideoOverlayRecord)element).BorderShadowDepth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderShadowDirection(object element, double value)
        {
            ((VideoOverlayRecord)element).BorderShadowDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderShadowOpacity(object element, double value)
        {
            ((VideoOverlayRecord)element).BorderShadowOpacity = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoBorderShadowColor(object element, object value)
        {
            ((VideoOverlayRecord)element).BorderShadowColor = (string)value;
        }

        /// <summary>
        /// Video placement uses double for left, top, width and height, matching pictures rather
        /// than text blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoLeft(object element, double value)
        {
            ((VideoOverlayRecord)element).VideoLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoTop(object element, double value)
        {
            ((VideoOverlayRecord)element).VideoTop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoWidth(object element, double value)
        {
            ((VideoOverlayRecord)element).VideoWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoHeight(object element, double value)
        {
            ((VideoOverlayRecord)element).VideoHeight = value;
        }

        /// <summary>
        /// The video angle is stored as given, without normalization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoAngle(object element, double value)
        {
            ((VideoOverlayRecord)element).Angle = value;
        }

        /// <summary>
        /// LoopPlay is read as a bool from the fully qualified VideoData and pairs with
        /// SetVideoLoopPlay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetVideoLoopPlay(object data)
        {
            return ((meltaRo.DataClass.VideoData)data).LoopPlay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoLoopPlay(object element, bool value)
        {
            ((VideoOverlayRecord)element).LoopPlay = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetVideoTransitionID(object data)
        {
            return ((meltaRo.DataClass.VideoData)data).TransitionID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVideoTransitionID(object element, int value)
        {
            ((VideoOverlayRecord)element).TransitionID = value;
        }

        /// <summary>
        /// Returns the bool from SaveRecord unchanged, so any failure handling rests with the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveVideoRecord(object element)
        {
            return ((VideoOverlayRecord)element).SaveRecord();
        }

        /// <summary>
        /// The web wrappers start here, and they use PageSettingsRecord as the record type. The int
        /// value is passed to DeleteByPage, and its int result is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int DeleteWebsOfPage(object element, int value)
        {
            return ((PageSettingsRecord)element).DeleteByPage(value);
        }

        /// <summary>
        /// The new-record flag goes through SetIsNewRecord, as it does for text blocks and videos.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebIsNew(object element, bool value)
        {
            ((PageSettingsRecord)element).SetIsNewRecord(value);
        }

        /// <summary>
        /// WebID and PageID are plain int assignments, with no check for zero or duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebID(object element, int value)
        {
            ((PageSettingsRecord)element).WebID = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebPageID(object element, int value)
        {
            ((PageSettingsRecord)element).PageID = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebName(object element, object value)
        {
            ((PageSettingsRecord)element).WebName = (string)value;
        }

        /// <summary>
        /// The URL is stored as the given string. Nothing here validates it or loads it, and a null
        /// value passes through as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebURL(object element, object value)
        {
            ((PageSettingsRecord)element).URL = (string)value;
        }

        /// <summary>
        /// The web BackMode is a raw int, as it is for text blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBackMode(object element, int value)
        {
            ((PageSettingsRecord)element).BackMode = value;
        }

        /// <summary>
        /// The cast names meltaRo.DataClass.WebData in full. The back color string is returned as
        /// object, ready for a setter that casts it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWebBackColorString(object data)
        {
            return ((meltaRo.DataClass.WebData)data).BackColorString;
        }
    }
}
