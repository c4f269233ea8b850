using System;
using System.Collections.Generic;
using System.Linq;
using Poly2Tri;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Groups
{
    public partial class ShellGroupForLoadDistrubituon
    {
        /// <summary>
        /// Points closer than this are one point of the triangulation.
        /// </summary>
        private const double duplicatetolerance = 1e-6;

        /// <summary>
        /// Plan rectangle (global X, Y) around the bound of the group.
        /// </summary>
        private RectangleF RestrainBoundingBoxArea
        {
            get
            {
                var p = Bound.Select(x => x.Position).ToArray();
                double minx = p.Min(x => x.x), miny = p.Min(x => x.y);
                return new RectangleF
                {
                    X = (float)minx,
                    Y = (float)miny,
                    Width = (float)(p.Max(x => x.x) - minx),
                    Height = (float)(p.Max(x => x.y) - miny)
                };
            }
        }

        /// <summary>
        /// The two points farthest from each other.
        /// </summary>
        private static void DisatnecAxis(IEnumerable<Vector3d> points, out Vector3d maxpoint1, out Vector3d maxpoint2)
        {
            var p = points.ToArray();
            maxpoint1 = maxpoint2 = p[0];
            double max = -1;
            for (int i = 0; i < p.Length; i++)
                for (int j = i + 1; j < p.Length; j++)
                {
                    var d = (p[i] - p[j]).LengthSquared;
                    if (d > max)
                    {
                        max = d;
                        maxpoint1 = p[i];
                        maxpoint2 = p[j];
                    }
                }
        }

        /// <summary>
        /// Triangulates the outline the points make in their plane. A point met again (holes are
        /// joined into the outline through repeated points) is kept once and listed in
        /// duplicates. The plane frame is origin (first point), v1 (towards the second point) and
        /// v2; each triangle point carries the label of its point.
        /// </summary>
        private static IEnumerable<DelaunayTriangle> DelaunayWithDuplicate(IEnumerable<Vector3d> points, object[] labels, out Vector3d origin, out Vector3d v1, out Vector3d v2, out List<Vector3d> duplicates)
        {
            var p = points.ToArray();
            origin = p[0];
            v1 = (p[1] - p[0]).Normalize();
            v2 = new PlaneD(p[0], p[1], p[2]).Normal.Cross(v1);
            duplicates = new List<Vector3d>();
            var outline = new List<PolygonPoint>();
            for (int i = 0; i < p.Length; i++)
            {
                var point = p[i];
                if (p.Take(i).Any(x => (x - point).Length < duplicatetolerance))
                {
                    duplicates.Add(point);
                    continue;
                }
                var d = point - origin;
                outline.Add(new LabelledPoint(d.Dot(v1), d.Dot(v2)) { LabelT = labels[i] });
            }
            var polygon = new Polygon(outline);
            P2T.Triangulate(polygon);
            return polygon.Triangles;
        }

        /// <summary>
        /// A triangulation point (x, y in the plane frame) back in global coordinates.
        /// </summary>
        private static Vector3d findpointfromtriv2(Vector3d point, Vector3d origin, Vector3d v1, Vector3d v2)
        {
            return origin + v1 * point.x + v2 * point.y;
        }

        /// <summary>
        /// A point given in the shell's local system (x, y) back in global coordinates.
        /// </summary>
        private static Vector3d findpointfromtriv2(Vector3d point, LocalCoordinateSystem axis)
        {
            return axis.X1 + axis.Vx * point.x + axis.Vy * point.y;
        }
    }

    /// <summary>
    /// Label a node carries into a triangulation, so that triangle points can be traced back to
    /// their nodes.
    /// </summary>
    public class Label
    {
        public object LabelT;
    }

    /// <summary>
    /// A triangulation point with the label of the node it stands for.
    /// </summary>
    public class LabelledPoint : PolygonPoint
    {
        public object LabelT;

        public LabelledPoint(double x, double y) : base(x, y)
        {
        }
    }

    public static class EnumerableMin
    {
        /// <summary>
        /// The item with the smallest value.
        /// </summary>
        public static T MinElement<T>(this IEnumerable<T> items, Func<T, double> value)
        {
            return items.OrderBy(value).First();
        }
    }
}
