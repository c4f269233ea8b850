/*
 * Static entry point that receives an array of SteelFrameDesigner objects and walks each element
 * through a ForEach call; a separate private method takes a single designer.
 */
using BinarySaver;
using Designer;
using Designer.Steel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake.Enkesit
{
    public class EnKesitKosuluKontrol
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method, so it stays a separate frame in
        /// stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Calculate(SteelFrameDesigner[] framedesigners)
        {
            framedesigners.ForEach(it =>
            {

            });

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Kontrol(SteelFrameDesigner designer)
        {
        }
    }
}
