// Stand-in for the Poly2Tri polygon triangulation library (not served by any registry here).
// Only the members the program calls: a polygon of points with holes, its triangulation into
// Delaunay triangles (holes bridged into the outline, ear clipping, Steiner points inside split
// the triangles they lie in, then edge flips until every inner edge is locally Delaunay, the
// polygon's and holes' own edges kept), and each triangle's points and neighbours.
using System;
using System.Collections.Generic;

namespace Poly2Tri
{
    /// <summary>
    /// Triangulates a polygon given as point objects, with optional holes and inner points.
    /// Triangulate copies the outline and holes, turns the outline counter-clockwise and the holes
    /// clockwise, and records their sides as edges that may not be flipped. It then joins the holes
    /// into the outline, the hole reaching furthest right first, and cuts the merged outline into
    /// triangles by ear clipping. Steiner points split the triangles they fall in, and flips
    /// replace shared sides that fail the circle test. Sides and neighbours are matched by point
    /// object identity, not by coordinates, and the result replaces the polygon's Triangles.
    /// </summary>
    public class TriangulationPoint
    {
        public double X;
        public double Y;

        public TriangulationPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public override string ToString() => X + "," + Y;
    }

    public class PolygonPoint : TriangulationPoint
    {
        public PolygonPoint(double x, double y) : base(x, y)
        {
        }
    }

    /// <summary>Three items, reached as _0, _1, _2 or by index.</summary>
    public struct FixedArray3<T> where T : class
    {
        public T _0, _1, _2;

        public T this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return _0;
                    case 1: return _1;
                    case 2: return _2;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: _0 = value; break;
                    case 1: _1 = value; break;
                    case 2: _2 = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public int IndexOf(T value)
        {
            if (ReferenceEquals(_0, value)) return 0;
            if (ReferenceEquals(_1, value)) return 1;
            if (ReferenceEquals(_2, value)) return 2;
            return -1;
        }
    }

    /// <summary>A counter-clockwise triangle; Neighbors[i] lies across the edge opposite Points[i].</summary>
    public class DelaunayTriangle
    {
        public FixedArray3<TriangulationPoint> Points;
        public FixedArray3<DelaunayTriangle> Neighbors;

        public DelaunayTriangle(TriangulationPoint p1, TriangulationPoint p2, TriangulationPoint p3)
        {
            Points._0 = p1;
            Points._1 = p2;
            Points._2 = p3;
        }
    }

    public class Polygon
    {
        public IList<TriangulationPoint> Points { get; }
        public IList<DelaunayTriangle> Triangles { get; } = new List<DelaunayTriangle>();
        public IList<Polygon> Holes { get; } = new List<Polygon>();

        public Polygon(IList<PolygonPoint> points)
        {
            if (points.Count < 3)
                throw new ArgumentException("A polygon needs at least three points");
            Points = new List<TriangulationPoint>(points);
        }

        public IList<TriangulationPoint> SteinerPoints { get; } = new List<TriangulationPoint>();

        public void AddHole(Polygon hole)
        {
            Holes.Add(hole);
        }

        /// <summary>
        /// A point inside the polygon (off its holes) that is to be a corner of the triangles.
        /// </summary>
        public void AddSteinerPoint(TriangulationPoint point)
        {
            SteinerPoints.Add(point);
        }
    }

    public static class P2T
    {
        /// <summary>
        /// Poly2Tri itself triangulates with a sweep line and advancing front; this stub clips
        /// ears, inserts Steiner points and then flips edges. The flipping passes stop after a
        /// fixed number of rounds, so a triangulation that still needs flips can be returned.
        /// </summary>
        public static void Triangulate(Polygon polygon)
        {
            var pts = new List<TriangulationPoint>(polygon.Points);
            if (SignedArea(pts) < 0)
                pts.Reverse();

            var constrained = new HashSet<(TriangulationPoint, TriangulationPoint)>(new PairComparer());
            for (int i = 0; i < pts.Count; i++)
                constrained.Add(Key(pts[i], pts[(i + 1) % pts.Count]));
            var holes = new List<List<TriangulationPoint>>();
            foreach (var hole in polygon.Holes)
            {
                var h = new List<TriangulationPoint>(hole.Points);
                if (SignedArea(h) > 0)
                    h.Reverse();
                for (int i = 0; i < h.Count; i++)
                    constrained.Add(Key(h[i], h[(i + 1) % h.Count]));
                holes.Add(h);
            }
            holes.Sort((a, b) => MaxX(b).CompareTo(MaxX(a)));
            foreach (var h in holes)
                pts = Bridge(pts, h);

            var tris = EarClip(pts);

            LinkNeighbors(tris);
            foreach (var p in polygon.SteinerPoints)
                Insert(tris, p);
            FlipToDelaunay(tris, constrained);
            LinkNeighbors(tris);

            polygon.Triangles.Clear();
            foreach (var t in tris)
                polygon.Triangles.Add(t);
        }

