/*
 * Provides static entry points for eigenvalue problems on dense arrays. Each takes a square array
 * plus a second operand, given either as a vector or as a square array. Both Run overloads set
 * their outputs to null first. When the Matlab flag in PublicII.Ayarlar is on, they hold the
 * current model's EigLocker, so calls that share a model pass through that section one at a time.
 * The first overload takes the branch only when a current model exists. The second always takes
 * the branch and skips just the locking when there is no model.
 */
using Genel;
using System.Threading;

using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace SonluEleman
{
    public static class SolveEig
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool CheckVectors(double[] first, double[] second)
        {

            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void PrepareResults(int size, double[,] source, out double[,] values,
                      out double[,] vectors)
        {

            // Both outputs are square arrays of size by size. The runtime zero-fills them, so any
            // position that is not written afterwards reads as 0.
            values = new double[size, size];
            vectors = new double[size, size];

        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Run(double[,] SOrj, double[] GMOrj,
                      out double[,] EigVal, out double[,] EigVec)
        {
            // Both outputs are set to null before any check, so a call that skips the branch
            // returns null for both.
            EigVal = null;
            EigVec = null;
            FEModel fe = FEModel.CurModel;
            // The single & evaluates both operands. Since both are plain reads, the outcome is the
            // same as with &&: the lock is taken only when the flag is on and a model exists.
            if (PublicII.Ayarlar.Matlab & fe != null)
            {
                // The lock object belongs to the model, so calls working on different models do
                // not wait on each other.
                lock (fe.EigLocker)
                {

                }
            }
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void Run(double[,] SOrj, double[,] GMOrj,
                    out double[,] EigVal, out double[,] EigVec)
        {
            EigVal = null;
            EigVec = null;

            // The model is read into a local once, so the Enter and Exit below test and use the
            // same reference even if FEModel.CurModel changes between them.
            FEModel fe = FEModel.CurModel;

            if (PublicII.Ayarlar.Matlab)
            {

                // Enter and Exit are called on the same object by the same thread within this
                // call, which Monitor requires. If there is no model, this overload still runs the
                // branch but takes no lock.
                if (fe != null) Monitor.Enter(fe.EigLocker);


                if (fe != null) Monitor.Exit(fe.EigLocker);
            }
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ReduceMatrix(ref double[,] matrix, ref int size)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void TransformMatrices(ref double[,] first, ref double[,] second,
                                   ref int size)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Tridiagonalize(ref double[,] matrix, ref double[] diagonal,
                                   ref double[] offDiagonal, ref int size)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SolveTridiagonal(ref double[] diagonal, ref double[] offDiagonal,
                                 ref double[,] vectors, ref int size, ref int error)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void BackTransformMatrix(ref double[,] first, ref double[,] second,
                                   ref int size)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SortValues(ref double[] values, ref int[] order,
                                  ref int size)
        {

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EigenCSKare(double[,] Ar, double[,] Ai, double[] Wr,
                                 double[] Wi, double[,] Zr, double[,] Zi)
        {


        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EigenVBKare(double[,] Ar, double[,] Ai, double[] Wr,
          double[] Wi, double[,] Zr, double[,] Zi, int N, int Nm, int Iflag, int Ierr)
        {

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        static void BackBalance(int rowDim, int size, int low, int high, double[] scale, int count,
                                 double[,] vectorsReal, double[,] vectorsImag)
        {

        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ComplexQrIterate(ref int rowDim, ref int size, ref int low, ref int high, double[] ortReal, double[] ortImag,
                        double[,] hessReal, double[,] hessImag, double[] valuesReal, double[] valuesImag, double[,] vectorsReal, double[,] vectorsImag, ref int error)
        {

        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ComplexSqrt(double xReal, double xImag, ref double yReal, ref double yImag)
        {
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ComplexDivide(double aReal, double aImag, double bReal,
                                  double bImag, ref double cReal, ref double cImag)
        {

        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        static void ReduceToHessenberg(ref int rowDim, ref int size, ref int low, ref int high,
                                double[,] real, double[,] imag, double[] ortReal, double[] ortImag)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void BalanceMatrix(ref int rowDim, ref int size, double[,] real, double[,] imag,
                                 ref int low, ref int high, double[] scale)
        {

        }
    }

}
