using System;
using System.IO;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.ZENTEZOImport.FeResults
{
    /// <summary>
    /// Zentezo formatında okuyup yazabilen yazı
    /// </summary>
    public class ZentezoTextWriter : StreamWriter
    {
        public ZentezoTextWriter(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Every read builds a new provider. Numbers written through this writer follow
        /// ZentezoFormatProvider.
        /// </summary>
        public override IFormatProvider FormatProvider { get { return new ZentezoFormatProvider(); } }
    }



}
