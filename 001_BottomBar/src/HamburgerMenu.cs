using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.WindowsUI {
	public class HamburgerMenu : Control {
	}
	public enum HamburgerMenuBottomBarItemPlacement {
		Left,
		Right
	}
	public interface IGlyphElement {
	}
	public interface IHamburgerMenuBottomBarItem {
		HamburgerMenuBottomBarItemPlacement Placement { get; set; }
	}
}
namespace DevExpress.Xpf.WindowsUI.Base {
	public abstract class HamburgerMenuNavigationButtonBase<TOwner> : ContentControl where TOwner : class {
		protected HamburgerMenuNavigationButtonBase() {
			Loaded += (s, e) => OnLoaded();
			Unloaded += (s, e) => OnUnloaded();
		}
		protected virtual void OnLoaded() {
		}
		protected virtual void OnUnloaded() {
		}
	}
}
namespace DevExpress.Xpf.WindowsUI.Internal {
}
