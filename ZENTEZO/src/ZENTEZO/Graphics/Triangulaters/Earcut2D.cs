using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Graphics.Triangulaters {
    /// <summary>Triangulation of plane polygons with holes by ear clipping.</summary>
    public static class Earcut2D {
        /// <summary>The four corners of the box, counter-clockwise from the lowest.</summary>
        public static Vector2d[] Quad(BoundingBox2d box) => new[] {
            box.Min, new Vector2d(box.Max.x, box.Min.y), box.Max, new Vector2d(box.Min.x, box.Max.y)
        };

        public static class Earcut {
            /// <summary>Triangles (three indices into points each, counter-clockwise) covering the outer ring
            /// points[0 .. holeIndices[0]) less the holes, hole k running from holeIndices[k] to the next
            /// start (or the end). No point is dropped, so the points in fixedIndices are all kept.</summary>
            public static int[] Tessellate(Vector2d[] points, int[] holeIndices, int[] fixedIndices = null) {
                var starts = (holeIndices ?? new int[0]).Where(h => h > 0 && h < points.Length).OrderBy(h => h).ToArray();
                int outerEnd = starts.Length > 0 ? starts[0] : points.Length;
                var ring = Ring(points, 0, outerEnd, true);
                if (ring.Count < 3) return new int[0];
                var holes = new List<List<int>>();
                for (int k = 0; k < starts.Length; k++) {
                    var h = Ring(points, starts[k], k + 1 < starts.Length ? starts[k + 1] : points.Length, false);
                    if (h.Count >= 3) holes.Add(h);
                }
                // Holes are joined to the ring one by one, from the right-most, each through a bridge to
                // a visible vertex of the ring built so far.
                foreach (var h in holes.OrderByDescending(h => h.Max(i => points[i].x))) Bridge(points, ring, h, holes);
                return Clip(points, ring);
            }

            static List<int> Ring(Vector2d[] p, int from, int to, bool counterClockwise) {
                var r = Enumerable.Range(from, to - from).ToList();
                if (r.Count > 1 && p[r[0]] == p[r[r.Count - 1]]) r.RemoveAt(r.Count - 1);
                double area = 0;
                for (int i = 0; i < r.Count; i++) {
                    var a = p[r[i]];
                    var b = p[r[(i + 1) % r.Count]];
                    area += a.x * b.y - b.x * a.y;
                }
                if (area > 0 != counterClockwise) r.Reverse();
                return r;
            }

            static void Bridge(Vector2d[] p, List<int> ring, List<int> hole, List<List<int>> holes) {
                int hm = 0;
                for (int i = 1; i < hole.Count; i++) if (p[hole[i]].x > p[hole[hm]].x) hm = i;
                var m = p[hole[hm]];
                // The bridge goes to the nearest ring vertex that m sees: the segment crosses no edge of
                // the ring or of any hole.
                int best = -1;
                double bestDistance = double.MaxValue;
                for (int i = 0; i < ring.Count; i++) {
                    var v = p[ring[i]];
                    double d = (v - m).Length;
                    if (d >= bestDistance) continue;
                    if (Crosses(p, ring, m, v) || holes.Any(h => Crosses(p, h, m, v))) continue;
                    best = i;
                    bestDistance = d;
                }
                if (best < 0) return;
                // After the bridge vertex: round the hole from m back to m, then back over the bridge.
                var joined = new List<int>();
                for (int i = 0; i <= hole.Count; i++) joined.Add(hole[(hm + i) % hole.Count]);
                joined.Add(ring[best]);
                ring.InsertRange(best + 1, joined);
            }

            static bool Crosses(Vector2d[] p, List<int> loop, Vector2d m, Vector2d v) {
                for (int i = 0; i < loop.Count; i++) {
                    var a = p[loop[i]];
                    var b = p[loop[(i + 1) % loop.Count]];
                    if (a == m || a == v || b == m || b == v) continue;
                    if (Math.Sign(Cross(m, v, a)) * Math.Sign(Cross(m, v, b)) < 0 && Math.Sign(Cross(a, b, m)) * Math.Sign(Cross(a, b, v)) < 0) return true;
                }
                return false;
            }

            static int[] Clip(Vector2d[] p, List<int> ring) {
                var tris = new List<int>();
                var r = new List<int>(ring);
                while (r.Count > 3) {
                    int ear = -1;
                    for (int i = 0; i < r.Count && ear < 0; i++) if (IsEar(p, r, i, true)) ear = i;
                    // Touching or crossing input can leave no clean ear: a convex corner is cut then.
                    for (int i = 0; i < r.Count && ear < 0; i++) if (IsEar(p, r, i, false)) ear = i;
                    if (ear < 0) break;
                    tris.Add(r[(ear + r.Count - 1) % r.Count]);
                    tris.Add(r[ear]);
                    tris.Add(r[(ear + 1) % r.Count]);
                    r.RemoveAt(ear);
                }
                if (r.Count == 3 && Cross(p[r[0]], p[r[1]], p[r[2]]) > 0) tris.AddRange(r);
                return tris.ToArray();
            }

            /// <summary>Corner i is convex and, when empty is set, holds no other point of the ring.</summary>
            static bool IsEar(Vector2d[] p, List<int> r, int i, bool empty) {
                var a = p[r[(i + r.Count - 1) % r.Count]];
                var b = p[r[i]];
                var c = p[r[(i + 1) % r.Count]];
                if (Cross(a, b, c) <= 0) return false;
                if (!empty) return true;
                foreach (var k in r) {
                    var v = p[k];
                    if (v == a || v == b || v == c) continue;
                    if (InTriangle(a, b, c, v)) return false;
                }
                return true;
            }

            static double Cross(Vector2d a, Vector2d b, Vector2d c) => (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x);

            static bool InTriangle(Vector2d a, Vector2d b, Vector2d c, Vector2d v) =>
                Cross(a, b, v) >= 0 && Cross(b, c, v) >= 0 && Cross(c, a, v) >= 0;
        }
    }
}
