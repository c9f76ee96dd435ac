/*
 * Drives the embedded CefSharp browsers and DevExpress PDF viewers of the page window from module
 * numbers: going back or forward in history, reloading, scrolling and zooming. Each method takes
 * the same path. It maps the module number to a list index, reads that entry's id, builds a
 * control name from a localized prefix plus the id, and looks the control up with FindName. A
 * method acts only when the control found has the expected type. When no control has that name,
 * FindName gives null, the type check fails and the call does nothing.
 */
using CefSharp;
using CefSharp.Wpf;

using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.DocumentViewer;

using torleRio.DataClass;

using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;

using WpfAnimatedGif;
using DataGrid = System.Windows.Controls.DataGrid;
using Image = System.Windows.Controls.Image;
using Point = System.Windows.Point;
using Size = System.Drawing.Size;

namespace torleRio
{
    /// <summary>
    /// frmPage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class frmPage : Window
    {
        /// <summary>
        /// Goes back one step in the browser's history for the web module, whatever the method name
        /// suggests; FindWebModuleIndex must return a valid WebModuleList index, since it is used
        /// directly.
        /// </summary>
        private void ShowWebModule(int moduleNumber)
        {
            int Index = FindWebModuleIndex(moduleNumber);
            int webId = GetWebId(WebModuleList[Index]);
            FindWebIndex(webId);

            // The control name is the text for key 66842 followed by the web id, so each browser
            // in the XAML must be named with that prefix and its id.
            string childname = GetLocalizedText(66842) + webId.ToString();
            object childObj = FindName(childname);

            // Guards against a missing name or a control of another type sharing the name.
            if (childObj is ChromiumWebBrowser)
            {
                ChromiumWebBrowser web = childObj as ChromiumWebBrowser;
                // Checking CanGoBack first keeps GoBack from being called when there is no earlier
                // page.
                if (web.GetBrowser().CanGoBack)
                {
                    web.GetBrowser().GoBack();
                }
            }
        }

        /// <summary>
        /// Goes forward one step in history, not a reload, and only when a later page exists.
        /// </summary>
        private void ReloadWebModule(int moduleNumber)
        {
            int Index = FindWebModuleIndex(moduleNumber);
            int webId = GetWebId(WebModuleList[Index]);
            FindWebIndex(webId);

            string childname = GetLocalizedText(66842) + webId.ToString();
            object childObj = FindName(childname);

            if (childObj is ChromiumWebBrowser)
            {
                ChromiumWebBrowser web = childObj as ChromiumWebBrowser;
                if (web.GetBrowser().CanGoForward)
                {
                    web.GetBrowser().GoForward();
                }
            }
        }

        /// <summary>
        /// Reloads the current page of the web module rather than hiding it.
        /// </summary>
        private void HideWebModule(int moduleNumber)
        {
            int Index = FindWebModuleIndex(moduleNumber);
            int webId = GetWebId(WebModuleList[Index]);
            FindWebIndex(webId);

            string childname = GetLocalizedText(66842) + webId.ToString();
            object childObj = FindName(childname);

            if (childObj is ChromiumWebBrowser)
            {
                ChromiumWebBrowser web = childObj as ChromiumWebBrowser;
                // HasDocument skips the reload when nothing has loaded yet.
                if (web.GetBrowser().HasDocument)
                {
                    // Passing false lets the reload use cached content instead of bypassing the
                    // cache.
                    web.GetBrowser().Reload(false);
                }
            }
        }

        /// <summary>
        /// Scrolls the page down by half of the control's visible height, using a script run in the
        /// main frame.
        /// </summary>
        private void ScrollWebModuleDown(int moduleNumber)
        {
            int Index = FindWebModuleIndex(moduleNumber);
            int webId = GetWebId(WebModuleList[Index]);
            FindWebIndex(webId);

            string childname = GetLocalizedText(66842) + webId.ToString();
            object childObj = FindName(childname);

            if (childObj is ChromiumWebBrowser)
            {
                ChromiumWebBrowser web = childObj as ChromiumWebBrowser;
                if (web.GetBrowser().HasDocument)
                {
                    // Example: an ActualHeight of 800 gives a step of 400 device-independent
                    // pixels.
                    double pos = web.ActualHeight;
                    pos /= 2d;

                    IFrame frame = web.GetMainFrame();

                    if (frame != null)
                    {
                        // The script is the text for key 68914, then the step, then the text for
                        // key 68954, so the step is written into the script as text.
                        string scrollDownScript = GetLocalizedText(68914) + pos.ToString() + GetLocalizedText(68954);
                        // In CefSharp the second argument is the script URL used in errors and the
                        // third is its starting line; the call does not wait for the script to
                        // finish.
                        frame.ExecuteJavaScriptAsync(scrollDownScript, GetLocalizedText(67272), 1);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors ScrollWebModuleDown with a negative step, so the page moves up by half the
        /// visible height.
        /// </summary>
        private void ScrollWebModuleUp(int moduleNumber)
        {
            int Index = FindWebModuleIndex(moduleNumber);
            int webId = GetWebId(WebModuleList[Index]);
            FindWebIndex(webId);

            string childname = GetLocalizedText(66842) + webId.ToString();
            object childObj = FindName(childname);

            if (childObj is ChromiumWebBrowser)
            {
                ChromiumWebBrowser web = childObj as ChromiumWebBrowser;
                if (web.GetBrowser().HasDocument)
                {
                    double pos = web.ActualHeight;
                    // Example: a height of 800 gives -400, which the same script treats as an
                    // upward scroll.
                    pos = -pos / 2d;

                    IFrame frame = web.GetMainFrame();

                    if (frame != null)
                    {
                        string scrollUpScript = GetLocalizedText(68914) + pos.ToString() + GetLocalizedText(68954);
                        frame.ExecuteJavaScriptAsync(scrollUpScript, GetLocalizedText(67272), 1);
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls the PDF viewer to the start of the document through its ScrollCommand, despite
        /// the name.
        /// </summary>
        private void ScrollPdfViewerPageDown(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            FindPdfIndex(pdfId);

            // PDF viewers are found the same way as browsers, with the text for key 66888 followed
            // by the PDF id.
            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            // When no PdfViewerControl has that name, the command is not sent.
            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;
                PdfWeb.ScrollCommand.Execute(ScrollCommand.Home);
            }
        }

        /// <summary>
        /// Scrolls the PDF viewer down by one page.
        /// </summary>
        private void ScrollPdfViewerLine(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            FindPdfIndex(pdfId);

            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;
                PdfWeb.ScrollCommand.Execute(ScrollCommand.PageDown);
            }
        }

        /// <summary>
        /// Scrolls the PDF viewer up by one page.
        /// </summary>
        private void ScrollPdfViewerPageUp(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            FindPdfIndex(pdfId);

            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;
                PdfWeb.ScrollCommand.Execute(ScrollCommand.PageUp);
            }
        }

        /// <summary>
        /// Scrolls the PDF viewer to the end of the document.
        /// </summary>
        private void ScrollPdfViewerEnd(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            FindPdfIndex(pdfId);

            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;
                PdfWeb.ScrollCommand.Execute(ScrollCommand.End);
            }
        }

        /// <summary>
        /// Scrolls the PDF viewer up by one line rather than to the start.
        /// </summary>
        private void ScrollPdfViewerHome(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            FindPdfIndex(pdfId);

            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;
                PdfWeb.ScrollCommand.Execute(ScrollCommand.LineUp);
            }
        }

        /// <summary>
        /// Scrolls the PDF viewer down by one line rather than to the last page.
        /// </summary>
        private void ScrollPdfViewerLast(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            FindPdfIndex(pdfId);

            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;
                PdfWeb.ScrollCommand.Execute(ScrollCommand.LineDown);
            }
        }

        /// <summary>
        /// Raises the zoom by the increment set for this PDF, read from PdfList at the index
        /// FindPdfIndex returns.
        /// </summary>
        private void ZoomInPdfViewer(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            int pdfIndex = FindPdfIndex(pdfId);

            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;

                // The increment is in percent and ZoomFactor is a ratio, so dividing by 100
                // converts it: a factor of 1.0 with an increment of 25 becomes 1.25.
                double zoomValue = PdfWeb.ZoomFactor + GetZoomIncrement(PdfList[pdfIndex]) / 100d;
                // Caps the zoom at 10, so 9.9 plus 0.25 is set to 10 instead of 10.15.
                if (zoomValue > 10d) zoomValue = 10d;
                PdfWeb.ZoomFactor = zoomValue;
            }
        }

        /// <summary>
        /// Lowers the zoom by the same per-PDF percentage increment used for zooming in.
        /// </summary>
        private void ZoomOutPdfViewer(int moduleNumber)
        {
            int Index = FindPdfModuleIndex(moduleNumber);
            int pdfId = GetPdfId(PdfModuleList[Index]);
            int pdfIndex = FindPdfIndex(pdfId);

            string childname = GetLocalizedText(66888) + pdfId.ToString();
            object childObj = FindName(childname);

            if (childObj is PdfViewerControl)
            {
                PdfViewerControl PdfWeb = childObj as PdfViewerControl;

                // Example: a factor of 1.25 with an increment of 25 drops to 1.0.
                double zoomValue = PdfWeb.ZoomFactor - GetZoomIncrement(PdfList[pdfIndex]) / 100d;
                // Keeps the zoom at 0.1 or above, so it never reaches zero or a negative value;
                // 0.2 minus 0.25 is set to 0.1.
                if (zoomValue < 0.1) zoomValue = 0.1;
                PdfWeb.ZoomFactor = zoomValue;
            }
        }
    }
}
