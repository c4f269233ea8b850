using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Collections.Concurrent;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers.TimeHistory
{
    public class Helper
    {

        /// <summary>
        /// Produces the modal diagonal from the matrix and the modes.
        /// </summary>
        public static double[] MakeDaigonalMatrix(SparseMatrix matrix, LoadCaseModal modalresult)
        {
            return null;
        }
        /// <summary>
        /// Reorders values from largest to smallest according to the modal ordering.
        /// </summary>
        public static void Donustur_büyüktenküçüğe(double[] values, LoadCaseModal modalresult, double[] result)
        {
           
        }
    }
}
