/*
 * Handles per-page button actions for two kinds of page modules on this window: PDF viewers and
 * ink-drawing message boards. Every action starts the same way: it maps the page index to a
 * module, the module to a PDF or board id, and the id to a control name (a looked-up prefix plus
 * the id) that FindName resolves. If no control of the expected type is found, the action does
 * nothing. Undo and redo move strokes between the InkCanvas and the board's UndoStrokes list, used
 * as a stack. Saving renders the canvas to a PNG in the board's output folder and may then start
 * background workers, passing the board index and file path through the shared fields
 * currentPageIndex and savePath; SendMessageByEmail mails such a file through Chilkat.
 */
using DevExpress.Xpf.PdfViewer;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Chilkat;

namespace torleRio
{
    /// <summary>
    /// frmPage.xaml 的互動邏輯
    /// </summary>
    public partial class frmPage : Window
    {
        #region "ShowPdfModuleFitWidth"
        /// <summary>
        /// Switches the PDF viewer belonging to the given page to fit-to-width zoom.
        /// </summary>
        private void ShowPdfModuleFitWidth(int PageIndex)
        {
            string ControlName;

            int PdfModuleIndex;
            int PdfId;
            object oPdfViewerControl;

            PdfModuleIndex = FindPdfModuleIndex(PageIndex);
            PdfId = GetPdfId(this.PdfModuleList[PdfModuleIndex]);
            FindPdfIndex(PdfId);
            ControlName = GetLocalizedText(66888) + PdfId.ToString();

            // FindName returns null when no element is registered under the name, so the type test
            // below fails and the zoom is left unchanged.
            oPdfViewerControl = this.FindName(ControlName);

            if (oPdfViewerControl is PdfViewerControl)
            {
                (oPdfViewerControl as PdfViewerControl).ZoomMode = DevExpress.Xpf.DocumentViewer.ZoomMode.FitToWidth;
            }
        }
        #endregion

        #region "ShowPdfModuleFitPage"
        /// <summary>
        /// Same lookup as ShowPdfModuleFitWidth, but sets the page-level zoom so that a whole page
        /// fits in the viewer.
        /// </summary>
        private void ShowPdfModuleFitPage(int PageIndex)
        {
            string ControlName;

            int PdfModuleIndex;
            int PdfId;
            object oPdfViewerControl;

            PdfModuleIndex = FindPdfModuleIndex(PageIndex);
            PdfId = GetPdfId(this.PdfModuleList[PdfModuleIndex]);
            FindPdfIndex(PdfId);
            ControlName = GetLocalizedText(66888) + PdfId.ToString();

            oPdfViewerControl = this.FindName(ControlName);

            if (oPdfViewerControl is PdfViewerControl)
            {
                (oPdfViewerControl as PdfViewerControl).ZoomMode = DevExpress.Xpf.DocumentViewer.ZoomMode.PageLevel;
            }
        }
        #endregion

        #region "UndoStroke"
        /// <summary>
        /// Moves the newest stroke off the canvas onto the end of the board's UndoStrokes list,
        /// where RedoLastStroke can take it back. Example: a canvas holding A, B, C becomes A, B,
        /// and C is appended to UndoStrokes.
        /// </summary>
        private void UndoStroke(int PageIndex)
        {
            string ControlName;

            int MessageBoardModuleIndex;
            int MessageBoardId;
            int MessageBoardIndex;
            int Index;
            object oInkCanvas;

            MessageBoardModuleIndex = FindMessageBoardModuleIndex(PageIndex);
            MessageBoardId = GetMessageBoardModuleBoardId(this.MessageBoardModuleList[MessageBoardModuleIndex]);
            MessageBoardIndex = FindMessageBoardIndex(MessageBoardId);
            ControlName = GetLocalizedText(67088) + MessageBoardId.ToString();

            oInkCanvas = this.FindName(ControlName);
            if (!(oInkCanvas is InkCanvas)) return;

            Index = (oInkCanvas as InkCanvas).Strokes.Count;

            // With an empty canvas Index is 0 and nothing changes, which keeps Strokes[Index - 1]
            // from being read at -1.
            if (Index > 0)
            {
                // The stroke is stored before it is removed, so the same stroke object survives in
                // the undo list.
                this.MessageBoardList[MessageBoardIndex].UndoStrokes.Add((oInkCanvas as InkCanvas).Strokes[Index - 1]);
                (oInkCanvas as InkCanvas).Strokes.RemoveAt(Index - 1);
            }
        }
        #endregion

