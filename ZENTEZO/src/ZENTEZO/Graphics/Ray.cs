using System;

namespace ZENTEZO.Graphics {
    /// <summary>A pick ray in single precision: from Origin along Direction (t ≥ 0).</summary>
    [Serializable]
    public struct Ray {
        public Vector3f Origin;
        public Vector3f Direction;

        /// <summary>Closest points of the ray and the segment a-b: rayPoint on the ray, segmentPoint on
        /// the segment, distance between them. Returns the ray parameter of rayPoint.</summary>
        public float IntersecLineSegment(Vector3f a, Vector3f b, out Vector3f rayPoint, out Vector3f segmentPoint, out float distance) {
            var d1 = Direction;
            var d2 = b - a;
            var r = Origin - a;
            float a11 = d1.Dot(d1), e = d2.Dot(d2), f = d2.Dot(r), c = d1.Dot(r), bb = d1.Dot(d2);
            float t, s;
            if (e <= 1e-12f) {
                s = 0;
                t = Math.Max(0, -c / a11);
            } else {
                float den = a11 * e - bb * bb;
                t = den > 1e-12f * a11 * e ? Math.Max(0, (bb * f - c * e) / den) : 0;
                s = (bb * t + f) / e;
                if (s < 0) {
                    s = 0;
                    t = Math.Max(0, -c / a11);
                } else if (s > 1) {
                    s = 1;
                    t = Math.Max(0, (bb - c) / a11);
                }
            }
            rayPoint = Origin + d1 * t;
            segmentPoint = a + d2 * s;
            distance = Vector3f.Distance(rayPoint, segmentPoint);
            return t;
        }

        /// <summary>Ray parameter of the hit on triangle p0-p1-p2 (either side), with the hit point and its
        /// barycentric u (towards p1) and v (towards p2); float.MaxValue when the ray misses.</summary>
        public float IntersecLineTriangle(Vector3f p0, Vector3f p1, Vector3f p2, out Vector3f point, out float u, out float v) {
            point = Origin;
            u = v = 0;
            var e1 = p1 - p0;
            var e2 = p2 - p0;
            var pv = Vector3f.Cross(Direction, e2);
            float det = e1.Dot(pv);
            if (Math.Abs(det) < 1e-12f) return float.MaxValue;
            float inv = 1 / det;
            var tv = Origin - p0;
            float uu = tv.Dot(pv) * inv;
            if (uu < 0 || uu > 1) return float.MaxValue;
            var qv = Vector3f.Cross(tv, e1);
            float vv = Direction.Dot(qv) * inv;
            if (vv < 0 || uu + vv > 1) return float.MaxValue;
            float t = e2.Dot(qv) * inv;
            if (t < 0) return float.MaxValue;
            u = uu;
            v = vv;
            point = Origin + Direction * t;
            return t;
        }

        /// <summary>Ray parameter where the ray enters the sphere (0 when it starts inside); null when it misses.</summary>
        public float? Intersects(BoundingSphere sphere) {
            var m = (Vector3d)Origin - sphere.Center;
            Vector3d d = Direction;
            double a = d.Dot(d), b = m.Dot(d), c = m.Dot(m) - sphere.Radius * sphere.Radius;
            if (c <= 0) return 0;
            if (b > 0) return null;
            double disc = b * b - a * c;
            if (disc < 0) return null;
            return (float)((-b - Math.Sqrt(disc)) / a);
        }
    }
}
