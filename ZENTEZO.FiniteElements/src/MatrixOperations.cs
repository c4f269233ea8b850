using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.Geometric
{
    public static class MatrixOperations
    {
        /// <summary>
        /// The 12 x 12 transformation of a two-node element's end values: the 3 x 3 local axes
        /// (one a row) on each block of three.
        /// </summary>
        public static Matrix U6ToT12(Matrix axes)
        {
            var t = new Matrix(12);
            for (int b = 0; b < 12; b += 3)
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++) t[b + i, b + j] = axes[i, j];
            return t;
        }
    }
}

namespace ZENTEZO.Settings
{
    public static class ErrorManager
    {
        /// <summary>
        /// Writes the error to the analysis log.
        /// </summary>
        public static void ErrorExeptionMessage(System.Exception ex) => ZENTEZO.FiniteElements.StLog.WriteLine(ex.ToString());
    }
}