        #region "RedoLastStroke"
        /// <summary>
        /// Pops the last entry of UndoStrokes back onto the canvas. After undoing C and then B the
        /// list ends with [C, B], so the first redo restores B and the next restores C.
        /// </summary>
        private void RedoLastStroke(int PageIndex)
        {
            string ControlName;

            int MessageBoardModuleIndex;
            int MessageBoardId;
            int MessageBoardIndex;
            int Index;
            object oInkCanvas;

            MessageBoardModuleIndex = FindMessageBoardModuleIndex(PageIndex);
            MessageBoardId = GetMessageBoardModuleBoardId(this.MessageBoardModuleList[MessageBoardModuleIndex]);
            MessageBoardIndex = FindMessageBoardIndex(MessageBoardId);
            ControlName = GetLocalizedText(67088) + MessageBoardId.ToString();

            oInkCanvas = this.FindName(ControlName);
            if (!(oInkCanvas is InkCanvas)) return;

            // Index counts the undo list, not the canvas; an empty list leaves the canvas as it
            // is.
            Index = this.MessageBoardList[MessageBoardIndex].UndoStrokes.Count;

            if (Index > 0)
            {
                (oInkCanvas as InkCanvas).Strokes.Add(this.MessageBoardList[MessageBoardIndex].UndoStrokes[Index - 1]);
                this.MessageBoardList[MessageBoardIndex].UndoStrokes.RemoveAt(Index - 1);
            }
        }
        #endregion

        #region "RedoAllStrokes"
        /// <summary>
        /// Clears the canvas while pushing all of its strokes onto UndoStrokes, so they can be
        /// brought back one at a time with RedoLastStroke.
        /// </summary>
        private void RedoAllStrokes(int PageIndex)
        {
            string ControlName;

            int MessageBoardModuleIndex;
            int MessageBoardId;
            int MessageBoardIndex;
            int Index;
            object oInkCanvas;

            MessageBoardModuleIndex = FindMessageBoardModuleIndex(PageIndex);
            MessageBoardId = GetMessageBoardModuleBoardId(this.MessageBoardModuleList[MessageBoardModuleIndex]);
            MessageBoardIndex = FindMessageBoardIndex(MessageBoardId);
            ControlName = GetLocalizedText(67088) + MessageBoardId.ToString();

            oInkCanvas = this.FindName(ControlName);
            if (!(oInkCanvas is InkCanvas)) return;

            Index = (oInkCanvas as InkCanvas).Strokes.Count;

            // Walks from last to first, so a canvas of A, B, C appends C, B, A. Repeated
            // RedoLastStroke calls then pop A, B, C back in their original drawing order.
            for (int i = Index - 1; i >= 0; i--)
            {
                this.MessageBoardList[MessageBoardIndex].UndoStrokes.Add((oInkCanvas as InkCanvas).Strokes[i]);
            }

            (oInkCanvas as InkCanvas).Strokes.Clear();
        }
        #endregion

