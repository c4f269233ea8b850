using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    // Members the subclasses of FrameResultBase override (their overrides name them), declared here.
    public abstract partial class FrameResultBase
    {
        public abstract SectionInfo SectionInfo { get; }
    }
}
