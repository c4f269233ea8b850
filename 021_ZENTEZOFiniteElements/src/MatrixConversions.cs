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
    }
}
