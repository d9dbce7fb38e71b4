/*
 * Converts a flag to a text colour: true gives Red and false Black. The value must be a boxed
 * bool, because the cast throws on null or any other type.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TonometrX.Converters
{
    /// <summary>
    /// Shows a bad analysis in red.
    /// </summary>
    public class BadAnalyzeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (bool)value ? Color.Red : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
