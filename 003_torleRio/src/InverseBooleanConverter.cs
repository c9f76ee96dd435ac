/*
 * Negates a bound Boolean, for one-way WPF bindings where a property should hold the opposite of
 * its source.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace torleRio
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Rejects any target type other than bool; a value that is not a bool makes the cast
            // below throw.
            if (targetType != (typeof(bool)))
            {
                throw new InvalidOperationException("The target must be a Boolean");
            }

            return !(bool)value;
        }

        #region IValueConverter Members

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
