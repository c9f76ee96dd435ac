/*
 * Builds the WPF visual for the newest message board and records it as a page element. It reads
 * every setting through the GetMessageBoard accessors from the last MessageBoardList entry, so the
 * board must be appended before RebuildPageElements runs. The visual is an InkCanvas inside a
 * Border inside a ContentControl, placed on cvPage with DPI-scaled size and position, and each
 * layer's name is registered there. OnInkStrokeCollected later uses the id stored in the canvas
 * Tag to find the same board again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using torleRio.DataClass;

namespace torleRio
{
    /// <summary>
    /// frmPage.xaml 的交互逻辑
    /// </summary>
    public partial class frmPage : Window
    {
        /// <summary>
        /// 画板
        /// </summary>
        private void RebuildPageElements()
        {
            // Only the last entry is built, so each call handles one newly added board; an empty
            // list gives index -1.
            var i = MessageBoardList.Count - 1;

            //边框
            Border b = new Border();
            b.SetValue(FrameworkElement.NameProperty, "MsgBorder" + GetMessageBoardId(MessageBoardList[i]).ToString());
            b.BorderBrush = new SolidColorBrush(GetMessageBoardBorderColor(MessageBoardList[i]));
            b.BorderThickness = new Thickness(GetMessageBoardBorderThickness(MessageBoardList[i]));
            b.CornerRadius = new CornerRadius(GetMessageBoardCornerRadius(MessageBoardList[i]));
            b.Padding = new Thickness(GetMessageBoardDataBorderPadding(MessageBoardList[i]));

            // The shadow is attached only when enabled; otherwise the border has no Effect.
            if (GetMessageBoardDataBorderShadowEnabled(MessageBoardList[i]))
            {
                DropShadowEffect myDropShadow = new DropShadowEffect();
                myDropShadow.BlurRadius = GetMessageBoardBorderShadowBlurRadius(MessageBoardList[i]);
                myDropShadow.ShadowDepth = GetMessageBoardBorderShadowDepth(MessageBoardList[i]);
                myDropShadow.Direction = GetMessageBoardBorderShadowDirection(MessageBoardList[i]);
                myDropShadow.Color = GetMessageBoardDataBorderShadowColor(MessageBoardList[i]);
                myDropShadow.Opacity = GetMessageBoardBorderShadowOpacity(MessageBoardList[i]);

                b.Effect = myDropShadow;
            }

            //画布
            InkCanvas c = new InkCanvas();
            c.SetValue(FrameworkElement.NameProperty, "MsgBoard" + GetMessageBoardId(MessageBoardList[i]).ToString());
            c.Tag = GetMessageBoardId(MessageBoardList[i]);
            c.UseCustomCursor = true;
            c.Cursor = GetPenCursor();
            // Ink size is divided by the DPI factors like all other sizes, e.g. width 5 with a
            // factor of 1.25 gives 4.
            c.DefaultDrawingAttributes.Width = GetMessageBoardDataInkWidth(MessageBoardList[i]) / App.DpiWidthFactor;
            c.DefaultDrawingAttributes.Height = GetMessageBoardDataInkWidth(MessageBoardList[i]) / App.DpiHeightFactor;
            c.DefaultDrawingAttributes.Color = GetMessageBoardInkColor(MessageBoardList[i]);

            //画笔背景色
            if (GetMessageBoardDataBackMode(MessageBoardList[i]) == ElementBackModes.SingleColor)
            {
                c.Background = new SolidColorBrush(GetMessageBoardBackColor(MessageBoardList[i]));
            }
            //画笔渐变色
            else if (GetMessageBoardDataBackMode(MessageBoardList[i]) == ElementBackModes.GradientColor)
            {
                // The third argument is the gradient angle, 30 degrees.
                c.Background = new LinearGradientBrush(
                GetMessageBoardGradientColor1(MessageBoardList[i]), GetMessageBoardDataGradientColor2(MessageBoardList[i]), 30);
            }
            //画笔背景图片
            else if (GetMessageBoardDataBackMode(MessageBoardList[i]) == ElementBackModes.Picture)
            {
                // The path is the resource folder, then the text GetLocalizedText returns for that
                // id, then the board's file name.
                string sImgPath = App.ResourceFolder + GetLocalizedText(65918) + GetMessageBoardPictureFileName(MessageBoardList[i]);

                if (File.Exists(sImgPath))
                {
                    var biSet = new BitmapImage();
                    biSet.BeginInit();
                    // OnLoad decodes the whole file during EndInit, so the file is not kept open
                    // afterwards. IgnoreImageCache makes a changed file at the same path load
                    // again.
                    biSet.CacheOption = BitmapCacheOption.OnLoad;
                    biSet.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    biSet.UriSource = new Uri(sImgPath, UriKind.Absolute);
                    biSet.EndInit();
                    c.Background = new ImageBrush(biSet);
                }
                else
                {
                    // A missing picture falls back to the brush from GetWhiteBrush instead of
                    // failing.
                    c.Background = (Brush)GetWhiteBrush();
                }
            }

            // Each collected stroke is routed to OnInkStrokeCollected, which finds this board
            // through the Tag set above.
            c.StrokeCollected += new InkCanvasStrokeCollectedEventHandler(this.OnInkStrokeCollected);

            // The clip is recomputed from the canvas's actual size plus a Border property, so it
            // follows layout changes.
            MultiBinding b1 = new MultiBinding();
            b1.Converter = new BorderClipConverter();
            b1.Bindings.Add(new Binding("ActualWidth") { Source = c });
            b1.Bindings.Add(new Binding("ActualHeight") { Source = c });
            b1.Bindings.Add(new Binding(GetLocalizedText(858)) { Source = b });
            b1.NotifyOnSourceUpdated = true;

            c.SetBinding(UIElement.ClipProperty, b1);

            // The canvas must be the border's child before the border is set as the control's
            // content.
            b.Child = c;

            ContentControl ctl = new ContentControl();
            ctl.SnapsToDevicePixels = true;
            // A centred origin makes the rotation below pivot around the middle of the board.
            ctl.RenderTransformOrigin = new Point(0.5, 0.5);
            ctl.Content = b;
            ctl.SetValue(FrameworkElement.NameProperty, "MsgBorderClip" + GetMessageBoardId(MessageBoardList[i]).ToString());//设置剪切元素名称
            ctl.Width = GetMessageBoardWidth(MessageBoardList[i]) / App.DpiWidthFactor;
            ctl.Height = GetMessageBoardHeight(MessageBoardList[i]) / App.DpiHeightFactor;

            // A zero angle leaves RenderTransform unset.
            if (GetMessageBoardAngle(MessageBoardList[i]) != 0)
            {
                RotateTransform rt = new RotateTransform();
                ctl.RenderTransform = rt;
                rt.Angle = GetMessageBoardAngle(MessageBoardList[i]);
            }
            cvPage.Children.Add(ctl);
            // RegisterName throws if a name is already registered in this scope, so board ids must
            // be unique on the page.
            cvPage.RegisterName(ctl.Name, ctl);
            cvPage.RegisterName(b.Name, b);
            cvPage.RegisterName(c.Name, c);

            Canvas.SetLeft(ctl, GetMessageBoardLeft(MessageBoardList[i]) / App.DpiWidthFactor);
            Canvas.SetTop(ctl, GetMessageBoardTop(MessageBoardList[i]) / App.DpiHeightFactor);
            // Every board starts at z-index 0.
            Panel.SetZIndex(ctl, 0);

            string sName = (string)GetMessageBoardDataName(MessageBoardList[i]);

            ElementData element = new ElementData();
            SetElementType(element, ElementTypes.MessageBoard);
            // The z-order is the list count before adding, giving consecutive zero-based values.
            SetElementZOrder(element, this.ElementList.Count);
            SetElementId(element, GetMessageBoardId(MessageBoardList[i]));
            SetElementItemString(element, sName);
            SetElementIsSelected(element, false);
            ElementList.Add(element);
        }

        private void OnInkStrokeCollected(object sender, InkCanvasStrokeCollectedEventArgs e)
        {
            int n;

            // The Tag holds the int id set at creation; it is turned into text and parsed back
            // into a number.
            var txt = (sender as System.Windows.Controls.InkCanvas).Tag.ToString();
            n = FindMessageBoardIndex(Convert.ToInt32(txt));
            // Any new stroke on a board empties that board's UndoStrokes collection.
            MessageBoardList[n].UndoStrokes.Clear();
        }

    }
}
