using System.Linq;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads.SnowLoads;
using ZENTEZO.Structures.Loads.WindLoads;
using ZENTEZO.Structures.Loads.TemperatureLoads;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.FiniteElements.Loads.ShapeLoad;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace Tests
{
    public class AutomaticLoadsTests
    {
        static FrameSteelMaterial Steel() => new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 77, IsıKatsayı = 1.2e-5f };

        static WideFlangeSection Ipe() => new WideFlangeSection(200, 5.6f, 8.5f, 100) { Area = 2850, MomentOfInertiaY = 1.943e7f, MomentOfInertiaZ = 1.42e6f, TorsionConstant = 6.98e4f };

        static Structure Portal(out SteelBeam beam, Structure structure = null, double y = 0)
        {
            var dead = structure?.LoadManager.LoadCases.OfType<LoadCaseStatic>().First(c => c.Name == "G");
            structure ??= new Structure(false, true);
            if (dead == null)
                structure.LoadManager.Add(dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false });
            foreach (double x in new[] { 0.0, 6000 })
                structure.AddElements(new SteelColumn(new Vector3d(x, y, 0), new Vector3d(x, y, 4000), Ipe(), Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) });
            beam = new SteelBeam(new Vector3d(0, y, 4000), new Vector3d(6000, y, 4000), Ipe(), Steel());
            structure.AddElements(beam);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });
            return structure;
        }

        // A portal frame, columns 4 m, beam 6 m, all of A = 0.00285 m² at 77 kN/m³ (22.370 kg/m),
        // 10 kN/m of dead load on the beam: the mass at 4 m is 10 m × 22.370 + 60000 / 9.81 =
        // 6339.91 kg. TBDY 2018 with SDS 1.0, SD1 0.4 (TA 0.08, TB 0.4 s), a steel moment frame
        // (R 8, D 3), I 1: T1 = 0.08 × 4^0.75 = 0.22627 s, Sae = SDS, Ra = 3 + 5 × 0.22627 / 0.4
        // = 5.82843, SaR = 9.81 / 5.82843 = 1.68313 m/s², Vt = 10670.9 N (> 0.04 mt I SDS g),
        // ΔFN = 0.0075 × 1 × Vt = 80.03 N; the one storey takes all of Vt, half on each beam end
        // (laid in the model's kN).
        [Fact]
        public void PortalFrameBaseShearByTheEquivalentLateralForce()
        {
            var structure = Portal(out var beam);
            var info = new TsEarthquakeInfo2018 { Sds = 1.0f, Sd1 = 0.4f, I = 1, BuildingTypeX = Ea2018BuildType.ÇerçeveliYapı, BuildingTypeY = Ea2018BuildType.ÇerçeveliYapı };
            var code = new TsEsdegerDeprem2018 { Yapı = structure, Info = info };

            code.CreateSeismicLoads(out var vtex, out var vtey, out var notmin, out _, out var tepeFx, out _, 0, null);

            Assert.Equal(10670.9, vtex, 1);
            Assert.Equal(vtex, vtey, 6);
            Assert.Equal(vtex, notmin, 6);
            Assert.Equal(80.03, tepeFx, 2);
            var ex = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "EX");
            var loads = new[] { beam.StartNode, beam.EndNode }.SelectMany(n => structure.GetLoadsOfObject(n)).OfType<NodePointLoad>().Where(l => l.LoadPattern == ex).ToArray();
            Assert.Equal(new[] { vtex / 2000, vtex / 2000 }, loads.Select(l => l.Fx), new DoubleComparer(6));
        }

        // The same portal by TDY 2007: A0 0.4, I 1, TA 0.15, TB 0.4 s, a steel moment frame (R 5):
        // T1 = 0.22627 s on the plateau, A = 0.4 × 2.5 = 1.0, Ra = R, Sar = 9.81 / 5 = 1.962 m/s²,
        // Vt = 6339.91 × 1.962 = 12438.9 N.
        [Fact]
        public void PortalFrameBaseShearByTdy2007()
        {
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2 };
            var code = new TsEsdegerDeprem2007 { Yapı = Portal(out _), Info = info };

            code.CreateSeismicLoads(out var vtex, out _, out _, out _, out _, out _, 0, null);

            Assert.Equal(12438.9, vtex, 1);
            // The seismic base is the basement's top where there is a basement, by either Turkish code.
            Assert.Null(code.GetDepremAltKotuYüksekliği());
            info.BodrumKatVarmı = true;
            info.BodrumKatÜstKotu = 3000;
            var info2018 = new TsEarthquakeInfo2018 { BodrumKatVarmı = true, BodrumKatÜstKotu = 3000 };
            Assert.Equal(new double?[] { 3000, 3000 }, new[] { code.GetDepremAltKotuYüksekliği(), new TsEsdegerDeprem2018 { Info = info2018 }.GetDepremAltKotuYüksekliği() });
        }

        // Two such portals 5 m apart by TDY 2007 (as above): Vt = 2 × 12438.9 = 24877.8 N, all at
        // 4 m; EX acts 0.05 × 5 m off the mass centre (2.7.3.1): the storey torsion moment
        // Σ Fx (y - 2.5 m) = Vt × 0.05 × 5 m = 6.21945 kN·m (the loads in kN), the far frame's
        // nodes 0.275 Vt each. Once the checks found the storey torsionally irregular (A1, ηb 1.5),
        // e takes Di = (1.5 / 1.2)² = 1.5625 (2.7.3.2): 6.21945 × 1.5625 = 9.71789 kN·m.
        [Fact]
        public void Tdy2007StoreyTorsionOfTheAccidentalEccentricity()
        {
            var structure = Portal(out var near);
            Portal(out var far, structure, 5000);
            var storey = new Story(4000f);
            structure.AksSystem.AddStories(storey);
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2 };
            var code = new TsEsdegerDeprem2007 { Yapı = structure, Info = info };
            double[] torsion()
            {
                code.CreateSeismicLoads(out _, out _, out _, out _, out _, out _, 0, null);
                var ex = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "EX");
                return new[] { near, far }.SelectMany(b => new[] { b.StartNode, b.EndNode }).Select(n => (n.NodeLocation.Y * structure.LengthScale - 2.5) * structure.GetLoadsOfObject(n).OfType<NodePointLoad>().Single(l => l.LoadPattern == ex).Fx).ToArray();
            }

            var loads = torsion();
            structure.EarthQuakeData.StoryTorsions.Add(new ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake.StoryTorsionRes(null, CaseDirection.X) { Direction = CaseDirection.X, Kat = storey, Ratio = 1.5, MaxLimit = 1.2 });

            Assert.Equal(6.21945, loads.Sum(), 5);
            Assert.Equal(0.275 * 24.8778 * 2.5, loads.Max(), 3);
            Assert.Equal(9.71789, torsion().Sum(), 5);
        }

        // The portal above (TDY 2007) and, 20 m off, a free 12 m column carrying 100 kN: two
        // blocks, each a tower, each loaded from its own masses and period. The portal as above,
        // Vt = 12438.9 N; the column: m = 100000 / 9.81 + 6 × 22.370 = 10327.90 kg, T1 = 0.08 ×
        // 12^0.75 = 0.51579 s past TB, S = 2.5 (0.4 / T1)^0.8 = 2.03989, A = 0.81596, Ra = 5,
        // Vt = 10327.90 × 0.81596 × 9.81 / 5 = 16534.0 N, all at its top (laid in kN).
        [Fact]
        public void EachBlockTakesItsOwnEquivalentLoads()
        {
            var structure = Portal(out var beam);
            var column = new SteelColumn(new Vector3d(0, 20000, 0), new Vector3d(0, 20000, 12000), Ipe(), Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            structure.AddElements(column);
            var dead = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().First(c => c.Name == "G");
            structure.Loads.AddLoad(column.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2 };
            var code = new TsEsdegerDeprem2007 { Yapı = structure, Info = info };

            var shears = ZENTEZO.Editor.StructuralDesignJobs.EquivalentLoads(code).Where((v, i) => i % 2 == 0).ToArray();

            Assert.Equal(new[] { 12438.9, 16534.0 }, shears, new DoubleComparer(1));
            var ex = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "EX");
            var loads = new[] { beam.StartNode, beam.EndNode, column.EndNode }.Select(n => structure.GetLoadsOfObject(n).OfType<NodePointLoad>().Single(l => l.LoadPattern == ex).Fx);
            Assert.Equal(new[] { shears[0] / 2000, shears[0] / 2000, shears[1] / 1000 }, loads, new DoubleComparer(6));
        }

        // Two free 4 m columns 6 m apart are two towers; a storey above them, two more columns and
        // a beam joining their tops at 8 m, stands on both and merges them: one tower of three
        // blocks from 0 to 8 m.
        [Fact]
        public void ABlockOnTwoTowersMergesThem()
        {
            var structure = new Structure(false, true);
            foreach (double x in new[] { 0.0, 6000 })
            {
                structure.AddElements(new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), Ipe(), Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) });
                structure.AddElements(new SteelColumn(new Vector3d(x, 0, 4000), new Vector3d(x, 0, 8000), Ipe(), Steel()));
            }
            structure.AddElements(new SteelBeam(new Vector3d(0, 0, 8000), new Vector3d(6000, 0, 8000), Ipe(), Steel()));
            structure.CalculateBlocks();

            var tower = ZENTEZO.Structures.FeStructures.BuildingBlocks.TowerBlock.CalculateTowers(structure.YapıBlocks.ToArray()).Single();

            Assert.Equal(new[] { 0.0, 0, 4000 }, tower.Blocks.Select(b => b.Zmin));
            Assert.Equal(8000, tower.Zmax);
        }

        // The portal pushed 10 kN along X at its beam: the two column feet, fixed or standing
        // free on single footings (held by the footings' soil springs), are its ground nodes and
        // carry the whole base shear, 10 kN, as column shear.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BaseShearOnTheColumnsGroundNodes(bool onfootings)
        {
            var structure = Portal(out var beam);
            if (onfootings)
                foreach (var column in structure.Elements.OfType<SteelColumn>().ToArray())
                {
                    column.Start_Restrain = new NodeRestraint(false, false, false, false, false, false);
                    var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(column.Start);
                    footing.ShapeX.BT = footing.ShapeY.BT = 2;
                    footing.h1 = 0.5f;
                    structure.AddElements(footing);
                }
            var ex = new LoadCaseStatic("102_EX") { CaseType = LoadCaseType.Quake, ExternalCase = false };
            structure.LoadManager.Add(ex);
            structure.Loads.AddLoad(beam.StartNode, new NodePointLoad(ex, LoadAddType.User) { Fx = 10 });
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { ex }, out _);

            var shear = structure.AnalysisResult[102].GetGlobalForceshear(new ShearForceOptions2());

            Assert.Equal(10000, shear.Site1_Column, 3);
        }

        // EN 1998-1 on two portals 5 m apart (2 × 6339.91 kg at 4 m), A0 0.4, I 1, TB 0.6 s, q 4,
        // a moment frame: T1 = 0.085 × 4^0.75 = 0.24042 s on the plateau, Sd = 0.4 × 2.5 × 9.81
        // / 4 = 2.4525 m/s², λ = 1 (one storey), Fb = 12679.82 × 2.4525 = 31097.3 N (> 0.2 ag m).
        // With the accidental eccentricity 0.05 × 5 m the far frame's two nodes take
        // Fb (1/4 + 0.25 × 1/4 × 2.5 / 6.25) = 0.275 Fb each, the near ones 0.225 Fb (in kN).
        [Fact]
        public void Ec8LateralForceWithAccidentalEccentricity()
        {
            var structure = Portal(out var near);
            Portal(out var far, structure, 5000);
            var info = new TsEarthquakeInfoEc8 { A0 = 0.4f, I = 1, Tb = 0.6f, Rx = 4, Ry = 4, StructureTypeX = StructureType.yndüğümnoktalımoment };
            var code = new EsdegerDepremEc8 { Yapı = structure, Info = info };

            code.CreateSeismicLoads(out var vtex, out _, out _, out _, out _, out _, 0, null);

            Assert.Equal(31097.3, vtex, 1);
            var ex = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "EX");
            double Fx(SteelBeam beam) => structure.GetLoadsOfObject(beam.StartNode).OfType<NodePointLoad>().Single(l => l.LoadPattern == ex).Fx;
            Assert.Equal(0.275 * vtex / 1000, Fx(far), 6);
            Assert.Equal(0.225 * vtex / 1000, Fx(near), 6);
        }

        // EN 1998-1 3.2.2.5 past TC: the portal (6339.91 kg at 4 m; A0 0.4, I 1, TC (Tb) 0.2 s,
        // q 4, a moment frame): T1 = 0.24042 s, Sd = 3.924 × 2.5 / 4 × 0.2 / 0.24042 = 2.04021
        // m/s², Fb = 6339.91 × 2.04021 = 12934.75 N. With TC 0.6 s, past TD = 2 s at q 1.5:
        // Sd(2.5 s) = 3.924 × 2.5 / 1.5 × 0.6 × 2 / 2.5² = 1.25568; at q 4 it is under β ag =
        // 0.2 × 3.924 = 0.7848, which it takes.
        [Fact]
        public void Ec8SpectrumPastTcFallsAsTcOverT()
        {
            var info = new TsEarthquakeInfoEc8 { A0 = 0.4f, I = 1, Tb = 0.2f, Rx = 4, Ry = 4, StructureTypeX = StructureType.yndüğümnoktalımoment };
            var code = new EsdegerDepremEc8 { Yapı = Portal(out _), Info = info };

            code.CreateSeismicLoads(out var vtex, out _, out _, out _, out _, out _, 0, null);
            info.Tb = 0.6f;

            Assert.Equal(12934.75, vtex, 1);
            Assert.Equal(new[] { 1.25568, 0.7848 }, new[] { code.Calculate_Sar(true, 2.5, 1.5), code.Calculate_Sar(true, 2.5) }, new DoubleComparer(5));
        }

        // Two 4 m columns stacked, 100 kN at 4 and at 8 m; EC8 (as above) with the basement top at
        // 4 m over the lowest node: the code gives a 4 m basement, so only the top counts, m =
        // 100000 / 9.81 + 22.370 × 2 = 10238.42 kg, H = 4 m, T1 = 0.24042 s on the plateau,
        // Fb = 10238.42 × 2.4525 = 25109.7 N, all at the top; the basement storey's 100000 / 9.81
        // + 22.370 × 4 = 10283.16 kg take ag = A0 I g = 3.924 m/s², 40351.1 N (laid in kN).
        [Fact]
        public void Ec8BaseShearAboveTheBasement()
        {
            var structure = new Structure(false, true);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            var lower = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), Ipe(), Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var upper = new SteelColumn(new Vector3d(0, 0, 4000), new Vector3d(0, 0, 8000), Ipe(), Steel());
            structure.AddElements(lower);
            structure.AddElements(upper);
            structure.Loads.AddLoad(lower.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            structure.Loads.AddLoad(upper.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            var info = new TsEarthquakeInfoEc8 { A0 = 0.4f, I = 1, Tb = 0.6f, Rx = 4, Ry = 4, StructureTypeX = StructureType.yndüğümnoktalımoment, BodrumKatÜstKotu = 4000 };
            var code = new EsdegerDepremEc8 { Yapı = structure, Info = info };

            var vtex = ZENTEZO.Editor.StructuralDesignJobs.EquivalentLoads(code)[0];

            Assert.Equal(25109.7, vtex, 1);
            var ex = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "EX");
            Assert.Equal(vtex / 1000, structure.GetLoadsOfObject(upper.EndNode).OfType<NodePointLoad>().Single(l => l.LoadPattern == ex).Fx, 6);
            Assert.Equal(40.3511, structure.GetLoadsOfObject(lower.EndNode).OfType<NodePointLoad>().Single(l => l.LoadPattern == ex).Fx, 4);
        }

        // The two stacked columns above by TDY 2007 (A0 0.4, I 1, R 5) with the basement top at
        // 4 m: the top takes Vt = 10238.42 × 1.962 = 20087.8 N; the basement storey moves with
        // the ground, its 100000 / 9.81 + 22.370 × 4 = 10283.16 kg taking A0 I g / 1.5 = 2.616
        // m/s², 26900.7 N (laid as 26.9007 kN).
        [Fact]
        public void BasementStoreyTakesItsMassTimesTheGroundSpectrum()
        {
            var structure = new Structure(false, true);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            var lower = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), Ipe(), Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var upper = new SteelColumn(new Vector3d(0, 0, 4000), new Vector3d(0, 0, 8000), Ipe(), Steel());
            structure.AddElements(lower);
            structure.AddElements(upper);
            structure.Loads.AddLoad(lower.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            structure.Loads.AddLoad(upper.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2, BodrumKatVarmı = true, BodrumKatÜstKotu = 4000 };
            var code = new TsEsdegerDeprem2007 { Yapı = structure, Info = info };

            var vtex = ZENTEZO.Editor.StructuralDesignJobs.EquivalentLoads(code)[0];

            Assert.Equal(20087.8, vtex, 1);
            var ex = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "EX");
            Assert.Equal(26.9007, structure.GetLoadsOfObject(lower.EndNode).OfType<NodePointLoad>().Single(l => l.LoadPattern == ex).Fx, 4);
        }

        // The two stacked columns above by TDY 2007 (A0 0.4, I 1, R 5), no basement: m1 = 10283.16
        // kg at 4 m, m2 = 10238.42 kg at 8 m, T1 = 0.08 × 8^0.75 = 0.38055 s on the plateau, Sar =
        // 1.962 m/s², Vt = 20521.58 × 1.962 = 40263.3 N, ΔFN = 0.0075 × 2 × Vt = 603.95 N; Fi =
        // (Vt - ΔFN) mi Hi / Σ mj Hj, Σ = 123040.0: F1 = 13258.3 N, F2 = 26401.1 + ΔFN = 27005.1 N,
        // laid in kN.
        [Fact]
        public void TwoStoreyEquivalentLoadsByTdy2007()
        {
            var structure = new Structure(false, true);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            var lower = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), Ipe(), Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var upper = new SteelColumn(new Vector3d(0, 0, 4000), new Vector3d(0, 0, 8000), Ipe(), Steel());
            structure.AddElements(lower);
            structure.AddElements(upper);
            structure.Loads.AddLoad(lower.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            structure.Loads.AddLoad(upper.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2 };

            new TsEsdegerDeprem2007 { Yapı = structure, Info = info }.CreateSeismicLoads(out var vtex, out _, out _, out _, out var tepeFx, out _, 0, null);

            Assert.Equal(new[] { 40263.3, 603.95 }, new[] { vtex, tepeFx }, new DoubleComparer(1));
            var ex = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "EX");
            Assert.Equal(new[] { 13.2583, 27.0051 }, new[] { lower, upper }.Select(c => structure.GetLoadsOfObject(c.EndNode).OfType<NodePointLoad>().Single(l => l.LoadPattern == ex).Fx), new DoubleComparer(4));
        }

        // A 4 m cantilever column (I = 1.943e-5 m⁴ both ways, no shear deformation) carrying 100 kN: m = 100000 / 9.81
        // + 22.370 × 2 = 10238.42 kg at the top. TDY 2007 (as above, R 5): Vt = 1.962 m = 20087.8
        // N at the top, Δ = Vt L³ / 3EI = 0.105026 m; δ = R Δ = 0.525132 m against 0.02 × 4;
        // θ = Δ W / (V h) = 0.105026 × (9.81 / 1.962) / 4 = 0.131283; one column: ηb = 1. The
        // menu's equivalent loads, then its storey drift checks: along Y (EY) the same, the
        // column's I the same both ways.
        [Fact]
        public void StoreyDriftChecksOfTheEquivalentCase()
        {
            var structure = new Structure(false, true);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            var section = Ipe();
            section.MomentOfInertiaZ = section.MomentOfInertiaY;
            section.ShearAreaY = section.ShearAreaZ = 0;
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), section, Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            structure.AddElements(column);
            structure.Loads.AddLoad(column.EndNode, new NodePointLoad(dead, LoadAddType.User) { Fz = -100 });
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2 };
            var vtex = ZENTEZO.Editor.StructuralDesignJobs.EquivalentLoads(new TsEsdegerDeprem2007 { Yapı = structure, Info = info })[0];

            ZENTEZO.Editor.StructuralDesignJobs.StoryDrifts(new TsEsdegerDeprem2007 { Yapı = structure, Info = info });

            Assert.Equal(20087.8, vtex, 1);
            Assert.All(new[] { CaseDirection.X, CaseDirection.Y }, direction =>
            {
                var drift = structure.EarthQuakeData.StoryDrifts.Single(d => d.Direction == direction);
                Assert.Equal(0.525132, drift.DeltaDisp, 5);
                Assert.Equal(0.08, drift.MaxLimit, 6);
                Assert.Equal(0.131283, drift.Theta, 5);
                Assert.Equal(1, structure.EarthQuakeData.StoryTorsions.Single(t => t.Direction == direction).Ratio, 6);
            });
        }

        // The TBDY 2018 response spectrum cases of the portal (SDS 1.0, SD1 0.4, R 8, D 3, I 1)
        // tabulate SaR(T): at T = 0, Sae = 0.4 SDS and Ra = D, 0.4 × 9.81 / 3 = 1.308 m/s²; at
        // T = 1 s, Sae = SD1 / T = 0.4 and Ra = R, 0.4 × 9.81 / 8 = 0.4905 m/s². Its sway mode
        // (T ≈ 0.52 s, SaR ≈ 0.95 m/s², about 6.0 kN) is past the cap 1.4 × 0.22627 = 0.31678 s
        // of the equivalent method: Ra = 3 + 5 × 0.31678 / 0.4 = 6.95980, SaR = 1.40952 m/s²,
        // Vt = 6339.91 × 1.40953 = 8936.3 N; the modal base shear is raised to 0.80 Vt = 7149.0 N.
        [Fact]
        public void ResponseSpectrumBaseShearRaisedToTheEquivalentShare()
        {
            var structure = Portal(out _);
            var info = new TsEarthquakeInfo2018 { Sds = 1.0f, Sd1 = 0.4f, I = 1, BuildingTypeX = Ea2018BuildType.ÇerçeveliYapı, BuildingTypeY = Ea2018BuildType.ÇerçeveliYapı };
            var code = new TsEarthQuake2018(structure, new CodeGroup(), info);

            var fe = ZENTEZO.Editor.StructuralDesignJobs.ResponseSpectrumCases(code);

            var ex = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseResponseSpectrum>(structure).Single(c => c.Name == "EX");
            Assert.Same(ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseModal>(structure).Single(), ex.ModalCase);
            Assert.Equal(new[] { 1.308, 0.4905 }, new[] { code.Calculate_Sar(true, 0), code.Calculate_Sar(true, 1.0) }, new DoubleComparer(6));
            Assert.Equal(7149.0, ex.CalculateBaseShear(new[] { fe.FindNode(new Vector3d(0, 0, 0)), fe.FindNode(new Vector3d(6, 0, 0)) }), 1);
        }

        // The window's "Response spectrum cases (TBDY 2018)" then "Response spectrum" on the portal
        // (as above): the modal, EX and EY cases the first adds stay in the model when the second
        // builds its finite-element model anew, and are solved on it: EX's base shear 7149.0 N.
        [Fact]
        public void ResponseSpectrumCasesReachTheResponseSpectrumItem()
        {
            var structure = Portal(out _);
            var info = new TsEarthquakeInfo2018 { Sds = 1.0f, Sd1 = 0.4f, I = 1, BuildingTypeX = Ea2018BuildType.ÇerçeveliYapı, BuildingTypeY = Ea2018BuildType.ÇerçeveliYapı };
            ZENTEZO.Editor.StructuralDesignJobs.ResponseSpectrumCases(new TsEarthQuake2018(structure, new CodeGroup(), info));

            var fe = structure.GetFiniteElementStructure();
            var cases = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseResponseSpectrum>(structure);
            new Solver(fe).SolveResponseSpectrum(cases);

            Assert.Equal(new[] { "MODAL", "EX", "EY" }, structure.LoadManager.LoadCases.Where(c => !(c is LoadCaseStatic)).Select(c => c.Name));
            Assert.Equal(7149.0, cases[0].CalculateBaseShear(new[] { fe.FindNode(new Vector3d(0, 0, 0)), fe.FindNode(new Vector3d(6, 0, 0)) }), 1);
        }

        // The TDY 2007 cases of the portal (A0 0.4, I 1, TA 0.15, TB 0.4 s, R 5): at T = 1 s,
        // S = 2.5 × (0.4 / 1)^0.8 = 1.20112, A = 0.48045, Sar = 0.48045 × 9.81 / 5 = 0.94264 m/s².
        // Along X the sway mode (T ≈ 0.52 s, Sar ≈ 1.6 m/s², about 10.1 kN) is above 0.80 Vt =
        // 0.80 × 12438.9 = 9951.1 N and keeps its spectrum; along Y, out of the frame's plane
        // (T ≈ 3 s, about 2.5 kN), it is raised to 9951.1 N.
        [Fact]
        public void Tdy2007ResponseSpectrumCases()
        {
            var structure = Portal(out _);
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2 };

            var fe = ZENTEZO.Editor.StructuralDesignJobs.ResponseSpectrumCases(new TsEarthQuake2007(structure, new CodeGroup(), info));

            var cases = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseResponseSpectrum>(structure);
            Assert.Equal(0.94264, cases[0].GetSpectralAcceleration(1.0), 5);
            Assert.Equal(9951.1, cases[1].CalculateBaseShear(new[] { fe.FindNode(new Vector3d(0, 0, 0)), fe.FindNode(new Vector3d(6, 0, 0)) }), 1);
        }

        // The TDY 2007 pre-analysis of the portal (as above, Vt = 6339.91 × 1.962 = 12438.9 N):
        // the EX and EY spectrum cases (eccentricity 0.05, its torsion added by size: both signs),
        // tied to the equivalent cases EX and EY laid first, scaled as above.
        // Soil class Z3 (ZC): TA 0.15, TB 0.60 s (Table 2.4), S(1 s) = 2.5 × 0.6^0.8 = 1.66135.
        // Its storey check reads the storey at 4 m: 6339.91 kg (as above).
        [Fact]
        public void Tdy2007PreAnalysisCasesAndSoilSpectrum()
        {
            var structure = Portal(out _);
            var storey = new Story(4000f);
            structure.AksSystem.AddStories(storey);
            var info = new TsEarthquakeInfo2007 { A0 = 0.4f, I = 1, Ta = 0.15f, Tb = 0.4f, StructureTypeX = StructureType.ÇelikMoment_CEL2, StructureTypeY = StructureType.ÇelikMoment_CEL2, ZeminSınıfı = ZeminSınıfı.ZC };
            var code = new TsEarthQuake2007(structure, new CodeGroup(), info);

            var fe = structure.GetFiniteElementStructure();
            var cases = code.CreateLoadsPreAnalysis(new Solver(fe)).Cast<LoadCaseResponseSpectrum>().ToArray();

            double total(LoadCaseStatic c) => structure.Elements.OfType<Frame>().SelectMany(f => f.Joints).Distinct().SelectMany(structure.GetLoadsOfObject).OfType<NodePointLoad>().Where(l => l.LoadPattern == c).Sum(l => l.Fx + l.Fy);
            Assert.Equal(new[] { "EX", "EY" }, cases.Select(c => c.eşdeğerdepremload.Name));
            Assert.Equal(new[] { SpectrumDirection.X, SpectrumDirection.Y }, cases.Select(c => c.SpectrumDirection).ToArray());
            // The code's Y state holds EY: its storey forces total Vt (laid in kN, summed in N).
            Assert.Equal(12438.9, structure.CalculateForcesTotal(ForceDirection.FY, new TsEarthQuakeStateY(), structure.Elements.OfType<Frame>(), float.MinValue, float.MinValue, float.MaxValue, float.MaxValue), 1);
            Assert.Equal(new[] { 12.4389, 12.4389 }, cases.Select(c => total(c.eşdeğerdepremload)), new DoubleComparer(4));
            // EY's modal base shear (out of plane, T ≈ 3 s) raised to 0.80 Vt = 9951.1 N.
            Assert.Equal(9951.1, cases[1].CalculateBaseShear(new[] { fe.FindNode(new Vector3d(0, 0, 0)), fe.FindNode(new Vector3d(6, 0, 0)) }), 1);
            Assert.Equal(1.66135, ((TsEarquake2007Spectrum)code.GetSpectrum()).S(1.0), 5);
            code.RunDesign();
            Assert.Equal(6339.91, code.Mass.GetStory(storey).Dz, 2);
        }

        // Two 4 m columns stacked, the Y state's 10 kN at 4 m and 20 kN at 8 m: the lower storey's
        // shear is 10 + 20 = 30 kN, 30000 N (its foot's joint loads the ground).
        [Fact]
        public void Tdy2007StoreyShearSumsTheStoreysAbove()
        {
            var structure = new Structure(false, true);
            var ey = new LoadCaseStatic("EY") { CaseType = LoadCaseType.Quake, ContainingFeaState = new TsEarthQuakeStateY() };
            structure.LoadManager.Add(ey);
            var lower = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), Ipe(), Steel()) { Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var upper = new SteelColumn(new Vector3d(0, 0, 4000), new Vector3d(0, 0, 8000), Ipe(), Steel());
            structure.AddElements(lower);
            structure.AddElements(upper);
            structure.Loads.AddLoad(lower.EndNode, new NodePointLoad(ey, LoadAddType.User) { Fy = 10 });
            structure.Loads.AddLoad(upper.EndNode, new NodePointLoad(ey, LoadAddType.User) { Fy = 20 });

            Assert.Equal(30000, structure.CalculateForcesTotal(ForceDirection.FY, new TsEarthQuakeStateY(), new[] { (Frame)lower }, -1, 0, 1, 4000), 1);
        }

        // A modal base shear of 5 kN against an equivalent 10 kN is raised by 0.80 × 10 / 5 = 1.6,
        // by 0.90 × 10 / 5 = 1.8 once the storey checks found a torsional (A1) irregularity
        // (ηb 1.3 > 1.2); one of 9.5 kN needs no raise.
        [Fact]
        public void ModalBaseShearShareOfAnIrregularBuilding()
        {
            var code = new TsEsdegerDeprem2018 { Yapı = new Structure(false, true) };
            double regular = code.CalculateEşdeperScale(5000, 10000);
            code.Yapı.EarthQuakeData.StoryTorsions.Add(new ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake.StoryTorsionRes(null, CaseDirection.X) { Ratio = 1.3, MaxLimit = 1.2 });

            Assert.Equal(new[] { 1.6, 1.8, 1 }, new[] { regular, code.CalculateEşdeperScale(5000, 10000), code.CalculateEşdeperScale(9500, 10000) }, new DoubleComparer(9));
        }

        // The EC8 response spectrum cases of the portal (storeys at 0 and 4 m; A0 0.4, I 1, TA 0.1,
        // TB 0.6 s, q 4) tabulate Sar(T): at T = 0, A = 0.4 and Ra = 1.5, 0.4 × 9.81 / 1.5 =
        // 2.616 m/s²; at T = 1 s past TC (EN 1998-1 3.2.2.5), 0.4 × 9.81 × 2.5 / 4 × 0.6 / 1 =
        // 1.47150 m/s².
        [Fact]
        public void Ec8ResponseSpectrumCasesTabulateTheReducedSpectrum()
        {
            var structure = Portal(out _);
            structure.AksSystem.AddStories(new Story(4000f));
            var info = new TsEarthquakeInfoEc8 { A0 = 0.4f, I = 1, Tb = 0.6f, Rx = 4, Ry = 4, BodrumKatVarmı = false };

            ZENTEZO.Editor.StructuralDesignJobs.ResponseSpectrumCases(new EarthquakeEc8(structure, new CodeGroup(), info));

            var ex = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseResponseSpectrum>(structure)[0];
            // The modal case comes with them, for the window's "Modal".
            Assert.Same(ex.ModalCase, ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseModal>(structure).Single());
            Assert.Equal(2.616, ex.GetSpectralAcceleration(0), 6);
            Assert.Equal(1.47150, ex.GetSpectralAcceleration(1.0), 5);
        }

        class DoubleComparer : System.Collections.Generic.IEqualityComparer<double>
        {
            readonly double tolerance;
            public DoubleComparer(int digits) { tolerance = System.Math.Pow(10, -digits); }
            public bool Equals(double a, double b) => System.Math.Abs(a - b) < tolerance;
            public int GetHashCode(double a) => 0;
        }

        // A bar 4 m long held at both ends and heated 20 °C as the automatic load of its case:
        // N = -E A α ΔT = -2.1e11 × 0.00285 × 1.2e-5 × 20 = -143640 N.
        [Fact]
        public void HeldBarHeatedIsCompressed()
        {
            var structure = new Structure(false, true);
            var held = new NodeRestraint(true, true, true, true, true, true);
            var bar = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), Ipe(), Steel()) { Start_Restrain = held, End_Restrain = held };
            structure.AddElements(bar);
            var heat = ZENTEZO.Editor.StructuralDesignJobs.AddAutomaticCase(structure, "T", LoadCaseType.Temperature, new AutoLoadTemperature { DeltaTemperature = 20 });

            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(new LoadCase[] { heat }, out _);

            var result = structure.LastFEyapı.FindFrame(bar.Start * 0.001, bar.End * 0.001).GetResult(heat);
            Assert.Equal(-143640, result.CalculateForceAtRelativeDistance(0.5)[0], 0);
        }

        // EN 1990 6.10 with ψ0 0.7 (imposed) and 0.6 (wind): each variable action leads once,
        // the wind cases (one a direction) are alternatives, and 1.0G + 1.5W for uplift.
        [Fact]
        public void Ec3CombinationsCarryTheEn1990Factors()
        {
            var structure = new Structure(false, true);
            var g = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead };
            var q = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live };
            var wx = new LoadCaseStatic("WX") { CaseType = LoadCaseType.Wind };
            var wy = new LoadCaseStatic("WY") { CaseType = LoadCaseType.Wind };
            structure.LoadManager.Add(g, q, wx, wy);

            var combinations = new Ec3Designer(structure, new CodeGroup()).CreateLoadCombination(structure, null, false).Cast<LoadCombination>().ToArray();

            Assert.Equal(new[] { "1.35G", "1.35G+1.5Q+0.9WX", "1.35G+1.5Q+0.9WY", "1.35G+1.5WX+1.05Q", "1.35G+1.5WY+1.05Q", "1G+1.5WX", "1G+1.5WY" }, combinations.Select(c => c.Name));
            Assert.Equal(new LoadCase[] { g, wy, q }, combinations[4].LoadCases);
            Assert.Equal(new[] { 1.35f, 1.5f, 1.05f }, combinations[4].LoadCasesScales);
        }

        // EN 1993-1-1, 5.3.2 on the portal (h 4 m, two columns): φ = 1/200 × 1 × √(0.5 × 1.5)
        // = 0.0043301; the beam's 60 kN of dead load rests 30 kN on each column head, which takes
        // 30000 φ = 129.904 N along +X in the "G EHF+X" case (laid as 0.129904 kN), combined with
        // G's own factor.
        [Fact]
        public void Ec3SwayImperfectionAsEquivalentHorizontalForces()
        {
            var structure = Portal(out var beam);

            var combinations = new Ec3Designer(structure, new CodeGroup()).CreateLoadCombination(structure, null, true).Cast<LoadCombination>().ToArray();

            var ehf = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single(c => c.Name == "G EHF+X");
            Assert.Equal(0.129904, structure.GetLoadsOfObject(beam.EndNode).OfType<NodePointLoad>().Single(l => l.LoadPattern == ehf).Fx, 6);
            Assert.Equal(new[] { 1.35f, 1.35f }, combinations.Single(c => c.Name == "1.35G+1.35G EHF+X").LoadCasesScales);
            Assert.Equal(4, combinations.Length);
        }

        // The Turkish YDKT set (ÇYTHYE 2016, 5.3.1) of a structure with dead, live and one
        // earthquake case: the earthquake acts both ways, and the rows led by snow or wind,
        // which the structure does not have, are left out.
        [Fact]
        public void YdktCombinationsOfDeadLiveAndEarthquake()
        {
            var structure = new Structure(false, true);
            var g = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead };
            var q = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live };
            var e = new LoadCaseStatic("EX") { CaseType = LoadCaseType.Quake };
            structure.LoadManager.Add(g, q, e);

            var combinations = new TsSteelYDKT(structure, new CodeGroup()).CreateLoadsAfterAnalysis(new Solver(new FeStructure(new AnalysisOption(), true))).Cast<LoadCombination>().ToArray();

            Assert.Equal(new[] { "1.4G", "1.2G+1.6Q", "1.2G+1Q+1EX", "1.2G+1Q-1EX", "0.9G+1EX", "0.9G-1EX" }, combinations.Select(c => c.Name));
            Assert.Equal(new[] { 1.2f, 1, -1 }, combinations[3].LoadCasesScales);
        }

        // The Turkish GKT set (ÇYTHYE 2016, 5.3.2) of dead and live cases: G and G + Q; the row
        // G + 0.75Q + 0.75S comes with a snow case only, like G + S.
        [Fact]
        public void GktSnowRowsComeWithASnowCase()
        {
            var structure = new Structure(false, true);
            structure.LoadManager.Add(new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead }, new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live });
            var code = new TsSteelGKT(structure, new CodeGroup());
            var solver = new Solver(new FeStructure(new AnalysisOption(), true));

            Assert.Equal(new[] { "1G", "1G+1Q" }, code.CreateLoadsAfterAnalysis(solver).Select(c => c.Name));
            structure.LoadManager.Add(new LoadCaseStatic("S") { CaseType = LoadCaseType.Snow });
            Assert.Equal(new[] { "1G", "1G+1Q", "1G+1S", "1G+0.75Q+0.75S" }, code.CreateLoadsAfterAnalysis(solver).Select(c => c.Name));
        }

        // ASCE 7-16 with a snow case S and a wind case W: ASD (2.4.1) adds D + S, D + 0.75L +
        // 0.75S and D + 0.75L + 0.75(0.6W) + 0.75S; LRFD (2.3.1) 1.2D + 1.6L + 0.5S, 1.2D + 1.6S +
        // L, 1.2D + 1.6S + 0.5W and 1.2D + 1.0W + L + 0.5S.
        [Fact]
        public void AiscSnowCombinationsOfAsce7()
        {
            var structure = new Structure(false, true);
            var d = new LoadCaseStatic("D") { CaseType = LoadCaseType.Dead };
            var l = new LoadCaseStatic("L") { CaseType = LoadCaseType.Live };
            var snow = new LoadCaseStatic("S") { CaseType = LoadCaseType.Snow };
            var w = new LoadCaseStatic("W") { CaseType = LoadCaseType.Wind };
            structure.LoadManager.Add(d, l, snow, w);
            var model = new FeStructure(new AnalysisOption(), true) { LoadManager = structure.LoadManager };

            var asd = new ZENTEZO.Structures.DesingCodes.AiscBases.AiscAsdDesigner(structure, new CodeGroup()).CreateLoadsAfterAnalysis(new Solver(model)).Cast<LoadCombination>().ToArray();
            var lrfd = new ZENTEZO.Structures.DesingCodes.AiscBases.AiscLrdfDesigner(structure, new CodeGroup()).CreateLoadsAfterAnalysis(new Solver(model)).Cast<LoadCombination>().ToArray();

            Assert.Equal(new[] { "D", "D+L", "D+S", "D+0.75L+0.75S", "D+0.75L+0.45W+0.75S" }, asd.Take(5).Select(c => c.Name));
            Assert.Equal(new LoadCase[] { d, l, w, snow }, asd[4].LoadCases);
            Assert.Equal(new[] { 1, 0.75f, 0.45f, 0.75f }, asd[4].LoadCasesScales);
            Assert.Equal(new[] { "1.2D+1.6L+0.5S", "1.2D+1.6S+L", "1.2D+1.6S+0.5W", "1.2D+W+L+0.5S" }, lrfd.Skip(4).Take(4).Select(c => c.Name));
            Assert.Equal(new[] { 1.2f, 1.6f, 0.5f }, lrfd[4].LoadCasesScales);
            Assert.Equal(new[] { 1.2f, 1, 1.6f }, lrfd[5].LoadCasesScales);
        }

        // TS 500 (2000) 6.2.6 of a structure with dead, live and one earthquake case: 1.4G + 1.6Q,
        // G + Q ± E, 0.9G ± E; the wind rows are left out (no wind case).
        [Fact]
        public void Ts500CombinationsOfDeadLiveAndEarthquake()
        {
            var structure = new Structure(false, true);
            structure.LoadManager.Add(new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead }, new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live }, new LoadCaseStatic("EX") { CaseType = LoadCaseType.Quake });

            var combinations = new TsConcrete(structure, new CodeGroup()).CreateLoadsAfterAnalysis(new Solver(new FeStructure(new AnalysisOption(), true))).Cast<LoadCombination>().ToArray();

            Assert.Equal(new[] { "1.4G+1.6Q", "1G+1Q+1EX", "1G+1Q-1EX", "0.9G+1EX", "0.9G-1EX" }, combinations.Select(c => c.Name));
            Assert.Equal(new[] { 1, 1, -1f }, combinations[2].LoadCasesScales);
        }

        // TS 498: a 45° roof takes m = 1 - (45 - 30) / 40 = 0.625 of Pk0 = 0.75 kN/m², 0.46875
        // on its plan; a wall takes no snow. EN 1991-1-3: μ1(45°) = 0.8 × 15 / 30 = 0.4.
        [Fact]
        public void SnowOnTheRoofByItsSlope()
        {
            var model = new FeStructure(new AnalysisOption(), true);
            var roof = new SurfaceShape(new[] { new Vector3d(0, 0, 4), new Vector3d(4, 0, 8), new Vector3d(4, 6, 8), new Vector3d(0, 6, 4) }, null);
            var wall = new SurfaceShape(new[] { new Vector3d(0, 0, 0), new Vector3d(0, 6, 0), new Vector3d(0, 6, 4), new Vector3d(0, 0, 4) }, null);
            model.AddShapes(roof, wall);
            var snow = new LoadCaseStatic("S") { CaseType = LoadCaseType.Snow };

            new AutomaticSnowLoadTS498(0.75f).CreateAutomaticLoad(model, snow);

            Assert.Equal(0.46875f, ((SurfaceLoad)roof.Loads.Single()).Load, 5);
            Assert.Empty(wall.Loads);
            Assert.Equal(0.4, new AutomaticSnowLoadEN(1).calculate_ui(45), 6);
        }

        // A flat sheeting takes TS 498 snow m Pk0 = 1 × 0.75 kN/m²; one whose snow box is cleared
        // (its editor's) takes none.
        [Fact]
        public void SheetingWithItsSnowOffTakesNoSnow()
        {
            var model = new FeStructure(new AnalysisOption(), true);
            Sheeting Roof(double x) => new Sheeting(new[] { new Vector3d(x, 0, 4000), new Vector3d(x + 6000, 0, 4000), new Vector3d(x + 6000, 4000, 4000), new Vector3d(x, 4000, 4000) });
            var off = Roof(6000);
            off.IsSnowLoad = false;
            SurfaceShape snowed = Roof(0).CreateLoadShape(), bare = off.CreateLoadShape();
            model.AddShapes(snowed, bare);

            new AutomaticSnowLoadTS498(0.75f).CreateAutomaticLoad(model, new LoadCaseStatic("S") { CaseType = LoadCaseType.Snow });

            Assert.Equal(0.75f, ((SurfaceLoad)snowed.Loads.Single()).Load, 5);
            Assert.Empty(bare.Loads);
        }

        // TS 498 snow and wind on sheeting over the rafters of two portals 4 m apart and on the
        // 4 × 4 m wall between their columns at x = 0: Pk0 = 0.75 kN/m² on the flat 6 × 4 m roof
        // is 18 kN, which the four column feet carry, half under each rafter; wind along X presses
        // 0.8 × 0.5 kN/m² on the wall, 6.4 kN, which the feet hold back (the roof's suction is
        // vertical).
        [Fact]
        public void SnowAndWindOnTheSheetingReachTheFrames()
        {
            var structure = Portal(out _);
            Portal(out _, structure, 4000);
            structure.AddElements(new Sheeting(new[] { new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), new Vector3d(6000, 4000, 4000), new Vector3d(0, 4000, 4000) }));
            structure.AddElements(new Sheeting(new[] { new Vector3d(0, 0, 0), new Vector3d(0, 4000, 0), new Vector3d(0, 4000, 4000), new Vector3d(0, 0, 4000) }));
            var snow = ZENTEZO.Editor.StructuralDesignJobs.AddAutomaticCase(structure, "S", LoadCaseType.Snow, new AutomaticSnowLoadTS498(0.75f));
            var wind = ZENTEZO.Editor.StructuralDesignJobs.AddAutomaticCase(structure, "W", LoadCaseType.Wind, new AutomaticWindLoadTS498(0));
            var fe = structure.GetFiniteElementStructure();

            new Solver(fe).SolveLinearStatic(new LoadCase[] { snow, wind }, out _);

            Assert.Equal(18000, fe.Nodes.Sum(n => n.GetReactionForces(snow)[2]), 1);
            Assert.Equal(9000, fe.Nodes.Where(n => n.Position.y == 0).Sum(n => n.GetReactionForces(snow)[2]), 1);
            Assert.Equal(-6400, fe.Nodes.Sum(n => n.GetReactionForces(wind)[0]), 1);
        }

        // TS 498 snow with drift on the flat 6 × 4 m roof of the two portals above, against a wall
        // rising 4 m from its edge at y = 4 m: the mean angle 45° drifts 2 Pk0 = 1.5 kN/m² at the
        // wall, falling to Pk0 = 0.75 at y = 0; 6 × 4 × 1.125 = 27 kN, of which the rafter at y = 0
        // takes the half nearer to it, 6 × (0.75 × 2 + 0.1875 × 2² / 2) = 11.25 kN.
        [Fact]
        public void SnowDriftsAgainstAWallRisingFromTheRoof()
        {
            var structure = Portal(out _);
            Portal(out _, structure, 4000);
            structure.AddElements(new Sheeting(new[] { new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), new Vector3d(6000, 4000, 4000), new Vector3d(0, 4000, 4000) }));
            structure.AddElements(new Sheeting(new[] { new Vector3d(0, 4000, 4000), new Vector3d(6000, 4000, 4000), new Vector3d(6000, 4000, 8000), new Vector3d(0, 4000, 8000) }));
            var snow = ZENTEZO.Editor.StructuralDesignJobs.AddAutomaticCase(structure, "S", LoadCaseType.Snow, new AutomaticSnowLoadTS498(0.75f) { IsBirikimUygula = true });
            var fe = structure.GetFiniteElementStructure();

            new Solver(fe).SolveLinearStatic(new LoadCase[] { snow }, out _);

            Assert.Equal(27000, fe.Nodes.Sum(n => n.GetReactionForces(snow)[2]), 1);
            Assert.Equal(11250, fe.Nodes.Where(n => n.Position.y == 0).Sum(n => n.GetReactionForces(snow)[2]), 1);
        }

        // EN 1991-1-4 wind along X (vb 27 m/s, category II) on the flat 6 × 4 m sheeting roof of
        // the two portals, with the 4 m wall at x = 0: b = 4 m, h = 4 m, e = 4 m; from the upwind
        // edge F (two 0.4 × 1 m corners, -1.8), G (0.4 × 2 m, -1.2), H (to 2 m, 6.4 m², -0.7) and
        // I (16 m², -0.2) lift Σ cpe A = -10.08 m² × qp(4 m) = 0.820369 kN/m², 8.2693 kN, which
        // the feet hold down.
        [Fact]
        public void EnWindLiftsAFlatRoofByItsZones()
        {
            var structure = Portal(out _);
            Portal(out _, structure, 4000);
            structure.AddElements(new Sheeting(new[] { new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), new Vector3d(6000, 4000, 4000), new Vector3d(0, 4000, 4000) }));
            structure.AddElements(new Sheeting(new[] { new Vector3d(0, 0, 0), new Vector3d(0, 4000, 0), new Vector3d(0, 4000, 4000), new Vector3d(0, 0, 4000) }));
            var wind = ZENTEZO.Editor.StructuralDesignJobs.AddAutomaticCase(structure, "W", LoadCaseType.Wind, new AutomaticWindLoadEC(0) { Vb = 27 });
            var fe = structure.GetFiniteElementStructure();

            new Solver(fe).SolveLinearStatic(new LoadCase[] { wind }, out _);

            Assert.Equal(-8269.3, fe.Nodes.Sum(n => n.GetReactionForces(wind)[2]), 1);
        }

        // TS 498 wind along X on two walls 6 m wide and 12 m high: q is 0.5 kN/m² up to 8 m and
        // 0.8 above, (48 × 0.5 + 24 × 0.8) / 72 = 0.6 on average; the windward wall takes
        // 0.8 × 0.6 = 0.48 and the leeward -0.4 × 0.6 = -0.24, both acting along +X (the walls'
        // local 3).
        [Fact]
        public void WindOnTheWallsByTheHeightZones()
        {
            var model = new FeStructure(new AnalysisOption(), true);
            SurfaceShape Wall(double x) => new SurfaceShape(new[] { new Vector3d(x, 0, 0), new Vector3d(x, 6, 0), new Vector3d(x, 6, 12), new Vector3d(x, 0, 12) }, null);
            SurfaceShape windward = Wall(0), leeward = Wall(6);
            model.AddShapes(windward, leeward);

            new AutomaticWindLoadTS498(0).CreateAutomaticLoad(model, new LoadCaseStatic("W") { CaseType = LoadCaseType.Wind });

            Assert.Equal(0.48f, ((SurfaceLoad)windward.Loads.Single()).Load, 5);
            Assert.Equal(0.24f, ((SurfaceLoad)leeward.Loads.Single()).Load, 5);
        }

        // EN 1991-1-4 on the same walls and a side wall along the wind at y = 0, vb 27 m/s, terrain
        // category II (z0 0.05 m): at ze = 12 m cr = 0.19 ln(12 / 0.05) = 1.041321, vm =
        // 28.11568 m/s, Iv = 0.182460, qp = (1 + 7 Iv) × 0.625 × vm² = 1.125078 kN/m². Table 7.1
        // at h/d = 12 / 6 = 2: D +0.8, E -0.5 - 0.2 × (2 - 1) / 4 = -0.55; the windward wall takes
        // 0.900062, the leeward -0.618793, both acting along +X. e = min(6, 2 × 12) = 6 m = d: the
        // side wall takes A (-1.2) to e/5 = 1.2 m from the upwind face and B (-0.8) beyond,
        // 1.350094 and 0.900062 pulling it out (its local 3 is -Y).
        [Fact]
        public void EnWindOnTheWallsByTheirZones()
        {
            var model = new FeStructure(new AnalysisOption(), true);
            SurfaceShape Wall(double x) => new SurfaceShape(new[] { new Vector3d(x, 0, 0), new Vector3d(x, 6, 0), new Vector3d(x, 6, 12), new Vector3d(x, 0, 12) }, null);
            SurfaceShape windward = Wall(0), leeward = Wall(6), side = new SurfaceShape(new[] { new Vector3d(0, 0, 0), new Vector3d(6, 0, 0), new Vector3d(6, 0, 12), new Vector3d(0, 0, 12) }, null);
            model.AddShapes(windward, leeward, side);

            new AutomaticWindLoadEC(0) { Vb = 27 }.CreateAutomaticLoad(model, new LoadCaseStatic("W") { CaseType = LoadCaseType.Wind });

            Assert.Equal(0.900062f, ((SurfaceLoad)windward.Loads.Single()).Load, 5);
            Assert.Equal(0.618793f, ((SurfaceLoad)leeward.Loads.Single()).Load, 5);
            var zones = side.Loads.Cast<YayılıGroupLoad>().ToArray();
            Assert.Equal(new[] { 1.350094, 0.900062 }, zones.Select(z => (double)z.Load), new DoubleComparer(5));
            Assert.Equal(1.2, zones[0].Points.Max(p => p.X), 6);
        }

        // EN 1991-1-4, Table 7.4a (θ = 0) on a duopitch roof of 15°, faces 4 m wide and 10 m long,
        // eaves on the ground, wind along X across the ridge: z below zmin, qp(2 m) = 0.648547
        // kN/m²; the windward face takes F -0.9 (two corners), G -0.8 and H -0.3, the leeward J
        // -1.0 and I -0.4, times qp (suctions; both faces' local 3 points inwards).
        [Fact]
        public void EnWindOnADuopitchRoofByTable74a()
        {
            var model = new FeStructure(new AnalysisOption(), true);
            double r = 4 * System.Math.Tan(15 * System.Math.PI / 180);
            var windward = new SurfaceShape(new[] { new Vector3d(0, 0, 0), new Vector3d(0, 10, 0), new Vector3d(4, 10, r), new Vector3d(4, 0, r) }, null);
            var leeward = new SurfaceShape(new[] { new Vector3d(4, 0, r), new Vector3d(4, 10, r), new Vector3d(8, 10, 0), new Vector3d(8, 0, 0) }, null);
            model.AddShapes(windward, leeward);

            new AutomaticWindLoadEC(0) { Vb = 27 }.CreateAutomaticLoad(model, new LoadCaseStatic("W") { CaseType = LoadCaseType.Wind });

            Assert.Equal(new[] { -0.583692, -0.583692, -0.518838, -0.194564 }, windward.Loads.Cast<YayılıGroupLoad>().Select(z => (double)z.Load), new DoubleComparer(5));
            Assert.Equal(new[] { -0.648547, -0.259419 }, leeward.Loads.Cast<YayılıGroupLoad>().Select(z => (double)z.Load), new DoubleComparer(5));
        }

        // The flat 6 × 4 m roof above as a 0.2 m shell on 4 m walls, against the wall rising 4 m
        // from its edge at y = 4 m: TS 498 snow with drift puts 27 kN down on its shells (as on the sheeting),
        // and EN wind along X (vb 27 m/s) lifts its zones by 10.08 m² × 0.820369 kN/m² = 8269.3 N
        // (as the sheeting roof above: b 4 m, h 8 m, e 4 m), each load once.
        [Fact]
        public void SnowDriftAndWindZonesOnAShellRoof()
        {
            var model = new FeStructure(new AnalysisOption(), true);
            var roof = new SurfaceShape(new[] { new Vector3d(0, 0, 4), new Vector3d(6, 0, 4), new Vector3d(6, 4, 4), new Vector3d(0, 4, 4) }, null) { PhysicalElement = new Slab() };
            SurfaceShape Wall(double x) => new SurfaceShape(new[] { new Vector3d(x, 0, 0), new Vector3d(x, 4, 0), new Vector3d(x, 4, 4), new Vector3d(x, 0, 4) }, null);
            model.AddShapes(roof, Wall(0), Wall(6), new SurfaceShape(new[] { new Vector3d(0, 4, 4), new Vector3d(6, 4, 4), new Vector3d(6, 4, 8), new Vector3d(0, 4, 8) }, null));
            model.CreateMesh();
            var snow = new LoadCaseStatic("S") { CaseType = LoadCaseType.Snow };
            var wind = new LoadCaseStatic("W") { CaseType = LoadCaseType.Wind };

            new AutomaticSnowLoadTS498(0.75f) { IsBirikimUygula = true }.CreateAutomaticLoad(model, snow);
            new AutomaticWindLoadEC(0) { Vb = 27 }.CreateAutomaticLoad(model, wind);

            double Fz(LoadCaseStatic c) => roof.Meshes.Sum(s => s.CalculateLoadGlobal(c).Split(s.NodeCount).Sum(f => f[2]));
            Assert.Equal(-27000, Fz(snow), 1);
            Assert.Equal(8269.3, Fz(wind), 1);
        }

        // The FE model's CreateAutomaticLoad on the portal under a flat 6 × 4 m roof sheeting, with a
        // dead case of the self weight: the sheeting's load shape (no material, no section) takes
        // no weight of its own; a 0.2 m slab's shape of 25 kN/m³ takes 0.2 × 25 = 5 kN/m²
        // downward, 5 × 24 m² = 120 kN on its shells.
        [Fact]
        public void AutomaticLoadsWeighSlabsDownwardAndPassOverSheeting()
        {
            var structure = Portal(out _);
            structure.AddElements(new Sheeting(new[] { new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), new Vector3d(6000, 4000, 4000), new Vector3d(0, 4000, 4000) }));
            var dead = new LoadCaseStatic("DEAD") { CaseType = LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            structure.LoadManager.Add(dead);
            var fe = structure.GetFiniteElementStructure();
            var sheeting = fe.Shapes.Single();
            var slab = new Slab();
            slab.Material.BirimHacimAgırlık = 25000;
            var roof = new SurfaceShape(new[] { new Vector3d(0, 0, 8), new Vector3d(6, 0, 8), new Vector3d(6, 4, 8), new Vector3d(0, 4, 8) }, null) { PhysicalElement = slab };
            fe.AddShapes(roof);
            fe.CreateMesh();

            fe.CreateAutomaticLoad();

            Assert.Empty(sheeting.Loads);
            Assert.Equal(-120000, roof.Meshes.Sum(s => s.CalculateLoadGlobal(dead).Split(s.NodeCount).Sum(f => f[2])), 1);
        }

        class Slab : IPhysicalElement, ISectionElement, IHaveMaterial
        {
            public int Id => 1;
            public NodeFE[] Nodes => null;
            public bool isfoundation() => false;
            public bool IsPdeltaKapalıDoseme() => false;
            public ShellSection Section { get; } = new ShellSection(0.2, "S20");
            public MaterialFE Material { get; } = new MaterialFE(3e10, 0.2);
        }
    }
}
