using System;

namespace ZENTEZO.Graphics {
    /// <summary>An axis-aligned box given by its lowest and highest corners.</summary>
    [Serializable]
    public struct BoundingBoxD {
        public Vector3d Min;
        public Vector3d Max;

        public BoundingBoxD(Vector3d min, Vector3d max) {
            Min = min;
            Max = max;
        }

        /// <summary>An empty box (Min above Max), which any box or point added to it replaces.</summary>
        public static readonly BoundingBoxD CaughtAll = new BoundingBoxD(Vector3d.MaxValue, Vector3d.MinValue);

        /// <summary>The 12 edges of the box, each as its start and end point in turn (24 points): the
        /// four of the bottom face, the four of the top face, then the four upright ones.</summary>
        public Vector3d[] GetEdges() {
            var c = new Vector3d[8];
            for (int i = 0; i < 8; i++) {
                int k = i & 3;
                c[i] = new Vector3d(k == 1 || k == 2 ? Max.x : Min.x, k >= 2 ? Max.y : Min.y, i >= 4 ? Max.z : Min.z);
            }
            var e = new Vector3d[24];
            for (int i = 0; i < 4; i++) {
                e[2 * i] = c[i];
                e[2 * i + 1] = c[(i + 1) % 4];
                e[8 + 2 * i] = c[4 + i];
                e[8 + 2 * i + 1] = c[4 + (i + 1) % 4];
                e[16 + 2 * i] = c[i];
                e[16 + 2 * i + 1] = c[4 + i];
            }
            return e;
        }

        /// <summary>The box grown by d on every side.</summary>
        public BoundingBoxD OffSet(double d) => new BoundingBoxD(Min - d, Max + d);

        public static BoundingBoxD operator +(BoundingBoxD a, BoundingBoxD b) =>
            new BoundingBoxD(Vector3d.Minimal(new[] { a.Min, b.Min }), Vector3d.Maximal(new[] { a.Max, b.Max }));

        public static BoundingBoxD operator +(BoundingBoxD a, (double x, double y, double z) p) {
            var v = new Vector3d(p.x, p.y, p.z);
            return new BoundingBoxD(Vector3d.Minimal(new[] { a.Min, v }), Vector3d.Maximal(new[] { a.Max, v }));
        }
    }
}
