/*
 * Static helpers that take a Structure and return arrays of frames, with a second frame array
 * passed back through an out parameter. As written, every public method sets that out array to
 * null and returns null, and the private section test answers true for any section. Each method is
 * marked NoInlining, so it stays a separate call.
 */
using System.Runtime.CompilerServices;

using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;

using SectionDesigner;

namespace ZENTEZO.Structures.DesingCodes
{
    public static class ContainerCreatorHelper
    {

        /// <summary>
        /// The isselectcoldform flag is not read, so the result is null whatever its value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Frame[] GetSteelDesigElements_Inner(Structure yapı, out Frame[] nondesignelements, bool isselectcoldform)
        {
           
            nondesignelements = null;
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Frame[] GetSteelDesigElements(Structure yapı, out Frame[] nondesignelements)
        {
           
            nondesignelements = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Frame[] GetSteelColdFormDesigElements(Structure yapı, out Frame[] nondesignelements)
        {
            
            nondesignelements = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsColdForm(GeometricSection sec)
        {
            return true;
        }


    }
}
