/*
 * Gives MainWindow a layer of static helpers that take their target as a plain object, cast it to
 * one concrete WPF, WinForms, DevExpress or data-class type, and then read one property, assign
 * one, call one method or subscribe one handler, so callers can work through untyped references.
 * No helper keeps state between calls. The object-taking helpers do their cast at call time, so a
 * wrong target type fails with InvalidCastException, and a null target usually ends in
 * NullReferenceException. Three delegate types give signatures for update callbacks keyed by
 * element, by PDF file name and by RTF file name. A DevExpress grid localizer replaces two header
 * filter tooltips with one resource string and leaves every other grid string to the base
 * localizer.
 */
using DevExpress.Xpf.PropertyGrid;
using meltaRo.DataClass;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Xml.Serialization;
using DevExpress.Xpf.Core;
using System.Runtime.InteropServices;
using FontStyle = System.Windows.FontStyle;
using FontWeight = System.Windows.FontWeight;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;
using Matrix = System.Windows.Media.Matrix;
using Rectangle = System.Windows.Shapes.Rectangle;
using Binding = System.Windows.Data.Binding;
using Image = System.Windows.Controls.Image;
using System.Net.NetworkInformation;
using DevExpress.Xpf.Grid;
using File = System.IO.File;
using System.Data;
using System.Data.SQLite;
using BarItemPaintStyle = DevExpress.Xpf.Bars.BarItemPaintStyle;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;
using CancelRoutedEventArgs = DevExpress.Xpf.Core.CancelRoutedEventArgs;
using DataObject = System.Windows.DataObject;
using DragEventArgs = System.Windows.DragEventArgs;
using DragEventHandler = System.Windows.DragEventHandler;
using MenuItem = System.Windows.Controls.MenuItem;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using RadioButton = System.Windows.Controls.RadioButton;
using ToolTip = System.Windows.Controls.ToolTip;
using DevExpress.Xpf.Bars;
using Guid = System.Guid;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using WindowStyle = System.Windows.WindowStyle;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using WpfAnimatedGif;
using System.Management;


