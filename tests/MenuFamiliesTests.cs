using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    // Families of "Connections > Connection of a chosen family on the selected members"
    // (ConnectionCreateHelper.CreateWithElements) made on the members they join.
    public class MenuFamiliesTests
    {
        static double[] Range(ZENTEZO.Structures.Connections.ConnectionParts.Part part, System.Func<Vector3d, double> axis)
        {
            var values = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(s => s.Faces).SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(axis(p), 3)).ToArray();
            return new[] { values.Min(), values.Max() };
        }

        // The details are made by their CreateDetail, as the menu's own detail items make them
        // (in mm). The top plate on an HEA200 column 3000 high: flush with the section
        // (PL20x200x190) on its top, z 3000 to 3020. The studs on an IPE240 beam 6000 long (their
        // defaults: from its ends every 200, one a row on the axis): 6000 / 200 + 1 = 31, from x 0
        // to 6000, on the top flange (3000 + 240 / 2 = 3120). The battens of two such beams 400
        // apart: four at getpoints' points 500 high (the batten distance) and two at getpoints2's
        // as high as the gap, 400 (more than their 350).
        [Fact]
        public void MenuMakesTheDetailsOnTheirMembersByTheirCreateDetail()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beams = new[] { 0d, 400d }.Select(y => new SteelBeam(new Vector3d(0, y, 3000), new Vector3d(6000, y, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel)).ToArray();
            structure.AddElements(beams.Prepend<StructureBaseElement>(column).ToArray());

            var top = Assert.IsType<ColumnTopPlateDetail>(ConnectionCreateHelper.CreateWithElements(typeof(ColumnTopPlateDetail), structure, new StructureElement[] { column }));
            Assert.Equal("PL20x200x190", top.ColumnTopPlate.GetSectionString());
            Assert.Equal(new[] { 3000d, 3020 }, Range(top.ColumnTopPlate, p => p.Z));

            var studs = Assert.IsType<ShearStudsDetail>(ConnectionCreateHelper.CreateWithElements(typeof(ShearStudsDetail), structure, new StructureElement[] { beams[0] })).Parts.OfType<ShearStud>().ToArray();
            Assert.Equal((31, 0d, 6000d), (studs.Length, studs.Min(s => System.Math.Round(s.FramePosition.x, 3)), studs.Max(s => System.Math.Round(s.FramePosition.x, 3))));
            Assert.All(studs, s => Assert.Equal((0d, 3120d), (System.Math.Round(s.FramePosition.y, 3), System.Math.Round(s.FramePosition.z, 3))));

            var battens = Assert.IsType<GroupFrameBattens>(ConnectionCreateHelper.CreateWithElements(typeof(GroupFrameBattens), structure, beams));
            Assert.Equal(new[] { 500d, 500, 500, 500, 400, 400 }, battens.Parts.Cast<BattenPlate>().Select(p => System.Math.Round(p.Height, 3)));
        }
    }
}
