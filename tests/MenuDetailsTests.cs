using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    /// <summary>
    /// The Connections menu's details as the window adds them (AddDetail: a new detail, its
    /// CreateDetail on the selected frames, then added to the structure), in a mm model.
    /// </summary>
    public class MenuDetailsTests
    {
        static (double, double, double, double, double, double) Box(Part part)
        {
            var p = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(s => s.Faces).SelectMany(f => f.Bound.Points).ToArray();
            double R(double v) => System.Math.Round(v, 3);
            return (R(p.Min(q => q.X)), R(p.Max(q => q.X)), R(p.Min(q => q.Y)), R(p.Max(q => q.Y)), R(p.Min(q => q.Z)), R(p.Max(q => q.Z)));
        }

        // Shear studs on an IPE240 beam (240 deep, 120 wide) 6000 long at z 3000, the detail's
        // defaults: 100 in from each end every 200, (6000 - 2 x 100) / 200 + 1 = 30 studs at
        // x = 100, 300, ..., 5900, one in the flange's middle (y 0); each on the top flange,
        // 3000 + 240 / 2 = 3120, its 100 shank up to 3220 and its 5 head up to 3225, the head
        // 29 across: x and y within 14.5 of its point.
        [Fact]
        public void ShearStudsStandOnTheTopFlangeAtTheDetailsSpacing()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(beam);
            var detail = new ShearStudsDetail();
            detail.CreateDetail(beam);
            structure.AddElements(detail);

            var studs = detail.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.Others.ShearStud>().Select(Box).OrderBy(b => b.Item1).ToArray();
            Assert.Equal(Enumerable.Range(0, 30).Select(i => (100 + 200 * i - 14.5, 100 + 200 * i + 14.5, -14.5, 14.5, 3120d, 3225d)), studs);
        }

        // Battens between two HEA200 columns (190 deep along X, 200 wide along Y) 3000 high at
        // x 0 and 400, the detail's defaults (m in mm): 350 high, 15 thick, from 100 every 500,
        // as many as end 100 before the top, (3000 - 2 x 100 - 350) / 500 = 4.9, so 5 at
        // z 100, 600, 1100, 1600, 2100 (to 2450); each across the gap from axis to axis (x 0 to
        // 400), one on each face: y 200 / 2 = 100 to 100 + 15 = 115, and -115 to -100.
        [Fact]
        public void BattensLieBetweenTheTwoColumnsAtTheirSpacing()
        {
            var structure = new Structure(false, true);
            var columns = new[] { 0, 400 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(columns);
            var detail = new GroupFrameBattens();
            detail.CreateDetail(columns[0], columns[1]);
            structure.AddElements(detail);

            var battens = detail.GetAllElements().OfType<BattenPlate>().Select(Box).OrderBy(b => b.Item5).ThenBy(b => b.Item3).ToArray();
            Assert.Equal(new[] { 100d, 600, 1100, 1600, 2100 }.SelectMany(z => new[] { (0d, 400d, -115d, -100d, z, z + 350d), (0d, 400d, 100d, 115d, z, z + 350d) }), battens);
        }
    }
}
