/*
 * A WPF value converter for chord point arrays. Both Convert and ConvertBack ignore all their
 * arguments and return null, so any binding that uses it receives null in either direction.
 */
namespace ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors
{
    using ZENTEZO.Editor.General;
    using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Converter for the property
    /// </summary>
    public class TrussChordPointArrayConverter : IValueConverter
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
