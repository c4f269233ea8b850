/*
 * Holds a static check over steel frame designers and a helper that reports a slenderness and its
 * limit through out parameters.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using Designer.Steel;
using SectionDesigner;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake
{
    internal class CaprazNarinlikKontrolü
    {
        /// <summary>
        /// NoInlining keeps each method as its own call frame, so it shows in stack traces and
        /// profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Kontrol(Designer.Steel.SteelFrameDesigner[] designers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void NarinlikHesapla(Designer.Steel.SteelFrameDesigner designer, out double narinlik, out double sinir)
        {
            // Out parameters must be assigned on every path, hence the zeros.
            narinlik = 0;
            sinir = 0;
        }
    }
}
