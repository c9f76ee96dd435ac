/*
 * Hides the browser's right-click menu by clearing every menu model before it appears, yet maps
 * two numeric command ids to opening or closing the developer tools.
 */
using CefSharp;

namespace BrowserContextMenus
{
	internal class ContextMenuHandler : IContextMenuHandler
	{
		public void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
		{
			model.Clear();
		}

		public bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
		{
			if ((int)commandId == 26501)
			{
                browser.ShowDevTools();
			}
			if ((int)commandId == 26502)
			{
                browser.CloseDevTools();
			}
			// Returning false means the command is not marked as handled by this method.
			return false;
		}

		public void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame)
		{
		}

		public bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
		{
			return false;
		}
	}
}
