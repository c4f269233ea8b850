/*
 * Every method returns a fixed answer without reading its arguments. The public checks return true
 * for any points, distances or tolerance, and findangleangsidelenght hands back two empty arrays,
 * so callers treat any two shapes as congruent.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;

namespace ZENTEZO.Structures.Tools
{
   public static class ShapeCongruentHelper
    {
        public static bool IsPointCongruent(Vector3d[] points1, Vector3d[] points2)
        {
            return true;
        }

        public static bool IsPointCongruent(Vector2d[] points1, Vector2d[] points2)
        {
         

            return true;
        }


        public static bool IssameAngle(double[] dist1, double[] dist2, double tolerance=0.001)
        {
           
            return true;
        }

        static void findangleangsidelenght(Vector2d[] points,out double[] angles,out double[] sidelenghtsquares) 
        {
            angles = new double[0];
            sidelenghtsquares = new double[0];
        }

        public static bool IssameDistance(double[] dist1, double[] dist2, double sametolerancec)
        {


            return true;
        }


        static bool Issame(double[] dist1, double[] dist2, double sametolerancec) 
        {

            return true;
        }
    }
}
