/*
 * A Xamarin.Forms value converter whose Convert and ConvertBack both throw NotSupportedException,
 * so any binding that uses it fails when a value is converted.
 */
namespace GALBEFEN.Karate.Mobile.Shared.Converters
{
    using System;
    using Xamarin.Forms;

    public class FlagsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
