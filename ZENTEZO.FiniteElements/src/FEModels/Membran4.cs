/*
 * A stateless internal static class of element routines whose bodies, as written, do not read
 * their arguments. Every matrix- or array-returning method gives null, and Jdet_al gives 0. No
 * method calls another and no field is shared, so the methods can be called in any order without
 * affecting one another.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.FEModels
{
    internal static class Membran4
    {
        /// <summary>
        /// Returns null for any input; the b and g coefficients, the area A and L1 to L4 are not
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static double[] Nx_al(double b1, double b2, double b3, double b4, double g1, double g2, double g3, double g4, double A, double L1, double L2, double L3, double L4)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever c1 to c4, g1 to g4, A and L1 to L4 hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static double[] Ny_al(double c1, double c2, double c3, double c4, double g1, double g2, double g3, double g4, double A, double L1, double L2, double L3, double L4)
        {
            return null;
        }

        /// <summary>
        /// Returns null; none of b1 to b4, A or L1 to L4 is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static double[] Niçx_al(double b1, double b2, double b3, double b4, double A, double L1, double L2, double L3, double L4)
        {
            return null;
        }

        /// <summary>
        /// Returns null; none of c1 to c4, A or L1 to L4 is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static double[] Niçy_al(double c1, double c2, double c3, double c4, double A, double L1, double L2, double L3, double L4)
        {
            return null;
        }

        /// <summary>
        /// Internal, so other classes of the assembly can call it; it returns null for any E and v
        /// and any flexuralscale or shearscale, so no matrix is formed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        internal static Matrix BuildElasticityMatrix(double E, double v, double flexuralscale, double shearscale)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 for any corner coordinates x1 to x4 and y1 to y4 and any point (r, s).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static double Jdet_al(double x1, double x2, double x3, double x4, double y1, double y2, double y3, double y4, double r, double s)
        {
            return 0;
        }

        /// <summary>
        /// Returns null regardless of the thirteen coefficients passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static Matrix Biç_al(
            double b1,
            double b2,
            double b3,
            double b4,
            double c1,
            double c2,
            double c3,
            double c4,
            double L1,
            double L2,
            double L3,
            double L4,
            double A)
        {
            return null;
        }

        /// <summary>
        /// Returns null regardless of the b, c and g coefficients, L1 to L4 and A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static Matrix B_Al(
            double b1,
            double b2,
            double b3,
            double b4,
            double c1,
            double c2,
            double c3,
            double c4,
            double g1,
            double g2,
            double g3,
            double g4,
            double L1,
            double L2,
            double L3,
            double L4,
            double A)
        {
            return null;
        }

        /// <summary>
        /// NoInlining keeps the JIT from inlining this public entry into its callers. It returns
        /// null and reads none of E, h, v, the corner coordinates vx1 to vy4 or the two scales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrix(
            double E,
            double h,
            double v,
            double vx1,
            double vx2,
            double vx3,
            double vx4,
            double vy1,
            double vy2,
            double vy3,
            double vy4,
            double planeinscale,
            double planeinshearscale)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever the displacement matrix d holds; d is neither read nor changed,
        /// and neither are the material, geometry or scale arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetForces(
            double E,
            double h,
            double v,
            double vx1,
            double vx2,
            double vx3,
            double vx4,
            double vy1,
            double vy2,
            double vy3,
            double vy4,
            Matrix d,
            double planeinscale,
            double planeinshearscale)
        {
            return null;
        }
    }
}
