/*
 * Static factory methods for ellipse arcs, polylines and rational interpolating curves, each in 3D
 * and 2D. Every one returns null regardless of its arguments, so callers get no curve back.
 */
using ZENTEZO.Graphics;

namespace NurbsLibrary
{
    public static class NurbsCurveCreator
    {
        public static NurbsCurve ellipseArc(Vector3d center, Vector3d xaxis, Vector3d yaxis, double startAngle, double endAngle, double xradius, double yradius)
        {
         
            return null;
        }

        public static NurbsCurve2d ellipseArc2d(Vector2d center, Vector2d xaxis, Vector2d yaxis, double startAngle, double endAngle, double xradius, double yradius)
        {

            return null;

        }

        /// <summary>
        /// Because of params, callers can pass points one by one or as a single array.
        /// </summary>
        public static NurbsCurve polyline(params Vector3d[] pts)
        {
            return null;
        }


        public static NurbsCurve2d polyline2d(params Vector2d[] pts)
        {
            return null;
        }


        /// <summary>
        /// The tangents are nullable and default to null, and homogeneousPoints defaults to false,
        /// so callers may pass only the points and the degree.
        /// </summary>
        public static NurbsCurve rationalInterpCurve(Vector3d[] points, int degree, bool homogeneousPoints = false, Vector3d? start_tangent = null, Vector3d? end_tangent = null)
        {
            return null;
        }

        public static NurbsCurve2d rationalInterpCurve2d(Vector2d[] points, int degree, bool homogeneousPoints = false, Vector2d? start_tangent = null, Vector2d? end_tangent = null)
        {
            return null;
        }
    }
}