        /// <summary>
        /// Splits the triangle p lies in into three, or, p on a side, the triangles on both sides
        /// of it into two each; p on a corner or outside is left out.
        /// </summary>
        static void Insert(List<DelaunayTriangle> tris, TriangulationPoint p)
        {
            foreach (var t in tris)
            {
                if (!InTriangle(p, t.Points._0, t.Points._1, t.Points._2))
                    continue;
                var sides = new List<int>();
                for (int i = 0; i < 3; i++)
                {
                    TriangulationPoint a = t.Points[(i + 1) % 3], b = t.Points[(i + 2) % 3];
                    if (Math.Abs(Orient(a, b, p)) <= 1e-9 * ((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y)))
                        sides.Add(i);
                }
                if (sides.Count > 1)
                    return;
                tris.Remove(t);
                if (sides.Count == 0)
                {
                    for (int i = 0; i < 3; i++)
                        tris.Add(new DelaunayTriangle(t.Points[i], t.Points[(i + 1) % 3], p));
                }
                else
                {
                    int side = sides[0];
                    TriangulationPoint c = t.Points[side], a = t.Points[(side + 1) % 3], b = t.Points[(side + 2) % 3];
                    tris.Add(new DelaunayTriangle(c, a, p));
                    tris.Add(new DelaunayTriangle(c, p, b));
                    var o = t.Neighbors[side];
                    if (o != null)
                    {
                        tris.Remove(o);
                        int j = 0;
                        while (ReferenceEquals(o.Points[j], a) || ReferenceEquals(o.Points[j], b)) j++;
                        tris.Add(new DelaunayTriangle(o.Points[j], b, p));
                        tris.Add(new DelaunayTriangle(o.Points[j], p, a));
                    }
                }
                LinkNeighbors(tris);
                return;
            }
        }

        static double SignedArea(IList<TriangulationPoint> pts)
        {
            double a = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                var p = pts[i];
                var q = pts[(i + 1) % pts.Count];
                a += p.X * q.Y - q.X * p.Y;
            }
            return a / 2;
        }

        static double MaxX(List<TriangulationPoint> ring)
        {
            double m = double.MinValue;
            foreach (var p in ring) m = Math.Max(m, p.X);
            return m;
        }

