using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ZENTEZOImport
{
    public class Converter
    {
        /// <summary>
        /// Parses a text value into a float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float ConvertFloat(string str)
        { return default; }
    }
}
