using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;

namespace ZENTEZO.Structures.Rendering
{
    /// <summary>
    /// A straight wire edge taken from a face's coedge: its plane, and the angles the wire turns
    /// through where it enters and leaves the edge.
    /// </summary>
    public class Line : EdgeLine
    {
        public PlaneD Plane;
        public double EnterAngle;
        public double ExitingAngle;

        public Line(double x1, double y1, double z1, double x2, double y2, double z2) : base(new Vector3d(x1, y1, z1), new Vector3d(x2, y2, z2))
        {
        }

        public Line(PlaneD plane, float x1, float y1, float z1, float x2, float y2, float z2, double enterangle, double exitingangle) : this(x1, y1, z1, x2, y2, z2)
        {
            (Plane, EnterAngle, ExitingAngle) = (plane, enterangle, exitingangle);
        }
    }
}
