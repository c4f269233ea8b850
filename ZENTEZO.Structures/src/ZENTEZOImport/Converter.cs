using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    public class Converter
    {
        /// <summary>
        /// Parses a text value into a float, its decimal separator a dot or a comma whatever the
        /// machine's culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float ConvertFloat(string str)
        { return float.Parse(str.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture); }
    }
}
