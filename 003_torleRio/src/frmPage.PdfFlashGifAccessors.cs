/*
 * Static pass-through helpers that move single property values for PDF, Flash and GIF page
 * elements between two kinds of object. Each Get method casts its untyped argument to a record
 * type (PdfPageModels.PageRecord, FlashData2.FlashRecord or GifPageModels.PageRecord) and returns
 * one property. Each Set method casts its argument to the matching data type (PdfData, FlashData
 * or GifData) and assigns one property. A few further calls act on a record or a collection:
 * forwarding an id to LoadById, returning the bool of a read step, closing, and clearing a
 * Collection of FlashData or GifData. None of these methods keeps state or validates input, so a
 * wrong argument type fails at the cast with InvalidCastException, and a null target fails on
 * member access with NullReferenceException.
 */
using System.Collections.ObjectModel;
using System.Windows;
using torleRio.DataClass;

namespace torleRio
{
    public partial class frmPage : Window
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this body into its caller, so each accessor stays
        /// a separate call. The getter reads ShowBookmark from a PdfPageModels.PageRecord and hands
        /// back the bool unchanged. Any other runtime type throws InvalidCastException at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetPdfShowBookmark(object o) { return ((PdfPageModels.PageRecord)o).ShowBookmark; }
        /// <summary>
        /// The setter casts to PdfData, not to the record type its getter uses, so one object
        /// cannot serve both sides of a pair. A copy has to read from the record and write to the
        /// data object, as in SetPdfShowBookmark(data, GetPdfShowBookmark(record)).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfShowBookmark(object o, bool value) { ((PdfData)o).ShowBookmark = value; }
        /// <summary>
        /// Same record-to-data split as the bookmark pair: the flag is read from the
        /// PdfPageModels.PageRecord and written to PdfData with no change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetPdfShowThumbnail(object o) { return ((PdfPageModels.PageRecord)o).ShowThumbnail; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfShowThumbnail(object o, bool value) { ((PdfData)o).ShowThumbnail = value; }
        /// <summary>
        /// ZoomIncrement passes through as an int with no range check here, so 0 or a negative
        /// value read from the record reaches PdfData as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPdfZoomIncrement(object o) { return ((PdfPageModels.PageRecord)o).ZoomIncrement; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfZoomIncrement(object o, int value) { ((PdfData)o).ZoomIncrement = value; }
        /// <summary>
        /// Position and size values are plain doubles copied without rounding or clamping. A left
        /// of 12.5 read from the record is stored as 12.5, and NaN or infinity would pass through
        /// the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPdfLeft(object o) { return ((PdfPageModels.PageRecord)o).PdfLeft; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfLeft(object o, double value) { ((PdfData)o).PdfLeft = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPdfTop(object o) { return ((PdfPageModels.PageRecord)o).PdfTop; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfTop(object o, double value) { ((PdfData)o).PdfTop = value; }
        /// <summary>
        /// Width and height follow the same rule as left and top: whatever the record holds,
        /// including 0 or a negative number, is what PdfData receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPdfWidth(object o) { return ((PdfPageModels.PageRecord)o).PdfWidth; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfWidth(object o, double value) { ((PdfData)o).PdfWidth = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPdfHeight(object o) { return ((PdfPageModels.PageRecord)o).PdfHeight; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfHeight(object o, double value) { ((PdfData)o).PdfHeight = value; }
        /// <summary>
        /// The record exposes the rotation simply as Angle, without the Pdf prefix its position
        /// properties carry. The value is a double and goes across unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetPdfAngle(object o) { return ((PdfPageModels.PageRecord)o).Angle; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfAngle(object o, double value) { ((PdfData)o).Angle = value; }
        /// <summary>
        /// TransitionID is an int moved as is; nothing here checks that the id refers to an
        /// existing transition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPdfTransitionId(object o) { return ((PdfPageModels.PageRecord)o).TransitionID; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfTransitionId(object o, int value) { ((PdfData)o).TransitionID = value; }
        /// <summary>
        /// Returns the bool from the record's LoadFromReader without interpreting it, so the caller
        /// sees that method's success or failure result directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReadPdfRecord(object o) { return ((PdfPageModels.PageRecord)o).LoadFromReader(); }
        /// <summary>
        /// Delegates to CloseIfOpen on the same record type and returns nothing. Whatever that
        /// method does when nothing is open happens there, not here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClosePdfRecord(object o) { ((PdfPageModels.PageRecord)o).CloseIfOpen(); }
        /// <summary>
        /// The cast is to Collection&lt;FlashData&gt;, so any derived collection passes too, and
        /// Clear runs that type's ClearItems override. Afterwards Count is 0; clearing an already
        /// empty collection changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearFlashes(object o) { ((Collection<FlashData>)o).Clear(); }
        /// <summary>
        /// Forwards the int id to the Flash record's LoadById untouched, so an id of 0 or a
        /// negative number is passed on without any check at this level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectFlashById(object o, int s) { ((FlashData2.FlashRecord)o).LoadById(s); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFlashId(object o) { return ((FlashData2.FlashRecord)o).FlashID; }
        /// <summary>
        /// The id goes from the FlashRecord's FlashID into FlashData.FlashID as a plain int copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashId(object o, int value) { ((FlashData)o).FlashID = value; }
        /// <summary>
        /// The name comes back typed as object even though the setter needs a string. SetFlashName
        /// casts with (string), so null stays null, while any non-string, for example a boxed int
        /// 5, throws InvalidCastException instead of turning into "5".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashName(object o) { return ((FlashData2.FlashRecord)o).FlashName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashName(object o, object s) { ((FlashData)o).FlashName = (string)s; }
        /// <summary>
        /// PageID ties the Flash element to its page; the int is copied without checking that the
        /// page exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFlashPageId(object o) { return ((FlashData2.FlashRecord)o).PageID; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashPageId(object o, int value) { ((FlashData)o).PageID = value; }
        /// <summary>
        /// The getter returns a plain int but the setter takes ElementBackModes, so a caller moving
        /// the value must cast. A C# enum cast does not check for a defined member, so
        /// (ElementBackModes)99 is accepted and stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFlashBackMode(object o) { return ((FlashData2.FlashRecord)o).BackMode; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBackMode(object o, ElementBackModes value) { ((FlashData)o).BackMode = value; }
        /// <summary>
        /// Colors come out typed as object while the setter takes System.Windows.Media.Color, which
        /// is a struct. Passing one to the other needs an explicit unboxing cast, which throws if
        /// the object is null or any other type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashBackColor(object o) { return ((FlashData2.FlashRecord)o).BackColor; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBackColor(object o, System.Windows.Media.Color value) { ((FlashData)o).BackColor = value; }
        /// <summary>
        /// Both gradient colors follow the same object-to-Color pattern as the back color and need
        /// the same unboxing cast between getter and setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashGradientColor1(object o) { return ((FlashData2.FlashRecord)o).GradientColor1; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashGradientColor1(object o, System.Windows.Media.Color value) { ((FlashData)o).GradientColor1 = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashGradientColor2(object o) { return ((FlashData2.FlashRecord)o).GradientColor2; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashGradientColor2(object o, System.Windows.Media.Color value) { ((FlashData)o).GradientColor2 = value; }
        /// <summary>
        /// Like the name, the picture file name is read as object and cast to string on write. Null
        /// is stored as null, and the path is not checked or normalized here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashPictureFileName(object o) { return ((FlashData2.FlashRecord)o).PictureFileName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashPictureFileName(object o, object s) { ((FlashData)o).PictureFileName = (string)s; }
        /// <summary>
        /// The border color uses the same object-out, Color-in pattern as the other colors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashBorderColor(object o) { return ((FlashData2.FlashRecord)o).BorderColor; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderColor(object o, System.Windows.Media.Color value) { ((FlashData)o).BorderColor = value; }
        /// <summary>
        /// Border thickness is an int, while corner radius and padding below are doubles. An int
        /// fits a double setter implicitly, but the reverse needs an explicit cast that drops the
        /// fraction, so 2.7 would become 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFlashBorderThickness(object o) { return ((FlashData2.FlashRecord)o).BorderThickness; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderThickness(object o, int value) { ((FlashData)o).BorderThickness = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashCornerRadius(object o) { return ((FlashData2.FlashRecord)o).CornerRadius; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashCornerRadius(object o, double value) { ((FlashData)o).CornerRadius = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashBorderPadding(object o) { return ((FlashData2.FlashRecord)o).BorderPadding; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderPadding(object o, double value) { ((FlashData)o).BorderPadding = value; }
        /// <summary>
        /// The shadow enable flag is a bool copied as is. Blur radius, depth, direction and opacity
        /// follow as independent doubles, and nothing here ties them to the flag or limits their
        /// ranges.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetFlashBorderShadowEnabled(object o) { return ((FlashData2.FlashRecord)o).BorderShadowEnabled; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderShadowEnabled(object o, bool value) { ((FlashData)o).BorderShadowEnabled = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashBorderShadowBlurRadius(object o) { return ((FlashData2.FlashRecord)o).BorderShadowBlurRadius; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderShadowBlurRadius(object o, double value) { ((FlashData)o).BorderShadowBlurRadius = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashBorderShadowDepth(object o) { return ((FlashData2.FlashRecord)o).BorderShadowDepth; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderShadowDepth(object o, double value) { ((FlashData)o).BorderShadowDepth = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashBorderShadowDirection(object o) { return ((FlashData2.FlashRecord)o).BorderShadowDirection; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderShadowDirection(object o, double value) { ((FlashData)o).BorderShadowDirection = value; }
        /// <summary>
        /// Opacity is passed through without clamping, so a value above 1 or below 0 read from the
        /// record is written to FlashData unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashBorderShadowOpacity(object o) { return ((FlashData2.FlashRecord)o).BorderShadowOpacity; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderShadowOpacity(object o, double value) { ((FlashData)o).BorderShadowOpacity = value; }
        /// <summary>
        /// The shadow color is returned as object and written as Color, so the caller unboxes it as
        /// for the other colors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashBorderShadowColor(object o) { return ((FlashData2.FlashRecord)o).BorderShadowColor; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashBorderShadowColor(object o, System.Windows.Media.Color value) { ((FlashData)o).BorderShadowColor = value; }
        /// <summary>
        /// The Flash file name takes the same object-to-string path as the name and picture file
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlashFileName(object o) { return ((FlashData2.FlashRecord)o).FlashFileName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashFileName(object o, object s) { ((FlashData)o).FlashFileName = (string)s; }
        /// <summary>
        /// Flash position and size are doubles copied one-to-one from the FlashRecord's FlashLeft,
        /// FlashTop, FlashWidth and FlashHeight into the same-named FlashData properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashLeft(object o) { return ((FlashData2.FlashRecord)o).FlashLeft; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashLeft(object o, double value) { ((FlashData)o).FlashLeft = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashTop(object o) { return ((FlashData2.FlashRecord)o).FlashTop; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashTop(object o, double value) { ((FlashData)o).FlashTop = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashWidth(object o) { return ((FlashData2.FlashRecord)o).FlashWidth; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashWidth(object o, double value) { ((FlashData)o).FlashWidth = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashHeight(object o) { return ((FlashData2.FlashRecord)o).FlashHeight; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashHeight(object o, double value) { ((FlashData)o).FlashHeight = value; }
        /// <summary>
        /// Rotation again comes from a property named just Angle, this time on
        /// FlashData2.FlashRecord.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFlashAngle(object o) { return ((FlashData2.FlashRecord)o).Angle; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashAngle(object o, double value) { ((FlashData)o).Angle = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFlashTransitionId(object o) { return ((FlashData2.FlashRecord)o).TransitionID; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlashTransitionId(object o, int value) { ((FlashData)o).TransitionID = value; }
        /// <summary>
        /// Returns the bool from TryReadFields unchanged; the Flash record names its read step
        /// differently from the PDF record's LoadFromReader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReadFlashRecord(object o) { return ((FlashData2.FlashRecord)o).TryReadFields(); }
        /// <summary>
        /// Calls CloseReaderIfOpen on the Flash record and returns nothing, mirroring
        /// ClosePdfRecord for the PDF record type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseFlashRecord(object o) { ((FlashData2.FlashRecord)o).CloseReaderIfOpen(); }
        /// <summary>
        /// Clears a Collection&lt;GifData&gt; the same way ClearFlashes does, leaving Count at 0.
        /// An empty collection stays empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearGifs(object o) { ((Collection<GifData>)o).Clear(); }
        /// <summary>
        /// GifPageModels.PageRecord has the same simple name as the PDF record type but is a
        /// separate type, so a PDF record passed here fails the cast. The id is forwarded without
        /// checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectGifById(object o, int s) { ((GifPageModels.PageRecord)o).LoadById(s); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGifId(object o) { return ((GifPageModels.PageRecord)o).GifID; }
        /// <summary>
        /// The GIF setters write to GifData, so as in the other groups the getter's record and the
        /// setter's target are different objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifId(object o, int value) { ((GifData)o).GifID = value; }
        /// <summary>
        /// The GIF name follows the object-to-string rule: null stays null, and anything that is
        /// not a string throws when the setter casts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGifName(object o) { return ((GifPageModels.PageRecord)o).GifName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifName(object o, object s) { ((GifData)o).GifName = (string)s; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGifPageId(object o) { return ((GifPageModels.PageRecord)o).PageID; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifPageId(object o, int value) { ((GifData)o).PageID = value; }
        /// <summary>
        /// As with Flash, the back mode leaves the record as an int and must be cast to
        /// ElementBackModes. Undefined numbers are not rejected by that cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGifBackMode(object o) { return ((GifPageModels.PageRecord)o).BackMode; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifBackMode(object o, ElementBackModes value) { ((GifData)o).BackMode = value; }
        /// <summary>
        /// The GIF colors use the same object-out, Color-in pattern, so each copy needs an unboxing
        /// cast that fails on null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGifBackColor(object o) { return ((GifPageModels.PageRecord)o).BackColor; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifBackColor(object o, System.Windows.Media.Color value) { ((GifData)o).BackColor = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGifGradientColor1(object o) { return ((GifPageModels.PageRecord)o).GradientColor1; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifGradientColor1(object o, System.Windows.Media.Color value) { ((GifData)o).GradientColor1 = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGifGradientColor2(object o) { return ((GifPageModels.PageRecord)o).GradientColor2; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifGradientColor2(object o, System.Windows.Media.Color value) { ((GifData)o).GradientColor2 = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGifPictureFileName(object o) { return ((GifPageModels.PageRecord)o).PictureFileName; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifPictureFileName(object o, object s) { ((GifData)o).PictureFileName = (string)s; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGifBorderColor(object o) { return ((GifPageModels.PageRecord)o).BorderColor; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifBorderColor(object o, System.Windows.Media.Color value) { ((GifData)o).BorderColor = value; }
        /// <summary>
        /// GIF border thickness is an int, like its Flash counterpart, and is copied without a
        /// range check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGifBorderThickness(object o) { return ((GifPageModels.PageRecord)o).BorderThickness; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifBorderThickness(object o, int value) { ((GifData)o).BorderThickness = value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetGifCornerRadius(object o) { return ((GifPageModels.PageRecord)o).CornerRadius; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifCornerRadius(object o, double value) { ((GifData)o).CornerRadius = value; }
        /// <summary>
        /// Border padding is a double moved as is; a negative value read from the record reaches
        /// GifData unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetGifBorderPadding(object o) { return ((GifPageModels.PageRecord)o).BorderPadding; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGifBorderPadding(object o, double value) { ((GifData)o).BorderPadding = value; }
    }
}
