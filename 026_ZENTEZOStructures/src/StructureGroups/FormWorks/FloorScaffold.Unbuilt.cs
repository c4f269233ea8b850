using FeMesher;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

// Members of FloorScaffold that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from FloorScaffold.cs.
namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    public partial class FloorScaffold
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(FloorConcrete surfaceelement, DikmeTipi tip, float bottomlocation)
        {
            // Runs the full floor analysis and reinforcement sizing on the given floor, in this
            // order: prepare, analyze, then reinforce. It does not set SurfaceElement, so the
            // members below that read it stay null-dependent.
            ZENTEZO.Structures.Design.FloorAnalyzer floorAnalyzer = new ZENTEZO.Structures.Design.FloorAnalyzer();
            floorAnalyzer.Floor = surfaceelement;
            floorAnalyzer.PrepareAnalyzeModel();
            floorAnalyzer.Analyze();
            floorAnalyzer.CalculateReinforcement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateSimpleMethod()
        {
            // Uses the DikmeTipi property, not the tip given to the constructor.
            var calculatesimplemethod = new FloorScaffoldSimpleMethod(SurfaceElement, DikmeTipi);
            calculatesimplemethod.Calculate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calculate()
        {
            // Same work as CalculateSimpleMethod; the result stays inside the method object and is
            // not copied back onto this scaffold.
            var calculatesimplemethod = new FloorScaffoldSimpleMethod(SurfaceElement,DikmeTipi);
            calculatesimplemethod.Calculate();
        }

    }
}
namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    partial class FloorScaffold
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorScaffold(
            FloorConcrete surfaceelement, DikmeTipi tip, float bottomlocation)
        {
            // tip and bottomlocation go to Create, which never stores them, so DikmeTipi and
            // BottomLocation keep their defaults.
            Create(surfaceelement,tip,bottomlocation);
        }

    }
}
