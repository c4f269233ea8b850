using System;

namespace ZENTEZO.Graphics {
    /// <summary>A point or direction in 3D space, in single precision (vertex data).</summary>
    [Serializable]
    public struct Vector3f : IEquatable<Vector3f> {
        public float x;
        public float y;
        public float z;

        public Vector3f(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3f(Vector3d v) : this((float)v.x, (float)v.y, (float)v.z) { }

        public static readonly Vector3f Zero = new Vector3f(0, 0, 0);

        public float Length => (float)Math.Sqrt(x * x + y * y + z * z);

        public Vector3f Normalize() {
            float l = Length;
            return new Vector3f(x / l, y / l, z / l);
        }

        public float Dot(Vector3f v) => x * v.x + y * v.y + z * v.z;

        public static Vector3f Cross(Vector3f a, Vector3f b) => new Vector3f(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static Vector3f operator +(Vector3f a, Vector3f b) => new Vector3f(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3f operator -(Vector3f a, Vector3f b) => new Vector3f(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3f operator -(Vector3f a) => new Vector3f(-a.x, -a.y, -a.z);
        public static Vector3f operator *(Vector3f a, float d) => new Vector3f(a.x * d, a.y * d, a.z * d);
        public static Vector3f operator *(float d, Vector3f a) => new Vector3f(a.x * d, a.y * d, a.z * d);
        public static Vector3f operator /(Vector3f a, float d) => new Vector3f(a.x / d, a.y / d, a.z / d);
        public static bool operator ==(Vector3f a, Vector3f b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3f a, Vector3f b) => !(a == b);

        public static explicit operator Vector3f(Vector3d v) => new Vector3f(v);
        public static implicit operator Vector3d(Vector3f v) => new Vector3d(v.x, v.y, v.z);

        public bool Equals(Vector3f other) => this == other;
        public override bool Equals(object obj) => obj is Vector3f v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919);
        public override string ToString() => x + ";" + y + ";" + z;
    }
}
