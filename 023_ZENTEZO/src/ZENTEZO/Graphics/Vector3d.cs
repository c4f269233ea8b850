using System;

namespace ZENTEZO.Graphics {
    /// <summary>A point or direction in 3D space, in double precision.</summary>
    [Serializable]
    public struct Vector3d : IEquatable<Vector3d> {
        public double x;
        public double y;
        public double z;

        public Vector3d(double x, double y, double z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static readonly Vector3d Zero = new Vector3d(0, 0, 0);
        public static readonly Vector3d XAxis = new Vector3d(1, 0, 0);
        public static readonly Vector3d YAxis = new Vector3d(0, 1, 0);
        public static readonly Vector3d ZAxis = new Vector3d(0, 0, 1);

        public double Length => Math.Sqrt(x * x + y * y + z * z);

        public Vector3d Normalize() {
            double l = Length;
            return new Vector3d(x / l, y / l, z / l);
        }

        public double DistanceTo(Vector3d p) => (this - p).Length;

        public double Dot(Vector3d v) => x * v.x + y * v.y + z * v.z;

        public Vector3d Cross(Vector3d v) => new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);

        public static double Dot(Vector3d a, Vector3d b) => a.Dot(b);

        public static Vector3d Cross(Vector3d a, Vector3d b) => a.Cross(b);

        public static Vector3d Lerp(Vector3d a, Vector3d b, double t) => a + (b - a) * t;

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.x, -a.y, -a.z);
        public static Vector3d operator *(Vector3d a, double d) => new Vector3d(a.x * d, a.y * d, a.z * d);
        public static Vector3d operator *(double d, Vector3d a) => new Vector3d(a.x * d, a.y * d, a.z * d);
        public static Vector3d operator /(Vector3d a, double d) => new Vector3d(a.x / d, a.y / d, a.z / d);
        public static bool operator ==(Vector3d a, Vector3d b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3d a, Vector3d b) => !(a == b);

        public bool Equals(Vector3d other) => this == other;
        public override bool Equals(object obj) => obj is Vector3d v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919);
        public override string ToString() => x + ";" + y + ";" + z;
    }
}
