using System;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.MKL {
    /// <summary>A square sparse matrix in CSR form, laid out as MKL expects: the values of row i are
    /// matdata[pointerB[i] .. pointerE[i]) with their column numbers in indices (zero based).</summary>
    [Serializable]
    public class SparseMatrix {
        public double[] matdata;
        public int[] indices;
        public int[] pointerB;
        public int[] pointerE;

        /// <summary>y = A·x for the CSR matrix given by its parts (values a, columns ja, row begins pb, row ends pe).</summary>
        public void Multiply(double[] a, int[] ja, int[] pb, int[] pe, double[] x, double[] y) {
            for (int i = 0; i < pb.Length; i++) {
                double s = 0;
                for (int k = pb[i]; k < pe[i]; k++) s += a[k] * x[ja[k]];
                y[i] = s;
            }
        }

        public static double[] operator *(SparseMatrix m, double[] x) {
            var y = new double[m.pointerB.Length];
            m.Multiply(m.matdata, m.indices, m.pointerB, m.pointerE, x, y);
            return y;
        }

        public static Vector operator *(SparseMatrix m, Vector x) => new Vector(m * x.Data);
    }
}
