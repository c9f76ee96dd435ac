// Stand-in for DevExpress.Utils (.Localization, .About): only the members that this product's code calls.

namespace DevExpress.Utils.Localization {
	// Base of the controls' localizers: the product installs its own subclass as Active to translate the texts.
	public class XtraLocalizer<T> where T : struct {
		public static XtraLocalizer<T> Active { get; set; }
		public virtual string GetLocalizedString(T id) {
			return id.ToString();
		}
	}
}
namespace DevExpress.Utils.About {
	// Imported only; a namespace exists in C# only where something is declared in it.
	static class NamespacePlaceholder { }
}
