// Stand-in for DevExpress.Xpf.PdfViewer: plain WPF cannot draw a PDF, so the viewer shows the document's file name
// as a link; a click raises UriOpening and, unless a handler cancels it, opens the document in the system's PDF
// viewer. Scrolling and zoom act on what is shown. Only the members that this product's code uses.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.DocumentViewer;

namespace DevExpress.Xpf.PdfViewer {
	public enum PdfViewerStringId {
		Ok, SinglePageNavigationToolTipFormat, CurrentPageTextNavigationToolTipFormat, FitToWidthButtonToolTip,
		FitToVisibleButtonToolTip, SingleContinuousButtonToolTip, FacingContinuousButtonToolTip
	}
	public class PdfViewerLocalizer : XtraLocalizer<PdfViewerStringId> { }

	public enum PdfThumbnailsViewerState { Expanded }
	public enum PdfOutlinesViewerState { Expanded }
	public class PdfThumbnailsViewerSettings {
		public bool HideThumbnailsViewer { get; set; }
		public PdfThumbnailsViewerState ThumbnailsViewerInitialState { get; set; }
	}
	public class PdfOutlinesViewerSettings {
		public bool HideOutlinesViewer { get; set; }
		public PdfOutlinesViewerState OutlinesViewerInitialState { get; set; }
	}
	public class PdfAttachmentsViewerSettings {
		public bool HideAttachmentsViewer { get; set; }
	}

	public class UriOpeningEventArgs : RoutedEventArgs {
		public bool Cancel { get; set; }
	}
	public delegate void UriOpeningEventHandler(DependencyObject sender, UriOpeningEventArgs e);

	public class PdfViewerControl : ContentControl {
		readonly TextBlock fileName = new TextBlock { Margin = new Thickness(8), TextWrapping = TextWrapping.Wrap,
			Foreground = Brushes.Blue, TextDecorations = TextDecorations.Underline, Cursor = Cursors.Hand };
		readonly ScrollViewer scroller = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
		object documentSource;
		double zoomFactor = 1;

		public PdfViewerControl() {
			fileName.MouseLeftButtonUp += (s, e) => OpenInSystemViewer();
			scroller.Content = fileName;
			Content = scroller;
			ScrollCommand = new ViewerCommand(p => Scroll((DocumentViewer.ScrollCommand)p));
			CloseDocumentCommand = new ViewerCommand(p => DocumentSource = null);
		}
		// A file path, or null for no document.
		public object DocumentSource {
			get { return documentSource; }
			set {
				documentSource = value;
				fileName.Text = value == null ? "" : Path.GetFileName(value.ToString());
			}
		}
		public void OpenDocument(string path) {
			if (!File.Exists(path))
				throw new FileNotFoundException(null, path);
			DocumentSource = path;
		}
		public ICommand ScrollCommand { get; }
		public ICommand CloseDocumentCommand { get; }
		public ZoomMode ZoomMode { get; set; }
		public double ZoomFactor {
			get { return zoomFactor; }
			set {
				zoomFactor = value;
				fileName.LayoutTransform = new ScaleTransform(value, value);
			}
		}
		public CommandBarStyle CommandBarStyle { get; set; }
		public bool IsReadOnly { get; set; }
		public bool ShowStartScreen { get; set; }
		public bool ShowCloseButtonAndDocumentName { get; set; }
		public PdfThumbnailsViewerSettings ThumbnailsViewerSettings { get; set; }
		public PdfOutlinesViewerSettings OutlinesViewerSettings { get; set; }
		public PdfAttachmentsViewerSettings AttachmentsViewerSettings { get; set; }
		public event UriOpeningEventHandler UriOpening;

		void OpenInSystemViewer() {
			if (documentSource == null)
				return;
			UriOpeningEventArgs args = new UriOpeningEventArgs();
			if (UriOpening != null)
				UriOpening(this, args);
			if (!args.Cancel && !args.Handled)
				Process.Start(documentSource.ToString());
		}
		void Scroll(DocumentViewer.ScrollCommand command) {
			switch (command) {
				case DocumentViewer.ScrollCommand.LineUp: scroller.LineUp(); break;
				case DocumentViewer.ScrollCommand.LineDown: scroller.LineDown(); break;
				case DocumentViewer.ScrollCommand.PageUp: scroller.PageUp(); break;
				case DocumentViewer.ScrollCommand.PageDown: scroller.PageDown(); break;
				case DocumentViewer.ScrollCommand.Home: scroller.ScrollToHome(); break;
				case DocumentViewer.ScrollCommand.End: scroller.ScrollToEnd(); break;
			}
		}

		class ViewerCommand : ICommand {
			readonly Action<object> execute;

			public ViewerCommand(Action<object> execute) {
				this.execute = execute;
			}
			public event EventHandler CanExecuteChanged {
				add { }
				remove { }
			}
			public bool CanExecute(object parameter) {
				return true;
			}
			public void Execute(object parameter) {
				execute(parameter);
			}
		}
	}
}
