/*
 * Wraps a NurbsCurveData with evaluation, splitting, tangent, derivative and bounding-box methods.
 * Each comes in a pair, one taking t and one taking a knot value u. The constructor does not store
 * its argument, so _data stays null. Point and tangent methods return default(Vector3d), array and
 * split methods return null, and getknotcoord returns 0.
 */
using ZENTEZO.Graphics;
using System.Resources;


namespace NurbsLibrary
{
    public class NurbsCurve
    {
        public NurbsCurveData _data;

        public NurbsCurve(NurbsCurveData data)
        {
        }



        double getknotcoord(double t)
        {
            return 0;
        }

        /// <summary>
        /// Virtual so subclasses can override evaluation. Vector3d is a struct, as Vector3d?
        /// elsewhere shows, so the default is zero-initialised.
        /// </summary>
        public virtual Vector3d point(double t)
        {
            return default(Vector3d);
        }



        public virtual Vector3d pointfromknot(double u)
        {

            return default(Vector3d);
        }



        public NurbsCurve[] curveSplit(double t)
        {
            return null;
        }

        public NurbsCurve[] curveSplitKnotValue(double u)
        {

            return null;
        }

       
        public Vector3d GetTangantfromknot(double u)
        {

            return default(Vector3d);
        }

       
        public Vector3d GetTangant(double t)
        {
            return default(Vector3d);
        }



        public Vector3d[] GetDerivative(double t, int derivative )
        {

            return null;
        }



        public Vector3d[] GetDerivativefromknot(double u, int derivative )
        {

            return null;

        }


        /// <summary>
        /// The out curves are assigned null before returning null, as C# requires for out
        /// parameters.
        /// </summary>
        public BoundingBoxD[] SplitAndGetBoundingBox(int splitcount, out NurbsCurve[] curves)
        {
            curves = null;
            return null;
        }

    }



}
