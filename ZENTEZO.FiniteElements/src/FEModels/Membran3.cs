/*
 * Static matrix routines that take coordinate differences between three points (vx12, vx23, vx31
 * and their vy partners) together with scalar inputs. As shown, each method that returns a Matrix
 * gives null, and GetForcesMatrix sets its three out matrices to null. Every method is marked
 * NoInlining, so the runtime keeps it as a separate call.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.FEModels
{
    static class Membran3
    {
        /// <summary>
        /// Unlike the other routines, Lsub also takes the reversed differences vx21, vx32 and vx13
        /// (with their vy partners) and A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix Lsub(double A, double vx12, double vx23, double vx31, double vx21, double vx32, double vx13,
                                              double vy12, double vy23, double vy31, double vy21, double vy32, double vy13)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrix(double E, double H, double V, double S1, double S2, double S3,
                                        double vx12, double vx23, double vx31, double vy12, double vy23, double vy31,
                                        double planeinscale, double planeinshearscale)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Matrix GetStifnessMatrix_old(double E, double H, double V, double S1, double S2, double S3,
                                        double vx12, double vx23, double vx31, double vy12, double vy23, double vy31,
                                        double planeinscale, double planeinshearscale)
        {
            return null;
        }


        /// <summary>
        /// Hands its results back through m1, m2 and m3 instead of a return value, and takes the
        /// same inputs as GetStifnessMatrix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetForcesMatrix(double E, double H, double V, double S1, double S2, double S3,
                                      double vx12, double vx23, double vx31, double vy12, double vy23, double vy31,
                                      double planeinscale, double planeinshearscale, out Matrix m1, out Matrix m2, out Matrix m3)
        {
            m1 = null;
            m2 = null;
            m3 = null;
        }
    }
}
