using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Editor.Connections
{
    /// <summary>
    /// Converter for resolving a path to an image
    /// </summary>
    public class ConTypeToImage : IValueConverter
    {
        /// <summary>
        /// COnvert the image
        /// </summary>
        /// <param name="value">value object</param>
        /// <param name="targetType">typ of target</param>
        /// <param name="parameter">a parameter</param>
        /// <param name="culture">the cultrue</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value throws InvalidCastException. A null value matches no case and
            // returns null.
            string type = (string)value;
            switch (type)
            {
                case "Knee":
                    // A new BitmapImage is created on every call, so images are not shared between
                    // bindings.
                    return new BitmapImage(new Uri("Resources/todelete/kneebrace.png", UriKind.Relative));

                case "MomentFrame":
                    return new BitmapImage(new Uri("Resources/todelete/momframe.png", UriKind.Relative));
                case "RafterBeam":
                    return new BitmapImage(new Uri("Resources/todelete/beamottf.png", UriKind.Relative));
            }
            // An unknown type name gives null, so no image is shown.
            return null;
        }

        /// <summary>
        /// One-way only. An image cannot be turned back into a type name.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
