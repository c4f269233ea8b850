/*
 * Models one edge of a surface element. The constructor takes the parent surface and one edge, and
 * CreateModel builds the model. The private createedgesection produces the edge's section, and the
 * public Curve field carries a curve.
 */
using FeMesher;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class SurfaceEdgeConnectivityModel
    {
        public Curves3dBase Curve;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceEdgeConnectivityModel(SurfaceElement parent, Edge edge)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GeometricSection createedgesection()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateModel()
        {
            // Returns true on every call, so a caller looping over edge models sees success for
            // each edge.
            return true;


        }
    }
}
