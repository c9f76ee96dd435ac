using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using meltaRo.DataClass;

namespace meltaRo
{
    // The obfuscator's one-line wrappers over the tree, the canvas and the record classes that the MainWindow pieces call
    // and no piece holds.
    public partial class MainWindow
    {
        internal static void RefreshGrid(object e)
        {
            ((DataControlBase)e).RefreshData();
        }

        internal static void SelectGridItem(object e, int o)
        {
            ((DataControlBase)e).View.FocusedRowHandle = o;
        }

        internal static void RemoveFolderPageAt(object e, int o)
        {
            ((Collection<FolderPageData>)e).RemoveAt(o);
        }

        internal static void OpenPage(object e)
        {
            ((FolderCounting.PageRecord)e).OpenReader();
        }

        internal static bool PageHasContent(object e)
        {
            return ((FolderCounting.PageRecord)e).ReadPageFields();
        }

        internal static void ClosePageRecord(object e)
        {
            ((FolderCounting.PageRecord)e).CloseReaderIfOpen();
        }

        internal static void OpenFolders(object e)
        {
            ((PageModels.Folder2)e).OpenReader();
        }

        internal static void CloseFolderRecord(object e)
        {
            ((PageModels.Folder2)e).CloseReaderIfOpen();
        }

        internal static void QueryPictures(object e, int o)
        {
            ((PictureBuilding.PictureRecord)e).ReadData(o);
        }

        internal static void QueryTextBlocks(object e, int o)
        {
            ((SqliteTextBlocks.TextBlockRecord)e).OpenTextBlock(o);
        }

        internal static int DeleteButtonsOfPage(object e, int o)
        {
            return ((ButtonBuilding.ButtonRecord)e).DeletePageButtons(o);
        }

        internal static bool SavePdf(object e)
        {
            return ((PdfModels.PageSettingsStore)e).SavePageSettings();
        }

        internal static bool SaveWeb(object e)
        {
            return ((WebModels.PageSettingsRecord)e).SavePageRecord();
        }

        internal static void ClosePictureItem(object e)
        {
            ((PictureGalleryData.PictureGalleryItem)e).CloseReaderIfOpen();
        }

        internal static void ClearCanvasSelection(object e)
        {
            ((DesignerCanvas)e).DeselectAll();
        }

        internal static void RegisterElementName(object e, object o, object z)
        {
            ((FrameworkElement)e).RegisterName((string)o, z);
        }

        internal static void RefreshCanvas(object e)
        {
            ((UIElement)e).UpdateLayout();
        }

        internal static void ClosePopupMenu(object e, bool o, object z)
        {
            ((BarPopupBase)e).IsOpen = !o;
        }

        internal static Brush GetDefaultPageBrush()
        {
            return Brushes.White;
        }

        internal static string ToBrowserUrl(object e)
        {
            return new Uri((string)e).AbsoluteUri;
        }

        internal static object ConcatenateValues(object e, object o)
        {
            return string.Concat(e, o);
        }
    }
}
