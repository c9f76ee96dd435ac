// Stand-in for DevExpress.Xpf.Grid: GridControl shows its rows in a WPF DataGrid (TableView), TreeListControl
// in a WPF TreeView (TreeListView) that nests each row under the row whose KeyFieldName value equals its
// ParentFieldName value. A row handle is the row's index in ItemsSource. Only what this product's code and XAML use.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid.TreeList;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]

namespace DevExpress.Xpf.Grid {
	public enum GridControlStringId { HeaderFilterBoxCategorySortCommandToolTip, HeaderFilterBoxCategoryClearSortingCommandToolTip }
	public class GridControlLocalizer : XtraLocalizer<GridControlStringId> { }

	public class SelectedItemChangedEventArgs : RoutedEventArgs {
		internal SelectedItemChangedEventArgs(object oldItem, object newItem) {
			OldItem = oldItem;
			NewItem = newItem;
		}
		public object OldItem { get; }
		public object NewItem { get; }
	}
	public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);
	public class CurrentItemChangedEventArgs : RoutedEventArgs {
		public object OldItem { get; }
	}
	// Raised before a view's context menu opens; Handled = true keeps it closed.
	public class GridMenuEventArgs : RoutedEventArgs { }
	public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);
	// Named by the code only as an alias target.
	public class DataRowView { }
	public enum AutoGenerateColumnsMode { None }

	public class GridColumn : FrameworkContentElement {
		public GridColumn() {
			Width = double.NaN;
		}
		public string FieldName { get; set; }
		public object Header { get; set; }
		public double Width { get; set; }
		public bool ReadOnly { get; set; }
		public BaseEditSettings EditSettings { get; set; }
	}
	public class TreeListColumn : GridColumn { }

	public abstract class DataControlBase : ContentControl {
		DataViewBase view;
		object itemsSource;

		protected DataControlBase() {
			Columns = new ObservableCollection<GridColumn>();
		}
		public ObservableCollection<GridColumn> Columns { get; }
		public DataViewBase View {
			get { return view; }
			set {
				if (view != null)
					view.Owner = null;
				view = value;
				Content = value;
				if (value != null) {
					value.Owner = this;
					value.Refresh();
				}
			}
		}
		public object ItemsSource {
			get { return itemsSource; }
			set {
				itemsSource = value;
				RefreshData();
			}
		}
		public object SelectedItem {
			get { return view == null ? null : view.SelectedRow; }
		}
		public object GetRow(int rowHandle) {
			IEnumerable rows = itemsSource as IEnumerable;
			return rows == null || rowHandle < 0 ? null : rows.Cast<object>().ElementAtOrDefault(rowHandle);
		}
		// Shows ItemsSource again (after rows were added, removed or moved).
		public void RefreshData() {
			if (view != null)
				view.Refresh();
		}
		public event SelectedItemChangedEventHandler SelectedItemChanged;
		internal void RaiseSelectedItemChanged(object oldItem, object newItem) {
			if (SelectedItemChanged != null) SelectedItemChanged(this, new SelectedItemChangedEventArgs(oldItem, newItem));
		}
	}

	public abstract class DataViewBase : ContentControl {
		protected DataViewBase() {
			ContextMenuOpening += (s, e) => {
				GridMenuEventArgs args = new GridMenuEventArgs();
				if (ShowGridMenu != null)
					ShowGridMenu(this, args);
				e.Handled = args.Handled;
			};
		}
		internal DataControlBase Owner { get; set; }
		public abstract int FocusedRowHandle { get; set; }
		public event GridMenuEventHandler ShowGridMenu;
		public virtual object CalcHitInfo(DependencyObject element) {
			return null;
		}
		internal abstract object SelectedRow { get; }
		internal abstract void Refresh();
	}

	public class GridControl : DataControlBase {
		public GridControl() {
			View = new TableView();
		}
		// Columns are made from the rows' properties only where Columns is empty.
		public AutoGenerateColumnsMode AutoGenerateColumns { get; set; }
	}

	public class TableView : DataViewBase {
		readonly DataGrid grid = new DataGrid { CanUserAddRows = false, CanUserDeleteRows = false, CanUserSortColumns = false,
			SelectionMode = DataGridSelectionMode.Single, HeadersVisibility = DataGridHeadersVisibility.Column };

		public TableView() {
			Content = grid;
			grid.SelectionChanged += (s, e) => {
				if (Owner != null && e.OriginalSource == grid)
					Owner.RaiseSelectedItemChanged(e.RemovedItems.Cast<object>().FirstOrDefault(), grid.SelectedItem);
			};
		}
		// The stand-in has no group panel.
		public bool ShowGroupPanel { get; set; }
		// Columns without a Width share the width.
		public bool AutoWidth { get; set; }
		public override int FocusedRowHandle {
			get { return grid.SelectedIndex; }
			set { grid.SelectedIndex = value; }
		}
		internal override object SelectedRow {
			get { return grid.SelectedItem; }
		}
		internal override void Refresh() {
			IEnumerable rows = Owner == null ? null : Owner.ItemsSource as IEnumerable;
			if (grid.ItemsSource != rows) {
				grid.Columns.Clear();
				foreach (GridColumn column in Owner.Columns)
					grid.Columns.Add(CreateColumn(column));
				grid.AutoGenerateColumns = grid.Columns.Count == 0;
				grid.ItemsSource = rows;
			} else {
				// The focused row handle is a position: it stays where it was when the rows are shown again.
				int handle = grid.SelectedIndex;
				grid.Items.Refresh();
				grid.SelectedIndex = System.Math.Min(handle, grid.Items.Count - 1);
			}
		}
		DataGridColumn CreateColumn(GridColumn column) {
			DataGridColumn result;
			HyperlinkEditSettings link = column.EditSettings as HyperlinkEditSettings;
			if (link != null) {
				// The cell shows its value as a link; a click selects the row and raises RequestNavigation.
				FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
				text.SetBinding(TextBlock.TextProperty, new Binding(column.FieldName) { Mode = BindingMode.OneWay });
				text.SetValue(TextBlock.ForegroundProperty, Brushes.Blue);
				text.SetValue(TextBlock.TextDecorationsProperty, TextDecorations.Underline);
				text.SetValue(TextBlock.CursorProperty, Cursors.Hand);
				text.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler((s, e) => {
					grid.SelectedItem = ((FrameworkElement)s).DataContext;
					link.RaiseRequestNavigation(s);
				}));
				result = new DataGridTemplateColumn { CellTemplate = new DataTemplate { VisualTree = text } };
			} else {
				result = new DataGridTextColumn { Binding = new Binding(column.FieldName) };
			}
			result.Header = column.Header;
			result.IsReadOnly = column.ReadOnly;
			if (!double.IsNaN(column.Width))
				result.Width = column.Width;
			else if (AutoWidth)
				result.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
			return result;
		}
	}

	public class TreeListControl : DataControlBase {
		public TreeListControl() {
			View = new TreeListView();
		}
	}

	public class TreeListNode {
		internal TreeListNode(TreeViewItem item) {
			Item = item;
		}
		internal TreeViewItem Item { get; }
	}

	public class TreeListView : DataViewBase {
		readonly System.Windows.Controls.TreeView tree = new System.Windows.Controls.TreeView();
		readonly List<object> rows = new List<object>();
		readonly List<TreeViewItem> items = new List<TreeViewItem>();
		bool refreshing;

		public TreeListView() {
			Nodes = new NodeCollection(this);
			Content = tree;
			tree.SelectedItemChanged += (s, e) => {
				if (!refreshing && Owner != null)
					Owner.RaiseSelectedItemChanged(RowOf(e.OldValue), RowOf(e.NewValue));
			};
		}
		public string KeyFieldName { get; set; }
		public string ParentFieldName { get; set; }
		// The tree has a single column of text: the first column's value (or the row's own text).
		public bool AutoWidth { get; set; }
		// The top-level nodes; clearing them empties the tree.
		public Collection<TreeListNode> Nodes { get; }
		public override int FocusedRowHandle {
			get { return rows.IndexOf(SelectedRow); }
			set {
				if (value >= 0 && value < items.Count)
					items[value].IsSelected = true;
			}
		}
		internal override object SelectedRow {
			get { return RowOf(tree.SelectedItem); }
		}
		public void ExpandAllNodes() {
			foreach (TreeViewItem item in items)
				item.IsExpanded = true;
		}
		public void ExpandNode(int rowHandle) {
			if (rowHandle >= 0 && rowHandle < items.Count)
				items[rowHandle].IsExpanded = true;
		}
		public override object CalcHitInfo(DependencyObject element) {
			while (element != null && !(element is TreeViewItem))
				element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
			return new TreeListViewHitInfo(items.IndexOf(element as TreeViewItem));
		}
		static object RowOf(object item) {
			TreeViewItem treeItem = item as TreeViewItem;
			return treeItem == null ? null : treeItem.DataContext;
		}
		static object Field(object row, string name) {
			PropertyDescriptor property = string.IsNullOrEmpty(name) || row == null ? null : TypeDescriptor.GetProperties(row)[name];
			return property == null ? null : property.GetValue(row);
		}
		internal override void Refresh() {
			object selected = SelectedRow;
			int selectedIndex = rows.IndexOf(selected);
			List<object> expanded = items.Where(item => item.IsExpanded).Select(item => item.DataContext).ToList();
			refreshing = true;
			Clear();
			IEnumerable source = Owner == null ? null : Owner.ItemsSource as IEnumerable;
			string textField = Owner == null || Owner.Columns.Count == 0 ? null : Owner.Columns[0].FieldName;
			Dictionary<object, int> keys = new Dictionary<object, int>();
			foreach (object row in source ?? new object[0]) {
				object key = Field(row, KeyFieldName);
				if (key != null && !keys.ContainsKey(key))
					keys.Add(key, rows.Count);
				rows.Add(row);
				// The header follows the row's text field (a renamed row shows its new name), and a node stays expanded.
				TreeViewItem item = new TreeViewItem { DataContext = row, Header = row, IsExpanded = expanded.Contains(row) };
				if (textField != null)
					item.SetBinding(HeaderedItemsControl.HeaderProperty, new Binding(textField));
				items.Add(item);
			}
			for (int i = 0; i < rows.Count; i++) {
				object parentKey = Field(rows[i], ParentFieldName);
				int parent;
				if (parentKey != null && keys.TryGetValue(parentKey, out parent) && parent != i) {
					items[parent].Items.Add(items[i]);
				} else {
					tree.Items.Add(items[i]);
					Nodes.Add(new TreeListNode(items[i]));
				}
			}
			int index = rows.IndexOf(selected);
			if (index >= 0)
				items[index].IsSelected = true;
			refreshing = false;
			// A selected row that is gone hands the focus on to the row now in its place, as a grid's focused row does.
			if (index < 0 && selected != null && rows.Count > 0)
				items[System.Math.Max(0, System.Math.Min(selectedIndex, rows.Count - 1))].IsSelected = true;
			else if (index < 0 && selected != null && Owner != null)
				Owner.RaiseSelectedItemChanged(selected, null);
		}
		void Clear() {
			tree.Items.Clear();
			rows.Clear();
			items.Clear();
			((NodeCollection)Nodes).ClearList();
		}

		class NodeCollection : Collection<TreeListNode> {
			readonly TreeListView owner;

			public NodeCollection(TreeListView owner) {
				this.owner = owner;
			}
			protected override void ClearItems() {
				owner.Clear();
			}
			internal void ClearList() {
				base.ClearItems();
			}
		}
	}
}
namespace DevExpress.Xpf.Grid.Native {
	// Imported only; a namespace exists in C# only where something is declared in it.
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Grid.Printing {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Grid.ConditionalFormattingUI {
	static class NamespacePlaceholder { }
}
