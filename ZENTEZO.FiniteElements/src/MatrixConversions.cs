using MathNet.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Conversions between plain arrays, MathNet matrices and the ZENTEZO linear-algebra types.
    /// </summary>
    public static class MatrixConversions
    {
        public static ZENTEZO.Numerics.LinearAlgebra.Matrix ToZentezoMatrix(this double[,] values)
        {
            return new ZENTEZO.Numerics.LinearAlgebra.Matrix((double[,])values.Clone());
        }

        public static ZENTEZO.Numerics.LinearAlgebra.Matrix ToZentezoMatrix(this Matrix<double> matrix)
        {
            return new ZENTEZO.Numerics.LinearAlgebra.Matrix(matrix.ToArray());
        }

        /// <summary>
        /// The values as one column (a ZENTEZO vector).
        /// </summary>
        public static ZENTEZO.Numerics.LinearAlgebra.Vector ToColoumnVector(this double[] values)
        {
            return new ZENTEZO.Numerics.LinearAlgebra.Vector((double[])values.Clone());
        }

        /// <summary>
        /// The factor at the row and column.
        /// </summary>
        public static double Multiply(this ZENTEZO.Numerics.LinearAlgebra.Matrix matrix, int row, int column) => matrix[row, column];

        /// <summary>
        /// The matrix times a number.
        /// </summary>
        public static ZENTEZO.MKL.SparseMatrix Multiply(this ZENTEZO.MKL.SparseMatrix matrix, double factor)
        {
            return new ZENTEZO.MKL.SparseMatrix { matdata = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(matrix.matdata, v => v * factor)), indices = matrix.indices, pointerB = matrix.pointerB, pointerE = matrix.pointerE };
        }

        /// <summary>
        /// The transpose, size rows and columns.
        /// </summary>
        public static ZENTEZO.MKL.SparseMatrix GetTranspose(this ZENTEZO.MKL.SparseMatrix matrix, int size)
        {
            var rows = Solvers.Solver.NewRows(size);
            for (int i = 0; i < matrix.pointerB.Length; i++)
                for (int k = matrix.pointerB[i]; k < matrix.pointerE[i]; k++) rows[matrix.indices[k]][i] = matrix.matdata[k];
            return Solvers.Solver.ToSparse(rows);
        }

        /// <summary>
        /// The given rows of the matrix times the vector, one value a row.
        /// </summary>
        public static double[] RowsMulVectorWithNonBlock(this ZENTEZO.MKL.SparseMatrix matrix, double[] vector, int[] rows)
        {
            var result = new double[rows.Length];
            for (int r = 0; r < rows.Length; r++)
                for (int k = matrix.pointerB[rows[r]]; k < matrix.pointerE[rows[r]]; k++) result[r] += matrix.matdata[k] * vector[matrix.indices[k]];
            return result;
        }

        /// <summary>
        /// The array itself: it is held whole in memory up to maxlength values.
        /// </summary>
        public static T[] GetCustomMemoryManager<T>(this T[] values, int maxlength, int blocks)
        {
            if (values.Length > maxlength) throw new System.OutOfMemoryException();
            return values;
        }
    }
}
