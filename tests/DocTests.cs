using System.Linq;
using Designer;
using DevExpress.XtraReports.UI;
using Doc;
using Doc.SteelResults;
using Doc.Tables;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.Eurocode.EarthQuake;
using ZENTEZO.Structures.DesingCodes.Eurocode.Steel;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class ReportTests
    {
        // The steel report of a pinned IPE 200 column (rolled, 12 mm roots) of S235, 4 m, under 50
        // kN at its head, designed by EC3 under 1.35G (the design test's column): one row, a column, whose
        // compression ratio is N_Ed / N_b,Rd = 67500 / 113183 = 0.5964 under 1.35G; the section
        // forces are those of the first point, the foot, under 1.35G (no shear anywhere): N = -67500.
        // The reactions of G hold the load: Fz = 50000.
        [Fact]
        public void SteelReportRowsAreTheMembersDesignResults()
        {
            var structure = new Structure(false, true);
            Structure.CurrentUIStructure = structure;
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, fy = 235, fu = 360 };
            var section = new WideFlangeSection(200, 5.6f, 8.5f, 100) { r1 = 12, Area = 2724.8f, MomentOfInertiaY = 1.8456e7f, MomentOfInertiaZ = 1.4193e6f, TorsionConstant = 6.98e4f };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), section, steel)
            {
                Start_Restrain = new NodeRestraint(true, true, true, false, false, true),
                End_Restrain = new NodeRestraint(true, true, false, false, false, false),
            };
            structure.AddElements(column);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 50, LoadDistance = 1 });
            var ultimate = new LoadCombination("1.35G");
            ultimate.AddLoadCases(dead, 1.35f);
            var service = new LoadCombination("G");
            service.AddLoadCases(dead, 1);
            structure.LoadManager.AddLoadCombination(ultimate, service);
            var model = structure.GetFiniteElementStructure();
            new Solver(model).SolveLinearStatic(new LoadCase[] { dead }, out _);
            structure.DesignCodeGroup = new CodeGroup();
            var code = new Ec3Designer(structure, structure.DesignCodeGroup);
            structure.DesignCodeGroup.SteelCode = code;
            structure.DesignCodeGroup.EartQuakeCode = new Ec8_1(structure, structure.DesignCodeGroup, new TsEarthquakeInfoEc8());
            new Calculator(false).CalculateSteel(structure, code);

            var table = ReportManager.Create_steel_full(structure).Bands.OfType<DetailReportBand>().Single();
            var row = (SteelFrameResultData)Assert.Single((object[])table.DataSource);
            Assert.Equal("Column", row.ElementName);
            Assert.Equal(0.5964, row.Compression.Safe, 3);
            Assert.Same(ultimate, row.Combination_compression);
            Assert.Equal(-67500, row.N, 0);
            Assert.Equal(50000, new LoadcaseReactions(model, dead).Fz, 0);
        }

        // The plate list shows each connection plate's thickness: the end plate joining an IPE240
        // beam to its column is 20 thick (the end plate connection's default).
        [Fact]
        public void PlateListGivesThePlatesThickness()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.AddElements(new StructureBaseElement[] { endplate });

            var table = ReportManager.CreatePlateListReport(structure).Bands.OfType<DetailReportBand>().Single();
            var plate = (ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)Assert.Single((object[])table.DataSource);
            Assert.Equal(20, plate.Thicknes);
        }

        // The welded gusset splice (BeamBeamSpliceWeld) of two IPE 300 (h 300, b 150, tw 7.1, tf
        // 10.7) meeting at x 3000: Reports > Plates lists its four plates across the joint, not
        // their holder, each 10 thick and 300 + 2 x 7.1 = 314.2 long, the two on the flanges 150
        // wide, the two on the web 300 - 2 x 10.7 = 278.6; the connection drawing's list as well,
        // in whole mm: PL10x150x314 and PL10x279x314 twice each; after Tools > Numbering one row
        // each, two plates of one part mark, in the members' steel S235. The pipe gusset splice
        // (BeamBeamSpliceEndPlateBoltPipeGusset) of two pipes Ø 200 x 6 beside them: the first
        // pipe's shop drawing lists its end plate and the splice plate put on it, each 20 thick
        // and 200 + 4 x 1.5 x (20 + 2) = 332 across, each marked, and no unmarked row.
        [Fact]
        public void PlateListAndConnectionDrawingListTheSplicesPlates()
        {
            var structure = new Structure();
            var beams = new[] { 0d, 3000d }.Select(x => new SteelBeam(new Vector3d(x, 0, 3000), new Vector3d(x + 3000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(beams);
            var splice = ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceWeld), structure, beams);
            structure.AddElements(new StructureBaseElement[] { splice });

            var table = ReportManager.CreatePlateListReport(structure).Bands.OfType<DetailReportBand>().Single();
            Assert.Equal(new[] { "10x314.2x150", "10x314.2x150", "10x314.2x278.6", "10x314.2x278.6" }, ((object[])table.DataSource).Cast<ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate>().Select(p => p.Size));
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".dxf");
            ZENTEZO.Editor.StructuralDesignJobs.ConnectionDrawing(splice, file);
            var dxf = System.IO.File.ReadAllLines(file).Select(l => l.Trim()).ToArray();
            System.IO.File.Delete(file);
            Assert.Equal((2, 2), (dxf.Count(l => l == "PL10x150x314"), dxf.Count(l => l == "PL10x279x314")));
            var pipes = new[] { 0d, 3000d }.Select(x => new SteelBeam(new Vector3d(x, 2000, 3000), new Vector3d(x + 3000, 2000, 3000), new CirclePipeSection(100, 6), new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(pipes);
            structure.AddElements(new StructureBaseElement[] { ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltPipeGusset), structure, pipes) });
            ZENTEZO.Structures.Namings.NamerManagerAssembly.NameStructure(structure, true);
            ZENTEZO.Editor.StructuralDesignJobs.ConnectionDrawing(splice, file);
            dxf = System.IO.File.ReadAllLines(file).Select(l => l.Trim()).ToArray();
            System.IO.File.Delete(file);
            var texts = Enumerable.Range(0, dxf.Length / 2).Where(i => dxf[2 * i] == "1").Select(i => dxf[2 * i + 1]).ToArray();
            Assert.Matches(@"^PA(\d+) TA\d+ 2 S235 PL10x150x314, PA(?!\1\b)\d+ TA\d+ 2 S235 PL10x279x314$", string.Join(", ", new[] { "PL10x150x314", "PL10x279x314" }.Select(p => string.Join(" ", texts, System.Array.IndexOf(texts, p) - 3, 4))));
            ZENTEZO.Editor.StructuralDesignJobs.ShopDrawing(new[] { pipes[0] }, file);
            dxf = System.IO.File.ReadAllLines(file).Select(l => l.Trim()).ToArray();
            System.IO.File.Delete(file);
            texts = Enumerable.Range(0, dxf.Length / 2).Where(i => dxf[2 * i] == "1").Select(i => dxf[2 * i + 1]).ToArray();
            Assert.Matches(@"^PA\d+ TA(\d+) PL20x332x332, PA\d+ TA\1 PL20x332x332$", string.Join(", ", Enumerable.Range(3, texts.Length - 3).Where(i => texts[i].StartsWith("PL")).Select(i => texts[i - 3] + " " + texts[i])));
        }

        // File > New, a 4 m cantilever column (IPE 200 as AnalysisTests', in four members),
        // Analysis > Modal alone (which makes the model's modal case), then Reports > Earthquake
        // and > General: each shows the modal table, its first mode bending about the minor axis at
        // ω = 3.516 / L² · √(E I / m) = 3.516 / 16 · √(2.1e11 · 1.42e-6 / (77000 / 9.81 · 0.00285))
        // = 25.37 rad/s, T = 2π / ω = 0.2477 s; the static cases, not solved, give no reactions.
        [Fact]
        public void ReportsShowTheModalTableAfterModalAlone()
        {
            var structure = new Structure();
            Structure.CurrentUIStructure = structure;
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 77 };
            var ipe = new WideFlangeSection(200, 5.6f, 8.5f, 100) { Area = 2850, MomentOfInertiaY = 1.943e7f, MomentOfInertiaZ = 1.42e6f, TorsionConstant = 6.98e4f, ShearAreaY = 0, ShearAreaZ = 0 };
            var columns = Enumerable.Range(0, 4).Select(i => new SteelColumn(new Vector3d(0, 0, 1000 * i), new Vector3d(0, 0, 1000 * i + 1000), ipe, steel)).ToArray();
            columns[0].Start_Restrain = new NodeRestraint(true, true, true, true, true, true);
            structure.AddElements(columns);

            ZENTEZO.Editor.StructuralDesignJobs.Modal(structure);

            try
            {
                foreach (var report in new[] { ReportManager.Createdepremreport(structure), ReportManager.CreateGeneralReport(structure, new ReportOption()) })
                {
                    var rows = Rows(report).ToArray();
                    Assert.Empty(rows.OfType<LoadcaseReactions>());
                    var first = rows.OfType<ModalResults>().First();
                    Assert.Equal(("MODAL", 1), (first.LoadName, first.No));
                    Assert.Equal(0.2477, first.T, 3);
                }
            }
            finally
            {
                Structure.CurrentUIStructure = null;
            }
        }

        // The rows of a report's tables and of those of the reports it holds.
        static System.Collections.Generic.IEnumerable<object> Rows(XtraReport report) => report.Bands.OfType<DetailReportBand>().SelectMany(b =>
            (b.DataSource as object[] ?? new object[0]).Concat(b.Bands.SelectMany(d => d.Controls.OfType<XRSubreport>()).SelectMany(s => Rows(s.ReportSource))));
    }
}
