/*
 * 2D counterpart of the curve wrapper, holding NurbsCurveData2d. The constructor leaves _data
 * null, point returns default(Vector2d), and getknotcoord returns 0.
 */
using ZENTEZO.Graphics;
using System.Resources;

namespace NurbsLibrary
{
    public class NurbsCurve2d
    {
        public NurbsCurveData2d _data;
        public NurbsCurve2d(NurbsCurveData2d data)
        {
        }

        private double getknotcoord(double t)
        {
            return 0;
        }

        public virtual Vector2d point(double t)
        {
            return default(Vector2d);
        }



        /// <summary>
        /// Returns true for any degree and counts, just like the Check method of the same name.
        /// </summary>
        public static bool areValidRelations(int degree, int num_controlPoints, int knots_length)
        {
            return true;
        }


    }
}
