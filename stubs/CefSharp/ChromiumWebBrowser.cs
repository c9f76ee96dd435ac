// Stand-in for CefSharp.Wpf.ChromiumWebBrowser: the page is shown by WPF's own WebBrowser, hosted as this control's content.
// A browser set not hit-testable (the editor's design canvas) shows its address in a plain WPF view instead: the native
// WebBrowser window would take the clicks meant for the canvas and paint over what is drawn above it.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace CefSharp.Wpf {
	public class ChromiumWebBrowser : ContentControl, IWebBrowser {
		readonly WebBrowser webBrowser = new WebBrowser();
		readonly Browser browser;
		readonly TextBlock view = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(4) };
		string address;

		public ChromiumWebBrowser() {
			browser = new Browser(webBrowser);
			Content = webBrowser;
			webBrowser.LoadCompleted += OnLoadCompleted;
			IsHitTestVisibleChanged += (s, e) => Content = Equals(ReadLocalValue(IsHitTestVisibleProperty), false) ? (object)view : webBrowser;
		}
		public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
		public IContextMenuHandler MenuHandler { get; set; }
		public string Address {
			get { return address; }
			set {
				address = value;
				view.Text = value;
				Uri uri;
				if (Uri.TryCreate(value, UriKind.Absolute, out uri))
					webBrowser.Navigate(uri);
			}
		}
		public IBrowser GetBrowser() {
			return browser;
		}
		public IFrame GetMainFrame() {
			return browser.MainFrame;
		}
		void OnLoadCompleted(object sender, NavigationEventArgs e) {
			FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(browser, browser.MainFrame));
		}

		// The WebBrowser has one document, so the browser is its own main frame.
		class Browser : IBrowser, IFrame {
			readonly WebBrowser webBrowser;

			public Browser(WebBrowser webBrowser) {
				this.webBrowser = webBrowser;
			}
			public IFrame MainFrame { get { return this; } }
			public bool IsMain { get { return true; } }
			public bool CanGoBack { get { return webBrowser.CanGoBack; } }
			public bool CanGoForward { get { return webBrowser.CanGoForward; } }
			public bool HasDocument { get { return webBrowser.Document != null; } }
			public void GoBack() {
				webBrowser.GoBack();
			}
			public void GoForward() {
				webBrowser.GoForward();
			}
			public void Reload(bool ignoreCache) {
				webBrowser.Refresh(ignoreCache);
			}
			public void CloseBrowser(bool forceClose) {
				webBrowser.Dispose();
			}
			// WebBrowser has no developer tools.
			public void ShowDevTools() {
			}
			public void CloseDevTools() {
			}
			public void ExecuteJavaScriptAsync(string code, string scriptUrl, int startLine) {
				// Runs without waiting for a result: as with a browser's console, a script error is not the caller's.
				if (webBrowser.Document == null)
					return;
				try {
					webBrowser.InvokeScript("eval", code);
				}
				catch (System.Runtime.InteropServices.COMException) {
				}
			}
		}
	}
}
