/*
 * Thin static adapters that let callers holding plain object references reach WPF text and layout
 * members and project, page, folder, button and picture properties. Each method casts its first
 * argument to one concrete type, then reads a property, writes a property or forwards one call. A
 * wrong runtime type throws InvalidCastException, and a null target throws NullReferenceException
 * on the member access. Values mostly come from the *Data types (ProjectData, PageData,
 * ButtonData, PictureData) and are written to the *Record types (Folder2, ButtonRecord,
 * PictureRecord), which own the save and delete calls.
 */
namespace meltaRo
{
    using meltaRo.DataClass;
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns the text boxed as object, so the caller must cast it back to string.
        /// </summary>
        internal static object GetTextBlockText(object e)
        {
            return ((TextBlock) e).Text;
        }

        /// <summary>
        /// Reads CultureInfo.CurrentCulture at call time, so the result follows the calling
        /// thread's culture. This value and the TextBlock font getters below match arguments of the
        /// FormattedText constructor.
        /// </summary>
        internal static object GetCurrentCulture()
        {
            return CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// The font family, style, weight and stretch getters below return the TextBlock's
        /// effective values, whether set locally or inherited.
        /// </summary>
        internal static object GetTextBlockFontFamily(object e)
        {
            return ((TextBlock) e).FontFamily;
        }

        internal static FontStyle GetTextBlockFontStyle(object e)
        {
            return ((TextBlock) e).FontStyle;
        }

        internal static FontWeight GetTextBlockFontWeight(object e)
        {
            return ((TextBlock) e).FontWeight;
        }

        internal static FontStretch GetTextBlockFontStretch(object e)
        {
            return ((TextBlock) e).FontStretch;
        }

        internal static double GetTextBlockFontSize(object e)
        {
            return ((TextBlock) e).FontSize;
        }

        /// <summary>
        /// For FormattedText, Width leaves out trailing whitespace. Text ending in spaces therefore
        /// measures narrower than its full run.
        /// </summary>
        internal static double GetFormattedTextWidth(object e)
        {
            return ((FormattedText) e).Width;
        }

        /// <summary>
        /// Height spans every line of the formatted text, not just the first line.
        /// </summary>
        internal static double GetFormattedTextHeight(object e)
        {
            return ((FormattedText) e).Height;
        }

        /// <summary>
        /// FindName searches the element's name scope and returns null when no element has that
        /// name. A null name string is passed through unchanged.
        /// </summary>
        internal static object FindNamedElement(object e, object o)
        {
            return ((FrameworkElement) e).FindName((string)o);
        }

        /// <summary>
        /// This returns the Width property, not ActualWidth. An element whose width was never set
        /// returns double.NaN rather than its rendered size.
        /// </summary>
        internal static double GetElementWidth(object e)
        {
            return ((FrameworkElement) e).Width;
        }

        /// <summary>
        /// Sets the InkCanvas.Left attached property. It moves the element only when it is a child
        /// of an InkCanvas; otherwise the value is stored with no effect on layout.
        /// </summary>
        internal static void SetInkCanvasLeft(object e, double o)
        {
            InkCanvas.SetLeft((UIElement) e, o);
        }

        /// <summary>
        /// As with the width getter, this yields double.NaN when Height was never set explicitly.
        /// </summary>
        internal static double GetElementHeight(object e)
        {
            return ((FrameworkElement) e).Height;
        }

        internal static void SetInkCanvasTop(object e, double o)
        {
            InkCanvas.SetTop((UIElement) e, o);
        }

        /// <summary>
        /// Returns true only when keyboard focus actually moved to the element. An element that is
        /// not focusable, not visible or disabled gives false.
        /// </summary>
        internal static bool FocusElement(object e)
        {
            return ((UIElement) e).Focus();
        }

        /// <summary>
        /// The project getters below only read ProjectData. None of them change the project or save
        /// it.
        /// </summary>
        internal static object GetProjectVersion(object e)
        {
            return ((ProjectData) e).Version;
        }

        internal static int GetHomePageId(object e)
        {
            return ((ProjectData) e).HomePageID;
        }

        internal static bool GetProjectFullScreen(object e)
        {
            return ((ProjectData) e).FullScreen;
        }

        internal static double GetProjectWindowWidth(object e)
        {
            return ((ProjectData) e).WindowWidth;
        }

        internal static double GetProjectWindowHeight(object e)
        {
            return ((ProjectData) e).WindowHeight;
        }

