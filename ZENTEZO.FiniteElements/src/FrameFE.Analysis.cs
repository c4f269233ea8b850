using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using Dense = MathNet.Numerics.LinearAlgebra.Matrix<double>;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// A load along a frame element in its local axes: forces along 1, 2, 3 and moments about 1, 2,
    /// 3, per length from Start to End (varying linearly from Q1 to Q2), or concentrated at Start
    /// (Q1) when Point is set. Distances are from Node1.
    /// </summary>
    internal class FrameLoadPiece
    {
        public double Start, End;
        public bool Point;
        public double[] Q1 = new double[6], Q2 = new double[6];

        public double[] At(double x)
        {
            double t = End > Start ? (x - Start) / (End - Start) : 0;
            return Q1.Select((q, i) => q + (Q2[i] - q) * t).ToArray();
        }

        public FrameLoadPiece Scale(double scale)
        {
            return new FrameLoadPiece { Start = Start, End = End, Point = Point, Q1 = Q1.Select(q => q * scale).ToArray(), Q2 = Q2.Select(q => q * scale).ToArray() };
        }
    }

    // The element's stiffness, mass and geometric matrices, its fixed-end forces and the forces
    // and displacements along it, in the local axes 1 (Node1 to Node2), 2 and 3. Local degrees of
    // freedom: u1, u2, u3, r1, r2, r3 of Node1, then of Node2.
    public partial class FrameFE
    {
        static readonly double[] gausspoints = { -0.861136311594053, -0.339981043584856, 0.339981043584856, 0.861136311594053 };
        static readonly double[] gaussweights = { 0.347854845137454, 0.652145154862546, 0.652145154862546, 0.347854845137454 };

        /// <summary>
        /// Work-equivalent nodal loads (local, 12) of a unit load component (0-2 forces, 3-5
        /// moments) at x, from the element's shape functions.
        /// </summary>
        double[] ShapeRow(int component, double x)
        {
            double L = Length, s = x / L;
            var row = new double[12];
            double h1 = 1 - 3 * s * s + 2 * s * s * s, h2 = (s - 2 * s * s + s * s * s) * L, h3 = 3 * s * s - 2 * s * s * s, h4 = (-s * s + s * s * s) * L;
            double d1 = (-6 * s + 6 * s * s) / L, d2 = 1 - 4 * s + 3 * s * s, d3 = (6 * s - 6 * s * s) / L, d4 = -2 * s + 3 * s * s;
            switch (component)
            {
                case 0: row[0] = 1 - s; row[6] = s; break;
                case 3: row[3] = 1 - s; row[9] = s; break;
                case 1: row[1] = h1; row[5] = h2; row[7] = h3; row[11] = h4; break;
                case 2: row[2] = h1; row[4] = -h2; row[8] = h3; row[10] = -h4; break;
                case 5: row[1] = d1; row[5] = d2; row[7] = d3; row[11] = d4; break;
                case 4: row[2] = -d1; row[4] = d2; row[8] = -d3; row[10] = d4; break;
            }
            return row;
        }

        /// <summary>
        /// Adds the fixed-end forces of the load piece (the forces the clamped ends take, local)
        /// into res.
        /// </summary>
        internal void AddFixedEndForces(FrameLoadPiece piece, Vector res)
        {
            void add(double x, double[] q, double weight)
            {
                for (int c = 0; c < 6; c++)
                {
                    if (q[c] == 0) continue;
                    var row = ShapeRow(c, x);
                    for (int i = 0; i < 12; i++) res[i] -= row[i] * q[c] * weight;
                }
            }
            if (piece.Point)
            {
                add(piece.Start, piece.Q1, 1);
                return;
            }
            double half = (piece.End - piece.Start) / 2, mid = (piece.End + piece.Start) / 2;
            for (int g = 0; g < 4; g++)
            {
                double x = mid + half * gausspoints[g];
                add(x, piece.At(x), half * gaussweights[g]);
            }
        }

        /// <summary>
        /// The fixed-end forces of the case's temperature loads (they act on no piece of the
        /// element); a combination adds those of its cases times their scales.
        /// </summary>
        void AddTemperatureForces(LoadCase loadcase, Vector fef, double scale)
        {
            if (loadcase is LoadCombination combination)
            {
                var scales = combination.LoadCasesScales;
                var cases = combination.LoadCases;
                for (int i = 0; i < cases.Length; i++)
                    AddTemperatureForces(cases[i], fef, scale * scales[i]);
                return;
            }
            var source = loadcase.LoadsOf(this);
            foreach (var load in Loadlist.OfType<TemperatureLoad>().Where(l => source != null && l.LoadPattern == source))
            {
                var forces = new Vector(12);
                load.CalculateLoadLocal(this, source, forces);
                for (int i = 0; i < 12; i++) fef[i] += forces[i] * scale;
            }
        }

        /// <summary>
        /// The loads of the case on the element as local pieces; a combination gives the pieces of
        /// its cases times their scales.
        /// </summary>
        internal List<FrameLoadPiece> GetLoadPieces(LoadCase loadcase, double scale = 1)
        {
            var pieces = new List<FrameLoadPiece>();
            if (loadcase is LoadCombination combination)
            {
                var scales = combination.LoadCasesScales;
                var cases = combination.LoadCases;
                for (int i = 0; i < cases.Length; i++)
                    pieces.AddRange(GetLoadPieces(cases[i], scale * scales[i]));
                return pieces;
            }
            var source = loadcase.LoadsOf(this);
            foreach (var load in Loadlist.Where(l => source != null && l.LoadPattern == source))
            {
                var piece = load.GetLocalPiece(this);
                if (piece != null) pieces.Add(piece.Scale(scale));
            }
            return pieces;
        }

        /// <summary>
        /// Stiffness matrix (local) and fixed-end forces of the case, with the end releases
        /// condensed out: a released component is tied to its node through a spring of the
        /// release's value (0: free).
        /// </summary>
        internal void GetCondensedLocal(LoadCaseBase loadcase, float bendingscale, LoadCase loadsof, out Matrix k, out Vector fef)
        {
            k = CreateLocalStiffness(bendingscale);
            fef = new Vector(12);
            if (loadsof != null)
            {
                foreach (var piece in GetLoadPieces(loadsof))
                    AddFixedEndForces(piece, fef);
                AddTemperatureForces(loadsof, fef, 1);
            }
            var released = new List<int>();
            var springs = new List<double>();
            for (int end = 0; end < 2; end++)
            {
                var release = (end == 0 ? StartEndRelese : EndEndRelese)?.GetSeriesDouble();
                if (release == null) continue;
                for (int i = 0; i < 6; i++)
                    if (release[i] != null) { released.Add(end * 6 + i); springs.Add(release[i].Value); }
            }
            if (released.Count == 0) return;
            var K = Dense.Build.DenseOfArray(k.Data);
            var b = released.ToArray();
            var a = Enumerable.Range(0, 12).Except(b).ToArray();
            var S = Dense.Build.DiagonalOfDiagonalArray(springs.ToArray());
            Dense pick(int[] rows, int[] columns) => Dense.Build.Dense(rows.Length, columns.Length, (i, j) => K[rows[i], columns[j]]);
            var X = (pick(b, b) + S).Inverse();
            var Kab = pick(a, b);
            var raw = fef;
            var fb = MathNet.Numerics.LinearAlgebra.Vector<double>.Build.DenseOfEnumerable(b.Select(i => raw[i]));
            var result = new Matrix(12);
            var kaa = pick(a, a) - Kab * X * Kab.Transpose();
            var kab = Kab * X * S;
            var kbb = S - S * X * S;
            var fa = Kab * X * fb;
            var fbn = S * X * fb;
            var newfef = new Vector(12);
            for (int i = 0; i < a.Length; i++)
            {
                newfef[a[i]] = fef[a[i]] - fa[i];
                for (int j = 0; j < a.Length; j++) result[a[i], a[j]] = kaa[i, j];
                for (int j = 0; j < b.Length; j++) result[a[i], b[j]] = result[b[j], a[i]] = kab[i, j];
            }
            for (int i = 0; i < b.Length; i++)
            {
                newfef[b[i]] = fbn[i];
                for (int j = 0; j < b.Length; j++) result[b[i], b[j]] = kbb[i, j];
            }
            k = result;
            fef = newfef;
        }

        /// <summary>
        /// Local stiffness matrix of the prismatic element (bending with shear deformation when
        /// the section has shear areas), before releases.
        /// </summary>
        Matrix CreateLocalStiffness(float bendingscale)
        {
            var sec = Section;
            double L = Length, E = Malzeme.E, G = Malzeme.G;
            double i2 = sec.I2 * bendingscale, i3 = sec.I3 * bendingscale;
            var k = new Matrix(12);
            void put(int[] dofs, double[,] values, double factor)
            {
                for (int i = 0; i < dofs.Length; i++)
                    for (int j = 0; j < dofs.Length; j++) k[dofs[i], dofs[j]] += values[i, j] * factor;
            }
            double ea = E * sec.A / L, gj = G * sec.I1 / L;
            put(new[] { 0, 6 }, new double[,] { { 1, -1 }, { -1, 1 } }, ea);
            put(new[] { 3, 9 }, new double[,] { { 1, -1 }, { -1, 1 } }, gj);
            double f3 = sec.As2 > 0 ? 12 * E * i3 / (G * sec.As2 * L * L) : 0;
            double f2 = sec.As3 > 0 ? 12 * E * i2 / (G * sec.As3 * L * L) : 0;
            put(new[] { 1, 5, 7, 11 }, Bending(L, f3, 1), E * i3 / (L * L * L * (1 + f3)));
            put(new[] { 2, 4, 8, 10 }, Bending(L, f2, -1), E * i2 / (L * L * L * (1 + f2)));
            // A beam on an elastic (Winkler) foundation along axis 3, the section's depth: the
            // consistent matrix of the soil's spring per length from the bending shape functions.
            if (ElasticFoundationFactor_K > 0)
            {
                double b = -L;
                put(new[] { 2, 4, 8, 10 }, new double[,]
                {
                    { 156, 22 * b, 54, -13 * b },
                    { 22 * b, 4 * L * L, 13 * b, -3 * L * L },
                    { 54, 13 * b, 156, -22 * b },
                    { -13 * b, -3 * L * L, -22 * b, 4 * L * L },
                }, ElasticFoundationFactor_K.Value * L / 420);
            }
            return k;
        }

        /// <summary>
        /// Bending block (translation, rotation, translation, rotation); sign -1 for the 1-3 plane,
        /// where the rotation about 2 turns the other way.
        /// </summary>
        static double[,] Bending(double L, double f, int sign)
        {
            double a = 6 * L * sign;
            return new double[,]
            {
                { 12, a, -12, a },
                { a, (4 + f) * L * L, -a, (2 - f) * L * L },
                { -12, -a, 12, -a },
                { a, (2 - f) * L * L, -a, (4 + f) * L * L },
            };
        }

        /// <summary>
        /// Local axes of the element (rows: axes 1, 2, 3 in global coordinates), turned about axis
        /// 1 by AxisRotateAngle (degrees).
        /// </summary>
        internal Matrix LocalAxes()
        {
            CalculateLocalAxes(Node1.Position, Node2.Position, out var x, out var y, out var z);
            double angle = AxisRotateAngle * Math.PI / 180, c = Math.Cos(angle), s = Math.Sin(angle);
            var y2 = y * c + z * s;
            var z2 = z * c - y * s;
            return new Matrix(new double[,] { { x.X, x.Y, x.Z }, { y2.X, y2.Y, y2.Z }, { z2.X, z2.Y, z2.Z } });
        }

        /// <summary>
        /// Puts on the element the part of a member's load that falls on it, the element running
        /// from startrel to endrel (relative) of the member: the member's load in the model's kN
        /// (kN/m, kN·m) as N (N/m, N·m), as the surface loads are.
        /// </summary>
        public void AddLoadOfMember(FrameLoad load, double memberlength, double startrel, double endrel)
        {
            load.SplitLoadToFrames(this, memberlength, startrel, endrel, 1000);
        }

        /// <summary>
        /// End forces of the element for the case (local, 12): the forces its nodes put on it.
        /// </summary>
        public double[] GetEndForcesLocal(LoadCase loadcase)
        {
            GetCondensedLocal(loadcase, 1, loadcase, out var k, out var fef);
            var force = k * GetLocalDisplacement(loadcase);
            for (int i = 0; i < 12; i++) force[i] += fef[i];
            return force.Data;
        }

        /// <summary>
        /// End forces in global axes.
        /// </summary>
        public double[] GetEndForcesGlobal(LoadCase loadcase)
        {
            return ConvertDisplacementLocalToGlobal(new Vector(GetEndForcesLocal(loadcase))).Data;
        }

        /// <summary>
        /// Nodal loads (global) equivalent to the element's loads of the case: the fixed-end
        /// forces reversed.
        /// </summary>
        public override Vector CalculateLoadGlobal(LoadCaseStatic loadcase)
        {
            GetCondensedLocal(loadcase, 1, loadcase, out _, out var fef);
            return ConvertDisplacementLocalToGlobal(-fef);
        }

        public override Vector ConvertDisplacementLocalToGlobal(Vector local)
        {
            return GetTransformationMatrix().MultiplyReal(local, true);
        }

        /// <summary>
        /// Forces at x from Node1: N (tension positive), V2, V3, T, M2, M3. The shears and bending
        /// moments are those the part before x puts on the part after it (a sagging moment about
        /// axis 2 of a beam is positive); N and T are those the part after x puts on the part
        /// before it.
        /// </summary>
        public Vector GetInternalForces(LoadCase loadcase, double x)
        {
            return InternalForces(GetEndForcesLocal(loadcase), GetLoadPieces(loadcase), x, GetLocalDisplacement(loadcase));
        }

        /// <summary>
        /// The forces at x from those at Node1 and the loads before x; on an elastic foundation
        /// also the soil's reaction, -K u3 of the element's displacements d.
        /// </summary>
        Vector InternalForces(double[] f, List<FrameLoadPiece> pieces, double x, Vector d)
        {
            var F = new double[] { f[0], f[1], f[2] };
            var M = new double[] { f[3], f[4] + x * f[2], f[5] - x * f[1] };
            void add(double s, double[] q, double w)
            {
                double d = s - x;
                for (int i = 0; i < 3; i++) F[i] += q[i] * w;
                M[0] += q[3] * w;
                M[1] += (q[4] - d * q[2]) * w;
                M[2] += (q[5] + d * q[1]) * w;
            }
            foreach (var piece in pieces)
            {
                if (piece.Point)
                {
                    if (piece.Start < x) add(piece.Start, piece.Q1, 1);
                    continue;
                }
                double end = Math.Min(piece.End, x);
                if (end <= piece.Start) continue;
                double half = (end - piece.Start) / 2, mid = (end + piece.Start) / 2;
                for (int g = 0; g < 4; g++)
                {
                    double s = mid + half * gausspoints[g];
                    add(s, piece.At(s), half * gaussweights[g]);
                }
            }
            if (ElasticFoundationFactor_K > 0 && x > 0)
                for (int g = 0; g < 4; g++)
                {
                    double s = x / 2 * (1 + gausspoints[g]), w = 0;
                    var row = ShapeRow(2, s);
                    for (int i = 0; i < 12; i++) w += row[i] * d[i];
                    add(s, new double[] { 0, 0, -ElasticFoundationFactor_K.Value * w, 0, 0, 0 }, x / 2 * gaussweights[g]);
                }
            return new Vector(-F[0], F[1], F[2], -M[0], M[1], M[2]);
        }

        /// <summary>
        /// Displacements at x (local: u1, u2, u3, r1, r2, r3): the transverse ones from the
        /// curvature of the bending moments (M2 / EI2, -M3 / EI3) between the end displacements,
        /// the axial and twist ones between the end values.
        /// </summary>
        public Vector GetLocalDisplacementAt(LoadCase loadcase, double x)
        {
            var d = GetLocalDisplacement(loadcase);
            var f = GetEndForcesLocal(loadcase);
            var pieces = GetLoadPieces(loadcase);
            double L = Length, E = Malzeme.E;
            const int n = 32;
            // ∫0^x (x - s) κ(s) ds and ∫0^x κ(s) ds by Simpson's rule.
            void integrate(double upto, out double w2, out double w3, out double t2, out double t3)
            {
                w2 = w3 = t2 = t3 = 0;
                if (upto <= 0) return;
                double h = upto / n;
                for (int i = 0; i <= n; i++)
                {
                    double s = i * h, c = (i == 0 || i == n ? 1 : i % 2 == 1 ? 4 : 2) * h / 3;
                    var m = InternalForces(f, pieces, s, d);
                    double k3 = m[4] / (E * Section.I2), k2 = -m[5] / (E * Section.I3);
                    w2 += (upto - s) * k2 * c; w3 += (upto - s) * k3 * c;
                    t2 += k2 * c; t3 += k3 * c;
                }
            }
            integrate(L, out double W2, out double W3, out _, out _);
            integrate(x, out double w2x, out double w3x, out double t2x, out double t3x);
            double slope2 = (d[7] - d[1] - W2) / L, slope3 = (d[8] - d[2] - W3) / L;
            double r = x / L;
            var result = new Vector(6);
            result[0] = d[0] + (d[6] - d[0]) * r;
            result[1] = d[1] + slope2 * x + w2x;
            result[2] = d[2] + slope3 * x + w3x;
            result[3] = d[3] + (d[9] - d[3]) * r;
            result[4] = -(slope3 + t3x);
            result[5] = slope2 + t2x;
            return result;
        }
    }
}
