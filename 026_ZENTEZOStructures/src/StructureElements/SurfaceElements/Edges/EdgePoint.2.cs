using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// Every member of this point edge returns a fixed value or does nothing, whatever state the
    /// edge holds.
    /// </summary>
    public partial class EdgePoint: Edge
    {
        internal PointCurve PointCurve;
    }
}
