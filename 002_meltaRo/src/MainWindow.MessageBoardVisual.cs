/*
 * Builds the on-page visual for the most recently added message board entry and records it as a
 * page element. A border, with an optional drop shadow, wraps an InkCanvas whose background is a
 * picture, a solid colour or a gradient, and which holds a placeholder text block. This stack goes
 * into a DesignerItem placed on cvPage at the entry's stored position, size and rotation. Each
 * named part is registered on cvPage under a name ending in the board ID. The entry must already
 * be in MessageBoardList, because an empty list makes the index -1 and the indexer throws.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace meltaRo {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow {

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildMessageBoardItems() {
            // Only the last entry is built, so with three boards in the list r is 2.
            int r = (MessageBoardList.Count-1);

            Border border = new Border();
            // Every part's name ends with the board ID so each can be registered on cvPage, and a
            // repeated ID would make RegisterName throw.
            border.Name = "borderMessageBoard" + MessageBoardList[r].MessageBoardID;
            border.BorderBrush = new SolidColorBrush(MessageBoardList[r].BorderColor);
            border.BorderThickness = new Thickness(MessageBoardList[r].BorderThickness);
            border.CornerRadius = new CornerRadius(MessageBoardList[r].CornerRadius);
            border.Margin = new Thickness(MessageBoardList[r].BorderPadding);

            if(MessageBoardList[r].BorderShadowEnabled)
            {
                DropShadowEffect effect = new DropShadowEffect();
                effect.Color = MessageBoardList[r].BorderShadowColor;
                effect.Direction = MessageBoardList[r].BorderShadowDirection;
                effect.ShadowDepth = MessageBoardList[r].BorderShadowDepth;
                effect.Opacity = MessageBoardList[r].BorderShadowOpacity;
                effect.BlurRadius = MessageBoardList[r].BorderShadowBlurRadius;
                border.Effect = effect;
            }
            // With hit testing off on both the border and the canvas, neither of them takes mouse
            // hits on the board.
            border.IsHitTestVisible = false;

            InkCanvas ink = new InkCanvas();
            ink.Name = "inkCanvasMessageBoard" + MessageBoardList[r].MessageBoardID;

            switch(MessageBoardList[r].BackMode)
            {
                case ElementBackModes.Picture:
                    String ImgURL = App.ResourceFolder + /*220*/"\\picture\\" + MessageBoardList[r].PictureFileName;
                    if (File.Exists(ImgURL))
                    {
                        BitmapImage img1 = new BitmapImage();
                        img1.BeginInit();
                        // OnLoad reads the pixels during EndInit, so the file is not held open
                        // afterwards, and IgnoreImageCache stops a changed file at the same path
                        // from being served from the image cache.
                        img1.CacheOption = BitmapCacheOption.OnLoad;
                        img1.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        img1.UriSource = new Uri(ImgURL, UriKind.Absolute);
                        img1.EndInit();
                        ink.Background = new ImageBrush(img1);
                    }
                    else
                    {
                        // A missing picture file does not fail the build, and a fallback brush is
                        // shown instead.
                        ink.Background = GetMissingPictureBrush();
                    }
                    break;
                case ElementBackModes.SolidColor:
                    ink.Background = new SolidColorBrush(MessageBoardList[r].BackColor);
                    break;
                case ElementBackModes.GradientColor:
                    // The third argument is the gradient angle in degrees. A BackMode not named in
                    // this switch leaves the canvas background unset.
                    ink.Background = new LinearGradientBrush(MessageBoardList[r].GradientColor1, MessageBoardList[r].GradientColor2, 30);
                    break;
            }

            TextBlock tb = new TextBlock();
            string textName = /*222*/"textBlockMessageBoard" + MessageBoardList[r].MessageBoardID;
            tb.Name = textName;
            tb.Text = /*224*/"Message";
            tb.Foreground = GetBlackBrush();
            ink.Children.Add(tb);

            // The converter is fed the canvas's live size and the border's CornerRadius, so the
            // clip follows resizes and keeps the content inside the rounded corners.
            MultiBinding mb = new MultiBinding();
            mb.Converter = new torleRio.BorderClipConverter();
            mb.Bindings.Add(new Binding("ActualWidth"){ Source = ink });
            mb.Bindings.Add(new Binding("ActualHeight"){ Source = ink });
            mb.Bindings.Add(new Binding("CornerRadius"){ Source = border });
            mb.NotifyOnSourceUpdated = true;
            ink.SetBinding(UIElement.ClipProperty, mb);
            ink.IsHitTestVisible = false;

            border.Child = ink;

            DesignerItem boardItem = new DesignerItem();
            boardItem.Content = border;
            boardItem.Name = /*219*/"designerItemMessageBoard" + MessageBoardList[r].MessageBoardID;
            boardItem.ElementType = ElementTypes.MessageBoard;
            boardItem.ElementID = MessageBoardList[r].MessageBoardID;
            boardItem.Width = MessageBoardList[r].MessageBoardWidth;
            boardItem.Height = MessageBoardList[r].MessageBoardHeight;

            // A rotation transform is attached only for a non-zero angle, and RotateAngle on the
            // item gets the same value.
            if(MessageBoardList[r].Angle != 0){
                RotateTransform myRotateTransform = new RotateTransform();
                boardItem.RenderTransform = myRotateTransform;
                myRotateTransform.Angle = MessageBoardList[r].Angle;
                boardItem.RotateAngle = MessageBoardList[r].Angle;
            }

            cvPage.Children.Add(boardItem);
            cvPage.RegisterName(boardItem.Name, boardItem);
            cvPage.RegisterName(border.Name, border);
            cvPage.RegisterName(ink.Name, ink);
            cvPage.RegisterName(tb.Name, tb);

            Canvas.SetLeft(boardItem, MessageBoardList[r].MessageBoardLeft);
            Canvas.SetTop(boardItem, MessageBoardList[r].MessageBoardTop);
            // The z-index is the element count before the add below, so it matches the new
            // ElementZOrder; with four existing elements both are 4.
            Panel.SetZIndex(boardItem, ElementList.Count);
            CenterTextBlock(MessageBoardList[r].MessageBoardID);

            string itemText = MessageBoardList[r].MessageBoardName + " Board";
            // The list entry shows the board's name followed by " Board" and starts unselected.
            ElementList.Add(new DataClass.ElementData(){ ElementType = ElementTypes.MessageBoard, ElementZOrder = ElementList.Count, ElementID = MessageBoardList[r].MessageBoardID, ElementItemString = itemText, IsSelected = false });

            IsElementSelectionSuppressed = true;
        }
    }
}

#pragma warning restore 1591
