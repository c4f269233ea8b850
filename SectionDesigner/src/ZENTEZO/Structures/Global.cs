using System;
using System.Collections.Generic;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Program-wide named properties (part names and the like) and small conversions the model's
    /// classes share.
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// The named properties; a name not set here stands for itself.
        /// </summary>
        public static readonly Dictionary<string, string> Properties = new Dictionary<string, string>();

        /// <summary>
        /// The value of the named property, or the name itself while it has none.
        /// </summary>
        public static string GetProperty(string name)
        {
            return Properties.TryGetValue(name, out var value) ? value : name;
        }

        /// <summary>
        /// Degrees to radians.
        /// </summary>
        public static double ConvertToRadian(double degree)
        {
            return degree * Math.PI / 180.0;
        }
    }
}
