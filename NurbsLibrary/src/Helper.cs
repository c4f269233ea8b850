/*
 * Static helpers named after NURBS knot-span, basis-function, binomial, knot-refinement and
 * derivative routines. Every method returns a fixed value without reading its arguments: 0 for the
 * integer and double results, and null for arrays and curve data.
 */
using ZENTEZO.Graphics;

namespace NurbsLibrary
{
    public class Helper
    {


        public static NurbsCurveData curveKnotRefine(NurbsCurveData curve, double[] knotsToInsert)
        {
           return null;
        }
       
        public static int knotSpan(int degree, double u, double[] knots)
        {
                return 0;
        }
        public static int knotSpanGivenN(int n, int degree, double u, double[] knots)
        {
            return 0;
        }

        public static double[] basisFunctionsGivenKnotSpanIndex(int knotSpan_index, double u, int degree, double[] knots)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 for every n and k, so any product that uses it comes out as zero.
        /// </summary>
        public static double Binomial(int n, int k)
        {
            return 0;
        }

        /// <summary>
        /// The out weight is set to null before returning null, because C# requires every out
        /// parameter to be assigned on all paths.
        /// </summary>
        public static Vector3d[] curveDerivatives(NurbsCurveData crv, double u, int numDerivs, out double[] weight)
        {
            weight = null;
            return null;

        }
        public static Vector3d[] curveDerivativesGivenN(int n, NurbsCurveData curve, double u, int numDerivs, out double[] weight)
        {
            weight = null;
            return null;
        }

        public static double[][] derivativeBasisFunctionsGivenNI(int knotIndex, double u, int p, int n, double[] knots)
        {
            return null;

        }
    }
}
