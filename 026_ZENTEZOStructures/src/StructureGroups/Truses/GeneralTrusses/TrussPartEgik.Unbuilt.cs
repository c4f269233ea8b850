using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameArray;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from TrussPartEgik.cs.
namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    partial class TrussPartEgik
    {
        protected override ArrayFrame CreateArrayInner(Truss2 truss)
        {
            return null;
        }

    }
}
