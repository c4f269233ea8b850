using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using ZENTEZO.MKL;
using Matrix = ZENTEZO.Numerics.LinearAlgebra.Matrix;

namespace ZENTEZO.FiniteElements.Solvers
{
    // Global matrices of the free degrees of freedom (rows of column/value pairs turned into the
    // CSR SparseMatrix, both triangles held) and the eigen problems on them.
    public partial class Solver
    {
        /// <summary>
        /// Builds the stiffness matrix again (after the elements' stiffness changed).
        /// </summary>
        internal SparseMatrix RebuildStiffnessMatrix()
        {
            return StiffnessMatrix = SetStifnessMatrix();
        }

        internal static Dictionary<int, double>[] NewRows(int count)
        {
            return Enumerable.Range(0, count).Select(i => new Dictionary<int, double>()).ToArray();
        }

        /// <summary>
        /// Adds an element matrix into the rows at the element's degree-of-freedom numbers (-1:
        /// restrained, left out); each pair of its free degrees of freedom takes a place, also
        /// where its value is zero (a geometric stiffness written later on the pattern needs it).
        /// </summary>
        internal static void InsertMatrix(Matrix matrix, Dictionary<int, double>[] rows, int[] kod)
        {
            for (int i = 0; i < kod.Length; i++)
            {
                if (kod[i] < 0) continue;
                var row = rows[kod[i]];
                for (int j = 0; j < kod.Length; j++)
                {
                    if (kod[j] < 0) continue;
                    row.TryGetValue(kod[j], out double v);
                    row[kod[j]] = v + matrix[i, j];
                }
            }
        }

        internal static SparseMatrix ToSparse(Dictionary<int, double>[] rows)
        {
            var matrix = new SparseMatrix
            {
                pointerB = new int[rows.Length],
                pointerE = new int[rows.Length],
                indices = new int[rows.Sum(r => r.Count)],
                matdata = new double[rows.Sum(r => r.Count)],
            };
            int k = 0;
            for (int i = 0; i < rows.Length; i++)
            {
                matrix.pointerB[i] = k;
                foreach (var entry in rows[i].OrderBy(e => e.Key))
                {
                    matrix.indices[k] = entry.Key;
                    matrix.matdata[k++] = entry.Value;
                }
                matrix.pointerE[i] = k;
            }
            return matrix;
        }

        /// <summary>
        /// The global matrix made of one matrix (global axes) of each element.
        /// </summary>
        internal static SparseMatrix Assemble(FiniteElement[] elements, int count, Func<FiniteElement, Matrix> elementmatrix)
        {
            var rows = NewRows(count);
            foreach (var element in elements)
            {
                var matrix = elementmatrix(element);
                if (matrix != null) InsertMatrix(matrix, rows, element.GetDisplacementIndex());
            }
            return ToSparse(rows);
        }

        internal static Matrix<double> ToDense(SparseMatrix matrix)
        {
            int n = matrix.pointerB.Length;
            var dense = Matrix<double>.Build.Dense(n, n);
            for (int i = 0; i < n; i++)
                for (int k = matrix.pointerB[i]; k < matrix.pointerE[i]; k++) dense[i, matrix.indices[k]] = matrix.matdata[k];
            return dense;
        }

        /// <summary>
        /// The positive eigenvalues λ of K φ = λ B φ (K positive definite), smallest first, with
        /// their vectors scaled to φᵀ B φ = 1: with K = L Lᵀ, the symmetric problem L⁻¹ B L⁻ᵀ y =
        /// (1 / λ) y.
        /// </summary>
        internal static EigenResult SolveGeneralized(SparseMatrix stiffness, SparseMatrix b)
        {
            var lower = ToDense(stiffness).Cholesky().Factor;
            var inverse = lower.Inverse();
            var c = inverse * ToDense(b) * inverse.Transpose();
            c = (c + c.Transpose()) * 0.5;
            var evd = c.Evd(Symmetricity.Symmetric);
            double largest = evd.EigenValues.Max(v => v.Real);
            var values = new List<double>();
            var vectors = new List<double[]>();
            for (int i = 0; i < c.RowCount; i++)
            {
                double mu = evd.EigenValues[i].Real;
                if (mu <= largest * 1e-12) continue;
                var phi = inverse.Transpose() * evd.EigenVectors.Column(i) / Math.Sqrt(mu);
                values.Add(1 / mu);
                vectors.Add(phi.ToArray());
            }
            return new EigenResult(values.ToArray(), vectors.ToArray());
        }
    }
}
