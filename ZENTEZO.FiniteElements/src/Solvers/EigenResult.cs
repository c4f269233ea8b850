/*
 * Holds eigenvalues with one eigenvector and one relative error per value, and derives modal
 * frequencies from them. Either constructor stores the values, builds or takes the vectors, zeroes
 * the errors and, unless told not to, sorts all three together by ascending eigenvalue.
 * CalculateData then turns each eigenvalue into angular frequency, frequency and period.
 */
using System.Linq;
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
            EigenValues = eigenvalues;
            EigenVectors = new double[eigenvalues.Length][];
            for (int i = 0; i < eigenvalues.Length; i++)
            {
                EigenVectors[i] = new double[singleeigenvectorlength];
                // Vector i takes flat entries i*len to i*len+len-1; with len 3, vector 1 takes
                // entries 3 to 5. The flat array needs at least count*len entries, or Array.Copy
                // throws.
                System.Array.Copy(eigenvectors, i * singleeigenvectorlength, EigenVectors[i], 0, singleeigenvectorlength);
            }
            // Errors start at zero and are sorted alongside, so they stay aligned with their
            // values.
            RelativeErrors = new double[eigenvalues.Length];
            if (sorteigens) SortEigensAndVectors();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EigenResult(double[] eigenvalues, double[][] eigenvectors, bool sorteigens = true)
        {
            EigenValues = eigenvalues;
            // Both arrays are kept by reference, so sorting also reorders the caller's arrays.
            EigenVectors = eigenvectors;
            RelativeErrors = new double[eigenvalues.Length];
            if (sorteigens) SortEigensAndVectors();
        }

        /// <summary>
        /// When sorting, each eigenvector must move with its eigenvalue, or modes and frequencies
        /// no longer match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SortEigensAndVectors()
        {
            // Smallest first; each vector moves with its value.
            for (int i = 1; i < EigenValues.Length; i++)
                for (int j = i; j > 0 && EigenValues[j] < EigenValues[j - 1]; j--)
                {
                    // Insertion sort with a strict less-than, so equal eigenvalues keep their
                    // given order.
                    SwapValues(EigenValues, j, j - 1);
                    SwapValues(RelativeErrors, j, j - 1);
                    var v = EigenVectors[j]; EigenVectors[j] = EigenVectors[j - 1]; EigenVectors[j - 1] = v;
                }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwapValues(double[] array, int first, int second)
        {
            var t = array[first];
            array[first] = array[second];
            array[second] = t;
        }

        public int m
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EigenValues.Length;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsErrorExist(out string[] hatakodu)
        {
            // The out array is null when there is no error.
            hatakodu = CalculationEror > 0 ? new[] { "Özdeğer çözümünde hata: " + CalculationEror } : null;
            return CalculationEror > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateData(out double[] w, out double[] T, out double[] f)
        {
            // Angular frequency, period and frequency of each eigenvalue (ω² = λ).
            w = EigenValues.Select(e => System.Math.Sqrt(System.Math.Abs(e))).ToArray();
            // For example, λ = 39.48 gives ω ≈ 6.283, f ≈ 1 and T ≈ 1.
            f = w.Select(x => x / (2 * System.Math.PI)).ToArray();
            // A zero frequency gives period 0 instead of dividing by zero.
            T = f.Select(x => x == 0 ? 0 : 1 / x).ToArray();
        }
    }
}
