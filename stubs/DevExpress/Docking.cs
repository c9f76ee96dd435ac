// Stand-in for DevExpress.Xpf.Docking: a layout item is a WPF HeaderedContentControl whose header is its Caption.
// Only the members that this product's code uses.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/docking", "DevExpress.Xpf.Docking")]

namespace DevExpress.Xpf.Docking {
	public class BaseLayoutItem : HeaderedContentControl {
		public object Caption {
			get { return Header; }
			set { Header = value; }
		}
	}
	public class Panel : BaseLayoutItem { }
}
namespace DevExpress.Xpf.Docking.Base {
	// Imported only; a namespace exists in C# only where something is declared in it.
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Docking.VisualElements {
	static class NamespacePlaceholder { }
}
