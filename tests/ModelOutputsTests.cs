using System.Collections.Generic;
using System.IO;
using System.Linq;
using CadDrawing;
using CadDrawing.DrawingParts;
using CadDrawing.DrawingPages;
using DevExpress.XtraReports.UI;
using Doc;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    // The shop drawings, reports and the beam-on-column-top joint of a portal: two HEB 200
    // columns (3 m) and an IPE 300 beam (6 m) on their tops, S235.
    public class ModelOutputsTests
    {
        static (Structure, SteelColumn, SteelBeam) Portal()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var heb200 = new WideFlangeSection(200, 9, 15, 200) { SectionName = "HEB200", Area = 7810 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), heb200, steel);
            var column2 = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), heb200, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150) { SectionName = "IPE300", Area = 5380 }, steel);
            structure.AddElements(new StructureBaseElement[] { column, column2, beam });
            return (structure, column, beam);
        }

        // The joint on the first column's top as the auto-connection creaters make it.
        static BeamConcreteColumnTopConnection ColumnTopJoint(Structure structure, SteelColumn column, SteelBeam beam)
        {
            var joint = new BeamConcreteColumnTopConnection { Structure = structure };
            joint.CreateConnection(column, beam);
            joint.SetParts();
            structure.Connections.Add(joint);
            return joint;
        }

        // The window's shop drawing of the selected parts, saved in a folder of its own: the page
        // and the texts of its sheets (S1.dxf, S1.2.dxf, ...) as saved.
        static (DrawingPage, string[]) ShopDrawing(IDrawingPart[] parts, bool sections)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var page = StructuralDesignJobs.ShopDrawing(parts, Path.Combine(folder, "S1.dxf"), sections);
            var texts = new List<string>();
            for (int i = 1; File.Exists(Path.Combine(folder, i == 1 ? "S1.dxf" : "S1." + i + ".dxf")); i++)
            {
                var dxf = File.ReadAllLines(Path.Combine(folder, i == 1 ? "S1.dxf" : "S1." + i + ".dxf")).Select(l => l.Trim()).ToArray();
                texts.AddRange(Enumerable.Range(0, dxf.Length / 2).Where(j => dxf[2 * j] == "1").Select(j => dxf[2 * j + 1]));
            }
            Directory.Delete(folder, true);
            return (page, texts.ToArray());
        }

        // Numbered, the columns (alike) are PA1 in TA1 and the beam PA2 in TA2. The shop drawing
        // of the selected column and beam draws those assemblies, the column's on the first sheet,
        // the beam's on the next, and leaves the marks as they were: each listed "PA1 TA1" and
        // "PA2 TA2" with its weight, 0.00781 m2 x 3 m x 7850 kg/m3 = 183.9 kg written 183 and
        // 0.00538 m2 x 6 m x 7850 kg/m3 = 253.4 kg written 253; no sheet lists a new assembly.
        // Drawn before the numbering (as one assembly), they are left in none.
        [Fact]
        public void ShopDrawingOfSelectedPartsKeepsTheNumberingMarks()
        {
            var (structure, column, beam) = Portal();
            ShopDrawing(new IDrawingPart[] { column, beam }, false);
            Assert.Equal((null, null), (column.Naming.ParentAssembly, beam.Naming.ParentAssembly));
            NamerManagerAssembly.NameStructure(structure, true);
            var (_, texts) = ShopDrawing(new IDrawingPart[] { column, beam }, false);
            Assert.Equal(("TA1", "TA2"), (column.Naming.ParentAssembly.Name, beam.Naming.ParentAssembly.Name));
            Assert.Equal(new[] { "PA1 TA1", "HEB200", "183", "PA2 TA2", "IPE300", "253" }, texts.Where(t => t.Contains(" TA") || t.StartsWith("HEB") || t.StartsWith("IPE") || t == "183" || t == "253").Distinct());
        }

        // With sections, of the column and the beam not numbered yet (drawn as one assembly): each
        // member is cut once, across it, though both views show it (the first, from above, shows
        // the column end on), the names running over the page: A-A the beam's IPE 300, 300 deep
        // and 150 wide, B-B the column's HEB 200 outline, 200 x 200.
        [Fact]
        public void ShopDrawingSectionsAreMadeOnceAcrossTheirMembers()
        {
            var (_, column, beam) = Portal();
            var (page, _) = ShopDrawing(new IDrawingPart[] { column, beam }, true);
            var sections = page.PageElements.OfType<SectionViewDrawing>().ToArray();
            Assert.Equal(new[] { "A-A", "B-B" }, sections.Select(s => s.DisplayName));
            var cut = sections.Select(s => s.drawingparts.Single()).Select(p => (p.ParentObject, new[] { p.PartBound.Right - p.PartBound.Left, p.PartBound.Top - p.PartBound.Bottom }.Select(v => System.Math.Round(v, 3)).OrderBy(v => v).ToArray())).ToArray();
            Assert.Equal(new object[] { beam, column }, cut.Select(c => c.ParentObject));
            Assert.Equal(new[] { new[] { 150d, 300 }, new[] { 200d, 200 } }, cut.Select(c => c.Item2));
        }

        // The beam on the column's top: the column's top plate (the column's 200 x 200, 20) under
        // the beam's bottom plate (its 150 wide flange by the column's 200, 20), under the beam's
        // bottom flange at 3000 - 150 = 2850, so the joint's box spans z 2810 to 2850 and x -100
        // to 200. The connection drawing the window saves shows the column and the beam cut 50
        // past that box: the column (200 wide) from 50 under the top plate up to its cut top under
        // the plate, 2810 (3000 - 150 - 20 - 20), so 50 long; seen from above the column is its
        // 200 x 200 outline and the beam its 150 wide flange from its end (x 0) to 200 + 50 = 250.
        [Fact]
        public void ColumnTopConnectionDrawingShowsTheMembersCutAtItsBox()
        {
            var (structure, column, beam) = Portal();
            var joint = ColumnTopJoint(structure, column, beam);
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var views = StructuralDesignJobs.ConnectionDrawing(joint, Path.Combine(folder, "J1.dxf")).GetAllDrawing();
            Directory.Delete(folder, true);
            PartBound Drawn(DrawingBase view, object o) => view.drawingparts.Single(p => p.ParentObject == o).PartBound;
            (double, double) Size(PartBound b) => (System.Math.Round(b.Right - b.Left, 3), System.Math.Round(b.Top - b.Bottom, 3));
            Assert.Equal(Drawn(views[0], joint.ColumnTopPlate).Left - 50, Drawn(views[0], column).Left, 3);
            Assert.Equal((50d, 200d), Size(Drawn(views[0], column)));
            Assert.Equal((200d, 200d), Size(Drawn(views[2], column)));
            Assert.Equal((250d, 150d), Size(Drawn(views[2], beam)));
        }

        // The general report's quantities with the joint: the members 2 x 0.00781 m2 x 3 m +
        // 0.00538 m2 x 6 m = 0.07914 m3 x 7850 kg/m3 = 621.25 kg; the joint's plates 0.2 x 0.2 x
        // 0.02 m + 0.15 x 0.2 x 0.02 m = 0.0014 m3 x 7850 = 10.99 kg, its other parts (an anchor
        // group and a weld, weightless) none: 632.24 kg in all, the joint counted once.
        [Fact]
        public void GeneralReportCountsTheJointsWeightOnce()
        {
            var (structure, column, beam) = Portal();
            ColumnTopJoint(structure, column, beam);
            // The window's structure is the one its reports' analysis tables read.
            Structure.CurrentUIStructure = structure;
            var report = ReportManager.CreateGeneralReport(structure, new ReportOption());
            var rows = report.Bands.OfType<DetailReportBand>().SelectMany(b => b.Bands.OfType<DetailBand>()).SelectMany(d => d.Controls.OfType<XRSubreport>())
                .SelectMany(s => s.ReportSource.Bands.OfType<DetailReportBand>()).SelectMany(b => (b.DataSource as object[]) ?? new object[0]).OfType<KeyValuePair<string, double>>().ToDictionary(r => r.Key, r => r.Value);
            Assert.Equal(0, rows["Connection members"], 3);
            Assert.Equal(10.99, rows["Connection plates"], 3);
            Assert.Equal(632.24, rows.Values.Sum(), 2);
        }

        // The connections report's row of the joint names its family, as its sisters on a
        // concrete column name theirs: "Beam ile Betonarme Kolon Üst Birleşim".
        [Fact]
        public void ConnectionsReportRowCarriesTheConnectionsName()
        {
            var (structure, column, beam) = Portal();
            ColumnTopJoint(structure, column, beam);
            var table = ReportManager.CreateDetailReport(structure).Bands.OfType<DetailReportBand>().Single();
            var row = (Doc.ReportData.ConnectionData)Assert.Single((object[])table.DataSource);
            Assert.Equal("Beam ile Betonarme Kolon Üst Birleşim", row.Connection.ToString());
        }
    }
}
