using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public partial class EdgeArc
    {
        /// <summary>
        /// Sets the arc through its start, end and middle points; V1 runs from the start to the
        /// middle point and V2 from there to the end.
        /// </summary>
        void Build(ref Vector3d start, ref Vector3d end, ref Vector3d mid)
        {
            Point1 = start;
            Point2 = end;
            Pmid = mid;
            V1 = mid - start;
            V2 = end - mid;
        }
    }
}
