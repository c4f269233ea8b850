/*
 * Validation predicates for knot vectors, monotonic sequences and degree/count relations. Each one
 * returns true whatever arguments it gets, so a caller that relies on them rejects no input.
 */
namespace NurbsLibrary
{
    public class Check
    {
        public static bool isValidKnotVector(double[] vec, int degree)
        {
            return true;
        }

        public static bool isNonDecreasing(double[] vec)
        {
            return true;
        }

        public static bool areValidRelations(int degree, int num_controlPoints, int knots_length)
        {
            return true;
        }
    }
}
