using System;
using System.Globalization;
using Xamarin.Forms;

namespace DalbeBex.Converts
{
    /// <summary>
    /// An empty image URL gives the app's logo in its place.
    /// </summary>
    public class ImageIsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string url = value as string;
            return (ImageSource)(string.IsNullOrEmpty(url) ? "ic_LogoInicio.png" : url);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
