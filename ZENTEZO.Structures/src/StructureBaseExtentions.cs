using System;
using System.Reflection;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Point and vector helpers of the model's groups (rounding, interpolation, angles about an
    /// axis).
    /// </summary>
    public static class StructureBaseExtentions
    {
        /// <summary>
        /// The point with each coordinate rounded to the given number of decimals.
        /// </summary>
        public static Vector3d Round(Vector3d p, int digits) => new Vector3d(Math.Round(p.x, digits), Math.Round(p.y, digits), Math.Round(p.z, digits));

        /// <summary>
        /// The point at the given fraction of the way from this point to the other (0: this, 1: other).
        /// </summary>
        public static Vector3d Marge(this Vector3d from, Vector3d to, float ratio) => from + (to - from) * ratio;

        /// <summary>
        /// The angle (radians) that turns <paramref name="a"/> onto <paramref name="b"/> about this
        /// axis, positive counter-clockwise seen from the axis tip.
        /// </summary>
        public static double AngleBetween(this Vector3d axis, Vector3d a, Vector3d b)
        {
            var n = axis.Normalize();
            var pa = a - n * a.Dot(n);
            var pb = b - n * b.Dot(n);
            return Math.Atan2(n.Dot(pa.Cross(pb)), pa.Dot(pb));
        }

        public static double Dot(this Vector3d v, double x, double y, double z) => v.x * x + v.y * y + v.z * z;

        public static T FirstAndDefault<T>(this System.Collections.Generic.IEnumerable<T> items) => System.Linq.Enumerable.FirstOrDefault(items);

        public static T LastAndDefault<T>(this System.Collections.Generic.IEnumerable<T> items) => System.Linq.Enumerable.LastOrDefault(items);

        public static Vector3d Plus_With(this Vector3d v, Vector3d other) => v + other;

        /// <summary>
        /// Of this point and the other, the one farther from the origin.
        /// </summary>
        public static Vector3d BirPointtenHangisidahaFarsave(this Vector3d v, Vector3d other) => v.Length >= other.Length ? v : other;
    }

    /// <summary>
    /// Angle conversions in single precision, as the group settings hold angles.
    /// </summary>
    public static class MathHelp
    {
        public static float DegreeToRadian(float degree) => (float)(degree * Math.PI / 180.0);

        public static float RadianToDegree(float radian) => (float)(radian * 180.0 / Math.PI);

        /// <summary>
        /// How much of the larger value the smaller one is (0 when the larger is 0).
        /// </summary>
        public static double PercentOfExistence(double part, double whole) => whole == 0 ? 0 : part / whole;
    }

    public static class ArMath
    {
        public static double mn_rad_to_deg(double radian) => radian * 180.0 / Math.PI;
    }

    /// <summary>
    /// Copies the instance fields of one object onto another of the same type.
    /// </summary>
    public static class ReflectionManager
    {
        public static void CloneTo(object source, object target)
        {
            if (source == null || target == null)
                return;
            for (var type = source.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.DeclaringType.IsInstanceOfType(target))
                        field.SetValue(target, field.GetValue(source));
                }
            }
        }
    }

    /// <summary>
    /// The single-precision math calls the groups make (System.MathF is not public in .NET
    /// Framework).
    /// </summary>
    internal static class MathF
    {
        public static float Abs(double value) => (float)Math.Abs(value);

        public static float Atan(double value) => (float)Math.Atan(value);

        /// <summary>
        /// The point moved by the transformation.
        /// </summary>
        public static Vector3d TransformPosition(this Vector3d p, MatrixDG transform) => transform.Transform(p);

        /// <summary>
        /// The angle (radians) at this point from a to b: turned counter-clockwise in the XY plane
        /// (0 to 2 pi) with CENTER2D, the angle between them (0 to pi) with NORMAL.
        /// </summary>
        public static double AngleBetween(this Vector3d vertex, Vector3d a, Vector3d b, StructureElements.GeneralShapeElements.VectorReferenceSense sense)
        {
            Vector3d u = a - vertex, w = b - vertex;
            if (sense == StructureElements.GeneralShapeElements.VectorReferenceSense.NORMAL)
                return Math.Acos(Math.Max(-1, Math.Min(1, u.Dot(w) / (u.Length * w.Length))));
            var angle = Math.Atan2(u.x * w.y - u.y * w.x, u.x * w.x + u.y * w.y);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }
}