        internal static double GetProjectWindowLeft(object e)
        {
            return ((ProjectData) e).WindowLeft;
        }

        internal static double GetProjectWindowTop(object e)
        {
            return ((ProjectData) e).WindowTop;
        }

        internal static bool GetProjectEnableIdlePage(object e)
        {
            return ((ProjectData) e).EnableIdlePage;
        }

        internal static void SetProjectEnableIdlePage(object e, bool o)
        {
            ((global::App.Kiosk.SettingsStore) e).EnableIdlePage = o;
        }

        internal static int GetProjectIdlePageId(object e)
        {
            return ((ProjectData) e).IdlePageID;
        }

        internal static int GetProjectIdleSeconds(object e)
        {
            return ((ProjectData) e).IdleSeconds;
        }

        internal static bool GetProjectAutoShutdown(object e)
        {
            return ((ProjectData) e).AutoShutdown;
        }

        internal static void SetProjectAutoShutdown(object e, bool o)
        {
            ((global::App.Kiosk.SettingsStore) e).AutoShutdown = o;
        }

        /// <summary>
        /// Returns the full DateTime stored on the project. The caller decides which date or time
        /// parts it uses.
        /// </summary>
        internal static DateTime GetProjectShutdownTime(object e)
        {
            return ((ProjectData) e).ShutdownTime;
        }

        internal static bool GetProjectHideCursor(object e)
        {
            return ((ProjectData) e).HideCursor;
        }

        internal static bool GetProjectHideRightClickMenu(object e)
        {
            return ((ProjectData) e).HideRightClickMenu;
        }

        /// <summary>
        /// Forwards the id to Folder2.OpenReaderById. Whatever load or lookup happens there is
        /// decided by Folder2.
        /// </summary>
        internal static void OpenFolderById(object e, int o)
        {
            ((PageModels.Folder2) e).OpenReaderById(o);
        }

        internal static void SetFolderIsNew(object e, bool o)
        {
            ((PageModels.Folder2) e).SetIsNew(o);
        }

        /// <summary>
        /// A non-string argument throws InvalidCastException. A null argument sets FolderName to
        /// null.
        /// </summary>
        internal static void SetFolderName(object e, object o)
        {
            ((PageModels.Folder2) e).FolderName = (string)o;
        }

        internal static void SetFolderOrder(object e, int o)
        {
            ((PageModels.Folder2) e).FolderOrder = o;
        }

        /// <summary>
        /// Passes back the bool result of Folder2.SaveFolder, so the caller can react to its
        /// outcome. The name and order setters above take effect in the saved record only if they
        /// run before this call.
        /// </summary>
        internal static bool SaveFolder(object e)
        {
            return ((PageModels.Folder2) e).SaveFolder();
        }

        /// <summary>
        /// Reads from FolderPageData rather than Folder2, so it works on already loaded folder data
        /// and not on the record being edited.
        /// </summary>
        internal static object GetFolderParentId(object e)
        {
            return ((FolderPageData) e).ParentID;
        }

        /// <summary>
        /// Convert.ToInt32(string) uses the current culture. For example, "42" gives 42, null gives
        /// 0, an empty string or "abc" throws FormatException, and "3000000000" throws
        /// OverflowException. A boxed int argument throws InvalidCastException before conversion,
        /// because the cast is to string.
        /// </summary>
        internal static int ParseInt(object e)
        {
            return Convert.ToInt32((string)e);
        }

        /// <summary>
        /// Passes the page id to PageRecord.ReloadReader.
        /// </summary>
        internal static void OpenPageById(object e, int o)
        {
            ((FolderCounting.PageRecord) e).ReloadReader(o);
        }

        internal static object GetPageName(object e)
        {
            return ((PageData) e).PageName;
        }

        /// <summary>
        /// Returns the typed ElementBackModes enum. The button setter for BackMode below takes an
        /// int, so the caller converts between the two.
        /// </summary>
        internal static ElementBackModes GetPageDataBackMode(object e)
        {
            return ((PageData) e).BackMode;
        }

        internal static Color GetPageBackColor(object e)
        {
            return ((PageData) e).BackColor;
        }

        /// <summary>
        /// Gradient colours are read as strings, whereas the plain back colour getter above returns
        /// a Color struct.
        /// </summary>
        internal static object GetPageGradientColor1(object e)
        {
            return ((PageData) e).GradientColorString1;
        }

