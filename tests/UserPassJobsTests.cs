using System.IO;
using System.Linq;
using CadDrawing.AutomaticCreator;
using CadDrawing.DrawingPages;
using DevExpress.XtraReports.UI;
using Doc;
using Doc.Tables;
using nDrawing;
using Xunit;
using YapiCizim;
using YapiCizim.Forms;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.FormWorks;
using ZENTEZO.Structures.Tools.CadConverters;

namespace Tests
{
    /// <summary>
    /// Jobs of the main window tried on models of one's own (issue 74), each through the calls its
    /// menu item makes (StructuralDesignMainWindow.Jobs.cs).
    /// </summary>
    public class UserPassJobsTests
    {
        // CAD lines to grids beside the kept axes 1 (x 0), 2 (x 6000) and A (y 0): the automatic
        // lines take the names no kept axis holds, in order of place: x -3000, 3000, 9000 become
        // 3, 4, 5 and y -4000, 4000 become B, C.
        [Fact]
        public void CadLinesToGridsTakeNamesNotInUse()
        {
            var model = new Structure();
            model.AksSystem.AddGrids(new GridLineX(new Vector2d(6000, 0), new Vector2d(6000, 8000), "2"));
            LinedEntityCad X(double x) => new LinedEntityCad(new Vector3d(x, 0, 0), new Vector3d(x, 8000, 0));
            LinedEntityCad Y(double y) => new LinedEntityCad(new Vector3d(0, y, 0), new Vector3d(10000, y, 0));

            new ConverterManager(model).ConvertGrids(new object[] { X(3000), X(9000), X(-3000), Y(-4000), Y(4000) }, true);

            Assert.Equal(new[] { ("3", -3000.0), ("1", 0), ("4", 3000), ("2", 6000), ("5", 9000) }, model.AksSystem.Axes.OfType<GridLineX>().Select(g => (g.Label, g.Location)).OrderBy(g => g.Item2));
            Assert.Equal(new[] { ("B", -4000.0), ("A", 0), ("C", 4000) }, model.AksSystem.Axes.OfType<GridLineY>().Select(g => (g.Label, g.Location)).OrderBy(g => g.Item2));
        }

        // Formwork of main props under a 5 m x 4 m slab 200 thick at 3000, clamped on its edges at
        // x 0 and 5000 (FormWorkJobTests.Slab): the shipped table's main prop (30 kN, 1.80 m
        // apart) gives ⌈5 / 1.8⌉ · ⌈4 / 1.8⌉ = 9 props, each its row's tube 88.9 x 3.2 (R 44.45)
        // from Kalıp_BaseKot (0) to 2800, pinned at its foot and holding the slab. Solved under
        // its weight: A = π / 4 (88.9² - 82.5²) = 861.5 mm², each prop's own weight
        // 78.5 kN/m³ · 861.5e-6 m² · 2.8 m = 189.4 N between its head and its foot; each prop in
        // compression, those at x 700 as those at x 4300 (the slab's mirror); the supports hold
        // the slab, 25 · 0.2 · 5 · 4 = 100 kN, and the props, 9 · 189.4 N: 101.70 kN.
        [Fact]
        public void FloorFormworkPropsCarryTheirTubeIntoTheAnalysis()
        {
            var structure = new Structure(false, true);
            var floor = FormWorkJobTests.Slab(structure, 5000, 4000);
            structure.AddElements(new FloorScaffold(floor, DikmeTipi.Ana, 0));
            var dead = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single();

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out _);

            var props = structure.Elements.OfType<SteelColumn>().ToArray();
            Assert.Equal(9, props.Length);
            Assert.All(props, p => Assert.Equal((44.45f, 3.2f, 0.0, 2800.0), (((CirclePipeSection)p.Section).R, ((CirclePipeSection)p.Section).t, p.Start.Z, p.End.Z)));
            var axial = props.ToDictionary(p => p, p => fe.FindFrame(p.Start * 0.001, p.End * 0.001).GetResult(dead));
            Assert.All(props, p => Assert.Equal(189.4, axial[p].CalculateForceAtRelativeDistance(1)[0] - axial[p].CalculateForceAtRelativeDistance(0)[0], 0.5));
            Assert.All(props, p => Assert.True(axial[p].CalculateForceAtRelativeDistance(0)[0] < -1000));
            foreach (var p in props.Where(p => p.Start.X < 1000))
                Assert.Equal(axial[p].CalculateForceAtRelativeDistance(0)[0], axial[props.Single(q => q.Start.X > 4000 && System.Math.Abs(q.Start.Y - p.Start.Y) < 1)].CalculateForceAtRelativeDistance(0)[0], 1);
            Assert.Equal(101705, fe.Nodes.Where(n => n.Restraint != null).Sum(n => n.GetReactionForces(dead)[2]), 101705 * 1e-4);
        }

