/*
 * Rebuilds a page's PDF modules, message board modules, flash items and GIF items from their
 * stores, one reader pass per kind, filling the window's in-memory lists. Each method clears its
 * own list, opens a reader for the page number, copies one row per loop pass into a new data
 * object, and closes the reader after the loop. The two module methods also build a bordered
 * DesignerItem on cvPage for each row, register its names, add an ElementData entry to ElementList
 * and call a thumbnail helper and a button-linking helper. The flash and GIF methods convert
 * stored colour strings and leave drawing to a separate render call after each row.
 */
using FlashPageStore;
using GifPageStore;
using MessageBoard;
using PdfViewer.StateStore;
using meltaRo.DataClass;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace meltaRo
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Loads every PDF module row for the page and gives each one a 200 by 100 placeholder on
        /// the canvas plus an entry in ElementList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildPdfModuleItems(int pageNum)
        {
            // Only the module list is emptied here; cvPage children, registered names and
            // ElementList are added to, not cleared.
            PdfModuleList.Clear();

            var store = new ViewerStateStore();
            // The reader must be opened before ReadCurrentRow, which moves to the next row,
            // exposes its columns as the store's properties and returns false when no rows remain,
            // so an empty page adds nothing.
            store.OpenPageReader(pageNum);
            while (store.ReadCurrentRow())
            {
                PdfModuleList.Add(new PdfModuleData
                {
                    PdfModuleID = store.PdfModuleID,
                    PdfModuleName = store.PdfModuleName,
                    PageID = store.PageID,
                    PdfModuleLeft = store.PdfModuleLeft,
                    PdfModuleTop = store.PdfModuleTop,
                    PdfID = store.PdfID,
                    FirstButtonID = store.FirstButtonID,
                    PreviousButtonID = store.PreviousButtonID,
                    NextButtonID = store.NextButtonID,
                    LastButtonID = store.LastButtonID,
                    ScrollUpButtonID = store.ScrollUpButtonID,
                    ScrollDownButtonID = store.ScrollDownButtonID,
                    ZoomInButtonID = store.ZoomInButtonID,
                    ZoomOutButtonID = store.ZoomOutButtonID,
                    FitWidthButtonID = store.FitWidthButtonID,
                    WholePageButtonID = store.WholePageButtonID,
                    TransitionID = store.TransitionID
                });
                // The row just added is always the last item, so index points at it for the lines
                // below.
                var index = PdfModuleList.Count - 1;

                var textblock = new Border();
                textblock.Name = "borderPdfModule" + PdfModuleList[index].PdfModuleID.ToString();
                textblock.BorderBrush = Brushes.Black;
                textblock.BorderThickness = new Thickness(1);
                // With hit testing off the border takes no mouse input, so clicks and drags reach
                // the DesignerItem that hosts it.
                textblock.IsHitTestVisible = false;

                var designerItem = new DesignerItem();
                designerItem.Content = textblock;
                designerItem.Name = "designerItemPdfModule" + store.PdfModuleID.ToString();
                designerItem.ElementType = ElementTypes.PdfModule;
                designerItem.ElementID = store.PdfModuleID;
                // Size is fixed here; only the left and top positions come from the stored row.
                designerItem.Width = 200;
                designerItem.Height = 100;
                cvPage.Children.Add(designerItem);
                // Names are built from the module ID, so ID 7 gives "designerItemPdfModule7" and
                // "borderPdfModule7"; WPF throws if either name is already registered in cvPage's
                // name scope, so IDs must be unique among what is on the canvas.
                cvPage.RegisterName(designerItem.Name, designerItem);
                cvPage.RegisterName(textblock.Name, textblock);
                Canvas.SetLeft(designerItem, PdfModuleList[index].PdfModuleLeft);
                Canvas.SetTop(designerItem, PdfModuleList[index].PdfModuleTop);

                // Appending an empty string turns a null module name into "" rather than null.
                var itemText = store.PdfModuleName + "";
                // Every loaded module starts with z-order 0 and unselected.
                var data = new ElementData
                {
                    ElementType = ElementTypes.PdfModule,
                    ElementZOrder = 0,
                    ElementID = PdfModuleList[index].PdfModuleID,
                    ElementItemString = itemText,
                    IsSelected = false
                };

                ElementList.Add(data);

                // The border's registered name is passed so the helper can reach the border drawn
                // above; the second argument is an empty string.
                RenderModuleThumbnail(textblock.Name, "", store.PdfModuleName);
                LinkPdfModuleButtons(PdfModuleList[index].PdfModuleID, PdfModuleList[index].PdfModuleName);
            }

            // The reader is closed only after the loop ends normally; an exception inside the loop
            // skips this call.
            store.CloseReaderIfOpen();
        }

        /// <summary>
        /// Same steps as the PDF module loader, for message board modules with undo, redo, clear,
        /// save and colour button IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildMessageBoardItems(int pageNum)
        {
            MessageBoardModuleList.Clear();

            var store = new MessageBoardModuleStore();
            store.OpenPageReader(pageNum);
            // LoadFromReader plays the role ReadCurrentRow plays for PDF modules: it fills the
            // store's properties from the next row and returns false at the end.
            while (store.LoadFromReader())
            {
                MessageBoardModuleList.Add(new MessageBoardModuleData
                {
                    MessageBoardModuleID = store.MessageBoardModuleID,
                    MessageBoardModuleName = store.MessageBoardModuleName,
                    PageID = store.PageID,
                    TransitionID = store.TransitionID,
                    MessageBoardModuleLeft = store.MessageBoardModuleLeft,
                    MessageBoardModuleTop = store.MessageBoardModuleTop,
                    MessageBoardID = store.MessageBoardID,
                    UndoButtonID = store.UndoButtonID,
                    RedoButtonID = store.RedoButtonID,
                    ClearButtonID = store.ClearButtonID,
                    SaveButtonID = store.SaveButtonID,
                    ColorButtonID = store.ColorButtonID
                });
                var index = MessageBoardModuleList.Count - 1;

                var textblock = new Border();
                textblock.Name = "borderMessageBoardModule" + MessageBoardModuleList[index].MessageBoardModuleID.ToString();
                textblock.BorderBrush = Brushes.Black;
                textblock.BorderThickness = new Thickness(1);
                textblock.IsHitTestVisible = false;

                var designerItem = new DesignerItem();
                designerItem.Content = textblock;
                // With ID 3 this gives "designerItemMessageBoardModule3", and the border above is
                // "borderMessageBoardModule3".
                designerItem.Name = "designerItemMessageBoardModule" + store.MessageBoardModuleID.ToString();
                designerItem.ElementType = ElementTypes.MessageBoardModule;
                designerItem.ElementID = store.MessageBoardModuleID;
                designerItem.Width = 200;
                designerItem.Height = 100;
                cvPage.Children.Add(designerItem);
                cvPage.RegisterName(designerItem.Name, designerItem);
                cvPage.RegisterName(textblock.Name, textblock);
                Canvas.SetLeft(designerItem, MessageBoardModuleList[index].MessageBoardModuleLeft);
                Canvas.SetTop(designerItem, MessageBoardModuleList[index].MessageBoardModuleTop);

                var itemText = store.MessageBoardModuleName + "";
                // Like PDF modules, each message board enters ElementList at z-order 0,
                // unselected, with a null name stored as "".
                var data = new ElementData { ElementType = ElementTypes.MessageBoardModule, ElementZOrder = 0, ElementID = MessageBoardModuleList[index].MessageBoardModuleID, ElementItemString = itemText, IsSelected = false };

                ElementList.Add(data);

                RenderModuleThumbnail(textblock.Name, "", store.MessageBoardModuleName);
                // Runs once per row, after the module's visuals and ElementList entry exist.
                LinkMessageBoardButtons(MessageBoardModuleList[index].MessageBoardModuleID, MessageBoardModuleList[index].MessageBoardModuleName);
            }

            store.CloseReaderIfOpen();
        }

        /// <summary>
        /// Loads flash rows for the page into FlashList without building canvas elements here;
        /// drawing is left to RenderFlashElements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildFlashItems(int pageNum)
        {
            FlashList.Clear();

            var flashPage = new FlashPage();
            flashPage.OpenReaderForIdRange(pageNum, 0);
            while (flashPage.ReadNext())
            {
                // The stored integer is cast to ElementBackModes without a range check, and each
                // colour string is parsed by ColorConverter, so a value it cannot parse throws and
                // ends the load before CloseReader runs.
                FlashList.Add(new FlashData
                {
                    FlashID = flashPage.FlashID,
                    FlashName = flashPage.FlashName,
                    PageID = flashPage.PageID,
                    BackMode = (ElementBackModes)flashPage.BackMode,
                    BackColor = (Color)ColorConverter.ConvertFromString(flashPage.BackColor),
                    GradientColor1 = (Color)ColorConverter.ConvertFromString(flashPage.GradientColor1),
                    GradientColor2 = (Color)ColorConverter.ConvertFromString(flashPage.GradientColor2),
                    CornerRadius = flashPage.CornerRadius,
                    BorderColor = (Color)ColorConverter.ConvertFromString(flashPage.BorderColor),
                    BorderThickness = flashPage.BorderThickness,
                    FlashLeft = flashPage.FlashLeft,
                    FlashTop = flashPage.FlashTop,
                    FlashWidth = flashPage.FlashWidth,
                    FlashHeight = flashPage.FlashHeight,
                    FlashFileName = flashPage.FlashFileName,
                    BorderPadding = flashPage.BorderPadding,
                    BorderShadowDepth = flashPage.BorderShadowDepth,
                    BorderShadowColor = (Color)ColorConverter.ConvertFromString(flashPage.BorderShadowColor),
                    BorderShadowDirection = flashPage.BorderShadowDirection,
                    BorderShadowBlurRadius = flashPage.BorderShadowBlurRadius,
                    PictureFileName = flashPage.PictureFileName,
                    TransitionID = flashPage.TransitionID,
                    BorderShadowEnabled = flashPage.BorderShadowEnabled,
                    BorderShadowOpacity = flashPage.BorderShadowOpacity,
                    Angle = flashPage.Angle
                });

                // Called inside the loop, so it runs once per row with FlashList holding every row
                // read so far; for a page with no flash rows it is never called.
                RenderFlashElements();
            }

            // The flash reader uses CloseReader, while the other stores here use
            // CloseReaderIfOpen.
            flashPage.CloseReader();
        }

        /// <summary>
        /// Loads GIF rows for the page into GifList, with the same fields and colour parsing as the
        /// flash loader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildGifItems(int pageNum)
        {
            GifList.Clear();

            var gifPage = new GifPage();
            gifPage.OpenGifReader(pageNum);
            // LoadFromReader returns false once the rows for the page are used up.
            while (gifPage.LoadFromReader())
            {
                GifList.Add(new GifData
                {
                    GifID = gifPage.GifID,
                    GifName = gifPage.GifName,
                    PageID = gifPage.PageID,
                    BackMode = (ElementBackModes)gifPage.BackMode,
                    BackColor = (Color)ColorConverter.ConvertFromString(gifPage.BackColor),
                    GradientColor1 = (Color)ColorConverter.ConvertFromString(gifPage.GradientColor1),
                    GradientColor2 = (Color)ColorConverter.ConvertFromString(gifPage.GradientColor2),
                    CornerRadius = gifPage.CornerRadius,
                    BorderColor = (Color)ColorConverter.ConvertFromString(gifPage.BorderColor),
                    BorderThickness = gifPage.BorderThickness,
                    GifLeft = gifPage.GifLeft,
                    GifTop = gifPage.GifTop,
                    GifWidth = gifPage.GifWidth,
                    GifHeight = gifPage.GifHeight,
                    GifFileName = gifPage.GifFileName,
                    BorderPadding = gifPage.BorderPadding,
                    BorderShadowDepth = gifPage.BorderShadowDepth,
                    BorderShadowColor = (Color)ColorConverter.ConvertFromString(gifPage.BorderShadowColor),
                    BorderShadowDirection = gifPage.BorderShadowDirection,
                    BorderShadowBlurRadius = gifPage.BorderShadowBlurRadius,
                    PictureFileName = gifPage.PictureFileName,
                    TransitionID = gifPage.TransitionID,
                    BorderShadowEnabled = gifPage.BorderShadowEnabled,
                    BorderShadowOpacity = gifPage.BorderShadowOpacity,
                    Angle = gifPage.Angle
                });

                // Like RenderFlashElements above, this runs after each added row rather than once
                // after the loop, and not at all when the page has no GIF rows.
                RebuildGifElements();
            }

            // Reached only when every row was read without an exception.
            gifPage.CloseReaderIfOpen();
        }
    }
}
