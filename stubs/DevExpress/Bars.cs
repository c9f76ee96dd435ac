// Stand-in for DevExpress.Xpf.Bars: a bar item is a WPF MenuItem (it goes in a Menu, a ToolBar or a context menu)
// that raises ItemClick when clicked; popup menus are WPF context menus. Only what this product's code and XAML use.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]

namespace DevExpress.Xpf.Bars {
	public class ItemClickEventArgs : RoutedEventArgs { }
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
	// Named by the code only as an alias target.
	public enum BarItemPaintStyle { }

	public class BarItem : MenuItem {
		public object Content {
			get { return Header; }
			set { Header = value; }
		}
		public object Hint {
			get { return ToolTip; }
			set { ToolTip = value; }
		}
		// Shows or hides the item, and reads back what was set.
		public new bool IsVisible {
			get { return Visibility == Visibility.Visible; }
			set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}
		public event ItemClickEventHandler ItemClick;
		protected override void OnClick() {
			base.OnClick();
			RaiseItemClick();
		}
		internal void RaiseItemClick() {
			if (ItemClick != null) ItemClick(this, new ItemClickEventArgs());
		}
	}
	public class BarButtonItem : BarItem { }

	// Holds the window's content and its bar items; the items show where the window's XAML places them.
	public class BarManager : ContentControl {
		// A popup menu shown as the element's context menu.
		public static readonly DependencyProperty DXContextMenuProperty = DependencyProperty.RegisterAttached("DXContextMenu", typeof(BarPopupBase), typeof(BarManager),
			new PropertyMetadata(null, (d, e) => { if (d is FrameworkElement) ((FrameworkElement)d).ContextMenu = (BarPopupBase)e.NewValue; }));

		public BarManager() {
			Items = new ObservableCollection<BarItem>();
		}
		public ObservableCollection<BarItem> Items { get; }
		public static BarPopupBase GetDXContextMenu(DependencyObject element) {
			return (BarPopupBase)element.GetValue(DXContextMenuProperty);
		}
		public static void SetDXContextMenu(DependencyObject element, BarPopupBase value) {
			element.SetValue(DXContextMenuProperty, value);
		}
	}

	// A context menu that raises Opening first; Cancel = true closes it again.
	public class BarPopupBase : ContextMenu {
		public event CancelEventHandler Opening;
		protected override void OnOpened(RoutedEventArgs e) {
			CancelEventArgs args = new CancelEventArgs();
			if (Opening != null)
				Opening(this, args);
			if (args.Cancel) {
				IsOpen = false;
			} else {
				ShowItems();
				base.OnOpened(e);
			}
		}
		// Fills the menu once Opening has set which items are enabled and shown.
		protected virtual void ShowItems() {
		}
	}

	// Its items are the bar items its links name, looked up among the names of the element it opens on (hidden ones stay hidden).
	public class PopupMenu : BarPopupBase {
		public PopupMenu() {
			ItemLinks = new ObservableCollection<BarButtonItemLink>();
		}
		public ObservableCollection<BarButtonItemLink> ItemLinks { get; }
		protected override void ShowItems() {
			FrameworkElement target = PlacementTarget as FrameworkElement;
			if (ItemLinks.Count > 0 && target != null) {
				Items.Clear();
				foreach (BarButtonItemLink link in ItemLinks) {
					BarItem item = target.FindName(link.BarItemName) as BarItem;
					if (item == null)
						continue;
					MenuItem menuItem = new MenuItem { Header = item.Content, Command = item.Command, IsEnabled = item.IsEnabled, Visibility = item.Visibility };
					menuItem.Click += (s, a) => item.RaiseItemClick();
					Items.Add(menuItem);
				}
			}
		}
	}
	public class BarButtonItemLink {
		public string BarItemName { get; set; }
	}
}
