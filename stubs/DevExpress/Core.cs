// Stand-in for DevExpress.Xpf.Core: only the members that this product's code calls.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/core", "DevExpress.Xpf.Core")]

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
	// The stand-in draws with WPF's own theme; the name is kept for whoever reads it back.
	public static class ApplicationThemeHelper {
		public static string ApplicationThemeName { get; set; }
	}
	// The theme a window is drawn with; the stand-in draws with WPF's own theme and keeps the name.
	public static class ThemeManager {
		public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager));
		public static void SetThemeName(DependencyObject d, string value) {
			d.SetValue(ThemeNameProperty, value);
		}
	}
	public class BoolInverseConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return !(value is bool && (bool)value);
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return !(value is bool && (bool)value);
		}
	}
	// Event data whose handler may refuse what is about to happen by setting Cancel.
	public class CancelRoutedEventArgs : RoutedEventArgs {
		public bool Cancel { get; set; }
	}
}
namespace DevExpress.Xpf.Core.Native {
	// Imported only; a namespace exists in C# only where something is declared in it.
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Core.Commands {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Core.Serialization {
	static class NamespacePlaceholder { }
}
namespace DevExpress.Xpf.Core.ConditionalFormatting {
	static class NamespacePlaceholder { }
}
