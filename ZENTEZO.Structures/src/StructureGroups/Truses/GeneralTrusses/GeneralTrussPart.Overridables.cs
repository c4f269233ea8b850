using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    // Members the subclasses of GeneralTrussPart override (their overrides name them), declared here.
    public abstract partial class GeneralTrussPart
    {
        protected abstract ArrayFrame CreateArrayInner(Truss truss);

        protected abstract ArrayFrame CreateArrayInner(Truss2 truss);

    }
}
