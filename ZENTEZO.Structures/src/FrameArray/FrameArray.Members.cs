using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.FrameArray
{
    public partial class LinearGraph
    {
        Vector3d start;
        Vector3d end;

        /// <summary>
        /// The points the graph runs through, in order.
        /// </summary>
        public Vector3d[] Points;

        public Vector3d Start => start;

        public Vector3d End => end;
    }

    /// <summary>
    /// Points marked while a graph is worked out, kept to be drawn in the view.
    /// </summary>
    public class Drawer
    {
        public static Drawer Default { get; } = new Drawer();

        public List<KeyValuePair<List<Vector3d>, int>> DrawingElements { get; } = new List<KeyValuePair<List<Vector3d>, int>>();

        public void AddDrawingElement(List<Vector3d> points, int size)
        {
            DrawingElements.Add(new KeyValuePair<List<Vector3d>, int>(points, size));
        }
    }

    /// <summary>
    /// The points of a curve as a cloud; indexed by a location, it gives the cloud's point nearest to it.
    /// </summary>
    public class PointCloud
    {
        readonly Vector3f[] points;

        public PointCloud(IEnumerable<Vector3d> points)
        {
            this.points = points.Select(p => new Vector3f((float)p.X, (float)p.Y, (float)p.Z)).ToArray();
        }

        public Vector3f this[Vector3d location] => points.OrderBy(p => location.DistanceTo(p.ToVector3d())).First();
    }

    public static class FrameArrayExtensions
    {
        extension(Curve curve)
        {
            public PointCloud PointCloud => new PointCloud(curve.Points);
        }

        extension(Vector3d vector)
        {
            public double magnitude => vector.Length;
        }

        public static Vector3d ToVector3d(this Vector3f p) => new Vector3d(p.X, p.Y, p.Z);

        /// <summary>
        /// A copy of the point at the given location.
        /// </summary>
        public static Vector3d Clone(this Vector3d point, Vector3d location) => location;
    }
}

namespace ZENTEZO.Structures.Materials
{
    /// <summary>
    /// The material chosen for a member.
    /// </summary>
    public class MaterialSelector
    {
        public MaterialSelector(FrameMaterial material)
        {
            Material = material;
        }

        public FrameMaterial Material { get; set; }
    }
}
