using System;

namespace ZENTEZO.Graphics {
    /// <summary>Ray against triangle tests for picking.</summary>
    public static class TriangleIntersect {
        /// <summary>Point where the ray from start along dir meets triangle p1-p2-p3, or null. With
        /// twoSided false only the front (counter-clockwise) side counts.</summary>
        public static Vector3f? IntersectRay2(Vector3f start, Vector3f dir, Vector3f p1, Vector3f p2, Vector3f p3, bool twoSided) {
            if (!twoSided && Vector3f.Cross(p2 - p1, p3 - p1).Dot(dir) >= 0) return null;
            var ray = new Ray { Origin = start, Direction = dir };
            return ray.IntersecLineTriangle(p1, p2, p3, out var point, out _, out _) == float.MaxValue ? (Vector3f?)null : point;
        }
    }
}
