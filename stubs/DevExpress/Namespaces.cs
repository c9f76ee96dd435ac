// Stand-in for DevExpress namespaces that the code imports but takes nothing from: a namespace exists in C#
// only where something is declared in it, so each holds one internal placeholder.

namespace DevExpress.Xpf.Printing {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.TreeView {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Charts {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Controls {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.DXBinding {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Reports.UserDesigner.Search {
	static class NamespacePlaceholder { }
}
namespace DevExpress.XtraReports.UI {
	static class NamespacePlaceholder { }
}
namespace DevExpress.XtraPrinting {
	static class NamespacePlaceholder { }
}
namespace DevExpress.XtraCharts {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Mvvm.POCO {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Mvvm.DataAnnotations {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Data.Filtering {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Data.Extensions {
	static class NamespacePlaceholder { }
}
namespace DevExpress.CodeParser {
	static class NamespacePlaceholder { }
}
