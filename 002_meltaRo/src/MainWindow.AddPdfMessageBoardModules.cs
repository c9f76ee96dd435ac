/*
 * Adds PDF and message board modules to the page being edited, and gives each a thumbnail on the
 * design canvas. Each add method picks a new numeric ID and the lowest free default name. It then
 * records the module in its own list, places a selectable DesignerItem on cvPage, and adds a
 * matching entry to ElementList and the element combo box. Both add methods then call
 * RenderModuleThumbnail, which finds the border by its registered name and paints a placeholder
 * picture, using TruncateTextToWidth to break the module name into lines. The border names must be
 * registered before RenderModuleThumbnail runs, because it finds the border by name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Windows.Shapes;
using meltaRo.DataClass;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.VisualElements;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
namespace meltaRo
{
    public partial class MainWindow : Window
    {
        //按鈕功能

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAddPdfModule()
        {
            int pflId;
            bool pflIsExist;
            string Path;
            int Age;
            Border newBorder;
            DesignerItem newDesignerItem;
            string Name;

            // The new ID is one more than the largest existing PDF module ID, so it does not reuse
            // IDs of deleted modules even when a name slot is free.
            pflId = GetMaxPdfModuleValue();
            pflId++;
            pflIsExist = false;
            Path = "Pdf1";
            Age = 1;
            // Searches Pdf1 to PdfN, where N is the list count, for the first name no module uses.
            // With Pdf1 and Pdf3 in a list of two, Pdf2 is free and is chosen. An empty list skips
            // the loop and keeps Pdf1.
            for (int pflI = 0; pflI < PdfModuleList.Count; pflI++)
            {
                Age = pflI + 1;
                Path = "Pdf" + Age.ToString();
                pflIsExist = false;
                for (int pflJ = 0; pflJ < PdfModuleList.Count; pflJ++)
                {
                    if (PdfModuleList[pflJ].PdfModuleName == Path)
                    {
                        pflIsExist = true;
                        break;
                    }
                }
                if (pflIsExist == false)//如果pdf路徑不存在
                {
                    break;
                }
            }
            // Reached with pflIsExist still true only when Pdf1 to PdfN are all taken. For
            // example, Pdf1 and Pdf2 leave Age at 2, so the next number, Pdf3, is used.
            if (pflIsExist == true)
            {
                Age++;
                Path = "Pdf" + Age.ToString();
            }

            // The button and PDF links start at -1, meaning none is assigned yet. The module
            // starts at 100,100 on the current page, selectedIndex.
            PdfModuleList.Add(new PdfModuleData()
            {
                PdfModuleID = pflId,
                PdfModuleName = Path,
                PageID = selectedIndex,
                PdfModuleLeft = 100,
                PdfModuleTop = 100,
                PdfID = -1,
                FirstButtonID = -1,
                PreviousButtonID = -1,
                NextButtonID = -1,
                LastButtonID = -1,
                ScrollUpButtonID = -1,
                ScrollDownButtonID = -1,
                ZoomInButtonID = -1,
                ZoomOutButtonID = -1,
                FitWidthButtonID = -1,
                WholePageButtonID = -1,
                TransitionID = 0
            });
            // Age is reused as the index of the entry just added, which is always the last one in
            // the list.
            Age = PdfModuleList.Count - 1;

            newBorder = new Border();
            newBorder.Name = "borderPdfModule" + pflId.ToString();
            newBorder.BorderBrush = new SolidColorBrush(Colors.Black);
            newBorder.BorderThickness = new Thickness(1);
            // Turning off hit testing lets mouse input reach the DesignerItem that holds the
            // border, so the item can still be selected and dragged.
            newBorder.IsHitTestVisible = false;

            newDesignerItem = new DesignerItem();
            newDesignerItem.Content = newBorder;
            newDesignerItem.Width = 200;
            newDesignerItem.Height = 100;
            newDesignerItem.ElementType = ElementTypes.PdfModule;
            newDesignerItem.ElementID = pflId;
            newDesignerItem.Name = "designerItemPdfModule" + pflId.ToString();
            cvPage.Children.Add(newDesignerItem);
            Canvas.SetLeft(newDesignerItem, PdfModuleList[Age].PdfModuleLeft);
            Canvas.SetTop(newDesignerItem, PdfModuleList[Age].PdfModuleTop);
            // The Z index is ElementList.Count before the new element is added. This matches the
            // ElementZOrder value given to it below, so the new item sits on top.
            System.Windows.Controls.Panel.SetZIndex(newDesignerItem, ElementList.Count);
            cvPage.DeselectAll();
            newDesignerItem.IsSelected = true;
            // Both names are registered so the border and item can later be found by name.
            // RenderModuleThumbnail relies on this to find the border.
            cvPage.RegisterName(newDesignerItem.Name, newDesignerItem);
            cvPage.RegisterName(newBorder.Name, newBorder);

            Name = Path + ".pdf";
            // ElementZOrder reads ElementList.Count while the initializer runs, before Add, so it
            // equals the Z index set on the canvas item.
            ElementList.Add(new ElementData()
            {
                ElementType = ElementTypes.PdfModule,
                ElementZOrder = ElementList.Count,
                ElementID = pflId,
                ElementItemString = Name,
                IsSelected = true
            });
            // Selects the new element in the combo box; it is the last entry.
            cmbElement.SelectedIndex = ElementList.Count - 1;

            RenderModuleThumbnail(newBorder.Name, "Pdf", Path);
            mblnPageDataChanged = true;
            RebuildLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoAddMessageBoardModule()
        {
            int pflId;
            bool pflIsExist;
            string Path;
            int Age;
            Border newBorder;
            DesignerItem newDesignerItem;
            string Name;

            // Follows the same steps as DoAddPdfModule, with Col names, a .col list label and the
            // message board layout rebuild.
            pflId = GetMaxMessageBoardModuleValue();
            pflId++;
            pflIsExist = false;
            Path = "Col1";
            Age = 1;
            // Finds the lowest free ColN name in the same way as the PDF search: Col1, Col3 give
            // Col2, and Col1, Col2 give Col3.
            for (int pflI = 0; pflI < MessageBoardModuleList.Count; pflI++)
            {
                Age = pflI + 1;
                Path = "Col" + Age.ToString();
                pflIsExist = false;
                for (int pflJ = 0; pflJ < MessageBoardModuleList.Count; pflJ++)
                {
                    if (MessageBoardModuleList[pflJ].MessageBoardModuleName == Path)
                    {
                        pflIsExist = true;
                        break;
                    }
                }
                if (pflIsExist == false)
                {
                    break;
                }
            }
            if (pflIsExist == true)
            {
                Age++;
                Path = "Col" + Age.ToString();
            }

            // Every control button link starts at -1, so the board has no controls linked yet.
            MessageBoardModuleList.Add(new MessageBoardModuleData()
            {
                MessageBoardModuleID = pflId,
                MessageBoardModuleName = Path,
                PageID = selectedIndex,
                MessageBoardModuleLeft = 100,
                MessageBoardModuleTop = 100,
                MessageBoardID = -1,
                UndoButtonID = -1,
                RedoButtonID = -1,
                ClearButtonID = -1,
                SaveButtonID = -1,
                ColorButtonID = -1,
                TransitionID = 0
            });
            // Index of the entry just added, used for its position.
            Age = MessageBoardModuleList.Count - 1;

            newBorder = new Border();
            newBorder.Name = "borderMessageBoardModule" + pflId.ToString();
            newBorder.BorderBrush = new SolidColorBrush(Colors.Black);
            newBorder.BorderThickness = new Thickness(1);
            newBorder.IsHitTestVisible = false;

            newDesignerItem = new DesignerItem();
            newDesignerItem.Content = newBorder;
            newDesignerItem.Width = 200;
            newDesignerItem.Height = 100;
            newDesignerItem.ElementType = ElementTypes.MessageBoardModule;
            newDesignerItem.ElementID = pflId;
            newDesignerItem.Name = "designerItemMessageBoardModule" + pflId.ToString();
            cvPage.Children.Add(newDesignerItem);
            Canvas.SetLeft(newDesignerItem, MessageBoardModuleList[Age].MessageBoardModuleLeft);
            Canvas.SetTop(newDesignerItem, MessageBoardModuleList[Age].MessageBoardModuleTop);
            System.Windows.Controls.Panel.SetZIndex(newDesignerItem, ElementList.Count);
            cvPage.DeselectAll();
            newDesignerItem.IsSelected = true;
            cvPage.RegisterName(newDesignerItem.Name, newDesignerItem);
            cvPage.RegisterName(newBorder.Name, newBorder);

            Name = Path + ".col";
            ElementList.Add(new ElementData()
            {
                ElementType = ElementTypes.MessageBoardModule,
                ElementZOrder = ElementList.Count,
                ElementID = pflId,
                ElementItemString = Name,
                IsSelected = true
            });
            cmbElement.SelectedIndex = ElementList.Count - 1;

            RenderModuleThumbnail(newBorder.Name, "Col", Path);
            mblnPageDataChanged = true;
            RebuildMessageBoardLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderModuleThumbnail(string pflBorderName, string pflType, string pflName)
        {
            object pflObj;
            Border pflCanvsBorder;

            DrawingVisual drawingVisual;
            DrawingContext drawingContext;
            BitmapImage imgFile;
            FormattedText formattedText;

            // If no Border is registered under this name, the method returns and the module keeps
            // a plain border.
            pflObj = this.FindName(pflBorderName);
            if (!(pflObj is Border))
            {
                return;
            }
            pflCanvsBorder = pflObj as Border;

            drawingVisual = new DrawingVisual();
            drawingContext = drawingVisual.RenderOpen();
            try
            {
                // The 198 by 98 area fits inside the 200 by 100 item, leaving room for the 1 pixel
                // border.
                drawingContext.DrawRectangle(
                    new SolidColorBrush(Colors.White),
                    new Pen(),
                    new Rect(0, 0, 198, 98));

                // The relative URI resolves against the application, so the icon file must be
                // there at run time.
                imgFile = new BitmapImage(new Uri("Resources/System/PdfIcon.png", UriKind.Relative));
                drawingContext.DrawImage(imgFile, new Rect(2, 2, 24, 24));

                // The type label passed in, Pdf or Col, is drawn in bold to the right of the 24
                // pixel icon.
                formattedText = new FormattedText(
                    pflType,
                    Thread.CurrentThread.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Verdana"),
                    12,
                    new SolidColorBrush(Colors.Black)
                    );
                formattedText.SetFontWeight(FontWeights.Bold);
                drawingContext.DrawText(formattedText, new Point(32, 8));

                // The name is wrapped to 190 pixels, about the inner width minus margins, so long
                // names take extra lines instead of running past the edge.
                formattedText = new FormattedText(
                    TruncateTextToWidth(pflName, 190),
                    Thread.CurrentThread.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Verdana"),
                    12,
                    new SolidColorBrush(Colors.Black)
                    );
                drawingContext.DrawText(formattedText, new Point(4, 36));

                // A 20 pixel caption band is drawn at the bottom, from y 78 to 98.
                drawingContext.DrawRectangle(
                    new SolidColorBrush(Colors.DarkRed),
                    new Pen(new SolidColorBrush(Colors.DarkRed), 0),
                    new Rect(0, 78, 198, 20));
                formattedText = new FormattedText(
                    "PDF播放",
                    Thread.CurrentThread.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Verdana"),
                    12,
                    new SolidColorBrush(Colors.Yellow)
                    );
                // Centres the caption in a 192 pixel span. A text 60 pixels wide starts at (192 -
                // 60) / 2 = 66.
                drawingContext.DrawText(
                    formattedText,
                    new Point((192 - formattedText.Width) / 2, 81));//寬是200-兩邊各4
            }
            finally
            {
                // Closing the context ends drawing, so the Drawing is complete before it is read
                // below; finally closes it even if drawing throws.
                drawingContext.Close();
            }
            // The finished drawing becomes the border's background, scaled to the border by the
            // ImageBrush.
            pflCanvsBorder.Background = new ImageBrush(new DrawingImage(drawingVisual.Drawing));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string TruncateTextToWidth(string pflName, double pflWidth)
        {
            // Breaks pflName into lines no wider than pflWidth in 12 point Verdana, joined by
            // newline characters. An empty name returns an empty string.
            string pflAdjustName = "";
            bool pflIsBreak;
            int pflCount;
            pflIsBreak = false;
            while (pflIsBreak == false && pflName.Length > 0)
            {
                // Measures longer and longer prefixes. The first prefix that is too wide means the
                // line ends one character before it.
                for (pflCount = 0; pflCount < pflName.Length; pflCount++)
                {
                    if (new FormattedText(pflName.Substring(0, pflCount + 1),
                        Thread.CurrentThread.CurrentCulture, FlowDirection.LeftToRight,
                        new Typeface("Verdana"), 12,
                        new SolidColorBrush(Colors.Black)).Width > pflWidth)
                    {
                        // The part that fit becomes a finished line. The loop then starts again on
                        // the remainder from the character that did not fit.
                        pflAdjustName = pflAdjustName + pflName.Substring(0, pflCount) + "\n";
                        pflName = pflName.Substring(pflCount, pflName.Length - pflCount);
                        break;
                    }
                    // The width test comes first, so the whole remaining text is measured before
                    // it is judged to fit. If it fits, the outer loop ends. A short name like Pdf2
                    // fits at once and is returned unchanged.
                    if (pflCount == pflName.Length - 1)
                    {
                        pflIsBreak = true;
                        break;
                    }
                }
            }
            // Adds the last piece, which fits within the width, after any lines already broken
            // off.
            if (pflName.Length > 0)
            {
                pflAdjustName += pflName;
            }
            return pflAdjustName;
        }

    }
}
