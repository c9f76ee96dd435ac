// Stand-in for DevExpress.Xpf.DocumentViewer: only the values that this product's code names.

namespace DevExpress.Xpf.DocumentViewer {
	public enum ZoomMode { ActualSize, FitToWidth, FitToVisible, PageLevel }
	public enum CommandBarStyle { Bars, Ribbon }
	// What PdfViewerControl.ScrollCommand is given to do.
	public enum ScrollCommand { LineUp, LineDown, PageUp, PageDown, Home, End }
}
