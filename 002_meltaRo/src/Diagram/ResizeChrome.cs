using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace meltaRo
{
    /// <summary>
    /// The frame a ResizeAdorner draws around a selected DesignerItem (its DataContext): a thumb at each corner
    /// resizes the item; the main window hears of it through DoElementSizeChanged.
    /// </summary>
    public class ResizeChrome : Grid
    {
        private const double ThumbSize = 7;

        public ResizeChrome()
        {
            Children.Add(new Border { BorderBrush = Brushes.DodgerBlue, BorderThickness = new Thickness(1), IsHitTestVisible = false });
            AddThumb(HorizontalAlignment.Left, VerticalAlignment.Top, Cursors.SizeNWSE);
            AddThumb(HorizontalAlignment.Right, VerticalAlignment.Top, Cursors.SizeNESW);
            AddThumb(HorizontalAlignment.Left, VerticalAlignment.Bottom, Cursors.SizeNESW);
            AddThumb(HorizontalAlignment.Right, VerticalAlignment.Bottom, Cursors.SizeNWSE);
        }

        private void AddThumb(HorizontalAlignment horizontal, VerticalAlignment vertical, Cursor cursor)
        {
            Thumb thumb = new Thumb
            {
                Width = ThumbSize,
                Height = ThumbSize,
                Margin = new Thickness(-ThumbSize / 2),
                HorizontalAlignment = horizontal,
                VerticalAlignment = vertical,
                Cursor = cursor
            };
            thumb.DragDelta += OnDragDelta;
            thumb.DragCompleted += OnDragCompleted;
            Children.Add(thumb);
        }

        private void OnDragDelta(object sender, DragDeltaEventArgs e)
        {
            DesignerItem item = DataContext as DesignerItem;
            Thumb thumb = (Thumb)sender;
            if (item == null)
            {
                return;
            }

            double width = double.IsNaN(item.Width) ? item.ActualWidth : item.Width;
            double height = double.IsNaN(item.Height) ? item.ActualHeight : item.Height;

            if (thumb.HorizontalAlignment == HorizontalAlignment.Left)
            {
                double change = System.Math.Min(e.HorizontalChange, width - item.MinWidth);
                Canvas.SetLeft(item, Canvas.GetLeft(item) + change);
                item.Width = width - change;
            }
            else
            {
                item.Width = System.Math.Max(width + e.HorizontalChange, item.MinWidth);
            }

            // with Keep aspect ratio (Options) the height follows the new width
            double verticalChange = e.VerticalChange;
            if (App.KeepAspectRatio && width > 0)
            {
                double grown = item.Width * height / width - height;
                verticalChange = thumb.VerticalAlignment == VerticalAlignment.Top ? -grown : grown;
            }

            if (thumb.VerticalAlignment == VerticalAlignment.Top)
            {
                double change = System.Math.Min(verticalChange, height - item.MinHeight);
                Canvas.SetTop(item, Canvas.GetTop(item) + change);
                item.Height = height - change;
            }
            else
            {
                item.Height = System.Math.Max(height + verticalChange, item.MinHeight);
            }
        }

        private void OnDragCompleted(object sender, DragCompletedEventArgs e)
        {
            DesignerItem item = DataContext as DesignerItem;
            if (item != null && item.Owner != null)
            {
                item.Owner.DoElementSizeChanged(item.ElementType, item.ElementID);
            }
        }
    }
}
