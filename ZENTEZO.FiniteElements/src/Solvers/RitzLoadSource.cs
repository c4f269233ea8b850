/*
 * Keeps a starting load vector and a last displacement for each load source. Create first updates
 * every source flagged IsUse and then returns a new source that holds its own copy of the given
 * loads. UpdateResidual multiplies the sparse matrix by LastDisplacement, subtracts the stored
 * loads from that product, negates the result and writes it back as the new starting load vector.
 */
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers
{
    internal class RitzLoadSource
    {
        public double[] StartingLoadVector;

        private int useindex;

        public double[] LastDisplacement;

        public bool IsUse;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RitzLoadSource Create(RitzLoadSource[] sources, MKL.SparseMatrix matrix, double[] loads)
        {
            for(int i = 0; i < sources.Length; i++)
            {
                RitzLoadSource ritzLoadSource = sources[i];
                if (ritzLoadSource.IsUse)
                {
                    // Each used source must already have LastDisplacement set, sized to the matrix
                    // columns.
                    ritzLoadSource.UpdateResidual(matrix, loads);
                }
            }

            // The new source starts with IsUse false and no LastDisplacement, so later Create
            // calls skip it until both are set.
            RitzLoadSource ritzLoadSource2 = new RitzLoadSource();
            ritzLoadSource2.StartingLoadVector = new double[loads.Length];
            VectorMath.ArrayCopy(loads, ritzLoadSource2.StartingLoadVector);
            return ritzLoadSource2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateResidual(MKL.SparseMatrix matrix, double[] loads)
        {
            double[] array = new double[loads.Length];
            matrix.Multiply(matrix.matdata, matrix.indices, matrix.pointerB, matrix.pointerE, LastDisplacement, array);
            VectorMath.SubtractFromThis(array, StartingLoadVector);
            // Negating the product minus the stored loads gives the stored loads minus the
            // product.
            VectorMath.MultiplyThis(-1.0, array);
            VectorMath.ArrayCopy(array, StartingLoadVector);
        }
    }
}
