using System;

namespace ZENTEZO.Graphics.Curves {
    /// <summary>A polyline curve through its points; parameters run by arc length.</summary>
    [Serializable]
    public class Curve {
        public Vector3d[] Points;

        /// <summary>Tolerance under which two angles or lengths of curves count as the same.</summary>
        public static double tolerance = 1e-6;

        public Curve(params Vector3d[] points) {
            Points = points;
        }

        /// <summary>The straight curve from a to b.</summary>
        public static Curve LineAt(Vector3d a, Vector3d b) => new Curve(a, b);

        double Length {
            get {
                double l = 0;
                for (int i = 1; i < Points.Length; i++) l += Points[i].DistanceTo(Points[i - 1]);
                return l;
            }
        }

        /// <summary>The length of the curve.</summary>
        public double GetLength() => Length;

        /// <summary>Point at distance d along the curve from its first point (clamped to the ends).</summary>
        public Vector3d GetPointAtLenght(double d) {
            if (d <= 0) return Points[0];
            for (int i = 1; i < Points.Length; i++) {
                double s = Points[i].DistanceTo(Points[i - 1]);
                if (d <= s) return s == 0 ? Points[i] : Vector3d.Lerp(Points[i - 1], Points[i], d / s);
                d -= s;
            }
            return Points[Points.Length - 1];
        }

        /// <summary>Point at t in 0..1 of the curve's length.</summary>
        public Vector3d PointAtNormalized(double t) => GetPointAtLenght(t * Length);
        public Vector3d Evaluate(double t) => PointAtNormalized(t);

        /// <summary>Closest point of the curve to p.</summary>
        public Vector3d ClosestPointTo(Vector3d p) => PointAtNormalized(ClosestParameterTo(p));

        /// <summary>Normalized parameter (0..1) of the curve point closest to p.</summary>
        public double ClosestParameterTo(Vector3d p) {
            double total = Length;
            if (total == 0) return 0;
            double best = double.MaxValue, bestAt = 0, run = 0;
            for (int i = 1; i < Points.Length; i++) {
                var a = Points[i - 1];
                var d = Points[i] - a;
                double s = d.Length;
                double t = s == 0 ? 0 : Math.Max(0, Math.Min(1, (p - a).Dot(d) / (s * s)));
                double dist = (a + d * t).DistanceTo(p);
                if (dist < best) {
                    best = dist;
                    bestAt = run + t * s;
                }
                run += s;
            }
            return bestAt / total;
        }
    }
}
