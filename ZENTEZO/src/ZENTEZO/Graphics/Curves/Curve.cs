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

        /// <summary>The curve of the given degree on the control points (clamped uniform B-spline: a
        /// Bezier when degree is one less than their count; closed adds the first point again at the end),
        /// drawn through as many points as the control points.</summary>
        public static Curve createBezier(Vector2d[] controlpoints, int degree, bool closed) {
            var cp = new Vector2d[controlpoints.Length + (closed ? 1 : 0)];
            Array.Copy(controlpoints, cp, controlpoints.Length);
            if (closed) cp[cp.Length - 1] = controlpoints[0];
            int n = cp.Length, p = Math.Max(1, Math.Min(degree, n - 1));
            var knots = new double[n + p + 1];
            for (int i = 0; i < knots.Length; i++) knots[i] = Math.Max(0, Math.Min(1, (double)(i - p) / (n - p)));
            var points = new Vector3d[controlpoints.Length];
            for (int k = 0; k < points.Length; k++) {
                double t = points.Length == 1 ? 0 : (double)k / (points.Length - 1);
                int span = p;
                while (span < n - 1 && knots[span + 1] <= t) span++;
                var d = new Vector2d[p + 1];
                for (int j = 0; j <= p; j++) d[j] = cp[span - p + j];
                for (int r = 1; r <= p; r++)
                    for (int j = p; j >= r; j--) {
                        int i = span - p + j;
                        double den = knots[i + p - r + 1] - knots[i];
                        double a = den == 0 ? 0 : (t - knots[i]) / den;
                        d[j] = d[j - 1] * (1 - a) + d[j] * a;
                    }
                points[k] = new Vector3d(d[p], 0);
            }
            return new Curve(points);
        }

        public Vector3d[] GetPolygonalizedPoints3D() => Points;

        public Vector2d[] GetPolygonalizedPoints2D() => Array.ConvertAll(Points, q => new Vector2d(q.X, q.Y));
    }
}
