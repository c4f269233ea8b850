/*
 * One-way WPF value converter that turns an integer into a text showing two bolt distances
 * computed by BoltDistance.BoltDistanceBeamZ.
 */
using System;
using System.Windows.Data;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FixingAndFasteners;
using ZENTEZO.Structures.CompanyDefaults;
using ZENTEZO.Structures.FixingAndFasteners.Weld;
using ZENTEZO.Editor.Connections;

namespace ZENTEZO.Editor.Connections.Converters
{
    public class BoltDistanceConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int val;
            // Null, empty or non-integer input such as "12.5" fails the parse and yields "-". For
            // 12, the text reads (H1dis=x)-(H2dis=y), with x from BoltDistanceBeamZ(4,12) and y
            // from BoltDistanceBeamZ(60,12).
            if(int.TryParse(value?.ToString(),out val))

                    return $"(H1dis={BoltDistance.BoltDistanceBeamZ(4,val)})-(H2dis={BoltDistance.BoltDistanceBeamZ(60,val)})";


                return "-";

        }
       
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
