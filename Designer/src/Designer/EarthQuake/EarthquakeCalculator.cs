/*
 * Provides a static Calculate entry that takes an array of steel frame designers, plus a private
 * Initialize; both bodies are empty, so neither reads nor changes the designers.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using BinarySaver;
using ZENTEZO.Structures;
using Designer.Steel;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake
{
    public class EarthquakeCalculator
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Calculate(Designer.Steel.SteelFrameDesigner[] designers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Initialize()
        {
        }
    }
}
