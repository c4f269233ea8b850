/*
 * Holds a plane point as two doubles, and its operators build new values. The many second names
 * (magnitude, Hypot, normalized, Distance, Interpolate) lead to Length, Normalize, DistanceTo and
 * Lerp. == and Equals compare exactly, while IsEqual allows 1e-9 per coordinate. The struct widens
 * from Vector2f and lifts into Vector3d at z = 0.
 */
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

        public double X { get => x; set => x = value; }
        public double Y { get => y; set => y = value; }
        public double Xvalue { get => x; set => x = value; }
        public double Yvalue { get => y; set => y = value; }

        /// <summary>The point in the z = 0 plane.</summary>
        public Vector3d ToVector3d => new Vector3d(x, y, 0);

        public double Length => Math.Sqrt(x * x + y * y);

        /// <summary>
        /// Divides each coordinate by Length without a check, so the zero vector comes out as (NaN,
        /// NaN); (3, 4) has length 5 and gives (0.6, 0.8).
        /// </summary>
        public Vector2d Normalize() {
            double l = Length;
            return new Vector2d(x / l, y / l);
        }

        public double magnitude => Length;
        public double Hypot() => Length;
        public Vector2d normalized() => Normalize();
        public static Vector2d Normalize(Vector2d v) => v.Normalize();

        public double DistanceTo(Vector2d p) => (this - p).Length;
        public double Distance(Vector2d p) => DistanceTo(p);
        /// <summary>
        /// A tolerant test, unlike ==: each coordinate may differ by under 1e-9, so (1, 2) and (1 +
        /// 5e-10, 2) are IsEqual but not ==.
        /// </summary>
        public bool IsEqual(Vector2d p) => Math.Abs(x - p.x) < 1e-9 && Math.Abs(y - p.y) < 1e-9;
        public bool IsNaN() => double.IsNaN(x) || double.IsNaN(y);
        public bool IsZero() => x == 0 && y == 0;

        /// <summary>Signed angle in radians that turns this direction onto v (counter-clockwise positive).</summary>
        public double GetAngleTo(Vector2d v) => Math.Atan2(x * v.y - y * v.x, x * v.x + y * v.y);

        /// <summary>v scaled to the given length.</summary>
        public static Vector2d ToLength(double length, Vector2d v) => v.Normalize() * length;
        public static Vector2d Interpolate(Vector2d a, Vector2d b, double t) => Lerp(a, b, t);
        /// <summary>
        /// Sums the points and divides by their count, so (0, 0) and (2, 4) give (1, 2); an empty
        /// array divides zero by zero and gives NaN coordinates.
        /// </summary>
        public static Vector2d Center(Vector2d[] points) {
            var s = Zero;
            foreach (var p in points) s += p;
            return s / points.Length;
        }

        public static double Dot(Vector2d a, Vector2d b) => a.x * b.x + a.y * b.y;

        /// <summary>
        /// Adds t times the step from a to b: t = 0 gives a, t = 1 gives b, and other t
        /// extrapolates. For example a = (0, 0), b = (4, 2), t = 0.25 gives (1, 0.5).
        /// </summary>
        public static Vector2d Lerp(Vector2d a, Vector2d b, double t) => a + (b - a) * t;

        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.x + b.x, a.y + b.y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.x - b.x, a.y - b.y);
        public static Vector2d operator -(Vector2d a) => new Vector2d(-a.x, -a.y);
        public static Vector2d operator *(Vector2d a, double d) => new Vector2d(a.x * d, a.y * d);
        public static Vector2d operator *(double d, Vector2d a) => new Vector2d(a.x * d, a.y * d);
        /// <summary>Componentwise product.</summary>
        public static Vector2d operator *(Vector2d a, Vector2d b) => new Vector2d(a.x * b.x, a.y * b.y);
        public static Vector2d operator /(Vector2d a, double d) => new Vector2d(a.x / d, a.y / d);
        public static bool operator ==(Vector2d a, Vector2d b) => a.x == b.x && a.y == b.y;
        public static bool operator !=(Vector2d a, Vector2d b) => !(a == b);

        public static explicit operator Vector2d(Vector2f v) => new Vector2d(v.x, v.y);

        public bool Equals(Vector2d other) => this == other;
        public override bool Equals(object obj) => obj is Vector2d v && this == v;
        /// <summary>
        /// Scaling y's hash by 397 keeps swapped pairs such as (1, 2) and (2, 1) from hashing
        /// alike, as a plain XOR would make them.
        /// </summary>
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() * 397);
        /// <summary>
        /// Concatenation formats each double with the current culture, so a decimal comma may
        /// appear; the ';' keeps the two fields apart.
        /// </summary>
        public override string ToString() => x + ";" + y;
    }
}
