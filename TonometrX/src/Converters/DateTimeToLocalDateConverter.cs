using System;
using System.Globalization;
using Xamarin.Forms;

namespace TonometrX.Converters
{
    public class DateTimeToLocalDateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stored dates come back Unspecified and already hold local time; only UTC is shifted.
            var date = (DateTime)value;
            return (date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date).ToString("g", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
