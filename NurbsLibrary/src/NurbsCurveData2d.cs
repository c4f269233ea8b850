/*
 * 2D curve container with public degree, controlPoints, weight and knots fields. The public
 * constructor ignores its arguments, leaving the arrays null and degree 0, and CreateCopy returns
 * null.
 */
using ZENTEZO.Graphics;
using System.Resources;

namespace NurbsLibrary
{
    public class NurbsCurveData2d
    {

        public int degree;
        public Vector2d[] controlPoints;
        public double[] weight;
        public double[] knots;

        private NurbsCurveData2d()
        {

        }

        public NurbsCurveData2d(int degree, double[] knots, Vector2d[] controlPoints, double[] weight)
        {

        }

        public NurbsCurveData2d CreateCopy()
        {
            return null;
        }

    }
}
