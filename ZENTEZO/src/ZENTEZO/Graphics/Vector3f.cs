/*
 * Holds a 3D point as three floats for vertex data, with float arithmetic, a cross product and
 * triangle normals. It widens implicitly to Vector3d, so any Vector3d method accepts it. It
 * narrows back only through the explicit cast, which rounds each coordinate to float. The matrix
 * transforms hand the point to MatrixDG and cast the result back to float.
 */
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

        /// <summary>
        /// Each (float) cast rounds to the nearest float, so a value such as 0.1 is not kept
        /// exactly, and magnitudes past float range become infinity.
        /// </summary>
        public Vector3f(Vector3d v) : this((float)v.x, (float)v.y, (float)v.z) { }

        public static readonly Vector3f Zero = new Vector3f(0, 0, 0);

        public float X { get => x; set => x = value; }
        public float Y { get => y; set => y = value; }
        public float Z { get => z; set => z = value; }

        public float Length => (float)Math.Sqrt(x * x + y * y + z * z);

        /// <summary>
        /// There is no zero check, so a zero vector gives 0/0 and thus NaN in all three
        /// coordinates.
        /// </summary>
        public Vector3f Normalize() {
            float l = Length;
            return new Vector3f(x / l, y / l, z / l);
        }

        public Vector3f Inverted() => -this;
        public Vector3f Ofset(Vector3f v) => this + v;
        /// <summary>
        /// The point is transformed by MatrixDG, and the result is narrowed to float by the
        /// explicit conversion.
        /// </summary>
        public Vector3f TransformMatrix(MatrixDG m) => (Vector3f)m.Transform(this);
        /// <summary>The point moved by the transform m (rotation and translation).</summary>
        public Vector3f ApplyOffset(MatrixDG m) => TransformMatrix(m);
        /// <summary>(x, y, z, 1)·m for a 4 × 4 array m, rows first (see MatrixDG.ToMatrix3d).</summary>
        public Vector3f ApplyTransformWithTranslate(double[,] m) => new Vector3f(
            (float)(x * m[0, 0] + y * m[1, 0] + z * m[2, 0] + m[3, 0]),
            (float)(x * m[0, 1] + y * m[1, 1] + z * m[2, 1] + m[3, 1]),
            (float)(x * m[0, 2] + y * m[1, 2] + z * m[2, 2] + m[3, 2]));

        public float Dot(Vector3f v) => x * v.x + y * v.y + z * v.z;

        public static float Distance(Vector3f a, Vector3f b) => (a - b).Length;
        /// <summary>Vector from a to b.</summary>
        public static Vector3f Vector(Vector3f a, Vector3f b) => b - a;
        /// <summary>Unit normal of triangle p1-p2-p3 (counter-clockwise front).</summary>
        public static Vector3f CalculatetriangleNormal(Vector3f p1, Vector3f p2, Vector3f p3) => Cross(p2 - p1, p3 - p1).Normalize();
        /// <summary>Places local point p in the frame (v1, v2, v3) at origin: result = origin + p.x·v1 + p.y·v2 + p.z·v3.</summary>
        public static void Transform(ref Vector3f p, ref Vector3f v1, ref Vector3f v2, ref Vector3f v3, Vector3f origin, out Vector3f result) {
            // Adds to the origin each axis scaled by its local coordinate: p = (2, 1, 0), v1 = (1,
            // 0, 0), v2 = (0, 0, 1) and origin (10, 0, 0) give (12, 0, 1).
            result = origin + v1 * p.x + v2 * p.y + v3 * p.z;
        }

        /// <summary>
        /// Right-handed: Cross((1, 0, 0), (0, 1, 0)) is (0, 0, 1). Swapping the arguments flips the
        /// sign, which flips the triangle normal.
        /// </summary>
        public static Vector3f Cross(Vector3f a, Vector3f b) => new Vector3f(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        public static Vector3f operator +(Vector3f a, Vector3f b) => new Vector3f(a.x + b.x, a.y + b.y, a.z + b.z);
        /// <summary>a moved by b in its x-y plane.</summary>
        public static Vector3f operator +(Vector3f a, Vector2f b) => new Vector3f(a.x + b.x, a.y + b.y, a.z);
        public static Vector3f operator -(Vector3f a, Vector3f b) => new Vector3f(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3f operator -(Vector3f a) => new Vector3f(-a.x, -a.y, -a.z);
        public static Vector3f operator *(Vector3f a, float d) => new Vector3f(a.x * d, a.y * d, a.z * d);
        public static Vector3f operator *(float d, Vector3f a) => new Vector3f(a.x * d, a.y * d, a.z * d);
        public static Vector3f operator /(Vector3f a, float d) => new Vector3f(a.x / d, a.y / d, a.z / d);
        public static bool operator ==(Vector3f a, Vector3f b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3f a, Vector3f b) => !(a == b);

        public static explicit operator Vector3f(Vector3d v) => new Vector3f(v);
        /// <summary>
        /// Widening is exact, so going from Vector3f to Vector3d and back gives the same floats;
        /// going the other way loses the digits a float cannot hold.
        /// </summary>
        public static implicit operator Vector3d(Vector3f v) => new Vector3d(v.x, v.y, v.z);

        public bool Equals(Vector3f other) => this == other;
        public override bool Equals(object obj) => obj is Vector3f v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919);
        public override string ToString() => x + ";" + y + ";" + z;
    }
}
