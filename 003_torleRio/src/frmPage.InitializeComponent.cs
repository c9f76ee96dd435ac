/*
 * Builds the page window's event hooks, right-click menu and drawing canvas, and supplies static
 * helpers that take loosely typed object arguments, cast them to a concrete type and pass the call
 * on to one property, method or framework call. The page and button helpers come in pairs: a
 * getter reads a field from a storage record and a setter writes it to the matching PageData or
 * ButtonData, so a caller copies a field by reading it, converting it, then setting it. The casts
 * are unchecked, so an argument of the wrong type throws InvalidCastException.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using torleRio.DataClass;

namespace torleRio
{
    public partial class frmPage : System.Windows.Window
    {
        /// <summary>
        /// Sets up the window once: the isLoaded flag makes a second call return at once, so the
        /// handlers are not subscribed twice and one event does not fire the same handler twice. It
        /// hooks lifetime and input events, then builds a two-item context menu, attaches it as the
        /// window's ContextMenu, and puts an empty Canvas in as the window content for later
        /// drawing.
        /// </summary>
        public void InitializeComponent()
        {
            if (this.isLoaded)
            {
                return;
            }
            this.isLoaded = true;

            this.Unloaded += new System.Windows.RoutedEventHandler(this.OnIdlePageClosed);
            this.Loaded += new System.Windows.RoutedEventHandler(this.OnPageLoaded);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnWindowClosing);
            this.KeyDown += new System.Windows.Input.KeyEventHandler(this.OnPreviewKeyDown);
            this.ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.OnContextMenuOpening);

            this.popupMenu = new System.Windows.Controls.ContextMenu();

            this.mnuAbout = new System.Windows.Controls.MenuItem();
            this.mnuAbout.Click += new System.Windows.RoutedEventHandler(this.OnAboutClick);
            this.popupMenu.Items.Add(this.mnuAbout);

            this.mnuExit = new System.Windows.Controls.MenuItem();
            this.mnuExit.Click += new System.Windows.RoutedEventHandler(this.OnExitClick);
            this.popupMenu.Items.Add(this.mnuExit);

            this.ContextMenu = this.popupMenu;

            this.cvPage = new System.Windows.Controls.Canvas();
            this.Content = this.cvPage;
        }

        internal static void SetInputMethodEnabled(object target, bool enabled)
        {
            // Turns the input method editor on or off for the element; the target must be a
            // DependencyObject or the cast throws.
            InputMethod.SetIsInputMethodEnabled((DependencyObject)target, enabled);
        }

        internal static void ClearElements(object elements)
        {
            ((Collection<ElementData>)elements).Clear();
        }

        internal static void ClearGalleryFiles(object files)
        {
            ((Collection<GalleryFileData>)files).Clear();
        }

        internal static void AddDoWorkHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Gives the Type for a runtime handle, as typeof does once compiled, which lets
            // callers pass a Type to PointerToStructure.
            return Type.GetTypeFromHandle(handle);
        }

        internal static object PointerToStructure(IntPtr pointer, Type structureType)
        {
            // Copies the unmanaged memory at the pointer into a new boxed instance of
            // structureType, so the memory must hold that type's layout; the caller unboxes the
            // result.
            return Marshal.PtrToStructure(pointer, structureType);
        }

        internal static IntPtr IntToIntPtr(int value)
        {
            // Widens the int into a pointer-sized value; every int fits on both 32-bit and 64-bit
            // processes.
            return (IntPtr)value;
        }

        internal static System.Windows.Forms.Keys GetModifierKeys()
        {
            // Reads which modifier keys (Shift, Ctrl, Alt) are held at the moment of the call, not
            // at the time of any key event, through the Windows Forms API from inside this WPF
            // window.
            return System.Windows.Forms.Control.ModifierKeys;
        }

        internal static object GetWindowOwner(object window)
        {
            return ((Window)window).Owner;
        }

        internal static void ExitApplication(object mainWindow)
        {
            ((MainWindow)mainWindow).DoExit();
        }

        /// <summary>
        /// Returns the license type as App.License reports it.
        /// </summary>
        internal static LicenseType GetLicense()
        {
            return App.License();
        }

        internal static object GetProjectKey(object project)
        {
            return ((ProjectData)project).SPK;
        }

        internal static object DecryptString(object text)
        {
            // Passes the string to App.DecryptString and returns its result boxed as object.
            return App.DecryptString((string)text);
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static bool IsAfter(DateTime first, DateTime second)
        {
            // A strict comparison, so equal times give false; DateTime compares ticks only and
            // ignores Kind, so both values should be in the same time base, such as two local
            // times from GetNow.
            return first > second;
        }

        /// <summary>
        /// Opens the record's reader for one page id; pair it with ClosePageRecord once the fields
        /// have been read.
        /// </summary>
        internal static void OpenPageRecord(object record, int pageId)
        {
            ((PageStorage2.PageRecord)record).OpenReaderForId(pageId);
        }

        internal static bool ReadPageRecord(object record)
        {
            // Reports whether LoadFromReader got data; the record's field getters below are read
            // after it returns true.
            return ((PageStorage2.PageRecord)record).LoadFromReader();
        }

        internal static int GetPageId(object record)
        {
            return ((PageStorage2.PageRecord)record).PageID;
        }

        internal static void SetPageId(object page, int value)
        {
            ((PageData)page).PageID = value;
        }

        internal static object GetPageName(object record)
        {
            return ((PageStorage2.PageRecord)record).PageName;
        }

        internal static void SetPageName(object page, object value)
        {
            ((PageData)page).PageName = (string)value;
        }

        internal static int GetBackMode(object record)
        {
            // The record holds the back mode as an int; the caller casts it to ElementBackModes
            // for SetBackMode, and since an enum cast does not check its range, an unknown number
            // is stored as it is.
            return ((PageStorage2.PageRecord)record).BackMode;
        }

        internal static void SetBackMode(object page, ElementBackModes value)
        {
            ((PageData)page).BackMode = value;
        }

        internal static object GetBackColor(object record)
        {
            return ((PageStorage2.PageRecord)record).BackColor;
        }

        internal static object ParseColor(object text)
        {
            // Turns a color name or hex text such as "#FF0000" into a boxed Color, which the
            // caller unboxes before SetBackColor; text the converter cannot read throws.
            return ColorConverter.ConvertFromString((string)text);
        }

        internal static void SetBackColor(object page, Color value)
        {
            ((PageData)page).BackColor = value;
        }

        internal static object GetGradientColor1(object record)
        {
            return ((PageStorage2.PageRecord)record).GradientColor1;
        }

        internal static void SetGradientColor1(object page, Color value)
        {
            ((PageData)page).GradientColor1 = value;
        }

        internal static object GetGradientColor2(object record)
        {
            return ((PageStorage2.PageRecord)record).GradientColor2;
        }

        internal static void SetGradientColor2(object page, Color value)
        {
            ((PageData)page).GradientColor2 = value;
        }

        internal static object GetPageRecordPictureFileName(object record)
        {
            return ((PageStorage2.PageRecord)record).PictureFileName;
        }

        internal static void SetPictureFileName(object page, object value)
        {
            ((PageData)page).PictureFileName = (string)value;
        }

        internal static ElementBackModes GetPageBackMode(object page)
        {
            return ((PageData)page).BackMode;
        }

        internal static Color GetPageBackColor(object page)
        {
            return ((PageData)page).BackColor;
        }

        internal static void SetPanelBackground(object panel, object brush)
        {
            ((Panel)panel).Background = (Brush)brush;
        }

        internal static Color GetPageGradientColor1(object page)
        {
            return ((PageData)page).GradientColor1;
        }

        internal static Color GetPageGradientColor2(object page)
        {
            return ((PageData)page).GradientColor2;
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            // string.Concat treats a null part as empty, so ("a", null, "b") gives "ab".
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// BeginInit, the option and source setters, and EndInit must run in that order: a
        /// BitmapImage accepts these properties only between BeginInit and EndInit and loads the
        /// image at EndInit.
        /// </summary>
        internal static void BeginImageInit(object image)
        {
            ((BitmapImage)image).BeginInit();
        }

        internal static void SetImageCacheOption(object image, BitmapCacheOption option)
        {
            ((BitmapImage)image).CacheOption = option;
        }

        internal static void SetImageCreateOptions(object image, BitmapCreateOptions options)
        {
            ((BitmapImage)image).CreateOptions = options;
        }

        /// <summary>
        /// The uri is the image location the bitmap will load from when EndImageInit runs.
        /// </summary>
        internal static void SetImageUriSource(object image, object uri)
        {
            ((BitmapImage)image).UriSource = (Uri)uri;
        }

        internal static void EndImageInit(object image)
        {
            ((BitmapImage)image).EndInit();
        }

        internal static object GetWhiteBrush()
        {
            // Brushes.White is a shared frozen brush, so it can be assigned to a panel but not
            // changed.
            return Brushes.White;
        }

        /// <summary>
        /// Closes the reader opened by OpenPageRecord; call it after reading is done.
        /// </summary>
        internal static void ClosePageRecord(object record)
        {
            ((PageStorage2.PageRecord)record).CloseReader();
        }

        internal static int GetPageDataId(object page)
        {
            return ((PageData)page).PageID;
        }

        internal static void InvalidateLayout(object element)
        {
            ((UIElement)element).InvalidateMeasure();
        }

        internal static int GetWebCount(object webs)
        {
            return ((Collection<WebData>)webs).Count;
        }

        internal static object GetCurrentProcess()
        {
            // The three helpers from here chain: current process, then its main module, then that
            // module's file name such as the executable name.
            return Process.GetCurrentProcess();
        }

        internal static object GetMainModule(object process)
        {
            return ((Process)process).MainModule;
        }

        internal static object GetModuleName(object module)
        {
            return ((ProcessModule)module).ModuleName;
        }

        internal static void ClearButtons(object buttons)
        {
            ((Collection<ButtonData>)buttons).Clear();
        }

        /// <summary>
        /// Calls LoadButton with the given id; the ButtonRecord getters below then read that
        /// button's fields.
        /// </summary>
        internal static void OpenPageButtons(object record, int buttonId)
        {
            ((ButtonReaders.ButtonRecord)record).LoadButton(buttonId);
        }

        internal static int GetButtonId(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).ButtonID;
        }

        internal static void SetButtonId(object button, int value)
        {
            ((ButtonData)button).ButtonID = value;
        }

        internal static object GetButtonName(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).ButtonName;
        }

        internal static void SetButtonName(object button, object value)
        {
            ((ButtonData)button).ButtonName = (string)value;
        }

        internal static int GetButtonType(object record)
        {
            // As with the back mode, the record gives the button type as an int and the caller
            // casts it to ButtonTypes for SetButtonType.
            return ((ButtonReaders.ButtonRecord)record).ButtonType;
        }

        internal static void SetButtonType(object button, ButtonTypes value)
        {
            ((ButtonData)button).ButtonType = value;
        }

        internal static int GetButtonPageId(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).PageID;
        }

        internal static void SetButtonPageId(object button, int value)
        {
            ((ButtonData)button).PageID = value;
        }

        internal static int GetButtonLinkToPageId(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).LinkToPageID;
        }

        internal static void SetLinkToPageId(object button, int value)
        {
            ((ButtonData)button).LinkToPageID = value;
        }

        internal static int GetButtonBackMode(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).BackMode;
        }

        internal static void SetButtonBackMode(object button, ElementBackModes value)
        {
            ((ButtonData)button).BackMode = value;
        }

        internal static object GetButtonBackColor(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).BackColor;
        }

        internal static void SetButtonBackColor(object button, Color value)
        {
            ((ButtonData)button).BackColor = value;
        }

        internal static object GetButtonGradientColor1(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).GradientColor1;
        }

        internal static void SetButtonGradientColor1(object button, Color value)
        {
            ((ButtonData)button).GradientColor1 = value;
        }

        internal static object GetButtonGradientColor2(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).GradientColor2;
        }

        internal static void SetButtonGradientColor2(object button, Color value)
        {
            ((ButtonData)button).GradientColor2 = value;
        }

        internal static object GetButtonBorderColor(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).BorderColor;
        }

        internal static void SetButtonBorderColor(object button, Color value)
        {
            ((ButtonData)button).BorderColor = value;
        }

        internal static int GetButtonBorderThickness(object record)
        {
            // The border thickness stays an int from record to ButtonData, while the corner radius
            // and shadow values below are doubles.
            return ((ButtonReaders.ButtonRecord)record).BorderThickness;
        }

        internal static void SetButtonBorderThickness(object button, int value)
        {
            ((ButtonData)button).BorderThickness = value;
        }

        internal static double GetButtonCornerRadius(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).CornerRadius;
        }

        internal static void SetButtonCornerRadius(object button, double value)
        {
            ((ButtonData)button).CornerRadius = value;
        }

        internal static bool IsButtonBorderShadowEnabled(object record)
        {
            // The shadow switch and its blur radius and depth are copied one by one, so a caller
            // that skips one leaves the ButtonData value as it was.
            return ((ButtonReaders.ButtonRecord)record).BorderShadowEnabled;
        }

        internal static void SetButtonBorderShadowEnabled(object button, bool value)
        {
            ((ButtonData)button).BorderShadowEnabled = value;
        }

        internal static double GetButtonBorderShadowBlurRadius(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).BorderShadowBlurRadius;
        }

        internal static void SetButtonBorderShadowBlurRadius(object button, double value)
        {
            ((ButtonData)button).BorderShadowBlurRadius = value;
        }

        internal static double GetButtonBorderShadowDepth(object record)
        {
            return ((ButtonReaders.ButtonRecord)record).BorderShadowDepth;
        }

        internal static void SetButtonBorderShadowDepth(object button, double value)
        {
            ((ButtonData)button).BorderShadowDepth = value;
        }
    }
}
