using System;
using System.Collections.Generic;

namespace ZENTEZO.Graphics {
    /// <summary>A point or direction in 3D space, in double precision.</summary>
    [Serializable]
    public struct Vector3d : IEquatable<Vector3d>, IComparable<Vector3d> {
        public double x;
        public double y;
        public double z;

        /// <summary>Tolerance under which two coordinates count as the same.</summary>
        const double Eps = 1e-9;

        public Vector3d(double x, double y, double z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3d(Vector3d v) : this(v.x, v.y, v.z) { }

        public Vector3d(Vector2d v, double z) : this(v.x, v.y, z) { }

        public Vector3d(double[] v) : this(v[0], v[1], v[2]) { }

        public static readonly Vector3d Zero = new Vector3d(0, 0, 0);
        public static readonly Vector3d ZeroVector = Zero;
        public static readonly Vector3d Zeros = Zero;
        public static readonly Vector3d Origin = Zero;
        public static readonly Vector3d XAxis = new Vector3d(1, 0, 0);
        public static readonly Vector3d YAxis = new Vector3d(0, 1, 0);
        public static readonly Vector3d ZAxis = new Vector3d(0, 0, 1);
        public static readonly Vector3d UnitX = XAxis;
        public static readonly Vector3d UnitY = YAxis;
        public static readonly Vector3d UnitZ = ZAxis;
        public static readonly Vector3d Xaxis = XAxis;
        public static readonly Vector3d Yaxis = YAxis;
        public static readonly Vector3d OrtVectorX = XAxis;
        public static readonly Vector3d OrtVectorY = YAxis;
        public static readonly Vector3d OrtVectorZ = ZAxis;
        public static readonly Vector3d UnitXVector = XAxis;
        public static readonly Vector3d UnitYVector = YAxis;
        public static readonly Vector3d UnitZVector = ZAxis;
        public static readonly Vector3d XVector = XAxis;
        public static readonly Vector3d VX = XAxis;
        /// <summary>The unit vector i (global X).</summary>
        public static readonly Vector3d I = XAxis;
        public static readonly Vector3d VectorZ = ZAxis;
        /// <summary>The horizontal reference direction (global X).</summary>
        public static readonly Vector3d Yatay = XAxis;
        public static readonly Vector3d NaN = new Vector3d(double.NaN, double.NaN, double.NaN);
        public static readonly Vector3d MaxValue = new Vector3d(double.MaxValue, double.MaxValue, double.MaxValue);
        public static readonly Vector3d MinValue = new Vector3d(double.MinValue, double.MinValue, double.MinValue);

        public double X { get => x; set => x = value; }
        public double Y { get => y; set => y = value; }
        public double Z { get => z; set => z = value; }

        public double this[int i] {
            get {
                switch (i) {
                    case 0: return x;
                    case 1: return y;
                    case 2: return z;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set {
                switch (i) {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    case 2: z = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public double Length => Math.Sqrt(x * x + y * y + z * z);
        public double LengthSquared => x * x + y * y + z * z;
        public double Norm => Length;
        public double norm => Length;
        public double R => Length;
        public double Lenght => Length;
        public double GetLength() => Length;

        /// <summary>
        /// The vector itself, as the callers that take a point as a vector write it.
        /// </summary>
        public Vector3d ToVerctor3d() => this;

        /// <summary>
        /// True when the vector lies on the X axis or on the Y axis (its other two components are 0).
        /// </summary>
        public bool IsOrthagonalXorY => z == 0 && (x == 0 || y == 0);

        public Vector3d Normalize() {
            double l = Length;
            return new Vector3d(x / l, y / l, z / l);
        }

        public Vector3d Normalized => Normalize();
        public Vector3d Unit => Normalize();
        public Vector3d Direction => Normalize();
        public Vector3d GetUnitVector() => Normalize();
        public Vector3d GetUnit() => Normalize();
        public Vector3d Unitize() => Normalize();
        public Vector3d normalize() => Normalize();
        public Vector3d normalised() => Normalize();
        public static Vector3d Normalize(Vector3d v) => v.Normalize();

        /// <summary>Unit vector, or fallback when this vector has no length.</summary>
        public Vector3d SafeNormalize(Vector3d fallback) => LengthSquared == 0 ? fallback : Normalize();

        public Vector3d Negated() => -this;
        public Vector3d Mul(double d) => this * d;
        public Vector3d Inverse => -this;
        public Vector3d Revert() => -this;
        public Vector3d Clone() => this;
        public double[] ToArray() => new[] { x, y, z };
        /// <summary>This point as a one-point array.</summary>
        public Vector3d[] MakeArray() => new[] { this };
        public Vector3f ToVector3f() => new Vector3f((float)x, (float)y, (float)z);
        public Vector2d ToXY => new Vector2d(x, y);
        /// <summary>The point as text: (x; y; z).</summary>
        public string ToStringInfo() => "(" + x + "; " + y + "; " + z + ")";

        public double Dot(Vector3d v) => x * v.x + y * v.y + z * v.z;
        public double dotProduct(Vector3d v) => Dot(v);
        public Vector3d Cross(Vector3d v) => new Vector3d(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        public Vector3d CrossProduct(Vector3d v) => Cross(v);
        public Vector3d cross(Vector3d v) => Cross(v);

        public static double Dot(Vector3d a, Vector3d b) => a.Dot(b);
        public static double Dot(ref Vector3d a, ref Vector3d b) => a.Dot(b);
        public static double DotProduct(Vector3d a, Vector3d b) => a.Dot(b);
        public static double DotPrduct(Vector3d a, Vector3d b) => a.Dot(b);
        public static Vector3d Cross(Vector3d a, Vector3d b) => a.Cross(b);
        public static Vector3d Cross(ref Vector3d a, ref Vector3d b) => a.Cross(b);
        public static Vector3d CrossProduct(Vector3d a, Vector3d b) => a.Cross(b);
        public static Vector3d CrosProduct(in Vector3d a, in Vector3d b) => a.Cross(b);
        public static Vector3d cross(Vector3d a, Vector3d b) => a.Cross(b);
        /// <summary>Unit normal of the plane spanned by a and b.</summary>
        public static Vector3d CreateCrossVector(Vector3d a, Vector3d b) => a.Cross(b).Normalize();

        public double DistanceTo(Vector3d p) => (this - p).Length;
        public double Distance(Vector3d p) => DistanceTo(p);
        public double DistanceFrom(Vector3d p) => DistanceTo(p);
        public double DistTo(Vector3d p) => DistanceTo(p);
        public double GetDistanceTo(Vector3d p) => DistanceTo(p);
        public double GetDistance(Vector3d p) => DistanceTo(p);
        public double Distanse(Vector3d p) => DistanceTo(p);
        public double DistanceSquaredTo(Vector3d p) => (this - p).LengthSquared;
        public static double Distance(Vector3d a, Vector3d b) => a.DistanceTo(b);

        public Vector3d Add(Vector3d v) => this + v;
        public Vector3d Plus(Vector3d v) => this + v;
        public Vector3d Divide(double d) => this / d;
        /// <summary>Copies with one coordinate increased by d.</summary>
        public Vector3d AddX(double d) => new Vector3d(x + d, y, z);
        public Vector3d AddY(double d) => new Vector3d(x, y + d, z);
        public Vector3d AddZ(double d) => new Vector3d(x, y, z + d);
        public Vector3d Subtract(Vector3d v) => this - v;
        public Vector3d Multiply(double d) => this * d;
        public Vector3d GetMultiply(double d) => this * d;
        public Vector3d Translate(Vector3d v) => this + v;
        public Vector3d Translate(double dx, double dy, double dz) => new Vector3d(x + dx, y + dy, z + dz);
        public Vector3d Offset(Vector3d v) => this + v;
        /// <summary>This point moved by step along u + v.</summary>
        public Vector3d MoveAsVector(Vector3d u, Vector3d v, double step) => this + (u + v) * step;

        /// <summary>Rounds each coordinate to the given number of decimals, in place, and returns the result.</summary>
        public Vector3d RoundToTheNearest(int digits) {
            x = Math.Round(x, digits);
            y = Math.Round(y, digits);
            z = Math.Round(z, digits);
            return this;
        }
        public Vector3d RoundToTheNearest2(int digits) => RoundToTheNearest(digits);
        public static Vector3d Subtract(Vector3d a, Vector3d b) => a - b;
        public static Vector3d Multiply(Vector3d v, double d) => v * d;

        /// <summary>Vector from this point to p.</summary>
        public Vector3d To(Vector3d p) => p - this;
        /// <summary>Unit vector from this point towards p.</summary>
        public Vector3d DirectionTo(Vector3d p) => (p - this).Normalize();
        public Vector3d UnitVectorTo(Vector3d p) => DirectionTo(p);
        public Vector3d directionV3d(Vector3d p) => DirectionTo(p);

        /// <summary>Mid point between this point and p.</summary>
        public Vector3d GetCenter(Vector3d p) => (this + p) / 2;
        public Vector3d GetAverage(Vector3d p) => GetCenter(p);
        public static Vector3d Mid(Vector3d a, Vector3d b) => (a + b) / 2;
        public static Vector3d CenterPoint(Vector3d[] points) {
            var s = Zero;
            foreach (var p in points) s += p;
            return s / points.Length;
        }

        /// <summary>Returns a copy with the z coordinate replaced.</summary>
        public Vector3d SetZ(double z) => new Vector3d(x, y, z);

        /// <summary>Angle to v in radians, 0..π.</summary>
        public double Angle(Vector3d v) {
            double d = Dot(v) / (Length * v.Length);
            return Math.Acos(Math.Max(-1, Math.Min(1, d)));
        }
        public double AngleTo(Vector3d v) => Angle(v);
        public double GetAngle(Vector3d v) => Angle(v);
        public static double Angle(Vector3d a, Vector3d b) => a.Angle(b);
        public static double AngleBetweenVectors(Vector3d a, Vector3d b) => a.Angle(b);

        public Vector3d Lerp(Vector3d to, double t) => this + (to - this) * t;
        public static Vector3d Lerp(Vector3d a, Vector3d b, double t) => a + (b - a) * t;
        /// <summary>Point at distance d from start towards end.</summary>
        public static Vector3d LineLock(Vector3d start, Vector3d end, double d) => start + (end - start).Normalize() * d;
        /// <summary>Returns replace when v is the same point as match, else v.</summary>
        public static Vector3d ApplyIfEqual(Vector3d v, Vector3d match, Vector3d replace) => v.IsEqual(match) ? replace : v;

        /// <summary>v in the frame of the three unit axes: its components along axes[0], axes[1], axes[2].</summary>
        public static Vector3d CoordinateChanger(Vector3d v, Vector3d[] axes) => new Vector3d(v.Dot(axes[0]), v.Dot(axes[1]), v.Dot(axes[2]));

        /// <summary>Component of a along b.</summary>
        public static Vector3d ProjectAOnB(Vector3d a, Vector3d b) => b * (a.Dot(b) / b.LengthSquared);
        public static Vector3d ProjectionPoint(Vector3d a, Vector3d b) => ProjectAOnB(a, b);

        public bool IsEqual(Vector3d v) => Math.Abs(x - v.x) < Eps && Math.Abs(y - v.y) < Eps && Math.Abs(z - v.z) < Eps;
        public bool IsEquals(Vector3d v) => IsEqual(v);
        public bool Similar(Vector3d v) => IsEqual(v);
        /// <summary>True when p is within 1e-6 of this point.</summary>
        public bool Near(Vector3d p) => DistanceTo(p) < 1e-6;
        public bool IsSame(Vector3d v, double tolerance) => DistanceTo(v) <= tolerance;
        public bool IsValid() => !(double.IsNaN(x) || double.IsNaN(y) || double.IsNaN(z) || double.IsInfinity(x) || double.IsInfinity(y) || double.IsInfinity(z));

        public bool IsColinearTo(Vector3d v) => Cross(v).Length <= Eps * Length * v.Length;
        public static bool AreParallel(Vector3d a, Vector3d b) => a.IsColinearTo(b);
        public static bool GetIsParallel(Vector3d a, Vector3d b) => a.IsColinearTo(b);
        public bool IsParallel(Vector3d b) => IsColinearTo(b);

        /// <summary>True when this point lies on the segment a-b (within a small tolerance when epsilon is set).</summary>
        public bool IsPointOnLine(Vector3d a, Vector3d b, bool epsilon = false) {
            double tol = epsilon ? 1e-6 : Eps;
            var ab = b - a;
            var ap = this - a;
            if (ab.Cross(ap).Length > tol * Math.Max(1, ab.Length)) return false;
            double t = ap.Dot(ab) / ab.LengthSquared;
            return t >= -tol && t <= 1 + tol;
        }

        /// <summary>True when this point lies on the segment a-b.</summary>
        public bool IsBetween(Vector3d a, Vector3d b) => IsPointOnLine(a, b, true);

        /// <summary>True when all points lie in one plane.</summary>
        public static bool IsPlanar(Vector3d[] points) {
            if (points.Length < 4) return true;
            Vector3d n = Zero;
            for (int i = 2; i < points.Length && n.Length < Eps; i++) n = (points[1] - points[0]).Cross(points[i] - points[0]);
            if (n.Length < Eps) return true;
            n = n.Normalize();
            foreach (var p in points) if (Math.Abs((p - points[0]).Dot(n)) > 1e-6) return false;
            return true;
        }

        /// <summary>A unit vector perpendicular to this one.</summary>
        public Vector3d GetPerpendicular() {
            var a = Math.Abs(x) <= Math.Abs(y) && Math.Abs(x) <= Math.Abs(z) ? XAxis : (Math.Abs(y) <= Math.Abs(z) ? YAxis : ZAxis);
            return Cross(a).Normalize();
        }
        public Vector3d GetVectorPrependicular() => GetPerpendicular();
        public Vector3d FindPerpendicular() => GetPerpendicular();
        /// <summary>Unit vector perpendicular to both this and v.</summary>
        public Vector3d getPerpendicularVectorWith(Vector3d v) => Cross(v).Normalize();

        /// <summary>Rotation by angle (radians) around axis through the origin (Rodrigues).</summary>
        public Vector3d Rotate(Vector3d axis, double angle) {
            var k = axis.Normalize();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            return this * c + k.Cross(this) * s + k * (k.Dot(this) * (1 - c));
        }
        public Vector3d RotateAxis(double angle, Vector3d axis) => Rotate(axis, angle);
        /// <summary>Rotates point p by angle (radians) around the axis through a1 and a2.</summary>
        public static Vector3d RotatePoint(Vector3d p, Vector3d a1, Vector3d a2, double angle) => a1 + (p - a1).Rotate(a2 - a1, angle);

        public Vector3d Transform(MatrixDG m) => m.Transform(this);
        public Vector3d TransformToWorld(MatrixDG m) => m.Transform(this);
        public static Vector3d Transform(Vector3d v, MatrixDG m) => m.Transform(v);
        public static Vector3d Transform(ref Vector3d v, MatrixDG m) => m.Transform(v);

        /// <summary>How far along v from p the plane through planepoint square to planenormal lies.</summary>
        public static double FindDistanceClosestPoint(Vector3d p, Vector3d v, Vector3d planepoint, Vector3d planenormal) => (planepoint - p).Dot(planenormal) / v.Dot(planenormal);

        /// <summary>Closest point of line a1-a2 to line b1-b2; null when the lines are parallel.</summary>
        public static Vector3d? FindIntersectionForLines(Vector3d a1, Vector3d a2, Vector3d b1, Vector3d b2) {
            var d1 = a2 - a1;
            var d2 = b2 - b1;
            var r = a1 - b1;
            double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), d = d1.Dot(r), e = d2.Dot(r);
            double den = a * c - b * b;
            if (Math.Abs(den) <= Eps * a * c) return null;
            double s = (b * e - c * d) / den;
            return a1 + d1 * s;
        }

        /// <summary>Möller–Trumbore ray/triangle test; t is the distance along dir in units of dir.</summary>
        public static bool RayTriangleIntersect(Vector3d orig, Vector3d dir, Vector3d v0, Vector3d v1, Vector3d v2, out double t) {
            t = 0;
            var e1 = v1 - v0;
            var e2 = v2 - v0;
            var p = dir.Cross(e2);
            double det = e1.Dot(p);
            if (Math.Abs(det) < Eps) return false;
            double inv = 1 / det;
            var tv = orig - v0;
            double u = tv.Dot(p) * inv;
            if (u < 0 || u > 1) return false;
            var q = tv.Cross(e1);
            double v = dir.Dot(q) * inv;
            if (v < 0 || u + v > 1) return false;
            t = e2.Dot(q) * inv;
            return true;
        }

        /// <summary>As RayTriangleIntersect, but only hits on the front face (counter-clockwise seen from the ray); t is null on a miss.</summary>
        public static bool RayTriangleIntersectCull(Vector3d orig, Vector3d dir, Vector3d v0, Vector3d v1, Vector3d v2, out double? t) {
            t = null;
            var e1 = v1 - v0;
            var e2 = v2 - v0;
            var p = dir.Cross(e2);
            double det = e1.Dot(p);
            if (det < Eps) return false;
            var tv = orig - v0;
            double u = tv.Dot(p);
            if (u < 0 || u > det) return false;
            var q = tv.Cross(e1);
            double v = dir.Dot(q);
            if (v < 0 || u + v > det) return false;
            t = e2.Dot(q) / det;
            return true;
        }

        /// <summary>Componentwise maximum / minimum of the points.</summary>
        public static Vector3d Maximal(IEnumerable<Vector3d> points) {
            var r = MinValue;
            foreach (var p in points) r = new Vector3d(Math.Max(r.x, p.x), Math.Max(r.y, p.y), Math.Max(r.z, p.z));
            return r;
        }
        public static Vector3d Minimal(IEnumerable<Vector3d> points) {
            var r = MaxValue;
            foreach (var p in points) r = new Vector3d(Math.Min(r.x, p.x), Math.Min(r.y, p.y), Math.Min(r.z, p.z));
            return r;
        }

        /// <summary>Orders by x, then y, then z.</summary>
        public int CompareTo(Vector3d v) {
            int c = x.CompareTo(v.x);
            if (c != 0) return c;
            c = y.CompareTo(v.y);
            return c != 0 ? c : z.CompareTo(v.z);
        }

        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3d operator +(Vector3d a, double d) => new Vector3d(a.x + d, a.y + d, a.z + d);
        public static Vector3d operator -(Vector3d a, double d) => new Vector3d(a.x - d, a.y - d, a.z - d);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.x, -a.y, -a.z);
        public static Vector3d operator *(Vector3d a, double d) => new Vector3d(a.x * d, a.y * d, a.z * d);
        /// <summary>The direction turned by the matrix (its translation left out).</summary>
        public static Vector3d operator *(Vector3d a, MatrixDG m) => m.Transform(a) - m.Transform(ZeroVector);
        /// <summary>The vector with its rounding noise dropped: components within 1e-9 of zero become zero.</summary>
        public static Vector3d GetTruevector(Vector3d v) => new Vector3d(Math.Abs(v.x) < 1e-9 ? 0 : v.x, Math.Abs(v.y) < 1e-9 ? 0 : v.y, Math.Abs(v.z) < 1e-9 ? 0 : v.z);
        public static Vector3d operator *(double d, Vector3d a) => new Vector3d(a.x * d, a.y * d, a.z * d);
        /// <summary>Dot product.</summary>
        public static double operator *(Vector3d a, Vector3d b) => a.Dot(b);
        /// <summary>Cross product.</summary>
        public static Vector3d operator ^(Vector3d a, Vector3d b) => a.Cross(b);
        public static Vector3d operator /(Vector3d a, double d) => new Vector3d(a.x / d, a.y / d, a.z / d);
        public static bool operator ==(Vector3d a, Vector3d b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3d a, Vector3d b) => !(a == b);

        public static explicit operator Vector3d(Vector2d v) => new Vector3d(v.x, v.y, 0);
        public static explicit operator Vector3d(double[] v) => new Vector3d(v);

        public bool Equals(Vector3d other) => this == other;
        public override bool Equals(object obj) => obj is Vector3d v && this == v;
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919);
        public override string ToString() => x + ";" + y + ";" + z;
        /// <summary>Foot of the perpendicular from point on the plane.</summary>
        public static Vector3d ProjectionPointPlane(Vector3d point, PlaneD plane) => plane.ClosestPointTo(point);
        /// <summary>Foot of the perpendicular from point on the (endless) line.</summary>
        public static Vector3d ProjectionPointLine(Vector3d point, RayD line) => line.ClosestPointTo(point);
        /// <summary>Where the (endless) line crosses the plane; the line's origin where it runs parallel to it.</summary>
        public static Vector3d Intersection(PlaneD plane, RayD line) {
            plane.IntersectLine(line.Origin, line.Origin + line.Direction, out var point);
            return point;
        }
    }
}
