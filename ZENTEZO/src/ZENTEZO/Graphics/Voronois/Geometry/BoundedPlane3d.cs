using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics.Triangulaters;

namespace ZENTEZO.Graphics.Voronois.Geometry {
    /// <summary>A flat region in space bounded by a closed outline given piece by piece, and its
    /// triangulation.</summary>
    public class BoundedPlane3d {
        readonly List<Vector3d> outline = new List<Vector3d>();

        /// <summary>The points and triangles (three indices each) after Triangulate.</summary>
        public Mesh Triangulation;

        public class Mesh {
            public Vector3d[] Points;
            public int[] Indices;
        }

        /// <summary>Adds the segment start-end to the outline; with joinToLast its start is left out when
        /// it is the point the outline already ends at.</summary>
        public void AddSegment(Vector3d start, Vector3d end, bool joinToLast = false) {
            if (!(joinToLast && outline.Count > 0 && outline[outline.Count - 1].IsEqual(start))) outline.Add(start);
            outline.Add(end);
        }

        /// <summary>Adds the points of a polyline to the outline.</summary>
        public void AddSegments(Vector3d[] points) => outline.AddRange(points);

        /// <summary>Triangulates the outline in its own plane (ear clipping, no points added).</summary>
        public void Triangulate() {
            var pts = outline.ToList();
            if (pts.Count > 1 && pts[0].IsEqual(pts[pts.Count - 1])) pts.RemoveAt(pts.Count - 1);
            // The plane's normal by Newell's method; the outline goes to 2D in a frame on that plane.
            var n = Vector3d.Zero;
            for (int i = 0; i < pts.Count; i++) {
                var p = pts[i];
                var q = pts[(i + 1) % pts.Count];
                n += new Vector3d((p.y - q.y) * (p.z + q.z), (p.z - q.z) * (p.x + q.x), (p.x - q.x) * (p.y + q.y));
            }
            int[] indices = new int[0];
            if (pts.Count >= 3 && n.Length > 0) {
                n = n.Normalize();
                var u = n.GetPerpendicular();
                var v = n.Cross(u);
                var flat = pts.Select(p => new Vector2d((p - pts[0]).Dot(u), (p - pts[0]).Dot(v))).ToArray();
                indices = Earcut2D.Earcut.Tessellate(flat, null);
            }
            Triangulation = new Mesh { Points = pts.ToArray(), Indices = indices };
        }
    }
}