namespace meltaRo
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Callback signature carrying an element's kind and its integer ID, for updating one
        /// element.
        /// </summary>
        public delegate void ProcessUpdateElement(ElementTypes et, int intElementID);
        public delegate void ProcessUpdatePdf(string strPdfFileName);
        public delegate void ProcessUpdateTextBlockRtf(string strRtfFileName);

        /// <summary>
        /// Like the other getters here, this returns the value boxed as object; the cast to
        /// ProjectData throws InvalidCastException for any other argument type.
        /// </summary>
        internal static object GetHomePageName(object e)
        {
            return ((ProjectData)e).HomePageName;
        }

        internal static object GetIdlePageName(object e)
        {
            return ((ProjectData)e).IdlePageName;
        }

        /// <summary>
        /// The (string) cast accepts null, so a null value clears HomePageName, while a non-string
        /// value throws InvalidCastException before anything is assigned.
        /// </summary>
        internal static void SetHomePageName(object e, object o)
        {
            ((ProjectData)e).HomePageName = (string)o;
        }

        internal static void SetIdlePageName(object e, object o)
        {
            ((ProjectData)e).IdlePageName = (string)o;
        }

        /// <summary>
        /// String.ToLower with no culture argument uses the current culture, so the result can
        /// differ between machines with different culture settings (for example the Turkish dotted
        /// and dotless i); a null argument throws NullReferenceException.
        /// </summary>
        internal static object ToLowerText(object e)
        {
            return ((string)e).ToLower();
        }

        /// <summary>
        /// Only forwards the path and the wait time to App.WaitForFileUnlocked, which decides how
        /// the wait is done and what happens when the time runs out.
        /// </summary>
        internal static void WaitUntilFileUnlocked(object e, double dblWaitSeconds)
        {
            App.WaitForFileUnlocked((string)e, dblWaitSeconds);
        }

        internal static void SetFolderDialogDescription(object e, object o)
        {
            ((System.Windows.Forms.FolderBrowserDialog)e).Description = (string)o;
        }

        /// <summary>
        /// Takes any CommonDialog, so it serves FolderBrowserDialog and the file dialogs alike;
        /// ShowDialog blocks until the user closes the dialog and returns the DialogResult, which
        /// callers should check before reading a chosen path.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object e)
        {
            return ((System.Windows.Forms.CommonDialog)e).ShowDialog();
        }

        /// <summary>
        /// SelectedPath holds whatever the dialog holds at call time, so reading it after a
        /// cancelled dialog gives the preset or previous path rather than a new choice.
        /// </summary>
        internal static object GetSelectedFolderPath(object e)
        {
            return ((System.Windows.Forms.FolderBrowserDialog)e).SelectedPath;
        }

        internal static object GetPictureGalleryFiles(object e)
        {
            return ((PictureGalleryModuleData)e).GalleryFiles;
        }

        internal static object GetVideoGalleryFiles(object e)
        {
            return ((VideoGalleryModuleData)e).GalleryFiles;
        }

        /// <summary>
        /// The ShadowEnabledString getters read a string form of the shadow flag from each element
        /// data type; they differ only in the cast, so each must receive exactly its matching data
        /// type.
        /// </summary>
        internal static object GetButtonBorderShadowEnabledString(object e)
        {
            return ((ButtonData)e).BorderShadowEnabledString;
        }

        internal static object GetButtonTextShadowEnabledString(object e)
        {
            return ((ButtonData)e).TextShadowEnabledString;
        }

        internal static object GetPictureBorderShadowEnabledString(object e)
        {
            return ((PictureData)e).BorderShadowEnabledString;
        }

        internal static object GetTextBlockBorderShadowEnabledString(object e)
        {
            return ((TextBlockData)e).BorderShadowEnabledString;
        }

        internal static object GetTextBlockTextShadowEnabledString(object e)
        {
            return ((TextBlockData)e).TextShadowEnabledString;
        }

        internal static object GetVideoBorderShadowEnabledString(object e)
        {
            return ((VideoData)e).BorderShadowEnabledString;
        }

        internal static object GetWebBorderShadowEnabledString(object e)
        {
            return ((WebData)e).BorderShadowEnabledString;
        }

        internal static object GetPdfBorderShadowEnabledString(object e)
        {
            return ((PdfData)e).BorderShadowEnabledString;
        }

        internal static object GetFlashBorderShadowEnabledString(object e)
        {
            return ((FlashData)e).BorderShadowEnabledString;
        }

        internal static object GetGifBorderShadowEnabledString(object e)
        {
            return ((GifData)e).BorderShadowEnabledString;
        }

        internal static object GetMessageBoardBorderShadowEnabledString(object e)
        {
            return ((MessageBoardData)e).BorderShadowEnabledString;
        }

        internal static void SetPopupColorEditColor(object e, System.Windows.Media.Color o)
        {
            ((DevExpress.Xpf.Editors.PopupColorEdit)e).Color = o;
        }

        internal static object GetUIElementEffect(object e)
        {
            return ((UIElement)e).Effect;
        }

        internal static bool IsElementSelected(object e)
        {
            return ((ElementData)e).IsSelected;
        }

        /// <summary>
        /// Row, NewValue and OldValue of the same CellValueChangedEventArgs are read by separate
        /// helpers; this event comes after the edit is applied, unlike CellValueChanging further
        /// down.
        /// </summary>
        internal static object GetCellChangedRow(object e)
        {
            return ((DevExpress.Xpf.PropertyGrid.CellValueChangedEventArgs)e).Row;
        }

        internal static object GetRowInfoPath(object e)
        {
            return ((DevExpress.Xpf.PropertyGrid.RowInfo)e).Path;
        }

        internal static object GetCellChangedNewValue(object e)
        {
            return ((DevExpress.Xpf.PropertyGrid.CellValueChangedEventArgs)e).NewValue;
        }

        internal static object GetButtonFontFamilyName(object e)
        {
            return ((ButtonData)e).FontFamilyName;
        }

        /// <summary>
        /// Returns the WPF FontStyles constants so callers can switch a TextBlock between normal
        /// and italic through SetTextBlockFontStyle.
        /// </summary>
        internal static FontStyle GetNormalFontStyle()
        {
            return FontStyles.Normal;
        }

        internal static FontStyle GetItalicFontStyle()
        {
            return FontStyles.Italic;
        }

        internal static void SetTextBlockFontStyle(object e, FontStyle o)
        {
            ((TextBlock)e).FontStyle = o;
        }

        internal static FontWeight GetNormalFontWeight()
        {
            return FontWeights.Normal;
        }

        internal static void SetTextBlockFontWeight(object e, FontWeight o)
        {
            ((TextBlock)e).FontWeight = o;
        }

        internal static object GetCellChangedOldValue(object e)
        {
            return ((DevExpress.Xpf.PropertyGrid.CellValueChangedEventArgs)e).OldValue;
        }

        /// <summary>
        /// GetRotateTransformAngle only works when the value returned here is actually a
        /// RotateTransform; a TransformGroup or the default identity transform fails that cast.
        /// </summary>
        internal static object GetUIElementRenderTransform(object e)
        {
            return ((UIElement)e).RenderTransform;
        }

        internal static object GetRichTextBoxDocument(object e)
        {
            return ((RichTextBox)e).Document;
        }

        /// <summary>
        /// RenderTransformOrigin is relative to the element's size: (0.5, 0.5) is its centre and
        /// (0, 0) its top-left corner.
        /// </summary>
        internal static Point GetUIElementRenderTransformOrigin(object e)
        {
            return ((UIElement)e).RenderTransformOrigin;
        }

        /// <summary>
        /// Angle is in degrees, while ComputeSine and ComputeCosine take radians, so a caller must
        /// multiply by Math.PI / 180 in between; for example 90 degrees becomes about 1.5708
        /// radians, whose sine is 1 and cosine about 0.
        /// </summary>
        internal static double GetRotateTransformAngle(object e)
        {
            return ((RotateTransform)e).Angle;
        }

        internal static double ComputeSine(double e)
        {
            return Math.Sin(e);
        }

        internal static double ComputeCosine(double e)
        {
            return Math.Cos(e);
        }

        /// <summary>
        /// CellValueChanging is raised while the user is still editing, before the value is
        /// committed; NewValue is the pending value, and Row identifies the row it belongs to.
        /// </summary>
        internal static object GetCellChangingRow(object e)
        {
            return ((DevExpress.Xpf.PropertyGrid.CellValueChangingEventArgs)e).Row;
        }

        internal static object GetCellChangingNewValue(object e)
        {
            return ((DevExpress.Xpf.PropertyGrid.CellValueChangingEventArgs)e).NewValue;
        }

        /// <summary>
        /// Setting Cancel to true on DevExpress CancelRoutedEventArgs stops the action the event
        /// announces, whereas Handled below only stops further routing of a WPF routed event, so
        /// the two are not interchangeable.
        /// </summary>
        internal static void SetRoutedEventCancel(object e, bool o)
        {
            ((CancelRoutedEventArgs)e).Cancel = o;
        }

        internal static void SetRenameFolderName(object e, object o)
        {
            ((frmRenameFolderPage)e).DoSetName((string)o);
        }

        internal static void SetRoutedEventHandled(object e, bool o)
        {
            ((RoutedEventArgs)e).Handled = o;
        }

        internal static object GetLookUpSelectedItem(object e)
        {
            return ((DevExpress.Xpf.Editors.LookUpEditBase)e).SelectedItem;
        }

        /// <summary>
        /// ElementType and ElementId are set on the shared ElementClipboard by separate calls, so a
        /// reader between the two calls sees a type from one element paired with the ID of another.
        /// </summary>
        internal static void SetElementType(object e, ElementTypes o)
        {
            ((ElementClipboard)e).ElementType = o;
        }

        internal static void SetElementID(object e, int o)
        {
            ((ElementClipboard)e).ElementId = o;
        }

        /// <summary>
        /// IsClipboardHasData lives on MyDataBinding, apart from ElementClipboard; nothing here
        /// updates it when the clipboard's type or ID changes.
        /// </summary>
        internal static void SetClipboardHasData(object e, bool value)
        {
            ((MyDataBinding)e).IsClipboardHasData = value;
        }

        internal static int GetElementKey(object e)
        {
            return ((ElementClipboard)e).GetElementKey();
        }

        internal static ElementTypes GetElementType(object e)
        {
            return ((ElementClipboard)e).ElementType;
        }

        internal static int GetElementID(object e)
        {
            return ((ElementClipboard)e).ElementId;
        }

        /// <summary>
        /// Each Open…OfPage helper passes its two integers, in the same order, to a differently
        /// named method of one record or store type; that method fixes what each integer means, so
        /// argument order must follow it.
        /// </summary>
        internal static void OpenButtonOfPage(object e, int o, int z)
        {
            ((ButtonBuilding.ButtonRecord)e).LoadButtonAt(o, z);
        }

        internal static void OpenPictureOfPage(object e, int o, int z)
        {
            ((PictureBuilding.PictureRecord)e).OpenReaderForPicturePage(o, z);
        }

        internal static void OpenVideoOfPage(object e, int o, int z)
        {
            ((VideoOverlay.VideoOverlayRecord)e).OpenVideoPageReader(o, z);
        }

        internal static void OpenGifOfPage(object e, int o, int z)
        {
            ((GifPageStore.GifPage)e).OpenByGifAndPage(o, z);
        }

        internal static void OpenTextBlockOfPage(object e, int o, int z)
        {
            ((SqliteTextBlocks.TextBlockRecord)e).OpenTextBlockByPage(o, z);
        }

        internal static void OpenWebOfPage(object e, int o, int z)
        {
            ((WebModels.PageSettingsRecord)e).OpenWebReader(o, z);
        }

        internal static void OpenPdfOfPage(object e, int o, int z)
        {
            ((PdfModels.PageSettingsStore)e).OpenPageItemReader(o, z);
        }

        internal static void OpenFlashOfPage(object e, int o, int z)
        {
            ((FlashPageStore.FlashPage)e).OpenReaderForIdRange(o, z);
        }

        internal static Color GetMessageBoardInkColor(object e)
        {
            return ((MessageBoardData)e).InkColor;
        }

        internal static void OpenMessageBoardOfPage(object e, int o, int z)
        {
            ((MessageBoardExport.PageSettingsStore)e).QueryByBoardAndPage(o, z);
        }

        /// <summary>
        /// UIElementCollection.Remove takes the element itself, whereas the Remove…At helpers below
        /// remove by position.
        /// </summary>
        internal static void RemoveUIElement(object e, object o)
        {
            ((UIElementCollection)e).Remove((UIElement)o);
        }

        /// <summary>
        /// Each Remove…At helper calls Collection&lt;T&gt;.RemoveAt, which shifts every later item
        /// down by one and throws ArgumentOutOfRangeException for an index below 0 or not less than
        /// Count. Removing several items by index in ascending order therefore hits the wrong
        /// items: removing 1 then 2 from five items removes the original items 1 and 3. An
        /// ObservableCollection&lt;T&gt; passes the cast because it derives from
        /// Collection&lt;T&gt;.
        /// </summary>
        internal static void RemoveButtonAt(object e, int o)
        {
            ((Collection<ButtonData>)e).RemoveAt(o);
        }

        internal static void RemovePictureAt(object e, int o)
        {
            ((Collection<PictureData>)e).RemoveAt(o);
        }

        internal static void RemoveTextBlockAt(object e, int o)
        {
            ((Collection<TextBlockData>)e).RemoveAt(o);
        }

        internal static void RemoveVideoAt(object e, int o)
        {
            ((Collection<VideoData>)e).RemoveAt(o);
        }

        internal static void RemoveWebAt(object e, int o)
        {
            ((Collection<WebData>)e).RemoveAt(o);
        }

        internal static void RemovePdfAt(object e, int o)
        {
            ((Collection<PdfData>)e).RemoveAt(o);
        }

        internal static void RemoveFlashAt(object e, int o)
        {
            ((Collection<FlashData>)e).RemoveAt(o);
        }

        internal static void RemoveGifAt(object e, int o)
        {
            ((Collection<GifData>)e).RemoveAt(o);
        }

        internal static void RemoveMessageBoardAt(object e, int o)
        {
            ((Collection<MessageBoardData>)e).RemoveAt(o);
        }

        internal static void RemovePictureGalleryModuleAt(object e, int o)
        {
            ((Collection<PictureGalleryModuleData>)e).RemoveAt(o);
        }

        internal static void RemoveVideoGalleryModuleAt(object e, int o)
        {
            ((Collection<VideoGalleryModuleData>)e).RemoveAt(o);
        }

        internal static void RemoveWebModuleAt(object e, int o)
        {
            ((Collection<WebModuleData>)e).RemoveAt(o);
        }

        internal static void RemovePdfModuleAt(object e, int o)
        {
            ((Collection<PdfModuleData>)e).RemoveAt(o);
        }

        internal static void RemoveMessageBoardModuleAt(object e, int o)
        {
            ((Collection<MessageBoardModuleData>)e).RemoveAt(o);
        }

        internal static void RemoveElementAt(object e, int o)
        {
            ((Collection<ElementData>)e).RemoveAt(o);
        }

        /// <summary>
        /// MediaPlayer.Pause keeps the current position, so a later Play resumes from there.
        /// </summary>
        internal static void PauseMediaPlayer(object e)
        {
            ((System.Windows.Media.MediaPlayer)e).Pause();
        }

        /// <summary>
        /// Casts to FrameworkContentElement, the base for flow-content items such as Paragraph and
        /// Run, not to FrameworkElement, so a control or panel passed here fails the cast.
        /// </summary>
        internal static object GetFrameworkElementTag(object e)
        {
            return ((System.Windows.FrameworkContentElement)e).Tag;
        }

        /// <summary>
        /// Application.LoadComponent parses the compiled XAML at the URI into the existing
        /// component e, the same step a generated InitializeComponent performs; an absolute URI is
        /// rejected with ArgumentException.
        /// </summary>
        internal static void LoadComponentFromUri(object e, object o)
        {
            System.Windows.Application.LoadComponent(e, (System.Uri)o);
        }

        /// <summary>
        /// Delegate.CreateDelegate binds the instance method named z on target o to delegate type e
        /// and throws ArgumentException if no method of that name matches the delegate's signature;
        /// the result can be handed to the Add…Handler helpers below.
        /// </summary>
        internal static object CreateEventDelegate(Type e, object o, object z)
        {
            return Delegate.CreateDelegate(e, o, (String)z);
        }

        /// <summary>
        /// Each Add…Handler casts the handler to the event's exact delegate type, so a delegate
        /// made for another handler type throws InvalidCastException; subscribing the same delegate
        /// twice makes it run twice, and nothing here unsubscribes.
        /// </summary>
        internal static void AddWindowClosedHandler(object e, object o)
        {
            ((System.Windows.Window)e).Closed += (System.EventHandler)o;
        }

        internal static void AddElementLoadedHandler(object e, object o)
        {
            ((System.Windows.FrameworkElement)e).Loaded += (System.Windows.RoutedEventHandler)o;
        }

        internal static void AddWindowClosingHandler(object e, object o)
        {
            ((System.Windows.Window)e).Closing += (System.ComponentModel.CancelEventHandler)o;
        }

        internal static void AddBarItemClickHandler(object e, object o)
        {
            ((DevExpress.Xpf.Bars.BarItem)e).ItemClick += (DevExpress.Xpf.Bars.ItemClickEventHandler)o;
        }

        internal static void AddShowGridMenuHandler(object e, object o)
        {
            ((DataViewBase)e).ShowGridMenu += (GridMenuEventHandler)o;
        }

        internal static void AddSelectedIndexChangedHandler(object e, object o)
        {
            ((DevExpress.Xpf.Editors.LookUpEditBase)e).SelectedIndexChanged += (System.Windows.RoutedEventHandler)o;
        }

        internal static void AddCellValueChangedHandler(object e, object o)
        {
            ((PropertyGridControl)e).CellValueChanged += (DevExpress.Xpf.PropertyGrid.CellValueChangedEventHandler)o;
        }

        internal static void AddCellValueChangingHandler(object e, object o)
        {
            ((PropertyGridControl)e).CellValueChanging += (DevExpress.Xpf.PropertyGrid.CellValueChangingEventHandler)o;
        }

        internal static void AddPopupOpeningHandler(object e, object o)
        {
            ((DevExpress.Xpf.Bars.BarPopupBase)e).Opening += (System.ComponentModel.CancelEventHandler)o;
        }

        internal static void AddPopupClosedHandler(object e, object o)
        {
            ((System.Windows.Controls.Primitives.Popup)e).Closed += (System.EventHandler)o;
        }

        /// <summary>
        /// CanExecute decides whether controls bound to the command are enabled, and WPF re-queries
        /// it often, so the handler runs many times.
        /// </summary>
        internal static void AddCanExecuteHandler(object e, object o)
        {
            ((System.Windows.Input.CommandBinding)e).CanExecute += (System.Windows.Input.CanExecuteRoutedEventHandler)o;
        }
    }


    public partial class CustomDXGridLocalizer : GridControlLocalizer
    {
        /// <summary>
        /// Only the two header filter box sort tooltips are overridden, both with the same resource
        /// string 126542; every other id falls through to the DevExpress base localizer.
        /// </summary>
        public override string GetLocalizedString(GridControlStringId id)
        {
            switch (id)
            {
                case GridControlStringId.HeaderFilterBoxCategorySortCommandToolTip:
                    return (string)GetResourceString(126542);
                case GridControlStringId.HeaderFilterBoxCategoryClearSortingCommandToolTip:
                    return (string)GetResourceString(126542);
                default:
                    return base.GetLocalizedString(id);
            }
        }
        /// <summary>
        /// WarmUpStartup runs to completion before InitializeLocalizer(this) is called;
        /// constructing a second localizer runs both steps again.
        /// </summary>
        public CustomDXGridLocalizer()
        {
            WarmUpStartup();
            InitializeLocalizer(this);
        }

        /// <summary>
        /// Returns object, so GetLocalizedString casts it to string; a null result passes that cast
        /// and is returned as null.
        /// </summary>
        static object GetResourceString(int e)
        {
            return Resources2.ResourceStrings.GetString(e);
        }

        static void WarmUpStartup()
        {
            Startup.Bootstrapper.WarmUp();
        }
    }
}
