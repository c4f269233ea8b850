/*
 * Groups steel beam checks for the 2007 and 2018 earthquake rules. Each public method takes the
 * rules object for its year and an array of beams, and the Tasarim variants also take the frame
 * designers. All four public methods have empty bodies. The private helpers return fixed values:
 * KontrolGerekli and DugumMesnetli give true, and KirisUzunlugu gives 0.
 */
using Designer.Steel;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures;
using BinarySaver;
using ZENTEZO.Structures.FrameSections;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake
{
    /// <summary>
    /// Being internal and static, these checks are reached only from code in the same assembly.
    /// </summary>
    internal static class SteelBeamLbControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KirisKontrol2018(ZENTEZO.Structures.DesingCodes.Ts.TsEarthQuake2018 deprem, ZENTEZO.Structures.StructureElements.Frames.SteelBeam[] kirisler)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void KirisKontrol2007(ZENTEZO.Structures.DesingCodes.Ts.TsEarthQuake2007 deprem, ZENTEZO.Structures.StructureElements.Frames.SteelBeam[] kirisler)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TasarimKontrol2018(ZENTEZO.Structures.DesingCodes.Ts.TsEarthQuake2018 deprem, Designer.Steel.SteelFrameDesigner[] designers, ZENTEZO.Structures.StructureElements.Frames.SteelBeam[] kirisler)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TasarimKontrol2007(ZENTEZO.Structures.DesingCodes.Ts.TsEarthQuake2007 deprem, Designer.Steel.SteelFrameDesigner[] designers, ZENTEZO.Structures.StructureElements.Frames.SteelBeam[] kirisler)
        {
        }

        /// <summary>
        /// Gives true for every designer, so any filter built on it keeps them all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool KontrolGerekli(Designer.Steel.SteelFrameDesigner designer)
        {
            return true;
        }

        /// <summary>
        /// Takes the whole beam array and yields a single double, which is 0 for any input,
        /// including an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double KirisUzunlugu(ZENTEZO.Structures.StructureElements.Frames.SteelBeam[] kirisler)
        {
            return 0;
        }

        /// <summary>
        /// Gives true whatever the frame, node or baslangic flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool DugumMesnetli(ZENTEZO.Structures.StructureElements.Frames.Frame frame, ZENTEZO.Structures.NodeSt node, bool baslangic)
        {
            return true;
        }
    }
}
