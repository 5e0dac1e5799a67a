using System;
using System.Globalization;
using Xamarin.Forms;

namespace DalbeBex.Converts
{
    /// <summary>
    /// Inverts a bool, so a view can show when a flag is off.
    /// </summary>
    public class BooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool valor && valor);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool valor && valor);
        }
    }
}
