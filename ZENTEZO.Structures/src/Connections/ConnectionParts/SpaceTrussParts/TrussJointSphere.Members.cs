using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts
{
    public partial class TrussJointSphere
    {
        /// <summary>
        /// The parts seated on the sphere (the members' end shoes) and the points of their faces
        /// against it.
        /// </summary>
        public List<TrussSpherePart> UsingParts { get; } = new List<TrussSpherePart>();

        public IEnumerable<P3d> UsingPartsFaces => UsingParts.SelectMany(p => p.Top.PolyLine().Points);
    }

    /// <summary>
    /// A point of a sphere joint's geometry.
    /// </summary>
    public class P3d
    {
        public float X, Y, Z;

        public P3d(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3d ToVector() => new Vector3d(X, Y, Z);
    }

    /// <summary>
    /// A part seated on a sphere joint: its top face.
    /// </summary>
    public class TrussSpherePart
    {
        public TrussSphereFace Top { get; set; } = new TrussSphereFace();
    }

    public class TrussSphereFace
    {
        public List<P3d> Points { get; } = new List<P3d>();

        /// <summary>
        /// The face's outline.
        /// </summary>
        public TrussSphereFace PolyLine() => this;
    }

    /// <summary>
    /// The circle (sphere) through points: its centre as the points' centre.
    /// </summary>
    public class Arc3dTool
    {
        readonly List<P3d> points;

        public Arc3dTool(List<P3d> points)
        {
            this.points = points;
        }

        public Vector3d Center => points.Count == 0 ? Vector3d.Zero : new Vector3d(points.Average(p => p.X), points.Average(p => p.Y), points.Average(p => p.Z));
    }
}
