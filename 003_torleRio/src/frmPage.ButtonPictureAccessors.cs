/*
 * Static adapters copy page-element values between two kinds of object. Each getter casts an
 * untyped argument to a record type (ButtonRecord, PictureDataAccess or TextBlockRecord) and
 * returns one property. Each setter casts another untyped argument to a data type (ButtonData,
 * PictureData or TextBlockData) and assigns one property. Most getters have a setter with the same
 * property name, so a caller can copy a field from record to data by chaining the two. A few
 * members work on the record itself (loading by id, reading, closing) or empty a collection of
 * data objects. No state is kept: every method works only on its arguments.
 */
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using torleRio.DataClass;
using ButtonReaders;
using PictureReaders;
using Styling;

namespace torleRio
{
    public partial class frmPage : Window
    {
        /// <summary>
        /// NoInlining keeps each accessor a separate method call at run time, so the JIT never
        /// folds it into its caller. Every method here carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonBorderShadowDirection(object record)
        {
            // An argument that is not a ButtonRecord throws InvalidCastException at the cast. A
            // null argument passes the cast, then throws NullReferenceException when the property
            // is read.
            return ((ButtonRecord)record).BorderShadowDirection;
        }

        /// <summary>
        /// The target comes in as object, but the value is already typed, so any conversion of the
        /// value read from the record is the caller's job. The double goes into ButtonData
        /// unchanged, with no range check here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBorderShadowDirection(object data, double value)
        {
            ((ButtonData)data).BorderShadowDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonBorderShadowOpacity(object record)
        {
            return ((ButtonRecord)record).BorderShadowOpacity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBorderShadowOpacity(object data, double value)
        {
            ((ButtonData)data).BorderShadowOpacity = value;
        }

        /// <summary>
        /// The result is returned as object even though the matching setter takes Color. A caller
        /// copying it across must cast the result back to Color before calling
        /// SetButtonBorderShadowColor, because object does not convert to Color implicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonBorderShadowColor(object record)
        {
            return ((ButtonRecord)record).BorderShadowColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBorderShadowColor(object data, Color value)
        {
            ((ButtonData)data).BorderShadowColor = value;
        }

        /// <summary>
        /// Text comes back as object. SetButtonText casts it back with (string), which lets null
        /// through but throws InvalidCastException for any non-string value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonText(object record)
        {
            return ((ButtonRecord)record).Text;
        }

        /// <summary>
        /// A null value ends up as null in ButtonData.Text, because the string cast accepts null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonText(object data, object value)
        {
            ((ButtonData)data).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonTextColor(object record)
        {
            return ((ButtonRecord)record).TextColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextColor(object data, Color value)
        {
            ((ButtonData)data).TextColor = value;
        }

        /// <summary>
        /// The font name follows the same object-out, string-cast-in shape as Text, with the same
        /// null and wrong-type behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonFontName(object record)
        {
            return ((ButtonRecord)record).FontName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFontName(object data, object value)
        {
            ((ButtonData)data).FontName = (string)value;
        }

        /// <summary>
        /// Font size is double on both sides, so it copies straight across.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonFontSize(object record)
        {
            return ((ButtonRecord)record).FontSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFontSize(object data, double value)
        {
            ((ButtonData)data).FontSize = value;
        }

        /// <summary>
        /// Bold and italic are separate flags copied one at a time. A bool needs no cast on either
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetButtonFontBold(object record)
        {
            return ((ButtonRecord)record).FontBold;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFontBold(object data, bool value)
        {
            ((ButtonData)data).FontBold = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetButtonFontItalic(object record)
        {
            return ((ButtonRecord)record).FontItalic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFontItalic(object data, bool value)
        {
            ((ButtonData)data).FontItalic = value;
        }

        /// <summary>
        /// The text shadow group has six getter/setter pairs: enabled flag, blur radius, depth,
        /// direction, opacity and colour. Only the colour pair needs a cast by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetButtonTextShadowEnabled(object record)
        {
            return ((ButtonRecord)record).TextShadowEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextShadowEnabled(object data, bool value)
        {
            ((ButtonData)data).TextShadowEnabled = value;
        }

        /// <summary>
        /// Blur radius, depth, direction and opacity are all double on both sides, so they need no
        /// conversion between record and data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonTextShadowBlurRadius(object record)
        {
            return ((ButtonRecord)record).TextShadowBlurRadius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextShadowBlurRadius(object data, double value)
        {
            ((ButtonData)data).TextShadowBlurRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonTextShadowDepth(object record)
        {
            return ((ButtonRecord)record).TextShadowDepth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextShadowDepth(object data, double value)
        {
            ((ButtonData)data).TextShadowDepth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonTextShadowDirection(object record)
        {
            return ((ButtonRecord)record).TextShadowDirection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextShadowDirection(object data, double value)
        {
            ((ButtonData)data).TextShadowDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonTextShadowOpacity(object record)
        {
            return ((ButtonRecord)record).TextShadowOpacity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextShadowOpacity(object data, double value)
        {
            ((ButtonData)data).TextShadowOpacity = value;
        }

        /// <summary>
        /// As with the border shadow colour, this returns object, so the caller casts it to Color
        /// before passing it to SetButtonTextShadowColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonTextShadowColor(object record)
        {
            return ((ButtonRecord)record).TextShadowColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextShadowColor(object data, Color value)
        {
            ((ButtonData)data).TextShadowColor = value;
        }

        /// <summary>
        /// The picture file name is handled like Text: returned as object, and cast back to string
        /// on the way into ButtonData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonPictureFileName(object record)
        {
            return ((ButtonRecord)record).PictureFileName;
        }

        /// <summary>
        /// A non-string value throws here, before ButtonData is touched, so a failed copy leaves
        /// the old PictureFileName in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonPictureFileName(object data, object value)
        {
            ((ButtonData)data).PictureFileName = (string)value;
        }

        /// <summary>
        /// Button position and size are read as int but written as double. An int from this getter
        /// widens implicitly when passed on, so a ButtonLeft of 120 arrives in ButtonData as 120.0
        /// with no rounding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetButtonLeft(object record)
        {
            return ((ButtonRecord)record).ButtonLeft;
        }

        /// <summary>
        /// Because the parameter is double, a fractional value such as 12.5 is stored as is. That
        /// value could not come from GetButtonLeft, which only yields whole numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonLeft(object data, double value)
        {
            ((ButtonData)data).ButtonLeft = value;
        }

        /// <summary>
        /// Top has the same int-to-double shape as Left, so a ButtonTop of 40 becomes 40.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetButtonTop(object record)
        {
            return ((ButtonRecord)record).ButtonTop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTop(object data, double value)
        {
            ((ButtonData)data).ButtonTop = value;
        }

        /// <summary>
        /// Width and height also widen from int to double. For example, a width of 200 and a height
        /// of 50 arrive as 200.0 and 50.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetButtonWidth(object record)
        {
            return ((ButtonRecord)record).ButtonWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonWidth(object data, double value)
        {
            ((ButtonData)data).ButtonWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetButtonHeight(object record)
        {
            return ((ButtonRecord)record).ButtonHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonHeight(object data, double value)
        {
            ((ButtonData)data).ButtonHeight = value;
        }

        /// <summary>
        /// Angle is double on both sides, unlike the int-valued position and size above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetButtonAngle(object record)
        {
            return ((ButtonRecord)record).Angle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonAngle(object data, double value)
        {
            ((ButtonData)data).Angle = value;
        }

        /// <summary>
        /// TransitionID is int on both the record and the data side, so it copies without
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetButtonTransitionId(object record)
        {
            return ((ButtonRecord)record).TransitionID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTransitionId(object data, int value)
        {
            ((ButtonData)data).TransitionID = value;
        }

        /// <summary>
        /// Unlike the pairs above, Enabled has only this setter, and its bool comes straight from
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonEnabled(object data, bool value)
        {
            ((ButtonData)data).Enabled = value;
        }

        /// <summary>
        /// Returns the bool from ButtonRecord.LoadButtonFields unchanged, so its meaning is
        /// whatever that method reports. Nothing is checked or cached here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsButtonValid(object record)
        {
            return ((ButtonRecord)record).LoadButtonFields();
        }

        /// <summary>
        /// Calls CloseIfOpen on the record and returns nothing, so a caller cannot tell from here
        /// whether anything was open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetButton(object record)
        {
            ((ButtonRecord)record).CloseIfOpen();
        }

        /// <summary>
        /// The cast to Collection&lt;PictureData&gt; also accepts subclasses such as
        /// ObservableCollection&lt;PictureData&gt;. Clear calls the virtual ClearItems, so a
        /// subclass override runs, and clearing an already empty collection is not an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearPictures(object pictures)
        {
            ((Collection<PictureData>)pictures).Clear();
        }

        /// <summary>
        /// Takes the access object plus an id and calls LoadPictureRecord(id) on it. The picture
        /// getters below read from the same PictureDataAccess type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectPicture(object access, int id)
        {
            ((PictureDataAccess)access).LoadPictureRecord(id);
        }

        /// <summary>
        /// Picture getters take a PictureDataAccess rather than a separate record type, so the
        /// object passed to SelectPicture has the type these getters expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPictureRecordId(object record)
        {
            return ((PictureDataAccess)record).PictureID;
        }

        /// <summary>
        /// The id is int on both sides, so it copies without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureId(object data, int value)
        {
            ((PictureData)data).PictureID = value;
        }

        /// <summary>
        /// The picture name comes back as object, and SetPictureName casts it to string: null
        /// passes through, while any other type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureName(object record)
        {
            return ((PictureDataAccess)record).PictureName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureName(object data, object value)
        {
            ((PictureData)data).PictureName = (string)value;
        }

        /// <summary>
        /// The page id is int on both sides and copies directly into PictureData.PageID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPicturePageId(object record)
        {
            return ((PictureDataAccess)record).PageID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPicturePageId(object data, int value)
        {
            ((PictureData)data).PageID = value;
        }

        /// <summary>
        /// The border colour returns object while its setter takes Color, so the caller casts the
        /// result between the two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureBorderColor(object record)
        {
            return ((PictureDataAccess)record).BorderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderColor(object data, Color value)
        {
            ((PictureData)data).BorderColor = value;
        }

        /// <summary>
        /// BorderThickness is int on both sides, so it copies without widening. CornerRadius below
        /// is double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPictureBorderThickness(object record)
        {
            return ((PictureDataAccess)record).BorderThickness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderThickness(object data, int value)
        {
            ((PictureData)data).BorderThickness = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureCornerRadius(object record)
        {
            return ((PictureDataAccess)record).CornerRadius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureCornerRadius(object data, double value)
        {
            ((PictureData)data).CornerRadius = value;
        }

        /// <summary>
        /// The picture border shadow pairs mirror the button text shadow pairs: enabled flag, blur
        /// radius, depth, direction, opacity and colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetPictureBorderShadowEnabled(object record)
        {
            return ((PictureDataAccess)record).BorderShadowEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowEnabled(object data, bool value)
        {
            ((PictureData)data).BorderShadowEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureBorderShadowBlurRadius(object record)
        {
            return ((PictureDataAccess)record).BorderShadowBlurRadius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowBlurRadius(object data, double value)
        {
            ((PictureData)data).BorderShadowBlurRadius = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureBorderShadowDepth(object record)
        {
            return ((PictureDataAccess)record).BorderShadowDepth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowDepth(object data, double value)
        {
            ((PictureData)data).BorderShadowDepth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureBorderShadowDirection(object record)
        {
            return ((PictureDataAccess)record).BorderShadowDirection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowDirection(object data, double value)
        {
            ((PictureData)data).BorderShadowDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureBorderShadowOpacity(object record)
        {
            return ((PictureDataAccess)record).BorderShadowOpacity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowOpacity(object data, double value)
        {
            ((PictureData)data).BorderShadowOpacity = value;
        }

        /// <summary>
        /// The shadow colour again returns object and needs a cast to Color before it is passed to
        /// the setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureBorderShadowColor(object record)
        {
            return ((PictureDataAccess)record).BorderShadowColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBorderShadowColor(object data, Color value)
        {
            ((PictureData)data).BorderShadowColor = value;
        }

        /// <summary>
        /// The getter and setter names differ (RecordFileName and DataFileName), but both touch a
        /// property called PictureFileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureRecordFileName(object record)
        {
            return ((PictureDataAccess)record).PictureFileName;
        }

        /// <summary>
        /// The string cast lets null through and throws for any non-string value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureDataFileName(object data, object value)
        {
            ((PictureData)data).PictureFileName = (string)value;
        }

        /// <summary>
        /// Picture position and size are double on both sides, unlike the button's int-read,
        /// double-written layout values. So a left of 10.5 copies exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureRecordLeft(object record)
        {
            return ((PictureDataAccess)record).PictureLeft;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureLeft(object data, double value)
        {
            ((PictureData)data).PictureLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureTop(object record)
        {
            return ((PictureDataAccess)record).PictureTop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTop(object data, double value)
        {
            ((PictureData)data).PictureTop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureWidth(object record)
        {
            return ((PictureDataAccess)record).PictureWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureWidth(object data, double value)
        {
            ((PictureData)data).PictureWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureHeight(object record)
        {
            return ((PictureDataAccess)record).PictureHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureHeight(object data, double value)
        {
            ((PictureData)data).PictureHeight = value;
        }

        /// <summary>
        /// The picture angle is double on both sides, like the button angle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureAngle(object record)
        {
            return ((PictureDataAccess)record).Angle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureAngle(object data, double value)
        {
            ((PictureData)data).Angle = value;
        }

        /// <summary>
        /// EnlargeEnabled, EnlargeScale and EnlargeAnimationDuration are copied as three separate
        /// pairs, so a caller has to copy all three to carry the full enlarge setting across.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetPictureRecordEnlargeEnabled(object record)
        {
            return ((PictureDataAccess)record).EnlargeEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureEnlargeEnabled(object data, bool value)
        {
            ((PictureData)data).EnlargeEnabled = value;
        }

        /// <summary>
        /// The scale is double on both sides and is copied without any range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPictureEnlargeScale(object record)
        {
            return ((PictureDataAccess)record).EnlargeScale;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureEnlargeScale(object data, double value)
        {
            ((PictureData)data).EnlargeScale = value;
        }

        /// <summary>
        /// The duration is int on both sides. No unit conversion happens here, so PictureData
        /// receives exactly what PictureDataAccess holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPictureEnlargeAnimationDuration(object record)
        {
            return ((PictureDataAccess)record).EnlargeAnimationDuration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureEnlargeAnimationDuration(object data, int value)
        {
            ((PictureData)data).EnlargeAnimationDuration = value;
        }

        /// <summary>
        /// IsEnlarged has only this setter, and its bool comes straight from the caller rather than
        /// from a paired getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureIsEnlarged(object data, bool value)
        {
            ((PictureData)data).IsEnlarged = value;
        }

        /// <summary>
        /// The picture TransitionID is int on both sides, matching the button version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPictureTransitionId(object record)
        {
            return ((PictureDataAccess)record).TransitionID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTransitionId(object data, int value)
        {
            ((PictureData)data).TransitionID = value;
        }

        /// <summary>
        /// Returns ReadPicture's bool as it is, with no extra check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadPictureRecord(object record)
        {
            return ((PictureDataAccess)record).ReadPicture();
        }

        /// <summary>
        /// Calls CloseReaderIfOpen and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClosePictureRecord(object record)
        {
            ((PictureDataAccess)record).CloseReaderIfOpen();
        }

        /// <summary>
        /// Same cast and Clear behaviour as ClearPictures, but for TextBlockData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearTextBlocks(object textBlocks)
        {
            ((Collection<TextBlockData>)textBlocks).Clear();
        }

        /// <summary>
        /// Text blocks use their own record type, TextBlockRecord, and load by id through
        /// ExecuteQueryById. The getters below take the same TextBlockRecord type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectTextBlock(object record, int id)
        {
            ((TextBlockRecord)record).ExecuteQueryById(id);
        }

        /// <summary>
        /// The text block id is int on both sides, so it copies directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextBlockId(object record)
        {
            return ((TextBlockRecord)record).TextBlockID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockId(object data, int value)
        {
            ((TextBlockData)data).TextBlockID = value;
        }

        /// <summary>
        /// The name is returned as object, and SetTextBlockName casts it back to string: null
        /// passes through, while any other type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBlockName(object record)
        {
            return ((TextBlockRecord)record).TextBlockName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBlockName(object data, object value)
        {
            ((TextBlockData)data).TextBlockName = (string)value;
        }

        /// <summary>
        /// Reads the owning page id from a TextBlockRecord as an int, the same type the picture
        /// page id pair uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextBlockPageId(object record)
        {
            return ((TextBlockRecord)record).PageID;
        }
    }
}
