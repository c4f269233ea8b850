/*
 * Converts an index into a bool that is true only for the value 13. As a side effect, it restyles
 * a set of resource dictionaries to match.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace ZENTEZO.Editor.General
{
    public class SelectedIndexToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert.ToInt32 turns a null value into 0, which gives false.
            int index = System.Convert.ToInt32(value);
            bool selected = index == 13;

            if (parameter != null)
            {
                // When the parameter is a collection of resource dictionaries, each non-null one
                // has its BorderColor entry replaced: one brush when selected, another otherwise.
                // Anything that looks up BorderColor from those dictionaries changes with the
                // result.
                var param = parameter as Collection<ResourceDictionary>;
                if (param != null)
                {
                    foreach (var v in param)
                        if (v != null)
                        {
                            if (selected == true)
                                v["BorderColor"] = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 41, 128, 185));
                            else v["BorderColor"] = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 186, 186, 184));
                        }
                }
            }
         
            return selected;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Passes the bool back unchanged rather than producing an index.
            return value;
        }
    }
}
