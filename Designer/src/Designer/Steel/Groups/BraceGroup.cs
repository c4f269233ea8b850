/*
 * Holds two SteelColumn references and one SteelBeam as public fields, which stay null until a
 * caller assigns them.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.Steel.Groups
{
    public class BraceGroup
    {
        public SteelColumn Column1, Column2;
        public SteelBeam Beam;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BraceGroup()
        {
        }
    }
}
