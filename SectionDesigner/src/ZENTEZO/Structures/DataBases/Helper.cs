using System;
using System.Globalization;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DataBases
{
    public static class Helper
    {
        /// <summary>
        /// Commas become dots before an invariant-culture parse. A failed parse returns 0.
        /// </summary>
        public static float convert(string str)
        {
            float değer;
            string str2 = str.Replace(",", ".");
            float.TryParse(str2, NumberStyles.Float, CultureInfo.InvariantCulture, out değer);
            return değer;
        }
    }
}
