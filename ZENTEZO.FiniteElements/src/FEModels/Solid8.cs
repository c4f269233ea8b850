/*
 * An internal class with static methods only. As written, each method returns null, or 0 for
 * CalculateVolume, and J_ve_B_kur sets both its out matrices to default. None of them reads its
 * arguments, calls another method or touches shared state, so results depend neither on call order
 * nor on the corner points given.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.FEModels
{
    internal class Solid8
    {
        /// <summary>
        /// Returns null for any eight corners and any E and v.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrix(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, Vector3d p5, Vector3d p6, Vector3d p7, Vector3d p8, double E, double v)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 whatever the eight corner points are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateVolume(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, Vector3d p5, Vector3d p6, Vector3d p7, Vector3d p8)
        {
            return 0;
        }

        /// <summary>
        /// Returns null; neither the corners nor E and v are read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Matrix GetStifnessMatrix33x33(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, Vector3d p5, Vector3d p6, Vector3d p7, Vector3d p8, double E, double v)
        {
            return null;
        }

        /// <summary>
        /// The displacement matrix d is not read; the result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetForces(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4, Vector3d p5, Vector3d p6, Vector3d p7, Vector3d p8, double E, double v, Matrix d)
        {
            return null;
        }

        /// <summary>
        /// Public and static; returns null for any source matrix m and any bounds s1, s2, k1 and
        /// k2, and the bounds are not checked against m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix submatrix(Matrix m, int s1, int s2, int k1, int k2)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any axis vectors v1, v2 and v3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Matrix createTglobal48x48(Vector3d v1, Vector3d v2, Vector3d v3)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any axis vectors v1, v2 and v3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Matrix createTglobal24x24(Vector3d v1, Vector3d v2, Vector3d v3)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any axis vectors v1, v2 and v3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Matrix createTglobal3x3(Vector3d v1, Vector3d v2, Vector3d v3)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any E and poisson.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Matrix C_kur(double E, double poisson)
        {
            return null;
        }

        /// <summary>
        /// Sets both J and B to default for any coordinate arrays, null ones included, and any
        /// point (r, s, t).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void J_ve_B_kur(double[] x, double[] y, double[] z, double r, double s, double t, out Matrix J, out Matrix B)
        {
            J = default;
            B = default;
        }
    }
}
