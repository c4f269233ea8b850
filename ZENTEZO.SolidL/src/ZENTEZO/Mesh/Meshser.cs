using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using System;
using System.Security.Cryptography;
using Poly2Tri;
namespace ZENTEZO.Mesh
{
    /// <summary>
    /// Pairs adjacent Poly2Tri triangles into four-point quads. stretchSum, reported for a
    /// candidate pair, sums how far the quad's four angles are from right angles (radians).
    /// </summary>
    public class QuadConverter
    {
        /// <summary>
        /// Convert the triangles of a polygon to Quads
        /// </summary>
        /// <param name="input">triangulated polygon</param>
        /// <remarks>
        /// Each triangle, in turn, is joined with the free neighbour that gives the squarest convex
        /// quad; a triangle left without one stays a triangle, given as a quad whose P4 is P3.
        /// Quads run counter-clockwise like the triangles.
        /// </remarks>
        public Quad[] Convert(Polygon input)
        {
            var used = new HashSet<Poly2Tri.DelaunayTriangle>();
            var quads = new List<Quad>();
            foreach (var trg in input.Triangles)
            {
                if (used.Contains(trg))
                    continue;
                Poly2Tri.DelaunayTriangle partner = null;
                Poly2Tri.TriangulationPoint[] best = null;
                double bestStretch = double.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    var other = trg.Neighbors[i];
                    if (other == null || used.Contains(other))
                        continue;
                    if (ConvertTriangleToQuad(trg, other, out double stretch, out var vertices) && stretch < bestStretch)
                    {
                        bestStretch = stretch;
                        best = vertices;
                        partner = other;
                    }
                }
                used.Add(trg);
                if (partner != null)
                {
                    used.Add(partner);
                    quads.Add(new Quad { P1 = best[0], P2 = best[1], P3 = best[2], P4 = best[3] });
                }
                else
                    quads.Add(new Quad { P1 = trg.Points._0, P2 = trg.Points._1, P3 = trg.Points._2, P4 = trg.Points._2 });
            }
            return quads.ToArray();
        }
        /// <summary>
        /// Try to fuse triangles to create quads
        /// </summary>
        /// <param name="trgL">Left Triangle</param>
        /// <param name="trgR">Right Triangle</param>
        /// <param name="stretchSum">SumOfAngles</param>
        /// <param name="vertices">point array of four points</param>
        bool ConvertTriangleToQuad(Poly2Tri.DelaunayTriangle trgL, Poly2Tri.DelaunayTriangle trgR ,out double stretchSum , out Poly2Tri.TriangulationPoint[] vertices)
        {
            // Out parameters must be assigned on every path. On a false result vertices is null,
            // so check the bool before reading it.
            stretchSum = 0;
            vertices = null;
            int i = trgL.Neighbors.IndexOf(trgR);
            if (i < 0)
                return false;
            var a = trgL.Points[(i + 1) % 3];
            var b = trgL.Points[(i + 2) % 3];
            Poly2Tri.TriangulationPoint far = null;
            for (int k = 0; k < 3; k++)
                if (!ReferenceEquals(trgR.Points[k], a) && !ReferenceEquals(trgR.Points[k], b))
                    far = trgR.Points[k];
            // trgL runs apex, a, b; the quad goes apex, a, far, b
            var quad = new[] { trgL.Points[i], a, far, b };
            for (int k = 0; k < 4; k++)
            {
                var p = quad[(k + 3) % 4];
                var q = quad[k];
                var r = quad[(k + 1) % 4];
                double ux = p.X - q.X, uy = p.Y - q.Y, vx = r.X - q.X, vy = r.Y - q.Y;
                // a corner turning clockwise makes the quad concave
                if ((q.X - p.X) * (r.Y - q.Y) - (q.Y - p.Y) * (r.X - q.X) <= 0)
                    return false;
                double angle = Math.Acos(Math.Max(-1, Math.Min(1, (ux * vx + uy * vy) / Math.Sqrt((ux * ux + uy * uy) * (vx * vx + vy * vy)))));
                stretchSum += Math.Abs(angle - Math.PI / 2);
            }
            vertices = quad;
            return true; }
    }

    /// <summary>
    /// Holds four Poly2Tri points by reference, so a change to one TriangulationPoint shows in
    /// every quad that shares it.
    /// </summary>
    public class Quad
    {
        /// <summary>
        /// Point 1 
        /// </summary>
        public Poly2Tri.TriangulationPoint P1 { get; set; }
        /// <summary>
        /// Point 2
        /// </summary>
        public Poly2Tri.TriangulationPoint P2 { get; set; }
        /// <summary>
        /// Point 3
        /// </summary>
        public Poly2Tri.TriangulationPoint P3 { get; set; }
        /// <summary>
        /// Point 4
        /// </summary>
        public Poly2Tri.TriangulationPoint P4 { get; set; }
    }
}