        #region "SaveMessageBoardImage"
        private void SaveMessageBoardImage(int PageIndex)
        {
            InkCanvas oInkCanvas;
            object oControl;
            String ControlName;
            string OutputFolder;
            string ExportedFile;
            Rect Rect;
            double Dpi;
            RenderTargetBitmap RenderTargetBitmap;
            DrawingVisual DrawingVisual;
            BitmapEncoder BitmapEncoder;
            DrawingContext DrawingContext;
            FileStream LocalFileStream;

            int MessageBoardModuleIndex;
            int MessageBoardId;
            int MessageBoardIndex;

            MessageBoardModuleIndex = FindMessageBoardModuleIndex(PageIndex);
            MessageBoardId = GetMessageBoardModuleBoardId(this.MessageBoardModuleList[MessageBoardModuleIndex]);
            MessageBoardIndex = FindMessageBoardIndex(MessageBoardId);

            ControlName = GetLocalizedText(67088) + MessageBoardId.ToString();

            oControl = this.FindName(ControlName);
            if (!(oControl is InkCanvas)) return;

            oInkCanvas = oControl as InkCanvas;
            // An empty board saves nothing and shows no message.
            if (oInkCanvas.Strokes.Count == 0) return;

            if (!IsMessageBoardEntryValid(MessageBoardIndex))
            {
                MessageBox.Show(GetLocalizedText(68960), App.Title, MessageBoxButton.OK, MessageBoxImage.Hand);

                return;
            }

            OutputFolder = (string)GetOutputFolder(this.MessageBoardList[MessageBoardIndex]);
            // Appends the looked-up separator text when the folder does not already end with it,
            // so the file name is joined inside the folder.
            if (OutputFolder.Substring(OutputFolder.Length - 1, 1) != GetLocalizedText(68988))
            {
                OutputFolder = OutputFolder + GetLocalizedText(68988);
            }

            ExportedFile = OutputFolder + DateTime.Now.ToString(GetLocalizedText(68994)) + GetLocalizedText(69032);

            Rect = GetVisualBounds(oInkCanvas);
            // At 96 DPI one device-independent unit is one pixel, so the bitmap takes the size of
            // the bounds. The int casts truncate, so a width of 412.8 gives 412 pixels.
            Dpi = 96;

            RenderTargetBitmap = new RenderTargetBitmap((int)Rect.Width, (int)Rect.Height, Dpi, Dpi, GetDefaultPixelFormat());

            DrawingVisual = new DrawingVisual();

            DrawingContext = DrawingVisual.RenderOpen();
            try
            {
                // The brush paints the canvas into a rectangle anchored at (0,0) with the size of
                // the bounds, so the image starts at the bitmap's corner.
                DrawingContext.DrawRectangle(new VisualBrush(oInkCanvas), null, new Rect(new Point(0, 0), Rect.Size));
            }
            finally
            {
                // Close commits the drawing to the visual, and Render below only sees content that
                // has been committed.
                if (DrawingContext != null)
                    DrawingContext.Close();
            }

            RenderTargetBitmap.Render(DrawingVisual);

            BitmapEncoder = new PngBitmapEncoder();
            BitmapEncoder.Frames.Add(BitmapFrame.Create(RenderTargetBitmap));

            try
            {
                MemoryStream LocalMemoryStream = new MemoryStream();
                // The PNG is encoded into memory first and then copied to the file.
                BitmapEncoder.Save(LocalMemoryStream);

                // FileMode.Create replaces an existing file that has the same time-stamped name.
                LocalFileStream = (new FileStream(ExportedFile, FileMode.Create, FileAccess.Write));
                CopyMemoryStreamTo(LocalMemoryStream, LocalFileStream);
                LocalFileStream.Close();
                LocalMemoryStream.Close();

                frmAutoCloseMessage frmAutoCloseMessage = new frmAutoCloseMessage();
                frmAutoCloseMessage.Owner = this;
                ShowAutoCloseMessage(frmAutoCloseMessage, GetLocalizedText(69044));

                // ShowDialog blocks until the message window closes, so the canvas is cleared only
                // after that.
                frmAutoCloseMessage.ShowDialog();

                // Canvas and undo history are cleared only after a successful write. On an
                // exception the catch returns early, keeping the strokes and starting neither
                // worker.
                oInkCanvas.Strokes.Clear();

                this.MessageBoardList[MessageBoardIndex].UndoStrokes.Clear();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), App.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (GetSendMailEnabled(this.MessageBoardList[MessageBoardIndex]))
            {
                // A worker that is already running is not restarted, and this file is then not
                // passed to it; no notice is shown.
                if (this.saveWorker.IsBusy != true)
                {
                    // currentPageIndex receives the message board index, not the page index. Each
                    // worker gets the same two fields, set just before it starts.
                    this.currentPageIndex = MessageBoardIndex;
                    this.savePath = ExportedFile;
                    this.saveWorker.RunWorkerAsync();
                }
            }

            if (GetUploadToFtpEnabled(this.MessageBoardList[MessageBoardIndex]))
            {
                if (this.renderWorker.IsBusy != true)
                {
                    this.currentPageIndex = MessageBoardIndex;
                    this.savePath = ExportedFile;
                    this.renderWorker.RunWorkerAsync();
                }
            }

            return;
        }
        #endregion

