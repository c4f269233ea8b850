using System;

namespace ZENTEZO.Graphics {
    /// <summary>A point or direction in the plane, in double precision.</summary>
    [Serializable]
    public struct Vector2d : IEquatable<Vector2d> {
        public double x;
        public double y;

        public Vector2d(double x, double y) {
            this.x = x;
            this.y = y;
        }

        public static readonly Vector2d Zero = new Vector2d(0, 0);

        public double Length => Math.Sqrt(x * x + y * y);

        public Vector2d Normalize() {
            double l = Length;
            return new Vector2d(x / l, y / l);
        }

        public double DistanceTo(Vector2d p) => (this - p).Length;

        public static double Dot(Vector2d a, Vector2d b) => a.x * b.x + a.y * b.y;

        public static Vector2d Lerp(Vector2d a, Vector2d b, double t) => a + (b - a) * t;

        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.x + b.x, a.y + b.y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.x - b.x, a.y - b.y);
        public static Vector2d operator -(Vector2d a) => new Vector2d(-a.x, -a.y);
        public static Vector2d operator *(Vector2d a, double d) => new Vector2d(a.x * d, a.y * d);
        public static Vector2d operator *(double d, Vector2d a) => new Vector2d(a.x * d, a.y * d);
        public static Vector2d operator /(Vector2d a, double d) => new Vector2d(a.x / d, a.y / d);
        public static bool operator ==(Vector2d a, Vector2d b) => a.x == b.x && a.y == b.y;
        public static bool operator !=(Vector2d a, Vector2d b) => !(a == b);

        public bool Equals(Vector2d other) => this == other;
        public override bool Equals(object obj) => obj is Vector2d v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() * 397);
        public override string ToString() => x + ";" + y;
    }
}
