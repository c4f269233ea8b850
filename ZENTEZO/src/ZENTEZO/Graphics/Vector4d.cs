using System;

namespace ZENTEZO.Graphics {
    /// <summary>A homogeneous point (x, y, z, w) or a matrix row, in double precision.</summary>
    [Serializable]
    public struct Vector4d {
        public double x;
        public double y;
        public double z;
        public double w;

        public Vector4d(double x, double y, double z, double w) {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public Vector4d(Vector3d v, double w) : this(v.x, v.y, v.z, w) { }

        internal double Dot(Vector4d v) => x * v.x + y * v.y + z * v.z + w * v.w;

        internal double this[int i] => i == 0 ? x : i == 1 ? y : i == 2 ? z : w;
    }
}
