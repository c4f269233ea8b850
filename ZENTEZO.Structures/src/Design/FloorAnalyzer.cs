using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.StructureElements.Floors;

namespace ZENTEZO.Structures.Design
{
    /// <summary>
    /// The analysis of a concrete floor and its bars (the floor formwork's Create runs it): the
    /// finite element model of the floor's structure (the floor as shells, held where the model
    /// holds it, under its static dead and live cases), solved, and the TS 500 bars its shells
    /// need each way under 1.4 G + 1.6 Q.
    /// </summary>
    public class FloorAnalyzer
    {
        public FloorConcrete Floor;

        FeStructure model;
        LoadCase[] cases;
        LoadCombination combination;

        /// <summary>
        /// The bars (m² per m) the floor needs at its bottom and at its top, along its shells' axes
        /// 1 and 2.
        /// </summary>
        public double[] RequiredAsBottom { get; private set; }
        public double[] RequiredAsTop { get; private set; }

        public void PrepareAnalyzeModel()
        {
            model = Floor.Structure.GetFiniteElementStructure();
            cases = Floor.Structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Where(c => c.CaseType == LoadCaseType.Dead || c.CaseType == LoadCaseType.Live).ToArray();
            combination = new LoadCombination("1.4G+1.6Q");
            foreach (var c in cases)
                combination.AddLoadCases(c, c.CaseType == LoadCaseType.Dead ? 1.4f : 1.6f);
        }

        public void Analyze()
        {
            new Solver(model).SolveLinearStatic(cases, out _);
        }

        /// <summary>
        /// The largest sagging and hogging moments M11, M22 (N·m per m) at the floor's shells'
        /// centres and nodes (each shell's centre values carried to its corners, NodeMoments),
        /// each with its tension bars per metre (TS 500 7.1, b = 1 m): the block depth a from Md = 0.85 fcd b a (d - a/2), As = 0.85 fcd b a / fyd, fcd = fck / 1.5,
        /// fyd = fyk / 1.15, d = t less the cover; at least 0.0015 b t each way (two-way slab,
        /// 11.4.3), NaN where the section can't carry Md on tension bars.
        /// </summary>
        public void CalculateReinforcement()
        {
            // A shell's M11, M22 are positive where its top (the side its normal points to) is
            // pulled: sagging is their negative where the normal points up.
            var shells = model.GetElementsAll().OfType<ShellFE>().Where(s => s.PhysicalElement == Floor)
                .Select(s => (shell: s, forces: s.GetResults().CalculateForces(combination), sagging: s.Normal.Z > 0 ? -1 : 1)).Where(m => m.forces != null).ToArray();
            var moments = NodeMoments(shells.Select(m => (m.shell, new[] { m.forces[3], m.forces[4] })).ToArray())
                .Select((m, i) => m.Select(v => new[] { v[0] * shells[i].sagging, v[1] * shells[i].sagging })).SelectMany(m => m).ToArray();
            var info = Floor.ConcreRebarInfo;
            var rebar = DataBases.RebarMaterialDataBase.s420;
            double scale = Floor.Structure.LengthScale, t = Floor.GetFloorConcreteHeight() * scale, d = t - (info?.PasPayı ?? 0) * scale;
            double fcd = Floor.Material.fck / 1.5 * 1e6, fyd = (info?.Material?.fy ?? rebar.fyk) / 1.15 * 1e6;
            double Required(double md)
            {
                double a = d - Math.Sqrt(d * d - 2 * md / (0.85 * fcd));
                return Math.Max(0.85 * fcd * a / fyd, md > 0 ? 0.0015 * t : 0);
            }
            RequiredAsBottom = new[] { 0, 1 }.Select(i => Required(moments.Max(m => Math.Max(0, m[i])))).ToArray();
            RequiredAsTop = new[] { 0, 1 }.Select(i => Required(moments.Max(m => Math.Max(0, -m[i])))).ToArray();
        }

        /// <summary>
        /// The shells' values read at their centres, and at each of their nodes: each shell's own
        /// value carried along the surface (a second-degree one in its axes 1 and 2 through its
        /// centre) fitted by least squares to the centres of the shells round it (those sharing a
        /// node with it and with them), so that a moment at a clamped edge or over a support is
        /// read there and not half a shell inside it.
        /// </summary>
        static double[][][] NodeMoments((ShellFE shell, double[] values)[] shells)
        {
            Vector3d Centre(ShellFE s) => s.Nodes.Aggregate(new Vector3d(0, 0, 0), (a, n) => a + n.Position) * (1.0 / s.Nodes.Length);
            var centres = shells.Select(m => Centre(m.shell)).ToArray();
            var bynode = Enumerable.Range(0, shells.Length).SelectMany(i => shells[i].shell.Nodes.Select(n => (n, i))).ToLookup(x => x.n, x => x.i);
            IEnumerable<int> Round(int i) => shells[i].shell.Nodes.SelectMany(n => bynode[n]);
            return Enumerable.Range(0, shells.Length).Select(i =>
            {
                Vector3d e1 = shells[i].shell.Axis.axis1, e2 = shells[i].shell.Axis.axis2;
                double[] Terms(Vector3d p) { double x = (p - centres[i]).Dot(e1), y = (p - centres[i]).Dot(e2); return new[] { x, y, x * x, x * y, y * y }; }
                var near = Round(i).SelectMany(Round).Distinct().Where(j => j != i).ToArray();
                if (near.Length == 0)
                    return new[] { shells[i].values };
                // The least squares' pseudo-inverse: a strip one shell wide fits the slope along it.
                var fit = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.DenseOfRowArrays(near.Select(j => Terms(centres[j]))).PseudoInverse();
                return new[] { shells[i].values }.Concat(shells[i].shell.Nodes.Select(n => shells[i].values.Select((v, k) =>
                    v + fit.Multiply(MathNet.Numerics.LinearAlgebra.Vector<double>.Build.DenseOfEnumerable(near.Select(j => shells[j].values[k] - v))).DotProduct(MathNet.Numerics.LinearAlgebra.Vector<double>.Build.DenseOfArray(Terms(n.Position)))).ToArray())).ToArray();
            }).ToArray();
        }
    }
}
