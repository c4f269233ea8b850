using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// A base line along the member through Start (x, y in the section's plane; z along the
    /// member).
    /// </summary>
    public class LineGeometry
    {
        public LineGeometry(double x, double y, double z)
        {
            Start = new Vector3d(x, y, z);
        }

        public Vector3d Start { get; }
    }
}
