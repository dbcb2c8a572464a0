using System;
using System.Globalization;
using System.Windows.Data;

namespace CatalogUI.Converters
{
    /// <summary>
    /// Binds a radio button or tile to an enum value: true when the value's name equals the
    /// converter parameter. Back, true gives the member the parameter names; false changes nothing.
    /// </summary>
    public class EnumBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == (string)parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? Enum.Parse(targetType, (string)parameter) : Binding.DoNothing;
        }
    }
}
