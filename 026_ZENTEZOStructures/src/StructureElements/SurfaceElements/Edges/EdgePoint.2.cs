using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.RebardingPart;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// Every member of this point edge returns a fixed value or does nothing, whatever state the
    /// edge holds.
    /// </summary>
    public class EdgePoint: Edge
    {
        internal PointCurve PointCurve;
        internal EdgePoint()
        {            
        }
        /// <summary>
        /// The passed curve is not stored, so PointCurve stays null after this constructor too.
        /// </summary>
        public EdgePoint(PointCurve pocurve)
        {
        }
        /// <summary>
        /// A point edge always reports itself as closed.
        /// </summary>
        public override bool IsClose
        { get { return true; } }
        /// <summary>
        /// Both ends are the default vector, so start and end always coincide.
        /// </summary>
        public override Vector3d StartLocation => default;
        public override Vector3d EndLocation => default;

        public override Curves3dBase CreateCurve()
        {           
            return null;
        }

        /// <summary>
        /// Callers must handle a null point array from both overloads.
        /// </summary>
        public override Vector3d[] GetEdgePoints(MeshCreateInfo info)
        {
            return null;
        }

        public override Vector3d[] GetEdgePoints()
        {
            return null;
        }

        public override void GetPrroperty(Edge ed)
        {            
        }

        public override void MeshEdges(SurfaceElement stel)
        {            
        }

        public override void TransForm(CopyData data)
        {            
        }
    }
}
