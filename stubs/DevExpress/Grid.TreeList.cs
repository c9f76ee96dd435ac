// Stand-in for DevExpress.Xpf.Grid.TreeList: only the members that this product's code uses.
using System.Windows.Media;

namespace DevExpress.Xpf.Grid.TreeList {
	// What TreeListView.CalcHitInfo found: the handle of the row under the element, or -1.
	public class TreeListViewHitInfo {
		internal TreeListViewHitInfo(int rowHandle) {
			RowHandle = rowHandle;
		}
		public int RowHandle { get; }
	}
	public class TreeListRowData {
		public object Row { get; internal set; }
	}
	// Picks the image of a tree node from its row.
	public abstract class TreeListNodeImageSelector {
		public abstract ImageSource Select(TreeListRowData rowData);
	}
}
