/*
 * Holds a plane point as two floats with componentwise arithmetic, exact == and Equals, and a hash
 * that scales y by 397 to keep swapped pairs apart.
 */
using System;

namespace ZENTEZO.Graphics {
    /// <summary>A point or direction in the plane, in single precision (texture coordinates).</summary>
    [Serializable]
    public struct Vector2f : IEquatable<Vector2f> {
        public float x;
        public float y;

        public Vector2f(float x, float y) {
            this.x = x;
            this.y = y;
        }

        public float X { get => x; set => x = value; }
        public float Y { get => y; set => y = value; }

        /// <summary>
        /// The squares and their sum are taken in float, so components above about 1.8e19 overflow
        /// to infinity before the square root in double; the result is cast back to float.
        /// </summary>
        public float Length => (float)Math.Sqrt(x * x + y * y);

        public static Vector2f operator +(Vector2f a, Vector2f b) => new Vector2f(a.x + b.x, a.y + b.y);
        public static Vector2f operator -(Vector2f a, Vector2f b) => new Vector2f(a.x - b.x, a.y - b.y);
        public static Vector2f operator *(Vector2f a, float d) => new Vector2f(a.x * d, a.y * d);
        /// <summary>
        /// Division by 0 follows IEEE float rules: (1, 0) / 0 gives (infinity, NaN).
        /// </summary>
        public static Vector2f operator /(Vector2f a, float d) => new Vector2f(a.x / d, a.y / d);
        public static bool operator ==(Vector2f a, Vector2f b) => a.x == b.x && a.y == b.y;
        public static bool operator !=(Vector2f a, Vector2f b) => !(a == b);

        public bool Equals(Vector2f other) => this == other;
        public override bool Equals(object obj) => obj is Vector2f v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() * 397);
        public override string ToString() => x + ";" + y;
    }
}
