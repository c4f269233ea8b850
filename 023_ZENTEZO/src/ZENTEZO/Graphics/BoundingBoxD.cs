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
