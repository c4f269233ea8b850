/*
 * WPF converter that shows the bolt distances 175, 185 and 195 as resource labels and turns those
 * labels back into numbers; any other value passes through on the way out and is parsed on the way
 * back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZENTEZO.Editor.Connections.Converters
{
    public class BoltDistanceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // A match needs a boxed double, so a boxed float or int 175 fails Equals and is
            // returned as is.
            if (value.Equals(175.0))
            {
                return Resources.StringValid_175;
            }
            else if (value.Equals(185.0))
            {
                return Resources.StringValid_185;
            }
            else if (value.Equals(195.0))
            {
                return Resources.StringValid_195;
            }
            else
            {
                // For example, 180.0 is returned as the same boxed double.
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // Labels are compared before parsing, so the label for 185 yields 185.0 even though it
            // is not a number.
            if (value.Equals(Resources.StringValid_175))
            {
                return 175.0;
            }
            else if (value.Equals(Resources.StringValid_185))
            {
                return 185.0;
            }
            else if (value.Equals(Resources.StringValid_195))
            {
                return 195.0;
            }
            else
            {
                // Free text is parsed with the current culture. Text that neither matches a label
                // nor parses is rejected as a conversion failure.
                double d;
                // Text such as "200" becomes 200.0.
                if (double.TryParse((string)value, out d))
                    return d;
                else
                {
                    return DependencyProperty.UnsetValue;
                }
            }
        }
    }
}
