using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;

namespace ZENTEZO.Structures.Shapes
{
    /// <summary>
    /// Points and tangents of a curve measured from an anchor: the parameter (0..1) of one of its
    /// corners, from which u runs to the other end.
    /// </summary>
    public static class CurvCalculater
    {
        static double From(double anchor, double u) => anchor + u * (1 - 2 * anchor);

        public static Vector3d GetValueWithParameter(Curve curve, double anchor, double u) => curve.PointAtNormalized(From(anchor, u));

        /// <summary>
        /// The curve's direction at u, running away from the anchor.
        /// </summary>
        public static Vector3d GetTangentwithParameter(Curve curve, double anchor, double u)
        {
            const double h = 1e-4;
            return (curve.PointAtNormalized(Math.Min(1, From(anchor, u) + h)) - curve.PointAtNormalized(Math.Max(0, From(anchor, u) - h))) * (1 - 2 * anchor);
        }
    }

    public static class CurveParameters
    {
        public static Vector3d PointAt(this Curve curve, double t) => curve.PointAtNormalized(t);

        public static Vector3d Negate(this Vector3d vector) => -vector;

        public static Curve Reversed(this Curve curve) => new Curve(Enumerable.Reverse(curve.Points).ToArray());

        /// <summary>
        /// The parameter (0..1) of the curve point whose height (z) is nearest the given one.
        /// </summary>
        public static double ClosestParameterTo(this Curve curve, double z)
        {
            double total = curve.GetLength(), best = double.MaxValue, bestAt = 0, run = 0;
            if (total == 0) return 0;
            for (int i = 1; i < curve.Points.Length; i++)
            {
                var a = curve.Points[i - 1];
                var d = curve.Points[i] - a;
                double t = d.Z == 0 ? 0 : Math.Max(0, Math.Min(1, (z - a.Z) / d.Z));
                double off = Math.Abs(a.Z + d.Z * t - z);
                if (off < best) { best = off; bestAt = run + t * d.Length; }
                run += d.Length;
            }
            return bestAt / total;
        }
    }
}
