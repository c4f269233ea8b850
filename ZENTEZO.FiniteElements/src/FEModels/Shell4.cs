using System;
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
            // The corners in the shell's axes (origin at the first), the matrix there, turned to
            // global axes.
            var origin = p1;
            Vector3d local(Vector3d p) => new Vector3d((p - origin).Dot(axis.axis1), (p - origin).Dot(axis.axis2), 0);
            Vector3d l1 = local(p1), l2 = local(p2), l3 = local(p3), l4 = local(p4);
            var k = GetStifnessMatrixLocal(ref l1, ref l2, ref l3, ref l4, v, E, hmembran, hbending, planeinscale, planeinshearscale, platebendingscale);
            var t = axis.T_Global_to_Local(4);
            return Matrix.Transpose(t) * k * t;
        }

        /// <summary>
        /// Flat shell of four nodes whose corners are given in its own axes (x, y; counter-clockwise),
        /// six degrees of freedom a node (u, v, w, θx, θy, θz): the plane-stress membrane with the
        /// two incompatible modes condensed out (Wilson, Taylor), the Mindlin plate with its bending
        /// integrated at 2 x 2 points and its transverse shear assumed from the edges' midpoints, and
        /// a small stiffness on the drilling rotation θz. The scales multiply the membrane's normal
        /// and shear terms and the plate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrixLocal(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p4, double v, double E, double hmembran, double hbending, double planeinscale, double planeinshearscale, double platebendingscale)
        {
            double[] x = { p1.x, p2.x, p3.x, p4.x }, y = { p1.y, p2.y, p3.y, p4.y };
            double[] xi = { -1, 1, 1, -1 }, eta = { -1, -1, 1, 1 };
            double g = 1 / Math.Sqrt(3);
            double c = E / (1 - v * v);
            double[,] dm = { { c * planeinscale, c * v * planeinscale, 0 }, { c * v * planeinscale, c * planeinscale, 0 }, { 0, 0, c * (1 - v) / 2 * planeinshearscale } };
            double db = hbending * hbending * hbending / 12 * platebendingscale;
            double ds = Plate3.kaymafaktörü * E / (2 * (1 + v)) * hbending * platebendingscale;
            var k = new Matrix(24, 24);
            var kcc = new double[8, 8];
            var kci = new double[8, 4];
            var kii = new double[4, 4];
            double jacobian(double r, double s, double[] n, double[] dx, double[] dy) => Jacobian(x, y, r, s, n, dx, dy);
            double[] nn = new double[4], ndx = new double[4], ndy = new double[4];
            // The centre: its Jacobian (the incompatible modes 1 - ξ², 1 - η²).
            double[] n0 = new double[4], cx = new double[4], cy = new double[4];
            double det0 = jacobian(0, 0, n0, cx, cy);
            double i11 = 0, i12 = 0, i21 = 0, i22 = 0;
            for (int i = 0; i < 4; i++) { i11 += xi[i] / 4 * x[i]; i12 += xi[i] / 4 * y[i]; i21 += eta[i] / 4 * x[i]; i22 += eta[i] / 4 * y[i]; }
            foreach (double r in new[] { -g, g })
                foreach (double s in new[] { -g, g })
                {
                    double det = jacobian(r, s, nn, ndx, ndy);
                    // Membrane: εx, εy, γxy of u1, v1, ... u4, v4 and of the four incompatible amplitudes.
                    var b = new double[3, 8];
                    for (int i = 0; i < 4; i++)
                    {
                        b[0, 2 * i] = ndx[i]; b[1, 2 * i + 1] = ndy[i];
                        b[2, 2 * i] = ndy[i]; b[2, 2 * i + 1] = ndx[i];
                    }
                    double[] dp = { -2 * r, 0, 0, -2 * s };  // dP1/dξ, dP1/dη, dP2/dξ, dP2/dη
                    var bi = new double[3, 4];
                    for (int m = 0; m < 2; m++)
                    {
                        double dpr = dp[2 * m], dps = dp[2 * m + 1];
                        double px = (i22 * dpr - i12 * dps) / det0 * det0 / det;
                        double py = (-i21 * dpr + i11 * dps) / det0 * det0 / det;
                        bi[0, 2 * m] = px; bi[1, 2 * m + 1] = py;
                        bi[2, 2 * m] = py; bi[2, 2 * m + 1] = px;
                    }
                    double w = det * hmembran;
                    addbtdb(kcc, b, b, dm, w);
                    addbtdb(kci, b, bi, dm, w);
                    addbtdb(kii, bi, bi, dm, w);
                    // Plate bending: κx = ∂θy/∂x, κy = -∂θx/∂y, κxy = ∂θy/∂y - ∂θx/∂x.
                    var bb = new double[3, 12];
                    for (int i = 0; i < 4; i++)
                    {
                        bb[0, 3 * i + 2] = ndx[i];
                        bb[1, 3 * i + 1] = -ndy[i];
                        bb[2, 3 * i + 1] = -ndx[i]; bb[2, 3 * i + 2] = ndy[i];
                    }
                    var kb = new double[12, 12];
                    addbtdb(kb, bb, bb, new double[,] { { c, c * v, 0 }, { c * v, c, 0 }, { 0, 0, c * (1 - v) / 2 } }, det * db);
                    addplate(k, kb);
                }
            // Transverse shear, γxz = ∂w/∂x + θy, γyz = ∂w/∂y - θx, assumed (Bathe, Dvorkin): γ
            // along ξ from the edge midpoints η = ±1, along η from ξ = ±1, integrated at the 2 x 2
            // Gauss points.
            double[] along(double r, double s, bool xi_, out double jx, out double jy)
            {
                // ∂w/∂ξ + θy ∂x/∂ξ - θx ∂y/∂ξ (or along η) at (r, s).
                var row = new double[12];
                jx = jy = 0;
                for (int i = 0; i < 4; i++)
                {
                    double d = xi_ ? xi[i] * (1 + eta[i] * s) / 4 : eta[i] * (1 + xi[i] * r) / 4;
                    jx += d * x[i]; jy += d * y[i]; row[3 * i] = d;
                }
                for (int i = 0; i < 4; i++)
                {
                    double ni = (1 + xi[i] * r) * (1 + eta[i] * s) / 4;
                    row[3 * i + 1] = -ni * jy; row[3 * i + 2] = ni * jx;
                }
                return row;
            }
            double[] ra = along(0, -1, true, out _, out _), rc = along(0, 1, true, out _, out _), sb = along(-1, 0, false, out _, out _), sd = along(1, 0, false, out _, out _);
            var ks = new double[12, 12];
            foreach (double r in new[] { -g, g })
                foreach (double s in new[] { -g, g })
                {
                    along(r, s, true, out double j11, out double j12);
                    along(r, s, false, out double j21, out double j22);
                    double det = j11 * j22 - j12 * j21;
                    var bs = new double[2, 12];
                    for (int i = 0; i < 12; i++)
                    {
                        double gr = ((1 - s) * ra[i] + (1 + s) * rc[i]) / 2, gs = ((1 - r) * sb[i] + (1 + r) * sd[i]) / 2;
                        bs[0, i] = (j22 * gr - j12 * gs) / det; bs[1, i] = (-j21 * gr + j11 * gs) / det;
                    }
                    addbtdb(ks, bs, bs, new double[,] { { ds, 0 }, { 0, ds } }, det);
                }
            addplate(k, ks);
            // Membrane with the incompatible modes condensed out: Kcc - Kci Kii⁻¹ Kic.
            var kiiinv = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.DenseOfArray(kii).Inverse();
            for (int i = 0; i < 8; i++)
                for (int j = 0; j < 8; j++)
                {
                    double sum = kcc[i, j];
                    for (int a = 0; a < 4; a++)
                        for (int bq = 0; bq < 4; bq++) sum -= kci[i, a] * kiiinv[a, bq] * kci[j, bq];
                    k[6 * (i / 2) + i % 2, 6 * (j / 2) + j % 2] += sum;
                }
            // Drilling rotations: a stiffness small beside the membrane's, so that θz is not free.
            double drill = 1e-5 * E * hmembran * 4 * det0;
            for (int i = 0; i < 4; i++) k[6 * i + 5, 6 * i + 5] += drill;
            return k;
        }

        /// <summary>
        /// The shape functions, their derivatives in x, y at (r, s) and the Jacobian's determinant.
        /// </summary>
        static double Jacobian(double[] x, double[] y, double r, double s, double[] n, double[] dx, double[] dy)
        {
            double[] xi = { -1, 1, 1, -1 }, eta = { -1, -1, 1, 1 };
            double j11 = 0, j12 = 0, j21 = 0, j22 = 0;
            var dr = new double[4];
            var ds_ = new double[4];
            for (int i = 0; i < 4; i++)
            {
                n[i] = (1 + xi[i] * r) * (1 + eta[i] * s) / 4;
                dr[i] = xi[i] * (1 + eta[i] * s) / 4;
                ds_[i] = eta[i] * (1 + xi[i] * r) / 4;
                j11 += dr[i] * x[i]; j12 += dr[i] * y[i];
                j21 += ds_[i] * x[i]; j22 += ds_[i] * y[i];
            }
            double det = j11 * j22 - j12 * j21;
            for (int i = 0; i < 4; i++)
            {
                dx[i] = (j22 * dr[i] - j12 * ds_[i]) / det;
                dy[i] = (-j21 * dr[i] + j11 * ds_[i]) / det;
            }
            return det;
        }

        /// <summary>
        /// Geometric stiffness (local, 24 x 24) of the membrane forces per width N11, N22, N12
        /// (tension positive) for the displacements w across the shell: ∫ ∇Nᵀ [N] ∇N dA.
        /// </summary>
        public static Matrix GetGeometricMatrixLocal(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p4, double n11, double n22, double n12)
        {
            double[] x = { p1.x, p2.x, p3.x, p4.x }, y = { p1.y, p2.y, p3.y, p4.y };
            double g = 1 / Math.Sqrt(3);
            double[] n = new double[4], dx = new double[4], dy = new double[4];
            var kg = new Matrix(24, 24);
            foreach (double r in new[] { -g, g })
                foreach (double s in new[] { -g, g })
                {
                    double det = Jacobian(x, y, r, s, n, dx, dy);
                    for (int i = 0; i < 4; i++)
                        for (int j = 0; j < 4; j++)
                            kg[6 * i + 2, 6 * j + 2] += det * (dx[i] * (n11 * dx[j] + n12 * dy[j]) + dy[i] * (n12 * dx[j] + n22 * dy[j]));
                }
            return kg;
        }

        /// <summary>
        /// Adds w Bᵀ D B2 to the matrix.
        /// </summary>
        static void addbtdb(double[,] k, double[,] b, double[,] b2, double[,] d, double w)
        {
            int n = d.GetLength(0);
            for (int i = 0; i < k.GetLength(0); i++)
                for (int j = 0; j < k.GetLength(1); j++)
                {
                    double sum = 0;
                    for (int p = 0; p < n; p++)
                        for (int q = 0; q < n; q++) sum += b[p, i] * d[p, q] * b2[q, j];
                    k[i, j] += sum * w;
                }
        }

        /// <summary>
        /// Adds a plate matrix (w, θx, θy a node) at its places among the six of each node.
        /// </summary>
        static void addplate(Matrix k, double[,] plate)
        {
            for (int i = 0; i < 12; i++)
                for (int j = 0; j < 12; j++)
                    k[6 * (i / 3) + 2 + i % 3, 6 * (j / 3) + 2 + j % 3] += plate[i, j];
        }

        /// <summary>
        /// kayma_factorü is passed explicitly here and is not read from Plate3.kaymafaktörü.
        /// Callers must keep the two consistent themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetForces(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ref Vector3d p4, double v, double E, double hmembrane, double hbending, double kayma_factorü, Matrix d, double planeinscale, double planeinshearscale, double platebendingscale)
        {
            // At the centre (where the incompatible modes take no strain), from the local
            // displacements d (24 x 1): N11, N22, N12, M11, M22, M12, Q13, Q23 per width.
            double[] x = { p1.x, p2.x, p3.x, p4.x }, y = { p1.y, p2.y, p3.y, p4.y };
            double[] n = new double[4], dx = new double[4], dy = new double[4];
            Jacobian(x, y, 0, 0, n, dx, dy);
            double ex = 0, ey = 0, gxy = 0, kx = 0, ky = 0, kxy = 0, gxz = 0, gyz = 0;
            for (int i = 0; i < 4; i++)
            {
                double u = d[6 * i, 0], w = d[6 * i + 1, 0], wz = d[6 * i + 2, 0], tx = d[6 * i + 3, 0], ty = d[6 * i + 4, 0];
                ex += dx[i] * u; ey += dy[i] * w; gxy += dy[i] * u + dx[i] * w;
                kx += dx[i] * ty; ky -= dy[i] * tx; kxy += dy[i] * ty - dx[i] * tx;
                gxz += dx[i] * wz + n[i] * ty; gyz += dy[i] * wz - n[i] * tx;
            }
            double c = E / (1 - v * v), db = hbending * hbending * hbending / 12 * platebendingscale;
            double ds = kayma_factorü * E / (2 * (1 + v)) * hbending * platebendingscale;
            var f = new Matrix(8, 1);
            f[0, 0] = hmembrane * c * planeinscale * (ex + v * ey);
            f[1, 0] = hmembrane * c * planeinscale * (ey + v * ex);
            f[2, 0] = hmembrane * c * (1 - v) / 2 * planeinshearscale * gxy;
            f[3, 0] = db * c * (kx + v * ky);
            f[4, 0] = db * c * (ky + v * kx);
            f[5, 0] = db * c * (1 - v) / 2 * kxy;
            f[6, 0] = ds * gxz;
            f[7, 0] = ds * gyz;
            return f;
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
