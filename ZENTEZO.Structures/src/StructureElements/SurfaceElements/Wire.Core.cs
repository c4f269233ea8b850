using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class Wire
    {
        /// <summary>
        /// The first and last node of the wire (its first edge's start, its last edge's end).
        /// </summary>
        public NodeSt startnode => edges.FirstOrDefault()?.startnode;

        public NodeSt endnode => edges.LastOrDefault()?.endnode;

        /// <summary>
        /// Marks the edges to keep: from start on, an edge is kept when it is at least minlength
        /// long.
        /// </summary>
        static bool[] ClearNearstPoints(double minlength, bool[] keep, Edges.Edge[] edges, int start)
        {
            for (int i = start; i < edges.Length; i++)
            {
                keep[i] = edges[i].StartLocation.DistanceTo(edges[i].EndLocation) >= minlength;
            }
            return keep;
        }

        /// <summary>
        /// Drops the nodes connections inserted on the wire's edges.
        /// </summary>
        public void DeleteConnectivityInfo()
        {
            foreach (var edge in edges)
            {
                edge.MidNodes.Clear();
            }
        }



        /// <summary>
        /// Whether two sides of the outline that do not meet at a corner cross each other.
        /// </summary>
        public bool DoesIntersectWithSelf(double tolerance = 1e-6)
        {
            var p = GetPoints();
            int n = p.Length;
            for (int i = 0; i < n; i++)
            {
                for (int k = i + 1; k < n; k++)
                {
                    if (k == i + 1 || (i == 0 && k == n - 1))
                    {
                        continue;
                    }
                    if (SegmentDistance(p[i], p[(i + 1) % n], p[k], p[(k + 1) % n]) < tolerance)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        static double SegmentDistance(Vector3d a0, Vector3d a1, Vector3d b0, Vector3d b1)
        {
            var u = a1 - a0;
            var v = b1 - b0;
            var w = a0 - b0;
            double a = u.Dot(u), b = u.Dot(v), c = v.Dot(v), d = u.Dot(w), e = v.Dot(w);
            double den = a * c - b * b;
            double s = den > 1e-12 ? System.Math.Max(0, System.Math.Min(1, (b * e - c * d) / den)) : 0;
            double t = c > 1e-12 ? System.Math.Max(0, System.Math.Min(1, (a * s + e) / c)) : 0;
            s = a > 1e-12 ? System.Math.Max(0, System.Math.Min(1, (b * t - d) / a)) : 0;
            return (w + u * s - v * t).GetLength();
        }

        /// <summary>
        /// The outline moved outwards in its plane by the offset (inwards when negative), closed
        /// (the first point repeated at the end).
        /// </summary>
        public Vector3d[] CreateOfsetCurve(double ofset)
        {
            var p = GetPoints();
            int n = p.Length;
            if (n < 3)
            {
                return p.Concat(p.Take(1)).ToArray();
            }
            var normal = new Vector3d();
            for (int i = 0; i < n; i++)
            {
                normal += p[i].Cross(p[(i + 1) % n]);
            }
            normal = normal.Normalize();
            var ret = new Vector3d[n + 1];
            for (int i = 0; i < n; i++)
            {
                var prev = p[(i + n - 1) % n];
                var next = p[(i + 1) % n];
                var d1 = (p[i] - prev).Normalize().Cross(normal);
                var d2 = (next - p[i]).Normalize().Cross(normal);
                var bis = d1 + d2;
                double cos = bis.GetLength() / 2;
                ret[i] = cos > 1e-9 ? p[i] + bis.Normalize() * (ofset / cos) : p[i] + d1 * ofset;
            }
            ret[n] = ret[0];
            return ret;
        }
    }
}
