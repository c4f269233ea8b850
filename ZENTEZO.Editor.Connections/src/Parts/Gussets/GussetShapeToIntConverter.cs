/*
 * Converts between enum values and their integer form for WPF bindings. Any enum becomes an int.
 * An int goes back to the binding's enum target type. Every other value passes through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    public class GussetShapeToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Enum)
                return System.Convert.ToInt32(value, culture);
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int && targetType != null && targetType.IsEnum)
                return Enum.ToObject(targetType, value);
            return value;
        }
    }
}