        // The column's assembly drawing (a 3 m HEA200 on its plate) saved from its sheet as the
        // Drawings menu saves it, opened by "DXF open...": the upright A3 sheet's border within its
        // 10 mm margins (10..287 by 10..410, the file's Y negated), the column's 150 mm lines (3000
        // at 1:20) and the material list's texts come back.
        [Fact]
        public void SavedDrawingOpensAgainWithItsEntities()
        {
            var assembly = CadDrawingTests.ColumnWithBasePlate();
            var page = new DrawingPage(DrawingType.Assembly, assembly);
            new AutomaticAssemblyCreator(assembly, PartDetailAddingOption.None).Create(page);
            var path = Path.GetTempFileName();
            ZENTEZO.Editor.StructuralDesignJobs.SavePages(path, page, TableType.Assembly, DrawingType.Assembly);
            var read = new DrawingBase();
            try
            {
                Assert.Null(DrawingBase.LoadDXF(path, read));
            }
            finally
            {
                File.Delete(path);
            }

            Assert.Contains(read.Entities.OfType<PoliLine>(), p => p.Closed && p.ToPoints().Count == 4 && p.ToPoints().Min(q => q.X) == 10 && p.ToPoints().Max(q => q.X) == 287 && p.ToPoints().Min(q => q.Y) == -410 && p.ToPoints().Max(q => q.Y) == -10);
            Assert.Contains(read.Entities.OfType<Line>(), l => l.Layer?.Name == "Column" && System.Math.Abs(System.Math.Sqrt((l.X2 - l.X1) * (l.X2 - l.X1) + (l.Y2 - l.Y1) * (l.Y2 - l.Y1)) - 150) < 0.01);
            Assert.Contains("HEA200", read.Entities.OfType<Text>().Select(t => t.text));
            Assert.Contains("126", read.Entities.OfType<Text>().Select(t => t.text));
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

        // The end plate joining an IPE 300 to an HEA 200 column (190 deep, its face 95 from its
        // axis), the plate 20 thick: in the joint drawing at 1/10 (in m) the beam starts on the
        // plate's face, 95 + 20 = 115 mm from the column's axis, 0.0115; none of it runs in the
        // column or the plate (0.0095..0.0115).
        [Fact]
        public void JointDrawingDrawsTheBeamFromItsEndPlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            structure.Frames.Add(column);
            structure.Frames.Add(beam);
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            if (!structure.Connections.Contains(endplate)) structure.Connections.Add(endplate);
            var data = new StrctDataHolder();
            data.YapiYukle(structure);

            var block = GenelCizim.BirlesCizHepsi(data, out _, new CizimOps(), "Firma").Paftalar().Single().Blocks.Single();

            var lines = block.Entities.OfType<Line>().Where(l => l.Layer?.Name == "Profil").ToArray();
            Assert.Equal(0.0115, lines.Min(l => System.Math.Min(l.Y1, l.Y2)), 6);
            var plate = block.Entities.OfType<Line>().Where(l => l.Layer?.Name == "LevhaDetay").ToArray();
            Assert.Equal((0.0095, 0.0115), (plate.Min(l => System.Math.Min(l.Y1, l.Y2)), plate.Max(l => System.Math.Max(l.Y1, l.Y2))), new Tolerance());
        }

        class Tolerance : System.Collections.Generic.IEqualityComparer<(double, double)>
        {
            public bool Equals((double, double) a, (double, double) b) => System.Math.Abs(a.Item1 - b.Item1) < 1e-6 && System.Math.Abs(a.Item2 - b.Item2) < 1e-6;
            public int GetHashCode((double, double) a) => 0;
        }
    }
}
