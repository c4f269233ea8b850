/*
 * Plain container for a curve's degree, weights and knots. The public constructor discards every
 * argument, including controlPoints, which has no field here, so degree stays 0 and both arrays
 * stay null.
 */
using ZENTEZO.Graphics;
using System.Resources;

namespace NurbsLibrary
{
    public class NurbsCurveData
    {
        public int degree;

        public double[] weight;
        public double[] knots;

        /// <summary>
        /// Being private, this constructor can be called only from inside this class.
        /// </summary>
        private NurbsCurveData()
        {

        }

        public NurbsCurveData(int degree, double[] knots, Vector3d[] controlPoints, double[] weight)
        {

        }

        public NurbsCurveData CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Leaves the given array unchanged.
        /// </summary>
        public static void NormalizeKnots(double[] knots)
        {
        }
    }
}
