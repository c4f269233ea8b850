using System;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;

namespace ZENTEZO.MKL.Pardiso {
    /// <summary>Matrix kinds in MKL PARDISO numbering.</summary>
    public enum MatrixType {
        /// <summary>Symmetric: only the upper triangle is stored.</summary>
        ComplexSymmetric = 6,
    }

    /// <summary>Direct solver of A·x = b for a sparse matrix, standing where MKL PARDISO was called.
    /// The native library is not available, so the matrix is factorized once with MathNet.Numerics
    /// (LU with partial pivoting) and each solve reuses the factors.</summary>
    public class Pardiso {
        readonly LU<double> factors;
        readonly int[] permutation;

        /// <param name="type">Storage kind of matrix: symmetric kinds hold the upper triangle only.</param>
        /// <param name="matrix">The CSR matrix.</param>
        /// <param name="perm">Optional fill-reducing row/column order (new position of each unknown); null keeps the given order.</param>
        public Pardiso(MatrixType type, SparseMatrix matrix, int[] perm) {
            int n = matrix.pointerB.Length;
            permutation = perm;
            var a = Matrix<double>.Build.Dense(n, n);
            bool symmetric = type == MatrixType.ComplexSymmetric;
            for (int i = 0; i < n; i++)
                for (int k = matrix.pointerB[i]; k < matrix.pointerE[i]; k++) {
                    int j = matrix.indices[k];
                    int pi = perm == null ? i : perm[i], pj = perm == null ? j : perm[j];
                    a[pi, pj] = matrix.matdata[k];
                    if (symmetric && i != j) a[pj, pi] = matrix.matdata[k];
                }
            factors = a.LU();
        }

        /// <summary>Solves A·x = b into solution.</summary>
        public void Solve(double[] rhs, double[] solution) {
            var b = Vector<double>.Build.Dense(rhs.Length);
            for (int i = 0; i < rhs.Length; i++) b[permutation == null ? i : permutation[i]] = rhs[i];
            var x = factors.Solve(b);
            for (int i = 0; i < solution.Length; i++) solution[i] = x[permutation == null ? i : permutation[i]];
        }
    }
}
