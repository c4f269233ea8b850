/*
 * A WPF value converter whose Convert and ConvertBack both return null for any input, so a target
 * bound through it gets null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ZENTEZO.Editor.General
{
    public class SheetingTypeToImageSourceConverter : IValueConverter
    {
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
