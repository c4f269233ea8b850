/*
 * A static class whose routines, as written, produce only default or null results. Out matrices
 * are set to default, returned matrices are null, and changedönmeler leaves its array untouched.
 * Its one piece of state is the public static field kaymafaktörü. Shell4.GetStifnessMatrixLocal
 * reads that field as the factor on the transverse shear rigidity, so the field is the part of
 * this class that other code depends on.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.FEModels
{
    internal static class Plate3
    {
        /// <summary>
        /// Sets all three out matrices to default; kt1 to kt15 and the coordinate differences are
        /// not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Bb(double kt1, double kt2, double kt3, double kt4, double kt5, double kt6, double kt7, double kt8, double kt9, double kt10, double kt11, double kt12, double kt13, double kt14, double kt15, double vy13, double vy23, double vx13, double vx23, out Matrix bb1, out Matrix bb2, out Matrix bb3)
        {
            bb1 = default;
            bb2 = default;
            bb3 = default;
        }

        /// <summary>
        /// Leaves the jagged array and its rows as they are; since the body is empty, a null array
        /// is never dereferenced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private static void changedönmeler(double[][] array)
        {
        }

        /// <summary>
        /// Sets B1, B2 and B3 to default for any h, v, S1 to S3 and side differences.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Bb_r_s_gerilme(double h, double v, double S1, double S2, double S3, double vx12, double vx23, double vx31, double vy12, double vy23, double vy31, out Matrix B1, out Matrix B2, out Matrix B3)
        {
            B1 = default;
            B2 = default;
            B3 = default;
        }

        /// <summary>
        /// Sets Bb to default whatever the point (r, s).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Bb_r_s(double h, double v, double S1, double S2, double S3, double vx12, double vx23, double vx31, double vy12, double vy23, double vy31, double r, double s, out Matrix Bb)
        {
            Bb = default;
        }

        /// <summary>
        /// Sets Bs1, Bs2 and Bs3 to default; no argument is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Bs_r_s_gerilme(double h, double v, double S1, double S2, double S3, double vx12, double vx23, double vx31, double vy12, double vy23, double vy31, out Matrix Bs1, out Matrix Bs2, out Matrix Bs3)
        {
            Bs1 = default;
            Bs2 = default;
            Bs3 = default;
        }

        /// <summary>
        /// Returns null for any geometry and any point (r, s).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Matrix Bs_r_s(double h, double v, double S1, double S2, double S3, double vx12, double vx23, double vx31, double vy12, double vy23, double vy31, double r, double s)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any E, v, h and rotatestifscale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Matrix BendingStiffness(double E, double v, double h, double rotatestifscale)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any E, h, v and shearscale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Matrix ShearStiffness(double E, double h, double v, double shearscale)
        {
            return null;
        }

        /// <summary>
        /// Returns null; the material, the S1 to S3 values, the side differences and bendingscale
        /// are not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrix_Plate(double E, double h, double v, double S1, double S2, double S3, double vx12, double vx23, double vx31, double vy12, double vy23, double vy31, double bendingscale)
        {
            return null;
        }

        /// <summary>
        /// All six outputs M1 to M3 and Q1 to Q3 come back as default, whatever the geometry and
        /// bendingscale are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetForcesMatrix(double E, double h, double v, double S1, double S2, double S3, double vx12, double vx23, double vx31, double vy12, double vy23, double vy31, double bendingscale, out Matrix M1, out Matrix M2, out Matrix M3, out Matrix Q1, out Matrix Q2, out Matrix Q3)
        {
            M1 = default;
            M2 = default;
            M3 = default;
            Q1 = default;
            Q2 = default;
            Q3 = default;
        }

        /// <summary>
        /// Returns null; the total displacement vector dtotal is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetForces(double E, double h, double v, double S1, double S2, double S3, double vx12, double vx23, double vx31, double vy12, double vy23, double vy31, Vector dtotal, double bendingscale)
        {
            return null;
        }

        /// <summary>
        /// Shear factor 0.8333333333333334, the double nearest 5/6. Shell4.GetStifnessMatrixLocal
        /// multiplies it by E / (2 (1 + v)), by the bending thickness and by the plate scale. For E
        /// = 200, v = 0.25, h = 0.1 and a scale of 1, that gives 5/6 · 80 · 0.1 ≈ 6.667. The field
        /// is public, static and writable, so setting it changes every such stiffness built
        /// afterwards.
        /// </summary>
        public static double kaymafaktörü = 0.8333333333333334;
    }
}
