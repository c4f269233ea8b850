using ZENTEZO.MKL;
using ZENTEZO.MKL.ExtendedEigenValues;
using ZENTEZO.MKL.Pardiso;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers
{
    public class LinearBucklingsolver
    {

        /// <summary>
        /// Fixed scale factor shared by every call since it is static.
        /// </summary>
        private static double matrixscale = 1e-06;
        /// <summary>
        /// Has an empty body, so buckling cases passed here are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SolveBuckling(FeStructure yapı, SparseMatrix StifnessMatrix, LoadCaseBuckling[] buckcases)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SolveBuckling_old(FeStructure yapı, SparseMatrix StifnessMatrix, LoadCaseBuckling[] buckcases)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SolveBuckling_new(FeStructure yapı, SparseMatrix StifnessMatrix, LoadCaseBuckling[] buckcases)
        {
        }
        /// <summary>
        /// Copies one eigen result into the result slot selected by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void writebucklingresult(ResultEigen eigenresult, EigenResult result, int index)
        {

        }




    }
}
