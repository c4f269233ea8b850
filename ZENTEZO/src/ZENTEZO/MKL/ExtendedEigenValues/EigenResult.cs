/*
 * Holds an eigenvalue solution: eigenvalues, optional eigenvectors, relative errors and an
 * iteration count. Each constructor stores its inputs and, when notSortEigenValues is true, checks
 * whether the values are out of ascending magnitude order. If they are, it calls
 * SortEigensAndVectors, which permutes the eigenvalues together with their vectors and errors.
 * IsErrorExist reports errors through CalculationEror and GetErrorMessages.
 */
using System;

namespace ZENTEZO.MKL.ExtendedEigenValues {

    public partial class EigenResult {//ÖzdeğerÇözümSonucu

        public double[] EigenValues;

        public double[][] EigenVectors; //Özvektörler

        public double[] RelativeErrors;//Göreli hatalar

        public int loop;//İterasyonsayısı

        public int CalculationEror; //Hesaplamahatası

        /// <summary>
        /// Set to 1 only when a constructor found the order off by more than 0.01 and sorted;
        /// otherwise it is 0.
        /// </summary>
        public int LoopResult;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EigenResult(double[] ozdegerler, int iterasyonsayisi, double[] goreliHatalar, bool notSortEigenValues = true) {
            int i, j;
            double maxFark;
            LoopResult = 0;
            this.EigenValues = ozdegerler;
            RelativeErrors = goreliHatalar;
            loop = iterasyonsayisi;

            int n = ozdegerler.Length;
            // Despite its name, a true flag (the default) enables the check. maxFark becomes the
            // largest |λi|−|λj| over pairs with i before j; with fewer than two values the loops
            // never run, it stays at −1e32, and nothing is sorted.
            if (notSortEigenValues) {
                maxFark = (-1) * Math.Pow(10, 32);
                for (i = 0; i < n - 1; i++) {
                    for (j = i + 1; j < n; j++) {
                        if (maxFark < (Math.Abs(EigenValues[i]) - Math.Abs(EigenValues[j]))) maxFark = Math.Abs(EigenValues[i]) - Math.Abs(EigenValues[j]);
                    }
                }
                // Example: [3, 1] gives 2, so it sorts to [1, 3]; [1, 3] gives −2 and stays as is.
                // The test uses magnitudes while the sort is signed: [−5, 2] gives 3 and sorts,
                // but stays [−5, 2].
                if (maxFark > 0.01) {
                    LoopResult = 1;
                    SortEigensAndVectors(); ;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EigenResult(double[] ozdegerler, double[][] ozVektorler, bool notSortEigenValues = true) {
            int i, j;
            double maxFark;
            this.EigenValues = ozdegerler;
            LoopResult = 0;
            // Relative errors are zeros sized by the vector count; they are reordered only when
            // that count equals the eigenvalue count.
            RelativeErrors = new double[ozVektorler.Length];
            loop = 0;
            EigenVectors = ozVektorler;

            int n = ozdegerler.Length;
            if (notSortEigenValues) {
                maxFark = (-1) * Math.Pow(10, 32);
                for (i = 0; i < n - 1; i++) {
                    for (j = i + 1; j < n; j++) {
                        if (maxFark < (Math.Abs(EigenValues[i]) - Math.Abs(EigenValues[j]))) maxFark = Math.Abs(EigenValues[i]) - Math.Abs(EigenValues[j]);
                    }
                }
                if (maxFark > 0.01) {
                    LoopResult = 1;
                    SortEigensAndVectors(); ;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SortEigensAndVectors() {
            // Orders the eigenvalues ascending and moves each eigenvector and relative error with
            // its eigenvalue, so modes and frequencies keep matching.
            int n = EigenValues.Length;
            int[] order = new int[n];
            for (int i = 0; i < n; i++) order[i] = i;
            // Sorting a clone as keys permutes order in step without touching EigenValues: [3, 1,
            // 2] yields order [1, 2, 0].
            Array.Sort((double[])EigenValues.Clone(), order, new EigenSıralayıcı());
            EigenValues = Reorder(EigenValues, order);
            // EigenVectors needs at least n entries; the new outer array still refers to the same
            // inner vectors.
            if (EigenVectors != null) EigenVectors = Reorder(EigenVectors, order);
            if (RelativeErrors != null && RelativeErrors.Length == n) RelativeErrors = Reorder(RelativeErrors, order);
        }
        private static T[] Reorder<T>(T[] values, int[] order) {
            var result = new T[order.Length];
            for (int i = 0; i < order.Length; i++) result[i] = values[order[i]];
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SwapVectorColumns(double[] values, int start, int count) {
        }
        public int MatrixOrder {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return 0;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsErrorExist(out string[] messages) {
            messages = null;
            // messages stays null when no error is recorded.
            if (CalculationEror > 0) { GetErrorMessages(out messages); return true; }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CalculateData(out double[] eigenRealPart, out double[] eigenImaginaryPart, out double[] RelativeError) {
            eigenRealPart = null;
            eigenImaginaryPart = null;
            RelativeError = null;
        }
    }
}
