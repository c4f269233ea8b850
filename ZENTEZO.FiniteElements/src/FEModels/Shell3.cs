using System;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.FEModels
{
    /// <summary>
    /// Triangular shell element in a local frame set by axis. The membrane and bending thicknesses
    /// are given separately as Hmembrane and hbending.
    /// </summary>
    internal class Shell3
    {
        /// <summary>
        /// Flat shell of three nodes (global positions, laid in the axes of axis from the first),
        /// six degrees of freedom a node (u, v, w, θx, θy, θz) in those axes: the constant-strain
        /// membrane, the discrete Kirchhoff plate (DKT, Batoz 1980) integrated at the three
        /// mid-sides, and a small stiffness on the drilling rotation θz, as the four-node shell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Matrix GetStifnessMatrixLocal(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ShellAxis axis, double V, double E, double Hmembrane, double hbending, double planeinscale, double planeinshearscale, double platebendingscale)
        {
            var t = new Triangle(p1, p2, p3, axis);
            double c = E / (1 - V * V);
            var k = new Matrix(18, 18);
            // Membrane: h A Bᵀ D B of u, v at the nodes.
            double[,] dm = { { c * planeinscale, c * V * planeinscale, 0 }, { c * V * planeinscale, c * planeinscale, 0 }, { 0, 0, c * (1 - V) / 2 * planeinshearscale } };
            var bm = t.Bm();
            add(k, bm, dm, Hmembrane * t.A2 / 2, new[] { 0, 1, 6, 7, 12, 13 });
            // Plate: D h³/12 ∫ Bᵀ D B dA of w, θx, θy at the nodes.
            double[,] db = { { c, c * V, 0 }, { c * V, c, 0 }, { 0, 0, c * (1 - V) / 2 } };
            double dk = hbending * hbending * hbending / 12 * platebendingscale;
            foreach (var (xi, eta) in new[] { (0.5, 0.0), (0.5, 0.5), (0.0, 0.5) })
                add(k, t.Bb(xi, eta), db, dk * t.A2 / 2 / 3, new[] { 2, 3, 4, 8, 9, 10, 14, 15, 16 });
            double drill = 1e-5 * E * Hmembrane * t.A2 / 2;
            for (int i = 0; i < 3; i++) k[6 * i + 5, 6 * i + 5] += drill;
            return k;
        }

        /// <summary>
        /// The forces per width at the centre from the local displacements d (18): N11, N22, N12,
        /// M11, M22, M12 and the shears Q13 = ∂M11/∂x + ∂M12/∂y, Q23 = ∂M12/∂x + ∂M22/∂y of the
        /// moments' linear field.
        /// </summary>
        public static double[] GetForces(ref Vector3d p1, ref Vector3d p2, ref Vector3d p3, ShellAxis axis, double V, double E, double Hmembrane, double hbending, double[] d)
        {
            var t = new Triangle(p1, p2, p3, axis);
            double c = E / (1 - V * V);
            double[,] dd = { { c, c * V, 0 }, { c * V, c, 0 }, { 0, 0, c * (1 - V) / 2 } };
            double[] stress(double[,] b, int[] dofs, double h)
            {
                var s = new double[3];
                for (int r = 0; r < 3; r++)
                    for (int q = 0; q < 3; q++)
                        for (int i = 0; i < dofs.Length; i++) s[r] += h * dd[r, q] * b[q, i] * d[dofs[i]];
                return s;
            }
            int[] plate = { 2, 3, 4, 8, 9, 10, 14, 15, 16 };
            double dk = hbending * hbending * hbending / 12;
            var n = stress(t.Bm(), new[] { 0, 1, 6, 7, 12, 13 }, Hmembrane);
            var m = stress(t.Bb(1 / 3.0, 1 / 3.0), plate, dk);
            double[] m1 = stress(t.Bb(0, 0), plate, dk), m2 = stress(t.Bb(1, 0), plate, dk), m3 = stress(t.Bb(0, 1), plate, dk);
            // The gradient of a field linear in ξ, η: x = x2 ξ + x3 η, y = y2 ξ + y3 η.
            double dx(int i) => (t.y3 * (m2[i] - m1[i]) - t.y2 * (m3[i] - m1[i])) / t.A2;
            double dy(int i) => (-t.x3 * (m2[i] - m1[i]) + t.x2 * (m3[i] - m1[i])) / t.A2;
            return new[] { n[0], n[1], n[2], m[0], m[1], m[2], dx(0) + dy(2), dx(2) + dy(1) };
        }

        static void add(Matrix k, double[,] b, double[,] d, double w, int[] dofs)
        {
            for (int i = 0; i < dofs.Length; i++)
                for (int j = 0; j < dofs.Length; j++)
                {
                    double sum = 0;
                    for (int p = 0; p < 3; p++)
                        for (int q = 0; q < 3; q++) sum += b[p, i] * d[p, q] * b[q, j];
                    k[dofs[i], dofs[j]] += sum * w;
                }
        }

        /// <summary>
        /// The triangle in its plane: node 1 at the origin, nodes 2 and 3 at (x2, y2), (x3, y3);
        /// A2 twice its area.
        /// </summary>
        class Triangle
        {
            public readonly double x2, y2, x3, y3, A2;
            readonly double p4, p5, p6, q4, q5, q6, r4, r5, r6, t4, t5, t6;
            readonly double x12, x31, y12, y31;

            public Triangle(Vector3d p1, Vector3d p2, Vector3d p3, ShellAxis axis)
            {
                x2 = (p2 - p1).Dot(axis.axis1); y2 = (p2 - p1).Dot(axis.axis2);
                x3 = (p3 - p1).Dot(axis.axis1); y3 = (p3 - p1).Dot(axis.axis2);
                A2 = x2 * y3 - x3 * y2;
                // xij = xi - xj; the sides k = 4, 5, 6 are 23, 31, 12.
                double x23 = x2 - x3, y23 = y2 - y3;
                (x12, x31, y12, y31) = (-x2, x3, -y2, y3);
                double l4 = x23 * x23 + y23 * y23, l5 = x31 * x31 + y31 * y31, l6 = x12 * x12 + y12 * y12;
                (p4, p5, p6) = (-6 * x23 / l4, -6 * x31 / l5, -6 * x12 / l6);
                (t4, t5, t6) = (-6 * y23 / l4, -6 * y31 / l5, -6 * y12 / l6);
                (q4, q5, q6) = (3 * x23 * y23 / l4, 3 * x31 * y31 / l5, 3 * x12 * y12 / l6);
                (r4, r5, r6) = (3 * y23 * y23 / l4, 3 * y31 * y31 / l5, 3 * y12 * y12 / l6);
            }

            /// <summary>
            /// Membrane strains (εx, εy, γxy) of u, v at the three nodes.
            /// </summary>
            public double[,] Bm()
            {
                double[] by = { y2 - y3, y3, -y2 }, bx = { x3 - x2, -x3, x2 };
                var b = new double[3, 6];
                for (int n = 0; n < 3; n++)
                {
                    b[0, 2 * n] = b[2, 2 * n + 1] = by[n] / A2;
                    b[1, 2 * n + 1] = b[2, 2 * n] = bx[n] / A2;
                }
                return b;
            }

            /// <summary>
            /// Curvatures (βx,x; βy,y; βx,y + βy,x) of (w, θx, θy) at the nodes, at the area
            /// coordinates ξ, η (βx = θy, βy = -θx).
            /// </summary>
            public double[,] Bb(double a, double b)
            {
                double c = 1 - 2 * a, e = 1 - 2 * b;
                double[] hxk = { p6 * c + (p5 - p6) * b, q6 * c - (q5 + q6) * b, -4 + 6 * (a + b) + r6 * c - b * (r5 + r6),
                    -p6 * c + b * (p4 + p6), q6 * c - b * (q6 - q4), -2 + 6 * a + r6 * c + b * (r4 - r6),
                    -b * (p5 + p4), b * (q4 - q5), -b * (r5 - r4) };
                double[] hyk = { t6 * c + b * (t5 - t6), 1 + r6 * c - b * (r5 + r6), -q6 * c + b * (q5 + q6),
                    -t6 * c + b * (t4 + t6), -1 + r6 * c + b * (r4 - r6), -q6 * c - b * (q4 - q6),
                    -b * (t5 + t4), b * (r4 - r5), -b * (q4 - q5) };
                double[] hxe = { -p5 * e - a * (p6 - p5), q5 * e - a * (q5 + q6), -4 + 6 * (a + b) + r5 * e - a * (r5 + r6),
                    a * (p4 + p6), a * (q4 - q6), -a * (r6 - r4),
                    p5 * e - a * (p4 + p5), q5 * e + a * (q4 - q5), -2 + 6 * b + r5 * e + a * (r4 - r5) };
                double[] hye = { -t5 * e - a * (t6 - t5), 1 + r5 * e - a * (r5 + r6), -q5 * e + a * (q5 + q6),
                    a * (t4 + t6), a * (r4 - r6), -a * (q4 - q6),
                    t5 * e - a * (t4 + t5), -1 + r5 * e + a * (r4 - r5), -q5 * e - a * (q4 - q5) };
                var bb = new double[3, 9];
                for (int i = 0; i < 9; i++)
                {
                    bb[0, i] = (y31 * hxk[i] + y12 * hxe[i]) / A2;
                    bb[1, i] = (-x31 * hyk[i] - x12 * hye[i]) / A2;
                    bb[2, i] = (-x31 * hxk[i] - x12 * hxe[i] + y31 * hyk[i] + y12 * hye[i]) / A2;
                }
                return bb;
            }
        }
    }
}
