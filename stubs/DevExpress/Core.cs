// Stand-in for DevExpress.Xpf.Core: only the members that this product's code calls.
using System;
using System.Windows.Media;

namespace DevExpress.Xpf.Core {
	public static class BlendHelper2 {
		// Raised when the theme palette changes; the stand-in has a single fixed palette.
		public static event EventHandler PaletteChanged {
			add { }
			remove { }
		}
		public static Color CalcPalette(Color color) {
			return color;
		}
	}
}