        /// <summary>
        /// Joins the clockwise hole into the counter-clockwise ring through a cut from the hole's
        /// rightmost point to a ring point it sees; the cut's two ends appear twice.
        /// </summary>
        static List<TriangulationPoint> Bridge(List<TriangulationPoint> ring, List<TriangulationPoint> hole)
        {
            int hi = 0;
            for (int i = 1; i < hole.Count; i++)
                if (hole[i].X > hole[hi].X) hi = i;
            var h = hole[hi];

            // nearest crossing of the ray from h towards +X with the ring
            double bestX = double.MaxValue;
            int bestEdge = -1;
            for (int i = 0; i < ring.Count; i++)
            {
                var a = ring[i];
                var b = ring[(i + 1) % ring.Count];
                if ((a.Y > h.Y) == (b.Y > h.Y) && a.Y != h.Y && b.Y != h.Y)
                    continue;
                if (a.Y == b.Y)
                    continue;
                double x = a.X + (h.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y);
                if (x >= h.X && x < bestX && Math.Min(a.Y, b.Y) <= h.Y && Math.Max(a.Y, b.Y) >= h.Y)
                {
                    bestX = x;
                    bestEdge = i;
                }
            }
            if (bestEdge < 0)
                throw new InvalidOperationException("Hole lies outside the polygon");
            var ea = ring[bestEdge];
            var eb = ring[(bestEdge + 1) % ring.Count];
            int mi = ea.X > eb.X ? bestEdge : (bestEdge + 1) % ring.Count;
            var m = ring[mi];
            var ip = new TriangulationPoint(bestX, h.Y);
            // a ring point inside triangle h-ip-m would block the cut: take the one with the
            // smallest angle to the ray
            double bestAngle = double.MaxValue;
            for (int i = 0; i < ring.Count; i++)
            {
                var p = ring[i];
                if (ReferenceEquals(p, m))
                    continue;
                bool inside = Orient(h, ip, m) > 0 ? InTriangle(p, h, ip, m) : InTriangle(p, h, m, ip);
                if (!inside)
                    continue;
                double angle = Math.Abs(Math.Atan2(p.Y - h.Y, p.X - h.X));
                if (angle < bestAngle)
                {
                    bestAngle = angle;
                    mi = i;
                }
            }
            m = ring[mi];

            var merged = new List<TriangulationPoint>();
            for (int i = 0; i <= mi; i++) merged.Add(ring[i]);
            for (int k = 0; k <= hole.Count; k++) merged.Add(hole[(hi + k) % hole.Count]);
            merged.Add(m);
            for (int i = mi + 1; i < ring.Count; i++) merged.Add(ring[i]);
            return merged;
        }

        static double Orient(TriangulationPoint a, TriangulationPoint b, TriangulationPoint c)
            => (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);

        static bool InTriangle(TriangulationPoint p, TriangulationPoint a, TriangulationPoint b, TriangulationPoint c)
            => Orient(a, b, p) >= 0 && Orient(b, c, p) >= 0 && Orient(c, a, p) >= 0;

        static List<DelaunayTriangle> EarClip(List<TriangulationPoint> ring)
        {
            var result = new List<DelaunayTriangle>();
            var v = new List<TriangulationPoint>(ring);
            int guard = 0;
            while (v.Count > 3 && guard < 10 * ring.Count * ring.Count)
            {
                guard++;
                bool clipped = false;
                for (int i = 0; i < v.Count; i++)
                {
                    var a = v[(i + v.Count - 1) % v.Count];
                    var b = v[i];
                    var c = v[(i + 1) % v.Count];
                    if (Orient(a, b, c) <= 0)
                        continue;
                    bool empty = true;
                    foreach (var p in v)
                    {
                        if (ReferenceEquals(p, a) || ReferenceEquals(p, b) || ReferenceEquals(p, c))
                            continue;
                        if (InTriangle(p, a, b, c)) { empty = false; break; }
                    }
                    if (!empty)
                        continue;
                    result.Add(new DelaunayTriangle(a, b, c));
                    v.RemoveAt(i);
                    clipped = true;
                    break;
                }
                if (!clipped)
                    throw new InvalidOperationException("Polygon is not simple; it cannot be triangulated");
            }
            if (v.Count == 3 && Orient(v[0], v[1], v[2]) > 0)
                result.Add(new DelaunayTriangle(v[0], v[1], v[2]));
            return result;
        }

        static (TriangulationPoint, TriangulationPoint) Key(TriangulationPoint a, TriangulationPoint b) => (a, b);

        class PairComparer : IEqualityComparer<(TriangulationPoint, TriangulationPoint)>
        {
            public bool Equals((TriangulationPoint, TriangulationPoint) x, (TriangulationPoint, TriangulationPoint) y)
                => (ReferenceEquals(x.Item1, y.Item1) && ReferenceEquals(x.Item2, y.Item2))
                || (ReferenceEquals(x.Item1, y.Item2) && ReferenceEquals(x.Item2, y.Item1));