        #region "SendMessageByEmail"
        /// <summary>
        /// Mails the given file using the board's SMTP and address settings. Each failed step is
        /// logged and ends the method, so Chilkat failures are never thrown back to the caller.
        /// </summary>
        private void SendMessageByEmail(int MessageBoardIndex, string AttachmentFile)
        {
            string[] Receivers;
            MailMan MailMan;
            Email Email;
            string Body;

            MailMan = new MailMan();

            // Chilkat components must be unlocked before use. On failure the method stops before
            // any SMTP settings are applied.
            if (MailMan.UnlockComponent((string)GetLocalizedText(69056)) != true)
            {
                LogMessage(GetLocalizedText(69114));
                return;
            }

            MailMan.SmtpHost = ((string)GetSmtpServer(this.MessageBoardList[MessageBoardIndex])).Trim();
            MailMan.SmtpUsername = (string)GetSmtpUser(this.MessageBoardList[MessageBoardIndex]);
            MailMan.SmtpPassword = (string)GetSmtpPassword(this.MessageBoardList[MessageBoardIndex]);

            if (GetSmtpUseEncryption(this.MessageBoardList[MessageBoardIndex]))
            {
                // Any encryption type other than TLS uses an implicit SSL connection, while TLS
                // uses STARTTLS. When encryption is off, neither flag is set.
                if (GetSmtpEncryptedConnectionType(this.MessageBoardList[MessageBoardIndex]) != SmtpEncryptedConnectionTypes.TLS)
                {
                    MailMan.SmtpSsl = true;
                }
                else
                {
                    MailMan.StartTLS = true;
                }
            }

            MailMan.SmtpPort = GetSmtpPort(this.MessageBoardList[MessageBoardIndex]);

            Email = new Email();

            Email.Subject = (string)GetMessageSubject(this.MessageBoardList[MessageBoardIndex]);

            Body = (string)GetFileNameOnly(AttachmentFile);
            // The body is the attachment's file name, a looked-up text, the long date, another
            // looked-up text and then the long time.
            Body = Body + GetLocalizedText(69142) + DateTime.Now.ToLongDateString() + GetLocalizedText(69164) + DateTime.Now.ToLongTimeString();
            Email.Body = Body;

            // A blank or whitespace-only from-name sends the bare address. Otherwise the name and
            // address are joined, with looked-up texts placed around the address.
            if (((string)GetFromName(this.MessageBoardList[MessageBoardIndex])).Trim().Length > 0)
            {
                Email.From = (string)GetFromName(this.MessageBoardList[MessageBoardIndex]) + GetLocalizedText(69170) + (string)GetFromAddress(this.MessageBoardList[MessageBoardIndex]) + GetLocalizedText(69178);
            }
            else
            {
                Email.From = (string)GetFromAddress(this.MessageBoardList[MessageBoardIndex]);
            }

            Receivers = ((string)GetToAddress(this.MessageBoardList[MessageBoardIndex])).Split(';');

            for (int i = 0; i < Receivers.Length; i++)
            {
                Email.AddTo((string)GetToName(this.MessageBoardList[MessageBoardIndex]), Receivers[i].Trim());
            }

            // A missing file still sends the mail, just without an attachment.
            if (File.Exists(AttachmentFile))
            {
                Email.AddFileAttachment(AttachmentFile);
            }

            // LastMethodSuccess reflects only the most recent Email call: the attachment when one
            // was added, otherwise the last AddTo.
            if (Email.LastMethodSuccess != true)
            {
                LogMessage(GetLocalizedText(69184) + Email.LastErrorText);
                return;
            }

            if (MailMan.SendEmail(Email) != true)
            {
                LogMessage(GetLocalizedText(69238) + MailMan.LastErrorText);
                return;
            }

            // A failed close is only logged, since the mail has already been sent by this point.
            if (MailMan.CloseSmtpConnection() != true)
            {
                LogMessage(GetLocalizedText(69256));
            }
        }
        #endregion
    }
}
