/*
 * Declares a designer with a static Calculate that takes a SteelFrameDesigner and one
 * SteelFramePointResult, so no instance is needed to call it.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.Steel.AiscBases
{
    public class CastellatedSectionDesigner
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining Calculate into its callers, so it stays a
        /// separate stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Calculate(SteelFrameDesigner container, SteelFramePointResult castellatedres)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CastellatedSectionDesigner()
        {
        }
    }
}
