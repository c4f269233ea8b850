/*
 * Groups frames for steel design. Frames come in through a params array, and story, node and
 * sway-imperfection calculations run over them. The connection test answers true for any element
 * set. The story calculation sets both of its out arrays to null, so callers get no stories or
 * nodes back from it.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Updaters;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Design
{
    public class FrameSystem
    {

        public bool[] ConnectedOtherElements;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add(params Frame[] fr)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Create()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void sortframes()
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void calculatenodeinfo()
        {


        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool is_otherconnectionexist(StructureElement[] testelements)
        {
            // Answers true for every element set, including an empty or null array, because the
            // argument is never read.
            return true;

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateStoryGroupNodes(out Story[] katlar, out NodeSt[] nodes)
        {
            // Both outputs are assigned null, so a caller must check katlar and nodes for null
            // before using them.
            katlar = null;
            nodes = null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateSwayImperfection(FiniteElements.Loads.LoadCases.LoadCase maincase,
            FiniteElements.Loads.LoadCases.LoadCaseStatic resultcase, double swayscale,
            FiniteElements.Loads.LoadCases.LoadCase directionload)
        {

        }

    }
}