            public int GetHashCode((TriangulationPoint, TriangulationPoint) obj)
                => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj.Item1)
                 ^ System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj.Item2);
        }

        static void LinkNeighbors(List<DelaunayTriangle> tris)
        {
            var edges = new Dictionary<(TriangulationPoint, TriangulationPoint), (DelaunayTriangle, int)>(new PairComparer());
            foreach (var t in tris)
            {
                t.Neighbors = default;
                for (int i = 0; i < 3; i++)
                {
                    var key = Key(t.Points[(i + 1) % 3], t.Points[(i + 2) % 3]);
                    if (edges.TryGetValue(key, out var other))
                    {
                        t.Neighbors[i] = other.Item1;
                        var n = other.Item1.Neighbors;
                        n[other.Item2] = t;
                        other.Item1.Neighbors = n;
                    }
                    else
                        edges[key] = (t, i);
                }
            }
        }

        /// <summary>
        /// Links the sides of the triangles round a flip again: a side shared within them links
        /// the two, another keeps its neighbour while that still holds the side, else has none.
        /// </summary>
        static void Relink(List<DelaunayTriangle> near)
        {
            bool Has(DelaunayTriangle x, TriangulationPoint p) => ReferenceEquals(x.Points._0, p) || ReferenceEquals(x.Points._1, p) || ReferenceEquals(x.Points._2, p);
            foreach (var x in near)
            {
                var n = x.Neighbors;
                for (int i = 0; i < 3; i++)
                {
                    TriangulationPoint a = x.Points[(i + 1) % 3], b = x.Points[(i + 2) % 3];
                    var found = near.Find(y => !ReferenceEquals(y, x) && Has(y, a) && Has(y, b));
                    if (found == null && n[i] != null && !near.Contains(n[i]) && Has(n[i], a) && Has(n[i], b))
                        found = n[i];
                    n[i] = found;
                }
                x.Neighbors = n;
            }
        }

        /// <summary>True when d lies inside the circle through the counter-clockwise a, b, c.</summary>
        static bool InCircle(TriangulationPoint a, TriangulationPoint b, TriangulationPoint c, TriangulationPoint d)
        {
            double ax = a.X - d.X, ay = a.Y - d.Y;
            double bx = b.X - d.X, by = b.Y - d.Y;
            double cx = c.X - d.X, cy = c.Y - d.Y;
            double det = (ax * ax + ay * ay) * (bx * cy - cx * by)
                       - (bx * bx + by * by) * (ax * cy - cx * ay)
                       + (cx * cx + cy * cy) * (ax * by - bx * ay);
            // four points on one circle (a rectangle's or a regular polygon's corners) give a det
            // of rounding size only: that is no reason to flip, else the two diagonals flip for ever
            double l = Math.Max(ax * ax + ay * ay, Math.Max(bx * bx + by * by, cx * cx + cy * cy));
            return det > 1e-10 * l * l;
        }

        static void FlipToDelaunay(List<DelaunayTriangle> tris, HashSet<(TriangulationPoint, TriangulationPoint)> constrained)
        {
            bool flipped = true;
            int guard = 0;
            while (flipped && guard++ < 100 * (tris.Count + 1))
            {
                flipped = false;
                foreach (var t in tris)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        var o = t.Neighbors[i];
                        if (o == null)
                            continue;
                        var p = t.Points[i];
                        var a = t.Points[(i + 1) % 3];
                        var b = t.Points[(i + 2) % 3];
                        if (constrained.Contains(Key(a, b)))
                            continue;
                        int j = 0;
                        while (ReferenceEquals(o.Points[j], a) || ReferenceEquals(o.Points[j], b)) j++;
                        var q = o.Points[j];
                        if (!InCircle(p, a, b, q))
                            continue;
                        // the quad p-a-q-b must be convex for the new diagonal p-q
                        if (Orient(p, a, q) <= 0 || Orient(p, q, b) <= 0)
                            continue;
                        var near = new List<DelaunayTriangle> { t, o };
                        for (int k = 0; k < 3; k++)
                            foreach (var n in new[] { t.Neighbors[k], o.Neighbors[k] })
                                if (n != null && !near.Contains(n))
                                    near.Add(n);
                        t.Points = new FixedArray3<TriangulationPoint> { _0 = p, _1 = a, _2 = q };
                        o.Points = new FixedArray3<TriangulationPoint> { _0 = p, _1 = q, _2 = b };
                        Relink(near);
                        flipped = true;
                    }
                }
            }
        }
    }
}
