/*
 * Static bridge methods on frmPage that copy element settings from loaded record objects into data
 * objects, one property at a time. Each getter casts its untyped argument to a Clips, PageDesigner
 * or PdfPageModels record and returns one property. Each setter casts to a DataClass VideoData,
 * WebData or PdfData object and assigns one value, so a caller reads from a record and writes the
 * value into the matching data object. Other calls here clear WebData and PdfData collections,
 * open a record's reader for a page number, load a record and close the reader. No method keeps
 * state of its own; all state lives in the objects passed in. Because every target is typed
 * object, a wrong type throws InvalidCastException and a null target throws NullReferenceException
 * at run time instead of failing to compile.
 */
using CefSharp;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace torleRio
{
	public partial class frmPage : Window
	{
		/// <summary>
		/// Returns the transition id of a Clips.PageRecord; passing any other type fails at the
		/// cast with InvalidCastException. NoInlining stops the JIT from folding this method, and
		/// each accessor below, into its caller, so each stays a call of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTransitionModelId(object o)
		{
			return ((Clips.PageRecord)o).TransitionID;
		}
		/// <summary>
		/// Writes a transition id into a DataClass.VideoData. It pairs with GetTransitionModelId;
		/// the int passes through with no range check, so whatever the record held lands unchanged
		/// in the video data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVideoDataTransitionId(object o, int value)
		{
			((DataClass.VideoData)o).TransitionID = value;
		}
		/// <summary>
		/// Returns the bool from LoadPageFromReader unchanged; the wrapper adds no handling, so any
		/// exception raised while reading reaches the caller as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadClipRecord(object o)
		{
			return ((Clips.PageRecord)o).LoadPageFromReader();
		}
		/// <summary>
		/// Calls CloseReader on the Clips.PageRecord; the wrapper adds no check of its own, so the
		/// record's method decides what happens when no reader is open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseClipRecord(object o)
		{
			((Clips.PageRecord)o).CloseReader();
		}
		/// <summary>
		/// Removes every item from a Collection&lt;DataClass.WebData&gt;, leaving Count at zero.
		/// Any object that is or derives from Collection&lt;WebData&gt;, such as an
		/// ObservableCollection&lt;WebData&gt;, passes the cast; a collection of another element
		/// type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearWebDataList(object o)
		{
			((Collection<DataClass.WebData>)o).Clear();
		}
		/// <summary>
		/// Hands the page number s straight to OpenReaderForWeb; nothing here validates s, so zero
		/// or negative values reach the record as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectWebElementPage(object o, int s)
		{
			((PageDesigner.WebPageRecord)o).OpenReaderForWeb(s);
		}
		/// <summary>
		/// From here to SetWebDataTransitionId, each getter reads one WebPageRecord property and is
		/// followed by a SetWebData partner for the same field on DataClass.WebData; to carry a
		/// field across, a getter's result goes into its partner setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWebElementId(object o)
		{
			return ((PageDesigner.WebPageRecord)o).WebID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataId(object o, int value)
		{
			((DataClass.WebData)o).WebID = value;
		}
		/// <summary>
		/// Returns the name typed as object, not string; SetWebDataName below casts it back with
		/// (string).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementName(object o)
		{
			return ((PageDesigner.WebPageRecord)o).WebName;
		}
		/// <summary>
		/// The (string) cast accepts null and any string, but throws InvalidCastException for any
		/// other object, so the value passed in must already be a string or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataName(object o, object s)
		{
			((DataClass.WebData)o).WebName = (string)s;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWebElementPageId(object o)
		{
			return ((PageDesigner.WebPageRecord)o).PageID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataPageId(object o, int value)
		{
			((DataClass.WebData)o).PageID = value;
		}
		/// <summary>
		/// Returns BackMode as an int while SetWebDataBackMode takes an ElementBackModes, so the
		/// caller must convert, for example with an (ElementBackModes) cast; that cast does not
		/// check that the number is a defined member of the enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWebElementBackMode(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BackMode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBackMode(object o, ElementBackModes value)
		{
			((DataClass.WebData)o).BackMode = value;
		}
		/// <summary>
		/// Returns the back color as object while SetWebDataBackColor takes a
		/// System.Windows.Media.Color, so the caller has to unbox or convert before passing it on;
		/// a null or a non-Color object cannot be unboxed to Color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementBackColor(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BackColor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBackColor(object o, Color value)
		{
			((DataClass.WebData)o).BackColor = value;
		}
		/// <summary>
		/// The two gradient colors follow the same shape as the back color: object out of the
		/// record, Color into the data object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementGradientColor1(object o)
		{
			return ((PageDesigner.WebPageRecord)o).GradientColor1;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataGradientColor1(object o, Color value)
		{
			((DataClass.WebData)o).GradientColor1 = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementGradientColor2(object o)
		{
			return ((PageDesigner.WebPageRecord)o).GradientColor2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataGradientColor2(object o, Color value)
		{
			((DataClass.WebData)o).GradientColor2 = value;
		}
		/// <summary>
		/// The picture file name follows the same rule as the name: object out, (string) cast in,
		/// null allowed, any other type throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementPictureFileName(object o)
		{
			return ((PageDesigner.WebPageRecord)o).PictureFileName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataPictureFileName(object o, object s)
		{
			((DataClass.WebData)o).PictureFileName = (string)s;
		}
		/// <summary>
		/// The border color, like the other colors, comes back as object and must become a Color
		/// for the setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementBorderColor(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderColor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderColor(object o, Color value)
		{
			((DataClass.WebData)o).BorderColor = value;
		}
		/// <summary>
		/// Border thickness is an int on both sides, while corner radius, padding and the shadow
		/// values below are doubles; none of them is clamped or rounded here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWebElementBorderThickness(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderThickness;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderThickness(object o, int value)
		{
			((DataClass.WebData)o).BorderThickness = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementCornerRadius(object o)
		{
			return ((PageDesigner.WebPageRecord)o).CornerRadius;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataCornerRadius(object o, double value)
		{
			((DataClass.WebData)o).CornerRadius = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementBorderPadding(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderPadding;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderPadding(object o, double value)
		{
			((DataClass.WebData)o).BorderPadding = value;
		}
		/// <summary>
		/// Shadow settings follow: enabled flag, blur radius, depth, direction, opacity and color.
		/// Each getter feeds its setter with no conversion, except the color, which returns object
		/// and must be turned into a Color.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetWebElementBorderShadowEnabled(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderShadowEnabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderShadowEnabled(object o, bool value)
		{
			((DataClass.WebData)o).BorderShadowEnabled = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementBorderShadowBlurRadius(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderShadowBlurRadius;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderShadowBlurRadius(object o, double value)
		{
			((DataClass.WebData)o).BorderShadowBlurRadius = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementBorderShadowDepth(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderShadowDepth;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderShadowDepth(object o, double value)
		{
			((DataClass.WebData)o).BorderShadowDepth = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementBorderShadowDirection(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderShadowDirection;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderShadowDirection(object o, double value)
		{
			((DataClass.WebData)o).BorderShadowDirection = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementBorderShadowOpacity(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderShadowOpacity;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderShadowOpacity(object o, double value)
		{
			((DataClass.WebData)o).BorderShadowOpacity = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementBorderShadowColor(object o)
		{
			return ((PageDesigner.WebPageRecord)o).BorderShadowColor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataBorderShadowColor(object o, Color value)
		{
			((DataClass.WebData)o).BorderShadowColor = value;
		}
		/// <summary>
		/// The URL travels as object and is cast to string by SetWebDataURL, so null passes and any
		/// non-string throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebElementURL(object o)
		{
			return ((PageDesigner.WebPageRecord)o).URL;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataURL(object o, object s)
		{
			((DataClass.WebData)o).URL = (string)s;
		}
		/// <summary>
		/// Position and size of the web element are copied as doubles exactly as read, so negative
		/// or zero widths and heights are not rejected here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementWebLeft(object o)
		{
			return ((PageDesigner.WebPageRecord)o).WebLeft;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataWebLeft(object o, double value)
		{
			((DataClass.WebData)o).WebLeft = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementWebTop(object o)
		{
			return ((PageDesigner.WebPageRecord)o).WebTop;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataWebTop(object o, double value)
		{
			((DataClass.WebData)o).WebTop = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementWebWidth(object o)
		{
			return ((PageDesigner.WebPageRecord)o).WebWidth;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataWebWidth(object o, double value)
		{
			((DataClass.WebData)o).WebWidth = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementWebHeight(object o)
		{
			return ((PageDesigner.WebPageRecord)o).WebHeight;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataWebHeight(object o, double value)
		{
			((DataClass.WebData)o).WebHeight = value;
		}
		/// <summary>
		/// The angle is copied with no normalisation; a value of 370 stays 370 rather than becoming
		/// 10.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetWebElementAngle(object o)
		{
			return ((PageDesigner.WebPageRecord)o).Angle;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataAngle(object o, double value)
		{
			((DataClass.WebData)o).Angle = value;
		}
		/// <summary>
		/// Transition id for web elements; GetTransitionModelId and SetVideoDataTransitionId do the
		/// same job for clip records and VideoData.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetWebElementTransitionId(object o)
		{
			return ((PageDesigner.WebPageRecord)o).TransitionID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebDataTransitionId(object o, int value)
		{
			((DataClass.WebData)o).TransitionID = value;
		}
		/// <summary>
		/// Returns LoadRecord's bool as is; what true or false means is decided by WebPageRecord,
		/// not by this wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReadWebElement(object o)
		{
			return ((PageDesigner.WebPageRecord)o).LoadRecord();
		}
		/// <summary>
		/// Calls CloseReaderIfOpen, so the record, not this wrapper, decides whether there is a
		/// reader to close.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseWebElement(object o)
		{
			((PageDesigner.WebPageRecord)o).CloseReaderIfOpen();
		}
		/// <summary>
		/// Same as ClearWebDataList but for PdfData; passing the WebData collection here fails at
		/// the cast, because Collection&lt;WebData&gt; is not a Collection&lt;PdfData&gt;.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearPdfDataList(object o)
		{
			((Collection<DataClass.PdfData>)o).Clear();
		}
		/// <summary>
		/// Opens the reader of a PdfPageModels.PageRecord for page s. Clips and PdfPageModels each
		/// have a type named PageRecord, and the namespace prefix on the cast decides which one the
		/// argument must be.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SelectPdfElementPage(object o, int s)
		{
			((PdfPageModels.PageRecord)o).OpenPageReader(s);
		}
		/// <summary>
		/// The PDF getters mirror the web ones, reading from PdfPageModels.PageRecord and writing
		/// to DataClass.PdfData, with a file name and a default size in place of the URL and
		/// geometry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPdfElementId(object o)
		{
			return ((PdfPageModels.PageRecord)o).PdfID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataId(object o, int value)
		{
			((DataClass.PdfData)o).PdfID = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementName(object o)
		{
			return ((PdfPageModels.PageRecord)o).PdfName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataName(object o, object s)
		{
			((DataClass.PdfData)o).PdfName = (string)s;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPdfElementPageId(object o)
		{
			return ((PdfPageModels.PageRecord)o).PageID;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataPageId(object o, int value)
		{
			((DataClass.PdfData)o).PageID = value;
		}
		/// <summary>
		/// As on the web side, BackMode comes back as an int and must be turned into
		/// ElementBackModes before SetPdfDataBackMode accepts it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPdfElementBackMode(object o)
		{
			return ((PdfPageModels.PageRecord)o).BackMode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBackMode(object o, ElementBackModes value)
		{
			((DataClass.PdfData)o).BackMode = value;
		}
		/// <summary>
		/// The PDF colors, like the web ones, return object and are set as Color, so each needs
		/// unboxing or conversion between the two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementBackColor(object o)
		{
			return ((PdfPageModels.PageRecord)o).BackColor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBackColor(object o, Color value)
		{
			((DataClass.PdfData)o).BackColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementGradientColor1(object o)
		{
			return ((PdfPageModels.PageRecord)o).GradientColor1;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataGradientColor1(object o, Color value)
		{
			((DataClass.PdfData)o).GradientColor1 = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementGradientColor2(object o)
		{
			return ((PdfPageModels.PageRecord)o).GradientColor2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataGradientColor2(object o, Color value)
		{
			((DataClass.PdfData)o).GradientColor2 = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementPictureFileName(object o)
		{
			return ((PdfPageModels.PageRecord)o).PictureFileName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataPictureFileName(object o, object s)
		{
			((DataClass.PdfData)o).PictureFileName = (string)s;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementBorderColor(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderColor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderColor(object o, Color value)
		{
			((DataClass.PdfData)o).BorderColor = value;
		}
		/// <summary>
		/// Border thickness stays an int, and corner radius, padding and shadow values stay
		/// doubles, copied without any range check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPdfElementBorderThickness(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderThickness;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderThickness(object o, int value)
		{
			((DataClass.PdfData)o).BorderThickness = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPdfElementCornerRadius(object o)
		{
			return ((PdfPageModels.PageRecord)o).CornerRadius;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataCornerRadius(object o, double value)
		{
			((DataClass.PdfData)o).CornerRadius = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPdfElementBorderPadding(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderPadding;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderPadding(object o, double value)
		{
			((DataClass.PdfData)o).BorderPadding = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetPdfElementBorderShadowEnabled(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderShadowEnabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderShadowEnabled(object o, bool value)
		{
			((DataClass.PdfData)o).BorderShadowEnabled = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPdfElementBorderShadowBlurRadius(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderShadowBlurRadius;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderShadowBlurRadius(object o, double value)
		{
			((DataClass.PdfData)o).BorderShadowBlurRadius = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPdfElementBorderShadowDepth(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderShadowDepth;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderShadowDepth(object o, double value)
		{
			((DataClass.PdfData)o).BorderShadowDepth = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPdfElementBorderShadowDirection(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderShadowDirection;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderShadowDirection(object o, double value)
		{
			((DataClass.PdfData)o).BorderShadowDirection = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPdfElementBorderShadowOpacity(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderShadowOpacity;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderShadowOpacity(object o, double value)
		{
			((DataClass.PdfData)o).BorderShadowOpacity = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementBorderShadowColor(object o)
		{
			return ((PdfPageModels.PageRecord)o).BorderShadowColor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataBorderShadowColor(object o, Color value)
		{
			((DataClass.PdfData)o).BorderShadowColor = value;
		}
		/// <summary>
		/// The PDF file name returns object, and SetPdfDataFileName casts it to string, so null is
		/// allowed and any other type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPdfElementFileName(object o)
		{
			return ((PdfPageModels.PageRecord)o).PdfFileName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataFileName(object o, object s)
		{
			((DataClass.PdfData)o).PdfFileName = (string)s;
		}
		/// <summary>
		/// DefaultSize is an int here but a PdfDefaultSize in the setter; a plain enum cast maps
		/// the number onto the enum's underlying value without checking that a member with that
		/// value exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPdfElementDefaultSize(object o)
		{
			return ((PdfPageModels.PageRecord)o).DefaultSize;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPdfDataDefaultSize(object o, PdfDefaultSize value)
		{
			((DataClass.PdfData)o).DefaultSize = value;
		}
	}
}
