using System;
using System.Linq;
using ZENTEZO.FiniteElements;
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
        /// centres, each with its tension bars per metre (TS 500 7.1, b = 1 m): the block depth a
        /// from Md = 0.85 fcd b a (d - a/2), As = 0.85 fcd b a / fyd, fcd = fck / 1.5,
        /// fyd = fyk / 1.15, d = t less the cover; at least 0.0015 b t each way (two-way slab,
        /// 11.4.3), NaN where the section can't carry Md on tension bars.
        /// </summary>
        public void CalculateReinforcement()
        {
            // A shell's M11, M22 are positive where its top (the side its normal points to) is
            // pulled: sagging is their negative where the normal points up.
            var moments = model.GetElementsAll().OfType<ShellFE>().Where(s => s.PhysicalElement == Floor)
                .Select(s => (forces: s.GetResults().CalculateForces(combination), sagging: s.Normal.Z > 0 ? -1 : 1)).Where(m => m.forces != null)
                .Select(m => new[] { m.forces[3] * m.sagging, m.forces[4] * m.sagging }).ToArray();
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
    }
}
