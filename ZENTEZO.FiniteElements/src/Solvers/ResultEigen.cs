/*
 * Holds the eigenvalues and eigenvectors of an EigenResult, together with the w, T and f arrays
 * that res.CalculateData derives from it.
 */
using ZENTEZO.MKL;
using ZENTEZO.MKL.ExtendedEigenValues;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers
{
    public class ResultEigen
    {
        public double[] e;
        public double[] T;
        /// <summary>
        /// RitzSolver reads w, f and T as each mode's angular frequency, frequency and period,
        /// index by index with e.
        /// </summary>
        public double[] f;
        public double[] w;
        public double[][] eigenvectors;
        int resultIndex;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultEigen(EigenResult res,int size)
        {
            e = res.EigenValues;
            eigenvectors = res.EigenVectors;
            res.CalculateData(out w, out T, out f);
        }

        public int Result { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createdata() {

        }
    }
}
