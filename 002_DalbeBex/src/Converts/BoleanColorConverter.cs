/*
 * Maps a bound value to a colour: only a bool that is true gives the fixed dark blue, and false,
 * null or any non-bool value gives gray. Converting back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DalbeBex.Converts
{
    /// <summary>
    /// True gives the pages' button colour, false gray.
    /// </summary>
    public class BoleanColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool activo && activo ? Color.FromHex("#002C5F") : Color.Gray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
