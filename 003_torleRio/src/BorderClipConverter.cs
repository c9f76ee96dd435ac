/*
 * Builds a rounded-rectangle clip geometry for a WPF multi-binding from a bound width, height and
 * CornerRadius. The wrong number or type of inputs yields UnsetValue so the binding falls back,
 * and a zero size yields an empty geometry. Otherwise it returns a frozen RectangleGeometry
 * covering the whole area, and conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace torleRio
{
    public class BorderClipConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double width, height;
            CornerRadius cornerRadius;

            // Expects exactly three values, in the order width, height, corner radius.
            if (values.Length != 3)
            {
                return DependencyProperty.UnsetValue;
            }

            // convert the incoming parameters to Doubles...
            if (!(values[0] is double))
            {
                return DependencyProperty.UnsetValue;
            }

            if (!(values[1] is double))
            {
                return DependencyProperty.UnsetValue;
            }

            if (!(values[2] is CornerRadius))
            {
                return DependencyProperty.UnsetValue;
            }

            width = (double)values[0];
            height = (double)values[1];
            cornerRadius = (CornerRadius)values[2];

            // test for real zeros, in case the initial tests
            // were executed before the window has rendered...
            if (width < double.Epsilon)
            {
                return Geometry.Empty;
            }

            if (height < double.Epsilon)
            {
                return Geometry.Empty;
            }

            // Uses the top-left radius as both the X and Y radius, so every corner is rounded
            // alike, e.g. a 100x40 area with TopLeft 5 clips to a 100x40 rectangle with 5-unit
            // corners.
            var rect = new RectangleGeometry(
                new Rect(0, 0, width, height),
                cornerRadius.TopLeft,
                cornerRadius.TopLeft);
            // Freezing makes the geometry immutable, so WPF can share it without tracking changes.
            rect.Freeze();
            return rect;
        }

        public object[] ConvertBack(
            object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
