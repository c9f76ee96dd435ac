// Stand-in for DevExpress.Xpf.LayoutControl: a layout group is a WPF GroupBox holding its children in a StackPanel;
// its frame and Header show only with View="GroupBox". Only what this product's XAML uses.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/layoutcontrol", "DevExpress.Xpf.LayoutControl")]

namespace DevExpress.Xpf.LayoutControl {
	public enum LayoutGroupView { Group, GroupBox }

	[ContentProperty("Children")]
	public class LayoutGroup : GroupBox {
		readonly StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
		LayoutGroupView view;

		public LayoutGroup() {
			Content = panel;
			View = LayoutGroupView.Group;
		}
		public UIElementCollection Children {
			get { return panel.Children; }
		}
		public Orientation Orientation {
			get { return panel.Orientation; }
			set { panel.Orientation = value; }
		}
		public LayoutGroupView View {
			get { return view; }
			set {
				view = value;
				BorderThickness = new Thickness(value == LayoutGroupView.GroupBox ? 1 : 0);
			}
		}
	}
	public class LayoutControl : LayoutGroup { }
}
