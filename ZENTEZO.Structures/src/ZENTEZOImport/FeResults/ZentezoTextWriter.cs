/*
 * A StreamWriter opened on a file path whose FormatProvider getter returns null instead of the
 * base provider.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    public class ZentezoTextWriter : StreamWriter
    {
        /// <summary>
        /// The base StreamWriter constructor creates the file, or overwrites an existing one, and
        /// writes UTF-8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZentezoTextWriter(string path) : base(path)
        {
        }

        /// <summary>
        /// With a null provider, formatted writes of numbers fall back to the current culture.
        /// </summary>
        public override IFormatProvider FormatProvider
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }



    }
}
