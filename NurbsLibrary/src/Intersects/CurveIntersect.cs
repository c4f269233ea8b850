/*
 * Holds two curves and a tolerance for an intersection query. The constructor does not store its
 * arguments, so Curve1 and Curve2 stay null and tolerance stays 0. CalculateIntersect and the
 * bounding-box step both return null.
 */
using ZENTEZO.Graphics;
using System.Security.Cryptography;
using System.Collections.Generic;


namespace NurbsLibrary.Intersects
{
    public class CurveIntersect
    {
        public NurbsCurve Curve1;
        public NurbsCurve Curve2;
        public double tolerance;

        public CurveIntersect(NurbsCurve curve1, NurbsCurve curve2, double tolerance)
        {
        }

        public Result[] CalculateIntersect()
        {
            return null;

        }
        /// <summary>
        /// Leaves the list unchanged for any input.
        /// </summary>
        void addpoints(List<Result> finalsonuçlar, Result testpos)
        {

        }

        private TestPart[] CalculateBundBoxIntersect()
        {
            return null;

        }


    }
}
