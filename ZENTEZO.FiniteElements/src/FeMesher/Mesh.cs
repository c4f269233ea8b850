// FeMesher: the product's own mesher, written from what its callers in 021, ZENTEZO.Structures and ZENTEZO.Editor.General use.
using System;
using System.Collections.Generic;
using System.Linq;
using Poly2Tri;
using ZENTEZO.Graphics;

namespace FeMesher
{
    /// <summary>
    /// Triangle mesh of the plane region the segments bound: the loop of largest area is the
    /// outline, the other loops are its holes.
    /// </summary>
    public class Mesh
    {
        private readonly Vector2f[] points;
        private readonly Segment[] segments;

        public Mesh(Vector2f[] points, Segment[] segments)
        {
            this.points = points;
            this.segments = segments;
        }

        /// <summary>
        /// Constrained Delaunay triangulation of the region, refined by points at the centres of
        /// the triangles larger than the options' area limit until none is. The nodes are the
        /// given points in their order, then the added ones; a point given twice is one corner.
        /// </summary>
        public MeshResults Generate(ref MesherOptions options)
        {
            var same = points.Select(p => Array.IndexOf(points, p)).ToArray();
            var corners = points.Select(p => new PolygonPoint(p.X, p.Y)).ToArray();
            var next = new Dictionary<int, int>();
            foreach (var segment in segments.Where(s => same[s.I] != same[s.J]))
                next[same[segment.I]] = same[segment.J];
            var loops = new List<List<PolygonPoint>>();
            while (next.Count > 0)
            {
                var loop = new List<PolygonPoint>();
                for (var i = next.Keys.First(); next.TryGetValue(i, out var j); i = j)
                {
                    loop.Add(corners[i]);
                    next.Remove(i);
                }
                if (loop.Count > 2)
                    loops.Add(loop);
            }
            var outline = loops.OrderByDescending(l => Math.Abs(Area(l.ToArray()))).First();
            var limit = options.AreaLimit;
            var added = new List<TriangulationPoint>();
            Polygon polygon;
            while (true)
            {
                polygon = new Polygon(outline);
                foreach (var hole in loops.Where(l => l != outline))
                    polygon.AddHole(new Polygon(hole));
                foreach (var point in added)
                    polygon.AddSteinerPoint(point);
                P2T.Triangulate(polygon);
                var large = polygon.Triangles.Where(t => Area(t.Points._0, t.Points._1, t.Points._2) > limit).ToList();
                if (large.Count == 0)
                    break;
                added.AddRange(large.Select(t => new TriangulationPoint((t.Points._0.X + t.Points._1.X + t.Points._2.X) / 3, (t.Points._0.Y + t.Points._1.Y + t.Points._2.Y) / 3)));
            }
            var all = corners.Concat(added).ToList();
            return new MeshResults
            {
                Nodes = all.Select((p, i) => new Node(new[] { p.X, p.Y, 0 }, i)).ToArray(),
                Triangles = polygon.Triangles.Select(t => new[] { all.IndexOf(t.Points._0), all.IndexOf(t.Points._1), all.IndexOf(t.Points._2) }).ToArray()
            };
        }

        /// <summary>
        /// Signed area of the polygon of the points (positive counter-clockwise).
        /// </summary>
        private static double Area(params TriangulationPoint[] ring)
        {
            return ring.Select((p, i) => p.X * ring[(i + 1) % ring.Length].Y - ring[(i + 1) % ring.Length].X * p.Y).Sum() / 2;
        }
    }

    /// <summary>
    /// Settings of a Mesh's Generate.
    /// </summary>
    public class MesherOptions
    {
        /// <summary>
        /// The largest area a triangle may have.
        /// </summary>
        public double AreaLimit { get; private set; } = double.PositiveInfinity;

        public void SetAverageAreaLimit(double area)
        {
            AreaLimit = area;
        }
    }

    /// <summary>
    /// The mesh made: its nodes and its triangles as three node indices each, counter-clockwise.
    /// </summary>
    public class MeshResults
    {
        public Node[] Nodes { get; set; }

        public int[][] Triangles { get; set; }
    }
}
