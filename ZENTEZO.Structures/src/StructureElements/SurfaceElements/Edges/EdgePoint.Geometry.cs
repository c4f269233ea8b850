using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// A point edge: its start and end nodes both stand at the one position the edge is made
    /// from.
    /// </summary>
    public partial class EdgePoint: Edge
    {
        internal PointCurve PointCurve;

        /// <summary>
        /// Puts the edge's start and end nodes on the first and last of the points.
        /// </summary>
        void CreateFromLine(Vector3d[] points)
        {
            startnode = new NodeSt(points[0]);
            endnode = new NodeSt(points[points.Length - 1]);
        }

        /// <summary>
        /// The edge draws itself: RegenerateBrep rebuilds its drawing.
        /// </summary>
        EdgePoint edgedrawer => this;

        void RegenerateBrep() => CreateEntity();
    }
}
