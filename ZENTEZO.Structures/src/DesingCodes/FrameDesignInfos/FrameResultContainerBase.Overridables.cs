using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    // Members the subclasses of FrameResultContainerBase override (their overrides name them), declared here.
    public abstract partial class FrameResultContainerBase
    {
        public abstract FrameResultBase[] GetResults();

        public abstract void Calculate(LoadCombination[] combinations);

        public abstract void GetDesignInfos(out float[] locations, out float[] capacityratios);
    }
}
