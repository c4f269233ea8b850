using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads
{
    public class AutomaticStagedConstruction
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticStagedConstruction(Structure yapı)
        {
        }

        /// <summary>
        /// findfoundationelemetns and insidestory are private, so the staging steps can change here
        /// without touching any caller of Calculate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionsGroup[] Calculate()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        StructureElement[] findfoundationelemetns(StructureElement[] all)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        int insidestory(StructureElement element, Story[] katlar)
        {
            return default;
        }
    }
}
