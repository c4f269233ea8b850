using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers
{

    public class EigenResult
    {

        public double[] EigenValues;

        public double[][] EigenVectors;

        public double[] RelativeErrors;

        public int loop;

        public int CalculationEror;

        public int LoopResult;

        /// <summary>
        /// The flat eigenvectors array is split into vectors of singleeigenvectorlength entries
        /// each. Sorting is on unless sorteigens is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EigenResult(double[] eigenvalues, int singleeigenvectorlength, double[] eigenvectors, bool sorteigens = true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EigenResult(double[] eigenvalues, double[][] eigenvectors, bool sorteigens = true)
        {
        }

        /// <summary>
        /// When sorting, each eigenvector must move with its eigenvalue, or modes and frequencies
        /// no longer match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SortEigensAndVectors()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapValues(double[] array, int first, int second)
        {
        }

        public int m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsErrorExist(out string[] hatakodu)
        {
            hatakodu = null;
            return default(bool);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateData(out double[] w, out double[] T, out double[] f)
        {
            w = null;
            T = null;
            f = null;
        }
    }
}
