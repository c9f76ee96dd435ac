// Stand-in for CefSharp (the Chromium runtime): only the members that this product's code calls.
// The page is rendered by WPF's own WebBrowser (see CefSharp.Wpf.ChromiumWebBrowser), so there is no runtime to start.
namespace CefSharp {
	public class CefSettings {
		public string LocalesDirPath { get; set; }
		public string Locale { get; set; }
	}
	public static class Cef {
		public static bool Initialize(CefSettings settings) {
			return true;
		}
		public static void Shutdown() {
		}
	}
	public interface IWebBrowser {
	}
	public interface IBrowser {
		IFrame MainFrame { get; }
		bool CanGoBack { get; }
		bool CanGoForward { get; }
		bool HasDocument { get; }
		void GoBack();
		void GoForward();
		void Reload(bool ignoreCache);
		void CloseBrowser(bool forceClose);
		void ShowDevTools();
		void CloseDevTools();
	}
	public interface IFrame {
		bool IsMain { get; }
		void ExecuteJavaScriptAsync(string code, string scriptUrl, int startLine);
	}
	public class FrameLoadEndEventArgs : System.EventArgs {
		public FrameLoadEndEventArgs(IBrowser browser, IFrame frame) {
			Browser = browser;
			Frame = frame;
		}
		public IBrowser Browser { get; }
		public IFrame Frame { get; }
	}
	public interface IMenuModel {
		void Clear();
	}
	public interface IContextMenuParams {
	}
	public interface IRunContextMenuCallback {
	}
	public enum CefMenuCommand {
	}
	public enum CefEventFlags {
	}
	public interface IContextMenuHandler {
		void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
		bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);
		void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);
		bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
	}
}
