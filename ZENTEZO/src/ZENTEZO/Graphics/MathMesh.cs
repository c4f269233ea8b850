using System;

namespace ZENTEZO.Graphics {
    /// <summary>Mesh helpers for faces and textures.</summary>
    public static class MathMesh {
        /// <summary>Unit normal of the polygon (Newell's method, counter-clockwise front); false when the
        /// points span no area (too few or collinear).</summary>
        public static bool GetNormal(Vector3f[] points, out Vector3f normal) {
            double nx = 0, ny = 0, nz = 0;
            for (int i = 0; i < points.Length; i++) {
                var p = points[i];
                var q = points[(i + 1) % points.Length];
                nx += (double)(p.y - q.y) * (p.z + q.z);
                ny += (double)(p.z - q.z) * (p.x + q.x);
                nz += (double)(p.x - q.x) * (p.y + q.y);
            }
            double l = Math.Sqrt(nx * nx + ny * ny + nz * nz);
            if (l < 1e-12) {
                normal = Vector3f.Zero;
                return false;
            }
            normal = new Vector3f((float)(nx / l), (float)(ny / l), (float)(nz / l));
            return true;
        }

        /// <summary>Two unit axes lying in the plane of the normal: the first horizontal (global X on a
        /// horizontal face), the second completing a right-handed set with the normal.</summary>
        public static (Vector3f, Vector3f) CalculeAxisVector(Vector3f normal) {
            var n = normal.Normalize();
            var u = Vector3f.Cross(new Vector3f(0, 0, 1), n);
            u = u.Length < 1e-6f ? new Vector3f(1, 0, 0) : u.Normalize();
            return (u, Vector3f.Cross(n, u));
        }

        /// <summary>v turned by the rotation that carries the direction from onto the direction to.</summary>
        public static Vector3f RotateAroundAxis(Vector3f to, Vector3f from, Vector3f v) {
            Vector3d a = from.Normalize(), b = to.Normalize();
            var axis = a.Cross(b);
            double angle = a.Angle(b);
            if (axis.Length < 1e-9) {
                if (a.Dot(b) > 0) return v;
                axis = a.GetPerpendicular();
            }
            return (Vector3f)((Vector3d)v).Rotate(axis, angle);
        }

        public static float GetDistance(Vector3f a, Vector3f b) => Vector3f.Distance(a, b);
    }
}
