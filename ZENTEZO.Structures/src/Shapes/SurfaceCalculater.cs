/*
 * Interpolates points on a surface bounded by four edge curves, and blends four corner values
 * bilinearly. The edge-based InterpoleFourEdges takes each edge's transformed curve and reverses
 * the second and third curves when their edges are flagged. It then uses the ends of the first and
 * third curves as corners and calls the curve-based overload. That overload finds corner
 * parameters on the curves and combines curve points, tangents and distances for the given u and
 * v. The two Calculate methods weight the four corners by (1-u)(1-v), u(1-v), uv and (1-u)v, in
 * that corner order.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using System;

namespace ZENTEZO.Structures.Shapes
{
    public class SurfaceCalculater
    {
        #region interpole


        public static Vector3d InterpoleFourEdges(Curve curve1u, Curve curve2u, Curve curve1v, Curve curve2v, Vector3d[] positions, double u, double v)
        {
            // The u start parameters come from corners 0 and 2 on the two u curves, and the v
            // start parameters from corners 0 and 3 on the two v curves. Only the first two
            // entries of each array are read below.
            var uvalues = new double[] { curve1u.ClosestParameterTo(positions[0]), curve2u.ClosestParameterTo(positions[2 ]), curve1u.ClosestParameterTo(positions[1]), curve2u.ClosestParameterTo(positions[3]) };
            var vvalues = new double[] { curve1v.ClosestParameterTo(positions[0]), curve2v.ClosestParameterTo(positions[3 ]), curve1v.ClosestParameterTo(positions[1]), curve2v.ClosestParameterTo(positions[2]) };
            // v1 and v2 are taken from the two u curves with u, and v3 and v4 from the two v
            // curves with v.
            var v1 = CurvCalculater.GetValueWithParameter(curve1u, uvalues[0], u);
            var v2 = CurvCalculater.GetValueWithParameter(curve2u, uvalues[1], u);
            var v3 = CurvCalculater.GetValueWithParameter(curve1v, vvalues[0], v);
            var v4 = CurvCalculater.GetValueWithParameter(curve2v, vvalues[1], v);
            var v7 = CurvCalculater.GetTangentwithParameter(curve1v, vvalues[0], v).Normalized;
            var v8 = CurvCalculater.GetTangentwithParameter(curve2v, vvalues[1], v).Normalized;

            // V11 blends the two u-curve points by v. V12 blends the first v tangent with the
            // reversed second one, so it is v7 at v = 0 and -v8 at v = 1.
            var V11 = Vector3d.Lerp(v1, v2, v);
            var V12 = Vector3d.Lerp(v7, -v8, v);
             // V14 lies along the normalized cross product of the two v tangents. Its length moves
             // from the v-curve point distance at v = 0 to the u-curve point distance at v = 1;
             // for example, distances 4 and 6 at v = 0.5 give a length of 5.
             var V14 = Vector3d.Cross(v7, v8).Normalized *  ((1 - v) * v3.DistanceTo(v4) + v * v1.DistanceTo(v2));

             var V13 = Vector3d.Lerp(positions[0], positions[1], v) - Vector3d.Lerp(positions[3], positions[2], v) ;
            return V11 + V14  + V12 * V13.Length;
        }


        /// <summary>
        /// Follows the same scheme with scalar corner positions, returns only the Z part of the
        /// combined vectors, and uses |v13| as the length.
        /// </summary>
        public static double InterpoleFourEdges(Curve curve1u, Curve curve2u, Curve curve1v, Curve curve2v,  double[] positions, double u, double v)
        {
            var uvalues = new double[] { curve1u.ClosestParameterTo(positions[0]), curve2u.ClosestParameterTo(positions[1]),  curve1u.ClosestParameterTo(positions[2]), curve2u.ClosestParameterTo(positions[3]) };
            var vvalues = new double[] { curve1v.ClosestParameterTo(positions[0]), curve2v.ClosestParameterTo(positions[3]),  curve1v.ClosestParameterTo(positions[1]), curve2v.ClosestParameterTo(positions[2]) };

            var v1 = CurvCalculater.GetValueWithParameter(curve1u, uvalues[0], u);
            var v2 = CurvCalculater.GetValueWithParameter(curve2u, uvalues[1], u);
            var v3 = CurvCalculater.GetValueWithParameter(curve1v, vvalues[0], v);
            var v4 = CurvCalculater.GetValueWithParameter(curve2v, vvalues[1], v);
            var v7 = CurvCalculater.GetTangentwithParameter(curve1v, vvalues[0], v).Normalized;
            var v8 = CurvCalculater.GetTangentwithParameter(curve2v, vvalues[1], v).Normalized;

            var V11 = Vector3d.Lerp(v1, v2, v);
            var v12 = Vector3d.Lerp(v7, v8.Negate(), v);
            // For example, positions 0, 2, 3, 1 at v = 0.5 give 1 - 2 = -1, so |v13| = 1.
            var v13 = (positions[0] + (positions[1] - positions[0]) * v) - (positions[3] + (positions[2] - positions[3]) * v);
            var v14 = Vector3d.Cross(v7, v8).Normalized * ((1 - v) * v3.DistanceTo(v4) + v * v1.DistanceTo(v2));



            return V11.Z  + v12.Z * Math.Abs(v13) + v14.Z;
        }

        public static Vector3d InterpoleFourEdges(EdgeBase edge1, EdgeBase edge2, EdgeBase edge3, EdgeBase edge4, double u, double v)
        {
            var curve1 = edge1.Editinginfo.Transformededgecurve;
            var curve2 = edge2.Editinginfo.Transformededgecurve;
            var curve3 = edge3.Editinginfo.Transformededgecurve;
            var curve4 = edge4.Editinginfo.Transformededgecurve;

            // Only the second and third edges are checked for IsReverse; the first and fourth
            // curves are used as transformed.
            if (edge3.IsReverse)
            {
                curve3 = curve3.Reversed();
            }

            if (edge2.IsReverse)
            {
                curve2 = curve2.Reversed();
            }

            // The corners are the start and end of curve1, then of curve3 after any reversal; the
            // overload reads them in that order.
            var positions = new Graphics.Vector3d[] { curve1.PointAt(0), curve1.PointAt(1), curve3.PointAt(0), curve3.PointAt(1) };


           return   InterpoleFourEdges(curve1, curve2, curve3, curve4, positions, u, v);
        }
        #endregion

        public double Calculate(double[] zler,double u, double v)
        {

            // At u = v = 0 the result is zler[0], at (1,0) it is zler[1], at (1,1) zler[2] and at
            // (0,1) zler[3]. For example, the values 0, 2, 4, 2 at u = v = 0.5 give 0.25 × 8 = 2.
            return zler[0] * (1 - u) * (1 - v) + zler[1] * u * (1 - v) + zler[2] * u * v + zler[3] * v * (1 - u)  ;
        }

        public Vector3d Calculate(Vector3d[] points, double  u, double v)
        {
            var scale = calculatepointsscale(u, v);
            var v1 = points[0] * scale[0];
            var v2 = points[1] * scale[1];
            var v3 = points[2] * scale[2];
            var v4 = points[3] * scale[3];
            return v1 + v2 + v3 + v4;
        }

        private double[] calculatepointsscale(double u, double v)
        {
            // The four weights sum to 1 for any u and v, so for u and v within 0..1 the result is
            // a weighted mean of the corners.
            return new double[] { (1 - u) * (1 - v), (1-v) * u,   u * v, v* (1-u) };
        }
    }
}
