using System.Collections.Generic;
using System.Linq;
using nDrawing;
using Xunit;
using YapiCizim;
using YapiCizim.Forms;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    // The older drawings of a portal in mm as a new user makes it: two HEA 200 columns 4 m high, 6
    // m apart, on 2000 x 1500 x 500 footings, an IPE 300 beam on them, grid lines at x 0 and 6000
    // and y 0 and 5000, the joints made by the menu's "Create auto connections" (the columns'
    // bases, the beam's end plates).
    public class FrameOnFootingsDrawingsTests
    {
        static Structure Portal()
        {
            var structure = new Structure(false, true) { ProjectName = "Depo" };
            var steel = new FrameSteelMaterial("S235");
            structure.AddElements(new StructureBaseElement[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" }, steel),
                new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" }, steel),
                new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), new WideFlangeSection(300, 7.1f, 10.7f, 150) { SectionName = "IPE300" }, steel) });
            foreach (double x in new[] { 0.0, 6000.0 })
            {
                var footing = new FoundationSingle(new Vector3d(x, 0, 0));
                footing.ShapeX.BT = 2000;
                footing.ShapeY.BT = 1500;
                footing.h1 = 500;
                structure.AddElements(footing);
            }
            structure.AksSystem.AddGrids(new ZENTEZO.Structures.Grids.GridLineX(new Vector2d(0, -1000), new Vector2d(0, 6000), "1"), new ZENTEZO.Structures.Grids.GridLineX(new Vector2d(6000, -1000), new Vector2d(6000, 6000), "2"),
                new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(-1000, 0), new Vector2d(7000, 0), "A"), new ZENTEZO.Structures.Grids.GridLineY(new Vector2d(-1000, 5000), new Vector2d(7000, 5000), "B"));
            new ZENTEZO.Structures.AutoConnections.AutoConnectionManager(structure.Elements.ToArray<object>()).CreateAutoConnections(structure, true);
            return structure;
        }

        static StrctDataHolder Data(Structure structure)
        {
            var data = new StrctDataHolder();
            data.YapiYukle(structure);
            return data;
        }

        static (double, double) Extent(IEnumerable<Line> lines) => (System.Math.Round(lines.Max(l => System.Math.Max(l.X1, l.X2)) - lines.Min(l => System.Math.Min(l.X1, l.X2)), 6),
            System.Math.Round(lines.Max(l => System.Math.Max(l.Y1, l.Y2)) - lines.Min(l => System.Math.Min(l.Y1, l.Y2)), 6));

        // The foundation plan's dimensions: the grid lines 6000 apart across it and 5000 up it, the
        // footings from -1000 to 7000 (8000) across and 1500 up.
        [Fact]
        public void FoundationPlanDimensionsTheFootingsAndTheGrid()
        {
            var plan = GenelCizim.TemelCizHepsi(Portal(), out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).Single(b => b.Name == "TEMEL PLANI");

            Assert.Equal(new[] { "1500", "5000", "6000", "8000" }, plan.Entities.OfType<Dimension>().Select(d => d.Text).OrderBy(t => t, System.StringComparer.Ordinal));
        }

        // The footings' row of the foundation plan's part list: named TK1 (the first size), 2 of
        // them 2000 x 1500 x 500, each 2 x 1.5 x 0.5 = 1.5 m³ of concrete, 24.525 kN/m³ / 9.81 =
        // 2500 kg/m³: 3750 kg, 7500.0 for the two; the plan names each footing TK1 and details them
        // once as TEMEL TK1 (2 ADET).
        [Fact]
        public void FootingRowsGiveNameSizeAndWeight()
        {
            var blocks = GenelCizim.TemelCizHepsi(Portal(), out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).ToList();

            var texts = blocks.Single(b => b.Name == "TEMEL PLANI").Entities.OfType<Text>().Select(t => t.text).ToList();
            int row = texts.IndexOf("2000x1500x500");
            Assert.Equal(new[] { "TK1", "2" }, texts.GetRange(row - 2, 2));
            Assert.Equal("7500.0", texts.Last());
            Assert.Equal(3, texts.Count(t => t == "TK1"));
            Assert.Contains(blocks, b => b.Name == "TEMEL TK1 (2 ADET)");
        }

        // The end plate joints (the IPE 300 on the HEA 200's flange, alike at both ends): titled by
        // the members they join, drawn at 1/10 as far as the plate's box (x 95..115, z 3830..4170)
        // grown by the deepest section, 300: the column from its outer flange (x -95) to the
        // beam's end at x 415 (0.051 on the sheet) and from z 3530 to the beam's top at 4150
        // (0.062); their own end plate listed and not the columns' base plates; their four M20
        // bolts drawn 55 long and 20 wide (0.0055 by 0.002).
        [Fact]
        public void EndPlateJointIsDrawnWithinItsBoxWithItsBolts()
        {
            var blocks = GenelCizim.BirlesCizHepsi(Data(Portal()), out _, new CizimOps(), "Firma").Paftalar().SelectMany(p => p.Blocks).ToList();

            var joint = blocks.Single(b => b.Name == "BİRLEŞİM HEA200 - IPE300 (2 ADET)");
            var members = joint.Entities.OfType<Line>().Where(l => l.Layer?.Name == "Kolon" || l.Layer?.Name == "Profil");
            Assert.Equal((0.062, 0.051), Extent(members));
            var texts = joint.Entities.OfType<Text>().Select(t => t.text).ToList();
            Assert.Contains("PL20x150", texts);
            Assert.DoesNotContain("PL20x322", texts);
            var bolts = joint.Entities.OfType<PoliLine>().Where(p => p.Layer?.Name == "Birlesim").Select(p => p.ToPoints()).ToList();
            Assert.Equal(4, bolts.Count);
            Assert.All(bolts, b => Assert.Equal(new[] { 0.002, 0.0055 }, new[] { b.Max(p => p.X) - b.Min(p => p.X), b.Max(p => p.Y) - b.Min(p => p.Y) }.Select(v => System.Math.Round(v, 6)).OrderBy(v => v)));
        }

        // The plate details of the members' assemblies at 1/10 in metres: the base plate 322 x 332
        // mm, 0.0322 by 0.0332 on the sheet, dimensioned 322 and 332.
        [Fact]
        public void PlateDetailsAreAtTheSectionScale()
        {
            var blocks = GenelCizim.AssmVeDetayCiz(Data(Portal()), null, out _, new CizimOps(), "Firma", false).Paftalar().SelectMany(p => p.Blocks).ToList();

            var plate = blocks.Single(b => b.Entities.OfType<Text>().Any(t => t.text.EndsWith("PL20x322 L=332")));
            Assert.Equal(new[] { "322", "332" }, plate.Entities.OfType<Dimension>().Select(d => d.Text).OrderBy(t => t));
            Assert.Equal((0.0322, 0.0332), Extent(plate.Entities.OfType<Line>().Where(l => l.Layer?.Name == "LevhaDetay")));
        }
    }
}
