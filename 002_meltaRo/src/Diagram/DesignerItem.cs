using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace meltaRo
{
    /// <summary>
    /// An element on the page canvas: a click selects it, a drag moves it, the thumbs of its ResizeAdorner resize it.
    /// It tells the main window through DoSelectElement, DoElementPositionChanged and DoElementSizeChanged.
    /// </summary>
    public class DesignerItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(DesignerItem), new FrameworkPropertyMetadata(false, OnIsSelectedChanged));

        private ResizeAdorner resizeAdorner;
        private Point? dragStart;
        private bool moved;

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public ElementTypes ElementType { get; set; }

        public int ElementID { get; set; }

        public double RotateAngle { get; set; }

        internal MainWindow Owner
        {
            get { return Window.GetWindow(this) as MainWindow; }
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DesignerItem item = (DesignerItem)d;
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(item);
            if (layer == null)
            {
                return;
            }
            if ((bool)e.NewValue && item.resizeAdorner == null)
            {
                item.resizeAdorner = new ResizeAdorner(item);
                layer.Add(item.resizeAdorner);
            }
            else if (!(bool)e.NewValue && item.resizeAdorner != null)
            {
                layer.Remove(item.resizeAdorner);
                item.resizeAdorner = null;
            }
        }

        // A transparent face, so that the item is hit where its content is not hit-testable.
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
        }

        // The editor that has the keyboard focus (a property grid cell) takes what was typed before the selection changes.
        private void Select()
        {
            Keyboard.ClearFocus();
            DesignerCanvas canvas = Parent as DesignerCanvas;
            if (!IsSelected && canvas != null)
            {
                canvas.DeselectAll();
            }
            IsSelected = true;
            if (Owner != null)
            {
                Owner.DoSelectElement(ElementType, ElementID);
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            Select();
            dragStart = e.GetPosition(Parent as IInputElement);
            moved = false;
            CaptureMouse();
            e.Handled = true;
        }

        // A right click selects the item too, and goes no further (the canvas would select the page): the canvas's
        // context menu acts on the selected element.
        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonDown(e);

            Select();
            e.Handled = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart == null || !IsMouseCaptured)
            {
                return;
            }

            Point position = e.GetPosition(Parent as IInputElement);
            Vector delta = position - dragStart.Value;
            if (delta.X == 0 && delta.Y == 0)
            {
                return;
            }
            Canvas.SetLeft(this, Canvas.GetLeft(this) + delta.X);
            Canvas.SetTop(this, Canvas.GetTop(this) + delta.Y);
            dragStart = position;
            moved = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (dragStart == null)
            {
                return;
            }

            dragStart = null;
            ReleaseMouseCapture();
            if (moved && Owner != null)
            {
                Owner.DoElementPositionChanged(ElementType, ElementID);
            }
        }
    }
}
