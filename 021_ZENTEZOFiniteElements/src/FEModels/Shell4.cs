using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.FEModels
{
    /// <summary>
    /// Four-node shell element. It takes separate membrane and bending thicknesses and three
    /// stiffness scale factors.
    /// </summary>
    public class Shell4
    {
        /// <summary>
        /// Unlike GetStifnessMatrixLocal, this overload also takes a ShellAxis. The node points are
        /// passed by ref to avoid copying Vector3d.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrix(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p4, double v, double E, double hmembran, double hbending, ShellAxis axis, double planeinscale, double planeinshearscale, double platebendingscale)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrixLocal(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p4, double v, double E, double hmembran, double hbending, double planeinscale, double planeinshearscale, double platebendingscale)
        {
            return null;
        }

        /// <summary>
        /// kayma_factorü is passed explicitly here and is not read from Plate3.kaymafaktörü.
        /// Callers must keep the two consistent themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetForces(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p4, double v, double E, double hmembrane, double hbending, double kayma_factorü, Matrix d, double planeinscale, double planeinshearscale, double platebendingscale)
        {
            return null;
        }

        /// <summary>
        /// The four corners are given as separate coordinates. h and birimhacimağırlık together
        /// give the self-weight load spread over the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] AgırlıkYükü(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, double h, double birimhacimağırlık)
        {
            return null;
        }

        /// <summary>
        /// P1..P4 are the pressures at the four corners, in the same order as the coordinates that
        /// follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] YüzeyedikBasıncYükü(double P1, double P2, double P3, double P4, double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4)
        {
            return null;
        }

        /// <summary>
        /// yön gives the load direction in which the corner values P1..P4 are applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector YayılımHesapla(double P1, double P2, double P3, double P4, double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, double x4, double y4, double z4, Vector3d yön)
        {
            return null;
        }

        /// <summary>
        /// The nine values are three vectors (v1, v2, v3) given component by component, in that
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        internal static Matrix T_Global_to_Local(double v1x, double v1y, double v1z, double v2x, double v2y, double v2z, double v3x, double v3y, double v3z)
        {
            return null;
        }

        /// <summary>
        /// The result comes back through the out array sonuc, which is assigned before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateUnitVector(double x1, double y1, double z1, double x2, double y2, double z2, out double[] sonuc)
        {
            sonuc = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CrossProduct(double[] v1, double[] v2, out double[] sonuc)
        {
            sonuc = null;
        }

        /// <summary>
        /// Works on the array in place, with no copy returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConvertUnityVector(double[] vector)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DotProduct(double[] v1, double[] v2)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetLength(double[] vector)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateVector(double x1, double y1, double z1, double x2, double y2, double z2, out double[] sonuc)
        {
            sonuc = null;
        }

        /// <summary>
        /// The three local vectors come from three points. They are returned through out arrays,
        /// all of which are assigned before return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LocalVectors(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3, out double[] v1, out double[] v2, out double[] v3)
        {
            v1 = null;
            v2 = null;
            v3 = null;
        }
    }
}
