/*
 * A tree list that passes a right mouse press on only when it lands on the already focused row;
 * anywhere else the press is marked handled and stops.
 */
using System.Windows;
using DevExpress.Xpf.Grid;

namespace meltaRo
{
    public class TreeListControlEx : TreeListControl
    {
        protected override void OnPreviewMouseRightButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            // Maps the clicked element to the handle of the row under it.
            DevExpress.Xpf.Grid.TreeList.TreeListViewHitInfo treeListViewHitInfo = (DevExpress.Xpf.Grid.TreeList.TreeListViewHitInfo)base.View.CalcHitInfo((DependencyObject)e.OriginalSource);
            if (base.View.FocusedRowHandle == treeListViewHitInfo.RowHandle)
            {
                base.OnPreviewMouseRightButtonDown(e);
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
