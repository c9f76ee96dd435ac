/*
 * Thin static adapters that take untyped objects, cast each to one concrete type and then read a
 * property, write a property or call one method on it. For the PDF viewer, message board and
 * element records, the getters read from the *Data view types, while the setters and save or
 * delete calls work on the store or editor types. A caller can therefore move ids from a data
 * object onto a store object, field by field, and then persist it with that store's save call.
 * Every helper relies on its cast. An argument of the wrong type throws InvalidCastException, and
 * a null target throws NullReferenceException when its member is reached.
 */
using System.Windows;
using System.Windows.Media;
using meltaRo.DataClass;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using System.Windows.Media.Animation;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Text = System.Text;
using DevExpress.Xpf.PdfViewer;
using System.Data;

using CefSharp;
using CefSharp.Wpf;
using System.Windows.Interop;
using System.Management;
using WpfAnimatedGif;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The PDF getters cast to PdfModuleData, but the matching setters cast to
        /// ViewerStateStore. A Get/Set pair with the same suffix therefore takes two different
        /// objects: the source row and the target store.
        /// </summary>
        internal static int GetPdfScrollUpButtonId(object e)
        {
            return ((PdfModuleData)e).ScrollUpButtonID;
        }

        /// <summary>
        /// The int is stored as given, with no range check. The setters below for scroll down, zoom
        /// in, zoom out, fit width and whole page follow the same shape.
        /// </summary>
        internal static void SetPdfScrollUpButtonId(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).ScrollUpButtonID = o;
        }

        internal static int GetPdfScrollDownButtonId(object e)
        {
            return ((PdfModuleData)e).ScrollDownButtonID;
        }

        internal static void SetPdfScrollDownButtonId(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).ScrollDownButtonID = o;
        }

        internal static int GetPdfZoomInButtonId(object e)
        {
            return ((PdfModuleData)e).ZoomInButtonID;
        }

        internal static void SetPdfZoomInButtonId(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).ZoomInButtonID = o;
        }

        internal static int GetPdfZoomOutButtonId(object e)
        {
            return ((PdfModuleData)e).ZoomOutButtonID;
        }

        internal static void SetPdfZoomOutButtonId(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).ZoomOutButtonID = o;
        }

        internal static int GetPdfFitWidthButtonId(object e)
        {
            return ((PdfModuleData)e).FitWidthButtonID;
        }

        internal static void SetPdfFitWidthButtonId(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).FitWidthButtonID = o;
        }

        internal static int GetPdfWholePageButtonId(object e)
        {
            return ((PdfModuleData)e).WholePageButtonID;
        }

        internal static void SetPdfWholePageButtonId(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).WholePageButtonID = o;
        }

        /// <summary>
        /// The transition id follows the same split as the button ids: it is read from
        /// PdfModuleData and written to ViewerStateStore.
        /// </summary>
        internal static int GetPdfTransitionId(object e)
        {
            return ((PdfModuleData)e).TransitionID;
        }

        internal static void SetPdfTransitionId(object e, int o)
        {
            ((PdfViewer.StateStore.ViewerStateStore)e).TransitionID = o;
        }

        /// <summary>
        /// Returns SaveToDatabase's bool unchanged. Any exception it throws passes straight through
        /// to the caller.
        /// </summary>
        internal static bool SavePdfModule(object e)
        {
            return ((PdfViewer.StateStore.ViewerStateStore)e).SaveToDatabase();
        }

        /// <summary>
        /// The page id is forwarded as is, and DeleteByPage's int result comes back unchanged.
        /// </summary>
        internal static int DeleteMessageBoardModulesOfPage(object e, int o)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).DeleteByPage(o);
        }

        /// <summary>
        /// The flag is passed through the store's SetIsNewRecord method rather than set as a
        /// property.
        /// </summary>
        internal static void SetMessageBoardModuleIsNew(object e, bool o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).SetIsNewRecord(o);
        }

        internal static void SetMessageBoardModuleId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).MessageBoardModuleID = o;
        }

        internal static void SetMessageBoardPageId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).PageID = o;
        }

        /// <summary>
        /// The (string) cast lets null through as a null name. Any non-string object, even one
        /// whose ToString would work, throws InvalidCastException.
        /// </summary>
        internal static void SetMessageBoardModuleName(object e, object o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).MessageBoardModuleName = (string)o;
        }

        internal static void SetMessageBoardModuleLeft(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).MessageBoardModuleLeft = o;
        }

        internal static void SetMessageBoardModuleTop(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).MessageBoardModuleTop = o;
        }

        /// <summary>
        /// The message board getters read from MessageBoardModuleData, and the setters write to
        /// MessageBoardModuleStore. This is the same source/target split as the PDF helpers.
        /// </summary>
        internal static int GetMessageBoardId(object e)
        {
            return ((MessageBoardModuleData)e).MessageBoardID;
        }

        internal static void SetMessageBoardId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).MessageBoardID = o;
        }

        internal static int GetMessageBoardUndoButtonId(object e)
        {
            return ((MessageBoardModuleData)e).UndoButtonID;
        }

        internal static void SetMessageBoardUndoButtonId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).UndoButtonID = o;
        }

        internal static int GetMessageBoardRedoButtonId(object e)
        {
            return ((MessageBoardModuleData)e).RedoButtonID;
        }

        internal static void SetMessageBoardRedoButtonId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).RedoButtonID = o;
        }

        internal static int GetMessageBoardClearButtonId(object e)
        {
            return ((MessageBoardModuleData)e).ClearButtonID;
        }

        internal static void SetMessageBoardClearButtonId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).ClearButtonID = o;
        }

        internal static int GetMessageBoardSaveButtonId(object e)
        {
            return ((MessageBoardModuleData)e).SaveButtonID;
        }

        internal static void SetMessageBoardSaveButtonId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).SaveButtonID = o;
        }

        internal static int GetMessageBoardColorButtonId(object e)
        {
            return ((MessageBoardModuleData)e).ColorButtonID;
        }

        internal static void SetMessageBoardColorButtonId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).ColorButtonID = o;
        }

        /// <summary>
        /// The transition id is read and written like the button ids above it.
        /// </summary>
        internal static int GetMessageBoardTransitionId(object e)
        {
            return ((MessageBoardModuleData)e).TransitionID;
        }

        internal static void SetMessageBoardTransitionId(object e, int o)
        {
            ((MessageBoard.MessageBoardModuleStore)e).TransitionID = o;
        }

        /// <summary>
        /// Passes the store's SaveToDatabase result back without changing it.
        /// </summary>
        internal static bool SaveMessageBoardModule(object e)
        {
            return ((MessageBoard.MessageBoardModuleStore)e).SaveToDatabase();
        }

        /// <summary>
        /// Element helpers pair ElementData for reads with ElementEditor for writes, deletes and
        /// saves. This delete forwards the page id and returns DeleteByPage's count.
        /// </summary>
        internal static int DeleteElementsOfPage(object e, int o)
        {
            return ((ElementEditing.ElementEditor)e).DeleteByPage(o);
        }

        /// <summary>
        /// Goes through SetIsNew on the editor rather than a property.
        /// </summary>
        internal static void SetElementIsNew(object e, bool o)
        {
            ((ElementEditing.ElementEditor)e).SetIsNew(o);
        }

        internal static void SetElementPageId(object e, int o)
        {
            ((ElementEditing.ElementEditor)e).PageID = o;
        }

        /// <summary>
        /// The enum value is copied as given. An int cast to ElementTypes outside the defined names
        /// is not rejected here.
        /// </summary>
        internal static void SetElementRecordType(object e, ElementTypes o)
        {
            ((ElementEditing.ElementEditor)e).ElementType = o;
        }

        internal static int GetElementDataId(object e)
        {
            return ((ElementData)e).ElementID;
        }

        internal static void SetElementId(object e, int o)
        {
            ((ElementEditing.ElementEditor)e).ElementID = o;
        }

        /// <summary>
        /// Reads the z-order from the data object. SetElementRecordZOrder writes it onto the
        /// editor, so the two calls take different objects.
        /// </summary>
        internal static int GetElementZOrder(object e)
        {
            return ((ElementData)e).ElementZOrder;
        }

        internal static void SetElementRecordZOrder(object e, int o)
        {
            ((ElementEditing.ElementEditor)e).ElementZOrder = o;
        }

        /// <summary>
        /// Unlike the PDF and message board stores, the editor persists through Save(), and its
        /// bool is returned unchanged.
        /// </summary>
        internal static bool SaveElement(object e)
        {
            return ((ElementEditing.ElementEditor)e).Save();
        }

        /// <summary>
        /// e must be a List&lt;ModuleButtons.ButtonModuleInfo&gt;. Another collection type holding
        /// the same items still fails the cast.
        /// </summary>
        internal static void ClearButtonList(object e)
        {
            ((List<ModuleButtons.ButtonModuleInfo>)e).Clear();
        }

        internal static void SetButtonModuleName(object e, object o)
        {
            ((ModuleButtons.ButtonModuleInfo)e).ModuleName = (string)o;
        }

        internal static void SetButtonId(object e, int o)
        {
            ((ModuleButtons.ButtonModuleInfo)e).ButtonID = o;
        }

        /// <summary>
        /// The caption goes through SetCaption, and GetButtonCaption reads it back through
        /// GetCaption. No property is touched directly.
        /// </summary>
        internal static void SetButtonCaption(object e, object o)
        {
            ((ModuleButtons.ButtonModuleInfo)e).SetCaption((string)o);
        }

        internal static int GetButtonId(object e)
        {
            return ((ModuleButtons.ButtonModuleInfo)e).ButtonID;
        }

        /// <summary>
        /// The caption comes back typed as object, so a caller that needs a string has to cast it.
        /// </summary>
        internal static object GetButtonCaption(object e)
        {
            return ((ModuleButtons.ButtonModuleInfo)e).GetCaption();
        }

        /// <summary>
        /// Returns the list's current Count, which is 0 straight after ClearButtonList.
        /// </summary>
        internal static int GetButtonListCount(object e)
        {
            return ((List<ModuleButtons.ButtonModuleInfo>)e).Count;
        }

        /// <summary>
        /// Returns the SQLite reader typed as object. ReaderHasRows and CloseDataReader cast it to
        /// DbDataReader, which SQLiteDataReader derives from, so the same object can be handed to
        /// both. The reader stays open until CloseDataReader is called.
        /// </summary>
        internal static object ExecuteSqlReader(object e)
        {
            return ((SQLiteCommand)e).ExecuteReader();
        }

        /// <summary>
        /// HasRows tells whether the result has any row without moving to the first one.
        /// </summary>
        internal static bool ReaderHasRows(object e)
        {
            return ((System.Data.Common.DbDataReader)e).HasRows;
        }

        internal static void CloseDataReader(object e)
        {
            ((System.Data.Common.DbDataReader)e).Close();
        }

        /// <summary>
        /// The PageRecord removes the page named by o together with its elements, and the int it
        /// reports is returned unchanged.
        /// </summary>
        internal static int DeletePageAndElements(object e, int o)
        {
            return ((FolderCounting.PageRecord)e).DeletePageAndElements(o);
        }

        /// <summary>
        /// The folder id is passed to Folder2.DeleteFolder, and that method's int is returned
        /// unchanged.
        /// </summary>
        internal static int DeleteFolder(object e, int o)
        {
            return ((PageModels.Folder2)e).DeleteFolder(o);
        }

        internal static int GetPageId(object e)
        {
            return ((PageData)e).PageID;
        }

        internal static void SetPageName(object e, object o)
        {
            ((PageData)e).PageName = (string)o;
        }

        /// <summary>
        /// Makes the DevExpress lookup editor reload its items from its data source.
        /// </summary>
        internal static void RefreshLookUpData(object e)
        {
            ((DevExpress.Xpf.Editors.LookUpEditBase)e).RefreshData();
        }

        /// <summary>
        /// Caption is typed as object, so o is assigned with no cast, and any value is accepted.
        /// </summary>
        internal static void SetLayoutItemCaption(object e, object o)
        {
            ((DevExpress.Xpf.Docking.BaseLayoutItem)e).Caption = o;
        }

        internal static int GetFolderId(object e)
        {
            return ((FolderData)e).FolderID;
        }

        internal static void SetFolderDataName(object e, object o)
        {
            ((FolderData)e).FolderName = (string)o;
        }

        internal static object GetFolderDataName(object e)
        {
            return ((FolderData)e).FolderName;
        }

        /// <summary>
        /// The entered password is held as a plain string on ProjectData. null is accepted, and
        /// other types throw on the cast.
        /// </summary>
        internal static void SetProjectPasswordEntered(object e, object o)
        {
            ((ProjectData)e).PasswordEntered = (string)o;
        }

        /// <summary>
        /// Gives back the grid's OldItem, the item that was current before the change being
        /// handled.
        /// </summary>
        internal static object GetCurrentItemOldItem(object e)
        {
            return ((DevExpress.Xpf.Grid.CurrentItemChangedEventArgs)e).OldItem;
        }

        internal static void SetIsPageOpened(object e, bool value)
        {
            ((MyDataBinding)e).IsPageOpened = value;
        }

        internal static void SetFolderId(object e, int value)
        {
            ((FolderData)e).FolderID = value;
        }

        internal static void SetLookUpSelectedIndex(object e, int o)
        {
            ((DevExpress.Xpf.Editors.LookUpEditBase)e).SelectedIndex = o;
        }

        /// <summary>
        /// Removes the given name from the element's WPF name scope. The name has to be a string or
        /// null.
        /// </summary>
        internal static void UnregisterElementName(object e, object o)
        {
            ((FrameworkElement)e).UnregisterName((string)o);
        }

        /// <summary>
        /// Stop halts playback. CloseMediaPlayer then calls Close, which also releases the opened
        /// media, so the two are used in that order when tearing a player down.
        /// </summary>
        internal static void StopMediaPlayer(object e)
        {
            ((MediaPlayer)e).Stop();
        }

        internal static void CloseMediaPlayer(object e)
        {
            ((MediaPlayer)e).Close();
        }

        /// <summary>
        /// The returned IBrowser is the object CloseBrowserInstance expects, so closing a Chromium
        /// view means calling these two helpers in turn.
        /// </summary>
        internal static object GetChromiumBrowser(object e)
        {
            return ((ChromiumWebBrowser)e).GetBrowser();
        }

        /// <summary>
        /// The bool is CefSharp's forceClose flag. true closes without giving the page a chance to
        /// cancel.
        /// </summary>
        internal static void CloseBrowserInstance(object e, bool o)
        {
            ((IBrowser)e).CloseBrowser(o);
        }

        /// <summary>
        /// Removes every child from the panel's UIElementCollection at once.
        /// </summary>
        internal static void ClearUIElements(object e)
        {
            ((UIElementCollection)e).Clear();
        }

        /// <summary>
        /// o must be a Brush or null. A Color value fails the cast and has to be wrapped in a
        /// SolidColorBrush first.
        /// </summary>
        internal static void SetPanelBackground(object e, object o)
        {
            ((Panel)e).Background = (Brush)o;
        }

        /// <summary>
        /// Any Collection&lt;ElementData&gt; works here, including an
        /// ObservableCollection&lt;ElementData&gt;, because the cast targets the base type.
        /// </summary>
        internal static void ClearElementList(object e)
        {
            ((Collection<ElementData>)e).Clear();
        }

        internal static void ClearTextEditor(object e)
        {
            ((DevExpress.Xpf.Editors.TextEditBase)e).Clear();
        }

        internal static void SetPageDataId(object e, int value)
        {
            ((PageData)e).PageID = value;
        }

        /// <summary>
        /// BackMode comes back from PageRecord as an int, but SetPageBackMode takes
        /// ElementBackModes. A caller copying it across casts the int to the enum.
        /// </summary>
        internal static int GetPageBackMode(object e)
        {
            return ((FolderCounting.PageRecord)e).BackMode;
        }

        internal static void SetPageBackMode(object e, ElementBackModes value)
        {
            ((PageData)e).BackMode = value;
        }

        /// <summary>
        /// The record's colours are returned as object, while the PageData setters take Color. The
        /// boxed value has to be unboxed as Color, and a boxed value of any other type throws.
        /// </summary>
        internal static object GetPageRecordBackColor(object e)
        {
            return ((FolderCounting.PageRecord)e).BackColor;
        }

        internal static void SetPageBackColor(object e, Color value)
        {
            ((PageData)e).BackColor = value;
        }

        internal static object GetPageRecordGradientColor1(object e)
        {
            return ((FolderCounting.PageRecord)e).GradientColor1;
        }

        internal static void SetPageGradientColor1(object e, Color value)
        {
            ((PageData)e).GradientColor1 = value;
        }

        internal static object GetPageGradientColor2(object e)
        {
            return ((FolderCounting.PageRecord)e).GradientColor2;
        }

        internal static void SetPageGradientColor2(object e, Color value)
        {
            ((PageData)e).GradientColor2 = value;
        }

        /// <summary>
        /// The picture file name comes back as object and goes into PageData through a (string)
        /// cast. A null name therefore carries across unchanged.
        /// </summary>
        internal static object GetPageRecordPictureFileName(object e)
        {
            return ((FolderCounting.PageRecord)e).PictureFileName;
        }

        internal static void SetPageDataPictureFileName(object e, object o)
        {
            ((PageData)e).PictureFileName = (string)o;
        }

        /// <summary>
        /// These PageData getters return Color directly, so they need no unboxing, unlike the
        /// PageRecord getters above.
        /// </summary>
        internal static Color GetPageDataGradientColor1(object e)
        {
            return ((PageData)e).GradientColor1;
        }

        internal static Color GetPageDataGradientColor2(object e)
        {
            return ((PageData)e).GradientColor2;
        }

        /// <summary>
        /// Returns whatever Folder2.GetMaxFolderId computes, with no adjustment.
        /// </summary>
        internal static int GetMaxFolderId(object e)
        {
            return ((PageModels.Folder2)e).GetMaxFolderId();
        }

        internal static void SetFolderSelectorId(object e, int o)
        {
            ((PageModels.Folder2)e).FolderID = o;
        }

        internal static int GetMaxPageId(object e)
        {
            return ((FolderCounting.PageRecord)e).GetMaxPageId();
        }

        /// <summary>
        /// o is a DevExpress row handle, not necessarily a visible index. The row object comes back
        /// as object.
        /// </summary>
        internal static object GetGridRow(object e, int o)
        {
            return ((DataControlBase)e).GetRow(o);
        }

        /// <summary>
        /// ExpandNode also takes a row handle, so a handle that works with GetGridRow works here.
        /// </summary>
        internal static void ExpandTreeNode(object e, int o)
        {
            ((TreeListView)e).ExpandNode(o);
        }

        internal static void SetButtonDataModuleName(object e, object o)
        {
            ((ButtonData)e).ModuleName = (string)o;
        }

        /// <summary>
        /// The colour helpers return the fixed WPF Colors values Azure, CadetBlue and Black.
        /// </summary>
        internal static Color GetAzureColor()
        {
            return Colors.Azure;
        }

        internal static Color GetCadetBlueColor()
        {
            return Colors.CadetBlue;
        }

        internal static Color GetBlackColor()
        {
            return Colors.Black;
        }
    }
}
