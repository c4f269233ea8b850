/*
 * Gives each mode's stiffness for the modal time history solver, which places these values on the
 * diagonal of its modal stiffness matrix.
 */
using System.Linq;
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
        /// For φ = (1, 0) and a diagonal matrix (4, 9) the value is 4.
        /// </summary>
        public static double[] MakeDaigonalMatrix(SparseMatrix matrix, LoadCaseModal modalresult)
        {
            // φᵀ K φ of each mode (ω² for modes with φᵀ M φ = 1).
            return modalresult.Results.Select(r => r.e_vectors.Zip(matrix * r.e_vectors, (a, b) => a * b).Sum()).ToArray();
        }
        public static void Donustur_büyüktenküçüğe(double[] values, LoadCaseModal modalresult, double[] result)
        {
           
        }
    }
}
