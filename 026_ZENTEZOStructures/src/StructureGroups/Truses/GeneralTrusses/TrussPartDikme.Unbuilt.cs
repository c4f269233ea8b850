using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from TrussPartDikme.cs.
namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    partial class TrussPartDikme
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ArrayFrame CreateArrayInner(Truss2 truss)
        {
            return null;
        }

    }
}
