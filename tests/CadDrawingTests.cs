using System.IO;
using System.Linq;
using CadDrawing;
using CadDrawing.AutomaticCreator;
using CadDrawing.DrawingParts;
using CadDrawing.DrawingPages;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class CadDrawingTests
    {
        // A 3 m HEA200 column standing on a 400 x 300 x 20 base plate.
        internal static DrawingAssembly ColumnWithBasePlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            var column = new SteelColumn(new Vector3d(0, 0, 10), new Vector3d(0, 0, 3010), hea, steel);
            structure.Frames.Add(column);
            column.Naming.PartName = "C1";
            // The base plate (20 thick) under the column: its mid plane at 0, its top face at the
            // column's foot (10).
            var plate = new PartPlate { Position = new Vector3d(0, 0, 0), MainDirection = new Vector3d(1, 0, 0), TopDirection = new Vector3d(0, 1, 0), Normal = new Vector3d(0, 0, 1) };
            plate.SetPlatePoints(new Vector2d(-200, -150), new Vector2d(200, -150), new Vector2d(200, 150), new Vector2d(-200, 150));
            plate.Thickness = 20;
            plate.Naming = new NamingOption(plate) { PartName = "P1" };
            return new DrawingAssembly(new IDrawingPart[] { column, plate }) { Name = "A1" };
        }

        // The shop drawing of a column with its base plate (Drawings > Shop drawing of the
        // selected parts), saved as DXF and opened again by "DXF open...": the upright A3 sheet's
        // border within its 10 mm margins (10..287 by 10..410, the file's Y negated), the
        // column's outline lines, its length dimension and the material list with the parts'
        // weights.
        [Fact]
        public void ColumnAssemblyDrawingSavedAsDxfHoldsOutlineAndMaterialList()
        {
            var read = new nDrawing.DrawingBase();
            var dxf = Sheet(file => { ZENTEZO.Editor.StructuralDesignJobs.ShopDrawing(ColumnWithBasePlate().Parts, file); Assert.Null(nDrawing.DrawingBase.LoadDXF(file, read)); });

            Assert.Contains(read.Entities.OfType<nDrawing.PoliLine>(), p => p.Closed && p.ToPoints().Count == 4 && p.ToPoints().Min(q => q.X) == 10 && p.ToPoints().Max(q => q.X) == 287 && p.ToPoints().Min(q => q.Y) == -410 && p.ToPoints().Max(q => q.Y) == -10);
            // The column's lines are on its layer: the two views fit an A3 sheet side by side at
            // 1:20, so the unshortened view's long edges are 3000 / 20 = 150 mm.
            var lines = read.Entities.OfType<nDrawing.Line>().ToArray();
            Assert.Contains(lines, l => l.Layer?.Name == "Column" && System.Math.Abs(System.Math.Sqrt((l.X2 - l.X1) * (l.X2 - l.X1) + (l.Y2 - l.Y1) * (l.Y2 - l.Y1)) - 150) < 0.01);
            Assert.Contains(lines, l => l.Layer?.Name == "Plate");
            // The column is 3000 mm long; the material list has its mark with the assembly's, its
            // section and weight:
            // 0.00538 m2 x 3 m x 7850 kg/m3 = 126.7 kg, written truncated as 126; the plate
            // 0.4 x 0.3 x 0.02 m x 7850 = 18.84 kg, written 18.
            var texts = Enumerable.Range(0, dxf.Length / 2).Where(i => dxf[2 * i] == "1").Select(i => dxf[2 * i + 1]).ToArray();
            Assert.Contains("3000", texts);
            Assert.Contains("C1 A1", texts);
            Assert.Contains("HEA200", texts);
            Assert.Contains("126", texts);
            Assert.Contains("18", texts);
        }

        // Sections and a detail of the column's assembly drawing (Drawings > Shop drawing of the
        // selected parts with sections and details): the section across the column is the HEA200
        // outline (12 sides, h = 190 by b = 200), named A-A and marked A on the drawing; the
        // connection detail of the base plate, enlarged to 1:5, holds the plate seen edge on (20
        // by 300) and the column's foot.
        [Fact]
        public void SectionsAndDetailOfAssemblyDrawing()
        {
            DrawingPage page = null;
            var texts = Sheet(file => page = ZENTEZO.Editor.StructuralDesignJobs.ShopDrawing(ColumnWithBasePlate().Parts, file, true));
            var section = page.PageElements.OfType<SectionViewDrawing>().First();
            var outline = section.drawingparts.OfType<FramePart>().Single();
            Assert.Equal("A-A", section.DisplayName);
            Assert.Equal(12, outline.HiddenSurfResult.Edges.Length);
            Assert.Equal(190, outline.PartBound.Right - outline.PartBound.Left, 3);
            Assert.Equal(200, outline.PartBound.Top - outline.PartBound.Bottom, 3);

            var detail = page.PageElements.OfType<DetailScaleViewDrawing>().Single();
            var plate = detail.drawingparts.OfType<PlatePart>().Single().PartBound;
            Assert.Equal(0.2f, detail.Scale);
            Assert.Equal(20, plate.Right - plate.Left, 3);
            Assert.Equal(300, plate.Top - plate.Bottom, 3);
            Assert.Contains(detail.drawingparts, p => p is FramePart);
            Assert.Equal(2, Enumerable.Range(0, texts.Length - 1).Count(i => texts[i] == "1" && texts[i + 1] == "A"));
        }

        // An end plate joining an IPE240 beam to an HEA200 column, numbered: the column is
        // PA1 in TA1, the end plate PA2 and the beam PA3 in TA2.
        static (SteelBeam, ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1) EndPlateJoint()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.Connections.Add(endplate);
            NamerManagerAssembly.NameStructure(structure, true);
            return (beam, endplate);
        }

        static string[] DxfOfFirstSheet(DrawingPage page, TableType table, DrawingType type) => Sheet(file => ZENTEZO.Editor.StructuralDesignJobs.SavePages(file, page, table, type));

        // The lines of the sheet of the number that the job saves (J1.dxf, the others beside it
        // J1.2.dxf, ...).
        static string[] Sheet(System.Action<string> save, int number = 1)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            save(Path.Combine(folder, "J1.dxf"));
            var dxf = File.ReadAllLines(Path.Combine(folder, number == 1 ? "J1.dxf" : "J1." + number + ".dxf")).Select(l => l.Trim()).ToArray();
            Directory.Delete(folder, true);
            return dxf;
        }

        // The shop drawing of the end plate: its material list names the plate PL thickness x
        // width x length in mm, 20 x the beam's width 120 x its height plus 20 above and below
        // (240 + 2 x 20 = 280), of the members' grade S235. The column is drawn across the
        // plate's box (z 3000 - 140 = 2860 up) and 50 past it, up to its top at 3000: 190 long,
        // its flange 200 wide.
        [Fact]
        public void ConnectionDrawingListsTheEndPlateInMillimetres()
        {
            var (_, endplate) = EndPlateJoint();
            DrawingPage page = null;
            var dxf = Sheet(file => page = ZENTEZO.Editor.StructuralDesignJobs.ConnectionDrawing(endplate, file));
            var column = page.GetAllDrawing()[0].drawingparts.Single(p => p.ParentObject is SteelColumn).PartBound;
            Assert.Equal(new double[] { 190, 200 }, new[] { column.Right - column.Left, column.Top - column.Bottom }.Select(v => System.Math.Round(v, 3)).OrderBy(v => v));
            Assert.Contains("PL20x120x280", dxf);
            Assert.Contains("S235", dxf);
        }

        // The beam's assembly drawing with a part drawing of each of its parts on subpages: the
        // parts keep their assembly, so the list names the end plate PA2 and the beam PA3 in TA2.
        // The beam is drawn from the end plate's face (the column's half depth 95 + the plate's
        // 20 = 115) to its end at 6000: 5885 long.
        [Fact]
        public void AssemblyDrawingWithPartDrawingsKeepsThePartsAssemblyMarks()
        {
            var (beam, _) = EndPlateJoint();
            var page = new DrawingPage(DrawingType.Assembly, beam.Naming.ParentAssembly);
            new AutomaticAssemblyCreator(beam.Naming.ParentAssembly, PartDetailAddingOption.All).Create(page);
            Assert.Equal(2, page.SubPages.Length);
            var drawn = page.GetAllDrawing().SelectMany(d => d.drawingparts).First(p => p.ParentObject == beam).PartBound;
            Assert.Equal(5885, drawn.Right - drawn.Left, 3);
            var dxf = DxfOfFirstSheet(page, TableType.Assembly, DrawingType.Assembly);
            Assert.Contains("PA2 TA2", dxf);
            Assert.Contains("PA3 TA2", dxf);
            // Its weight is that of the length its cut leaves: (2 x 120 x 9.8 + (240 - 2 x 9.8)
            // x 6.2) mm2 = 3718.48 mm2 x 5.885 m x 7850 kg/m3 = 171.78 kg, listed 171 (uncut 175).
            Assert.Contains("171", dxf);
        }

        // The end plate's part drawing, seen along the bolts: four M20 holes, 22 across (20 + 2
        // clearance), 30 off the web and 115.1 off the beam's axis each side, so the bolts span
        // 2 x 30 + 22 = 82 by 2 x 115.1 + 22 = 252.2.
        [Fact]
        public void PartDrawingOfEndPlateShowsItsBolts()
        {
            var (_, endplate) = EndPlateJoint();
            var page = new DrawingPage(DrawingType.Part, endplate.EndPlate);
            new AutomaticPartCreator(endplate.EndPlate).Create(page);
            var bolts = page.GetAllDrawing()[0].drawingparts.OfType<BoltPart>().Single().PartBound;
            Assert.Equal(new[] { 82, 252.2 }, new[] { bolts.Right - bolts.Left, bolts.Top - bolts.Bottom }.Select(v => System.Math.Round(v, 3)).OrderBy(v => v));
            // Its second view, from above, shows the plate edge on: 280 long by 20 thick.
            var top = page.GetAllDrawing()[1].drawingparts.OfType<PlatePart>().Single().PartBound;
            Assert.Equal(new double[] { 20, 280 }, new[] { top.Right - top.Left, top.Top - top.Bottom }.Select(v => System.Math.Round(v, 3)).OrderBy(v => v));
            // Marked, the bolts read their count and the size they are laid at: 4 M20.
            new CreateSelectedMarks(new Part[] { page.GetAllDrawing()[0].drawingparts.OfType<BoltPart>().Single() }).Create(false, true, false);
            Assert.Equal("4 M20", page.GetAllDrawing()[0].CadEntities.OfType<CadDrawing.CadEntities.Markers.BoltMarker>().Single().UpdateMarkLabel());
        }

        // The end-plate joint's column on a column base (ConnectionCF1, its default 5 x 4 M20
        // anchors): the base plate, 190 + 4 x 33 = 322 by 200 + 4 x 33 = 332, 20 thick, welded
        // to the column, is listed in the column's assembly; its concrete block (400 x 400, 160
        // deep) is no steel part, unmarked. The base's drawing shows no bolts: the end plate's go
        // through the column's top, 2860 above the base.
        [Fact]
        public void ColumnBasePlateIsOfTheColumnsAssembly()
        {
            var (beam, _) = EndPlateJoint();
            var structure = beam.Structure;
            var column = structure.Frames.OfType<SteelColumn>().Single();
            new ZENTEZO.Structures.AutoConnections.FoundationConnectionCreater().CreateDetails(structure, new Frame[] { column }, true, false);
            NamerManagerAssembly.NameStructure(structure, true);
            Assert.Single(column.Naming.ParentAssembly.Parts.OfType<PartPlate>());
            var dxf = Sheet(file => ZENTEZO.Editor.StructuralDesignJobs.ShopDrawing(new IDrawingPart[] { column }, file));
            Assert.Contains("PL20x322x332", dxf);
            Assert.DoesNotContain("PL160x400x400", dxf);
            var columnbase = structure.Connections.OfType<ZENTEZO.Structures.Connections.Foundations.ConnectionCF1>().Single();
            DrawingPage basepage = null;
            Sheet(file => basepage = ZENTEZO.Editor.StructuralDesignJobs.ConnectionDrawing(columnbase, file));
            Assert.All(basepage.GetAllDrawing(), d => Assert.DoesNotContain(d.drawingparts, p => p is BoltPart));
            Assert.All(basepage.GetAllDrawing(), d => Assert.Equal(new[] { "PA1", "PA2" }, d.CadEntities.OfType<CadDrawing.CadEntities.Markers.PartMarker>().Select(m => m.UpdateMarkLabel()).OrderBy(m => m)));
        }

        // The wide-flange base with stiffeners (ConnectionCF2, on the HEA200 column) and the box
        // base (ConnectionCFBox, on an SHS 200x10 one): each base plate is welded to its column,
        // so it is listed in the column's assembly, as ConnectionCF1's.
        [Fact]
        public void StiffenedAndBoxBasePlatesAreOfTheColumnsAssembly()
        {
            foreach (var (section, joint) in new (SectionDesigner.GeometricSection, ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase)[] {
                (new WideFlangeSection(190, 6.5f, 10, 200), new ZENTEZO.Structures.Connections.Foundations.ConnectionCF2()),
                (new RectanglePipeSection(200, 200, 10, 0, 0), new ZENTEZO.Structures.Connections.Foundations.ConnectionCFBox { ShearFrame = new ZENTEZO.Structures.Connections.ConnectionParts.Others.FoundationShearFrame(null) }) })
            {
                var structure = new Structure(false, true);
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), section, new FrameSteelMaterial("S235"));
                structure.AddElements(column);
                joint.Structure = structure;
                joint.SetDefaults();
                joint.CreateConnection(new Frame[] { column }, new ZENTEZO.Structures.Connections.Foundations.CuboidConcreteElement { Height = 500 });
                structure.Connections.Add(joint);
                NamerManagerAssembly.NameStructure(structure, true);
                Assert.Contains(joint.BasePlate, column.Naming.ParentAssembly.Parts);
            }
        }

        // The arrangement drawings, an elevation a sheet, those along the X grid lines 1 and 2
        // first: the third, along grid line A (y = 0): the portal's HEA200 columns (190 deep along
        // x) at x = 0 and 6000 and its beam are cut by the plane, a beam at y = 5000 is not;
        // the drawing spans -95 to 6000 + 95, 6190 wide.
        [Fact]
        public void ArrangementDrawingAlongGridLineHoldsThePlanesMembers()
        {
            var (beam, _) = EndPlateJoint();
            var structure = beam.Structure;
            var gridA = new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(-1000, 0), new Vector2d(7000, 0), "A");
            structure.AksSystem.AddGrids(gridA, new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(-1000, 5000), new Vector2d(7000, 5000), "B"), new ZENTEZO.Structures.Grids.GridLineX(new Vector2d(0, -1000), new Vector2d(0, 6000), "1"), new ZENTEZO.Structures.Grids.GridLineX(new Vector2d(6000, -1000), new Vector2d(6000, 6000), "2"));
            structure.AksSystem.AddStories(new ZENTEZO.Structures.Grids.Story(3000f));
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var other = new SteelBeam(new Vector3d(0, 5000, 3000), new Vector3d(6000, 5000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, other });
            DrawingPage[] sheets = null;
            var texts = Sheet(file => sheets = ZENTEZO.Editor.StructuralDesignJobs.ArrangementDrawings(structure, file), 3);
            var frames = sheets[2].GetAllDrawing()[0].drawingparts.OfType<FramePart>().ToArray();
            Assert.Equal(3, frames.Length);
            Assert.DoesNotContain(frames, f => f.ParentObject == other);
            Assert.Equal(6190, frames.Max(f => f.PartBound.Right) - frames.Min(f => f.PartBound.Left), 3);
            // Its members are marked by their assemblies: the column TA1, the beam TA2.
            Assert.Contains("TA1", texts);
            Assert.Contains("TA2", texts);
            // Grid lines 1 and 2 across it (x 0 and 6000) are drawn up to the 3000 high storey's
            // level, grid line A at 0 and 3000 (B behind it on the same lines, once): 4 lines; their spacing is
            // dimensioned 6000 (the beam, cut at its end plate, is 5885), beside the members' sizes
            // (a line's handle and its AcDbEntity marker, then its layer).
            Assert.Equal(4, Enumerable.Range(0, texts.Length - 7).Count(i => texts[i] == "LINE" && texts[i + 6] == "Grid"));
            Assert.Contains("6000", texts);
            Assert.Contains("5885", texts);
        }

        // The clip angles joining an IPE240 beam to the flange of an HEA200 column: the
        // connection drawing shows its two members, the column and the beam, beside the angles.
        // Its list names each angle by its section, L100X8 (the thinnest catalogue angle with a
        // 95 leg), of the beam's S235, weighing (100 + 92) x 8 mm2 x (240 - 2 x (9.8 + 10)) mm
        // x 7850 kg/m3 = 2.42 kg, listed 2. Its bolts stand along their own axes: seen along the
        // beam, the web's two M20 x 50 (6.2 + 2 x 8 + 25 = 47.2) 70.2 either side of its axis (30
        // in from the angles' ends) span 2 x 70.2 + 22 (the hole) = 162.4 by their 50 across the
        // web, and each angle's two through the column's flange are seen end on, 22 across.
        [Fact]
        public void ClipAngleConnectionDrawingShowsItsMembers()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAngel { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            NamerManagerAssembly.NameStructure(structure, true);
            DrawingPage page = null;
            var dxf = Sheet(file => page = ZENTEZO.Editor.StructuralDesignJobs.ConnectionDrawing(joint, file));
            Assert.Equal(new object[] { column, beam }, page.GetAllDrawing()[0].drawingparts.OfType<FramePart>().Select(p => p.ParentObject).OrderBy(p => p is SteelBeam));
            Assert.Equal(new[] { (162.4, 22d), (162.4, 22d), (162.4, 50d) }, page.GetAllDrawing()[0].drawingparts.OfType<BoltPart>().Select(b => (System.Math.Round(b.PartBound.Right - b.PartBound.Left, 3), System.Math.Round(b.PartBound.Top - b.PartBound.Bottom, 3))).OrderBy(b => b));
            var texts = Enumerable.Range(0, dxf.Length / 2).Where(i => dxf[2 * i] == "1").Select(i => dxf[2 * i + 1]).ToList();
            Assert.Equal(new[] { "S235", "L100X8", "2" }, texts.Skip(texts.IndexOf("L100X8") - 1).Take(3));
        }

        // A pipe column (200 across, 6 wall) on the pipe base with gussets (ConnectionCFCircleGusset)
        // made on it alone: the base plate, 20 thick, does not reach past the pipe (no overhang),
        // so the four gussets, as thick as the plate, reach (200 - 200) / 2 = 0 and have no
        // outline. The connection drawing lists each by its thickness alone, as Reports > Plates
        // does: PL20 four times; numbered, the column's shop drawing lists them as one row, PL20.
        [Fact]
        public void PlatesWithNoOutlineAreListedByTheirThickness()
        {
            var structure = new Structure();
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new CirclePipeSection(100, 6), new FrameSteelMaterial("S235"));
            structure.AddElements(column);
            var joint = ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.Foundations.ConnectionCFCircleGusset), structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column });
            structure.AddElements(new StructureBaseElement[] { joint });
            Assert.Equal(4, Sheet(file => ZENTEZO.Editor.StructuralDesignJobs.ConnectionDrawing(joint, file)).Count(l => l == "PL20"));
            NamerManagerAssembly.NameStructure(structure, true);
            Assert.Single(Sheet(file => ZENTEZO.Editor.StructuralDesignJobs.ShopDrawing(new IDrawingPart[] { column }, file)), l => l == "PL20");
        }

        // Bolts drawn as holes: the end plate's part drawing seen along the bolts draws its four
        // holes as circles 22 across (M20 + 2), of radius 22 / 2 times the drawing's scale.
        [Fact]
        public void PartDrawingDrawsBoltHolesAsCircles()
        {
            var (_, endplate) = EndPlateJoint();
            CadDrawing.Settings.SettingManager.GeneralDrawingSetting.BoltViewOpt = BoltViewOption.AddBoltHole;
            try
            {
                var page = new DrawingPage(DrawingType.Part, endplate.EndPlate);
                new AutomaticPartCreator(endplate.EndPlate).Create(page);
                double scale = page.GetAllDrawing()[0].Scale;
                var dxf = DxfOfFirstSheet(page, TableType.Part, DrawingType.Part);
                var radii = Enumerable.Range(0, dxf.Length / 2).Where(i => dxf[2 * i] == "0" && dxf[2 * i + 1] == "CIRCLE")
                    .Select(i => double.Parse(dxf[Enumerable.Range(i + 1, 20).First(j => dxf[2 * j] == "40") * 2 + 1], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                Assert.Equal(4, radii.Length);
                Assert.All(radii, r => Assert.Equal(11 * scale, r, 3));
            }
            finally { CadDrawing.Settings.SettingManager.GeneralDrawingSetting.BoltViewOpt = BoltViewOption.AddBolt; }
        }

        // Grid points on one vertical line (same x), 0.8 apart in y and given top down, come out
        // bottom up when sorted by x and then y.
        [Fact]
        public void GridPointsOnOneLineAreSortedByTheirSecondCoordinate()
        {
            var points = new System.Collections.Generic.List<Vector3d> { new Vector3d(5, 2.4, 0), new Vector3d(5, 1.6, 0), new Vector3d(5, 0.8, 0), new Vector3d(5, 0, 0) };
            CadDrawing.Helper.SortListVector(points, vectorsorttype.ascx);
            Assert.Equal(new[] { 0, 0.8, 1.6, 2.4 }, points.Select(p => p.y));
        }

        // A detail clips the results to its bound: an edge from x 0 to 20 in a bound from 0 to
        // 10 comes back as the one piece from 0 to 10, the original not added beside it.
        [Fact]
        public void DetailClipsResultsToItsBound()
        {
            var detail = new DetailScaleViewDrawing(new AssemblyDrawing(ColumnWithBasePlate(), DrawViewType.Front), new CadDrawing.HiddenLines.DrawingBound());
            var edge = new CadDrawing.EdgeResults.Edge(new Vector3d(0, 0, 0), new Vector3d(20, 0, 0), new Vector3d(0, 0, 0), new Vector3d(20, 0, 0), CadDrawing.HiddenLines.LineType.Visible, null, null, null);
            var result = new CadDrawing.EdgeResults.PartResult(new CadDrawing.HiddenLines.EdgeResultsGroup { Results = new System.Collections.Generic.List<CadDrawing.EdgeResults.Edge> { edge } });
            var clipped = detail.ClipResult(new CadDrawing.HiddenLines.DrawingBound { Left = 0, Right = 10, Bottom = -1, Top = 1 }, result);
            var piece = Assert.Single(Assert.Single(clipped).Edges);
            Assert.Equal(new[] { 0.0, 10 }, new[] { piece.P1.x, piece.P2.x });
        }
    }
}
