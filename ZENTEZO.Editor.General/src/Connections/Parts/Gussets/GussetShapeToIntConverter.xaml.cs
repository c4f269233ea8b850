/*
 * One-way converter from a MultiValueProperty holding a gusset shape to an int. Anything else
 * converts to null, and ConvertBack always returns null.
 */
using ZENTEZO.Structures.Usermakros;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    public class GussetShapeToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is MultiValueProperty mp)
            {
                // Only the first gusset's value is used. It is unboxed as double, so a boxed value
                // of another type throws, and then truncated toward zero, so 2.9 gives 2.
                return (int)(double)mp.PropertyValues[0].Value;
            }
            
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
