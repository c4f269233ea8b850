using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Length units of the model (millimetres).
    /// </summary>
    public static class Units
    {
        public const float mm = 1f;
    }

    /// <summary>
    /// A local axis system: origin and three unit axes.
    /// </summary>
    public class LocalAxes
    {
        public Vector3d Origin;
        public Vector3d X, Y, Z;

        public LocalAxes(Vector3d origin, Vector3d x, Vector3d y, Vector3d z)
        {
            Origin = origin;
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3d GetOrigin() => Origin;

        /// <summary>
        /// A vector given in these axes, in global axes.
        /// </summary>
        public Vector3d ToGlobal(Vector3d v) => X * v.x + Y * v.y + Z * v.z;

        /// <summary>
        /// A point given in global axes, in these axes.
        /// </summary>
        public Vector3d ToLocal(Vector3d p) => new Vector3d(Vector3d.Dot(p - Origin, X), Vector3d.Dot(p - Origin, Y), Vector3d.Dot(p - Origin, Z));
    }

    /// <summary>
    /// A direction vector of the connection geometry; converts freely to and from Vector3d.
    /// </summary>
    public struct Vecd
    {
        public Vector3d V;

        public Vecd(Vector3d v)
        {
            V = v;
        }

        public double Length => V.Length;

        public static implicit operator Vector3d(Vecd v) => v.V;

        public static implicit operator Vecd(Vector3d v) => new Vecd(v);

        public static Vecd operator *(Vecd v, double d) => v.V * d;

        public static Vecd operator /(Vecd v, double d) => v.V / d;

        /// <summary>
        /// A direction perpendicular to this one (in the horizontal plane when possible).
        /// </summary>
        public Vecd GetPerpendicular()
        {
            var p = V.Cross(Vector3d.ZAxis);
            if (p.Length < 1e-9) p = V.Cross(Vector3d.XAxis);
            return p.Normalize();
        }

        /// <summary>
        /// The part of this vector perpendicular to normal.
        /// </summary>
        public Vecd GetPerpendicular(Vector3d normal)
        {
            var n = normal.Normalize();
            return V - n * V.Dot(n);
        }

        public Vecd GetTransformedBy(LocalAxes axes) => axes.ToGlobal(V);

        public Vecd GetReverse() => -V;
    }

    /// <summary>
    /// Where two rays meet: the point, and the direction of the second ray.
    /// </summary>
    public class RayIntersection
    {
        public Vector3d Point;
        public Vector3d Direction;
        public double T1, T2;

        /// <summary>
        /// The line through the point in the second ray's direction.
        /// </summary>
        public static implicit operator RayD(RayIntersection r) => new RayD(r.Point, r.Direction);
    }

    public static class ConnectionRayExtensions
    {
        public static Vector3d GetInversed(this Vector3d v) => -v;

        public static Vector3d GetReverse(this Vector3d v) => -v;

        public static Vector3d GetUnitNormalized(this Vector3d v) => v.Normalize();

        /// <summary>
        /// The point where the lines of the two rays meet (nearest points when skew), with the
        /// ray parameters of both.
        /// </summary>
        public static RayIntersection Intersect(this RayD a, RayD b, bool bounded)
        {
            var w = a.Origin - b.Origin;
            double aa = a.Direction.Dot(a.Direction), ab = a.Direction.Dot(b.Direction), bb = b.Direction.Dot(b.Direction);
            double d = a.Direction.Dot(w), e = b.Direction.Dot(w);
            double den = aa * bb - ab * ab;
            double t1 = Math.Abs(den) < 1e-12 ? 0 : (ab * e - bb * d) / den;
            double t2 = Math.Abs(den) < 1e-12 ? (bb == 0 ? 0 : e / bb) : (aa * e - ab * d) / den;
            return new RayIntersection { Point = a.GetPoint(t1), Direction = b.Direction, T1 = t1, T2 = t2 };
        }

        /// <summary>
        /// The ray moved by the vector.
        /// </summary>
        public static RayD GetTranslated(this RayD ray, Vector3d move) => new RayD(ray.Origin + move, ray.Direction, ray.mLength) { Infinite = ray.Infinite };

        /// <summary>
        /// The ray rotated by angle (degrees) about the axis through pivot.
        /// </summary>
        public static void Rotate(ref this RayD ray, double angle, Vector3d axis, Vector3d pivot)
        {
            var a = angle * Math.PI / 180;
            ray.Origin = Vector3d.RotatePoint(ray.Origin, pivot, pivot + axis, a);
            ray.Direction = ray.Direction.Rotate(axis, a);
        }

        /// <summary>
        /// This ray started at its meeting point with other (the point chosen by the parameters'
        /// measure is the only one two lines have).
        /// </summary>
        public static RayD GetIntersectionOfRayWithRayGlobal(this RayD ray, RayD other, bool global, Func<RayIntersection, double> measure)
        {
            var r = ray.Intersect(other, false);
            return new RayD(r.Point, ray.Direction, ray.mLength);
        }

        public static LocalAxes ToGlobalAxes(this PlaneD plane)
        {
            var n = plane.Normal.Normalize();
            var x = plane.Vector1.Length > 1e-9 ? plane.Vector1.Normalize() : new Vecd(n).GetPerpendicular().V.Normalize();
            return new LocalAxes(plane.Origin, x, n.Cross(x), n);
        }
    }
}

namespace ZENTEZO.Structures.Connections
{
    public static class ConnectionArrayExtensions
    {
        /// <summary>
        /// The array has an element at the index and it is set.
        /// </summary>
        /// <summary>
        /// The array without the entries equal to value.
        /// </summary>
        public static T[] reRemove<T>(this T[] array, T value) => array.Where(x => !Equals(x, value)).ToArray();

        public static bool itemexist<T>(this T[] array, int index) where T : class => array != null && index >= 0 && index < array.Length && array[index] != null;
    }
}