        internal static object GetPageGradientColorString2(object e)
        {
            return ((PageData) e).GradientColorString2;
        }

        internal static object GetPagePictureFileName(object e)
        {
            return ((PageData) e).PictureFileName;
        }

        /// <summary>
        /// Returns the int produced by ButtonRecord.DeleteButton for the given id unchanged.
        /// </summary>
        internal static int DeleteButton(object e, int o)
        {
            return ((ButtonBuilding.ButtonRecord) e).DeleteButton(o);
        }

        /// <summary>
        /// The ButtonRecord setters from here down only assign properties on the record and persist
        /// nothing. The changes reach storage only when SaveButtonRecord is called afterwards.
        /// </summary>
        internal static void SetButtonRecordIsNew(object e, bool o)
        {
            ((ButtonBuilding.ButtonRecord) e).IsNewRecord = o;
        }

        internal static void SetButtonItemId(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).ButtonID = o;
        }

        internal static void SetButtonItemPageId(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).PageID = o;
        }

        internal static void SetButtonItemName(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).ButtonName = (string)o;
        }

        /// <summary>
        /// Reads the enum ButtonType from ButtonData. SetButtonItemType writes an int, so the value
        /// is cast from ButtonTypes to int on the way in. For example, the enum member whose
        /// underlying value is 2 is stored as 2.
        /// </summary>
        internal static ButtonTypes GetButtonType(object e)
        {
            return ((ButtonData) e).ButtonType;
        }

        internal static void SetButtonItemType(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).ButtonType = o;
        }

        internal static int GetButtonLinkToPageId(object e)
        {
            return ((ButtonData) e).LinkToPageID;
        }

        internal static void SetButtonItemLinkToPageId(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).LinkToPageID = o;
        }

        internal static void SetButtonItemBackMode(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).BackMode = o;
        }

        internal static object GetButtonBackColorString(object e)
        {
            return ((ButtonData) e).BackColorString;
        }

        /// <summary>
        /// Colour properties travel as strings between ButtonData and ButtonRecord. The caller
        /// copies, for example, GetButtonBackColorString into SetButtonItemBackColor without
        /// parsing the text.
        /// </summary>
        internal static void SetButtonItemBackColor(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).BackColor = (string)o;
        }

        internal static object GetButtonGradientColor1String(object e)
        {
            return ((ButtonData) e).GradientColorString1;
        }

        internal static void SetButtonItemGradientColor1(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).GradientColor1 = (string)o;
        }

        internal static object GetButtonGradientColor2String(object e)
        {
            return ((ButtonData) e).GradientColorString2;
        }

        internal static void SetButtonItemGradientColor2(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).GradientColor2 = (string)o;
        }

        internal static void SetButtonItemPictureFileName(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).PictureFileName = (string)o;
        }

        internal static object GetButtonBorderColorString(object e)
        {
            return ((ButtonData) e).BorderColorString;
        }

        internal static void SetButtonItemBorderColor(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderColor = (string)o;
        }

        /// <summary>
        /// Border thickness is an int, while the corner radius and the shadow values below are
        /// doubles. Fractional thickness values must be converted by the caller first.
        /// </summary>
        internal static void SetButtonItemBorderThickness(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderThickness = o;
        }

        internal static void SetButtonItemCornerRadius(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).CornerRadius = o;
        }

        internal static void SetButtonItemBorderShadowEnabled(object e, bool o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderShadowEnabled = o;
        }

        internal static void SetButtonItemBorderShadowBlurRadius(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderShadowBlurRadius = o;
        }

        internal static void SetButtonItemBorderShadowDepth(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderShadowDepth = o;
        }

        internal static void SetButtonItemBorderShadowDirection(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderShadowDirection = o;
        }

        internal static void SetButtonItemBorderShadowOpacity(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderShadowOpacity = o;
        }

        internal static void SetButtonItemBorderShadowColor(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).BorderShadowColor = (string)o;
        }

        internal static void SetButtonItemText(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).Text = (string)o;
        }

        internal static object GetButtonTextColorString(object e)
        {
            return ((ButtonData) e).TextColorString;
        }

        internal static void SetButtonItemTextColor(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).TextColor = (string)o;
        }

        internal static void SetButtonItemFontName(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).FontName = (string)o;
        }

        internal static void SetButtonItemFontSize(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).FontSize = o;
        }

        internal static bool GetButtonFontBold(object e)
        {
            return ((ButtonData) e).FontBold;
        }

        internal static void SetButtonItemFontBold(object e, bool o)
        {
            ((ButtonBuilding.ButtonRecord) e).FontBold = o;
        }

        internal static bool GetButtonFontItalic(object e)
        {
            return ((ButtonData) e).FontItalic;
        }

        internal static void SetButtonItemFontItalic(object e, bool o)
        {
            ((ButtonBuilding.ButtonRecord) e).FontItalic = o;
        }

        internal static void SetButtonItemTextShadowEnabled(object e, bool o)
        {
            ((ButtonBuilding.ButtonRecord) e).TextShadowEnabled = o;
        }

        internal static void SetButtonItemTextShadowBlurRadius(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).TextShadowBlurRadius = o;
        }

        internal static void SetButtonItemTextShadowDepth(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).TextShadowDepth = o;
        }

        internal static void SetButtonItemTextShadowDirection(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).TextShadowDirection = o;
        }

        internal static void SetButtonItemTextShadowOpacity(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).TextShadowOpacity = o;
        }

        internal static void SetButtonItemTextShadowColor(object e, object o)
        {
            ((ButtonBuilding.ButtonRecord) e).TextShadowColor = (string)o;
        }

        /// <summary>
        /// Position and size on the record are ints. Double layout values, such as those from
        /// GetElementWidth or the InkCanvas position, must be converted before they are set. A NaN
        /// width cannot be converted meaningfully.
        /// </summary>
        internal static void SetButtonItemLeft(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).ButtonLeft = o;
        }

        internal static void SetButtonItemTop(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).ButtonTop = o;
        }

        internal static void SetButtonItemWidth(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).ButtonWidth = o;
        }

        internal static void SetButtonItemHeight(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).ButtonHeight = o;
        }

        /// <summary>
        /// The angle stays a double, unlike the int position and size fields above.
        /// </summary>
        internal static void SetButtonItemAngle(object e, double o)
        {
            ((ButtonBuilding.ButtonRecord) e).Angle = o;
        }

        internal static int GetButtonTransitionId(object e)
        {
            return ((ButtonData) e).TransitionID;
        }

        internal static void SetButtonItemTransitionId(object e, int o)
        {
            ((ButtonBuilding.ButtonRecord) e).TransitionID = o;
        }

        /// <summary>
        /// Returns the bool result of ButtonRecord.SaveButton. It should run after all the property
        /// setters for the record, because later assignments are not saved by this call.
        /// </summary>
        internal static bool SaveButtonRecord(object e)
        {
            return ((ButtonBuilding.ButtonRecord) e).SaveButton();
        }

        /// <summary>
        /// Returns the int result of PictureRecord.DeletePicture for the given id unchanged.
        /// </summary>
        internal static int DeletePicture(object e, int o)
        {
            return ((PictureBuilding.PictureRecord) e).DeletePicture(o);
        }

        /// <summary>
        /// The picture setters mirror the button ones. Each only assigns a property on the
        /// PictureRecord.
        /// </summary>
        internal static void SetPictureRecordIsNew(object e, bool o)
        {
            ((PictureBuilding.PictureRecord) e).IsNew = o;
        }

        internal static void SetPictureItemId(object e, int o)
        {
            ((PictureBuilding.PictureRecord) e).PictureID = o;
        }

        internal static void SetPictureItemPageId(object e, int o)
        {
            ((PictureBuilding.PictureRecord) e).PageID = o;
        }

        internal static void SetPictureItemName(object e, object o)
        {
            ((PictureBuilding.PictureRecord) e).PictureName = (string)o;
        }

        internal static void SetPictureRecordFileName(object e, object o)
        {
            ((PictureBuilding.PictureRecord) e).PictureFileName = (string)o;
        }

        /// <summary>
        /// Reads the border colour as a string from PictureData, to be passed on to
        /// SetPictureItemBorderColor.
        /// </summary>
        internal static object GetPictureBorderColorString(object e)
        {
            return ((PictureData) e).BorderColorString;
        }

        /// <summary>
        /// A null argument clears BorderColor to null. A non-string argument throws
        /// InvalidCastException before the assignment.
        /// </summary>
        internal static void SetPictureItemBorderColor(object e, object o)
        {
            ((PictureBuilding.PictureRecord) e).BorderColor = (string)o;
        }
    }
}
