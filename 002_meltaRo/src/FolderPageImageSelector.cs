/*
 * Picks a tree-list icon for a folder-page node from its type, using one static lookup for both
 * the DevExpress TreeList node image selector and WPF value-converter bindings. Root, folder and
 * page types each map to a relative image path. Any other type, or a row that isn't
 * FolderPageData, yields no image.
 */
using System;
using System.Windows.Data;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Globalization;
using meltaRo.DataClass;

namespace meltaRo
{
    public class FolderPageImageSelector : TreeListNodeImageSelector, IValueConverter
    {
        public override ImageSource Select(TreeListRowData rowData) {
            FolderPageData node = rowData.Row as FolderPageData;
            if (node == null)
                return null;

            return GetImageByFolderPageType(node.FolderPageType);
        }

        /// <summary>
        /// Creates a new BitmapImage on every call rather than reusing one across rows.
        /// </summary>
        public static ImageSource GetImageByFolderPageType(FolderPageTypes fpt) {
            ImageSource result;

            if (fpt == FolderPageTypes.Root) {
                result = new BitmapImage(new Uri("Images/TreeView/root.png", UriKind.Relative));
            } else if (fpt == FolderPageTypes.Folder) { //Директорий
                result = new BitmapImage(new Uri("Images/TreeView/folder.png", UriKind.Relative));
            } else if (fpt == FolderPageTypes.Page) { //файл страницы
                result = new BitmapImage(new Uri("Images/TreeView/тесты.png", UriKind.Relative));
            } else {
                result = null;
            }
            return result;
        }

        #region IValueConverter members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Used by bindings: the value must be a boxed FolderPageTypes, because the cast throws
            // on null or on any other type.
            return GetImageByFolderPageType((FolderPageTypes)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // The converter works one way only, so a binding that pushes a value back into the
            // source throws here.
            throw new NotSupportedException();
        }

        #endregion
    }
}
