using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    /// <summary>
    /// The Connections menu's details as the window adds them (StructuralDesignJobs.AddDetail: a
    /// new detail, its CreateDetail on the selected frames, then added to the model the window
    /// holds), in a mm model.
    /// </summary>
    public class MenuDetailsTests : System.IDisposable
    {
        public void Dispose() => Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;

        static (double, double, double, double, double, double) Box(ZENTEZO.SolidL.Solid solid)
        {
            var p = solid.Faces.SelectMany(f => f.Bound.Points).ToArray();
            double R(double v) => System.Math.Round(v, 3);
            return (R(p.Min(q => q.X)), R(p.Max(q => q.X)), R(p.Min(q => q.Y)), R(p.Max(q => q.Y)), R(p.Min(q => q.Z)), R(p.Max(q => q.Z)));
        }

        // Shear studs on an IPE240 beam (240 deep, 120 wide) 6000 long at z 3000, the detail's
        // defaults: from the ends (offsets 0) every 200, 6000 / 200 + 1 = 31 studs at x = 0, 200,
        // ..., 6000, one in the flange's middle (y 0); each on the top flange, 3000 + 240 / 2 =
        // 3120, in its four parts: the 20 shank 100 up to 3220, the 29 x 5 head on it to 3225, the
        // 18.25 neck 15 to 5 under the head (3205 to 3215) and the 20 top from 15 under the head to
        // its top (3205 to 3225): x and y within 10, 14.5, 9.125 and 10 of its point.
        [Fact]
        public void ShearStudsStandInTheirFourPartsOnTheTopFlangeAtTheDetailsSpacing()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(beam);
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            var detail = ZENTEZO.Editor.StructuralDesignJobs.AddDetail<ShearStudsDetail>(d => d.CreateDetail(beam));

            var parts = detail.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.Others.ShearStud>().OrderBy(s => s.FramePosition.x).SelectMany(s => s.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption())).Select(Box).ToArray();
            var stud = new[] { (10, 3120d, 3220d), (14.5, 3220d, 3225d), (9.125, 3205d, 3215d), (10, 3205d, 3225d) };
            Assert.Equal(Enumerable.Range(0, 31).SelectMany(i => stud.Select(p => (200 * i - p.Item1, 200 * i + p.Item1, -p.Item1, p.Item1, p.Item2, p.Item3))), parts);
        }

        // Battens between two 6 m chords 400 apart (x 0 to 6000 at y 0 and 400, 200 deep), the
        // detail's defaults (m in mm): Distance 100, PlateB 100, 15 thick, batten distance 500,
        // 350 high. getpoints: from the chords' middle (3000, 0) +/-(100 - 100 / 2 = 50) in y, and
        // those moved 500 / 2 = 250 along x; getpoints2 the same +/-(50 + 200 / 2 = 150). The first
        // pair closes in by the length less that, 5950 (5850), the second by the thickness, 15;
        // inverted, the first by 15 and the second by 5950 - 250 = 5700 (5850 - 250 = 5600);
        // getpoints2 gives the first point of each pair. Each plate then moves 100 in x and y and
        // 10 more along the chords: laid, (3110, 50 - 5950 + 100 = -5800), (3110, 6000), (3360,
        // 135), (3360, 65), (3110, -5600), (3360, 235); inverted, (3110, 135), (3110, 65), (3360,
        // 50 - 5700 + 100 = -5550), (3360, 5750), (3110, 235), (3360, -5350). The first four 500
        // high and wide (the batten distance), the last two 350 high and 100 + 15 wide.
        [Fact]
        public void BattensLieAtTheirPointsAndTheInvertOptionLaysThemTheOtherWay()
        {
            var laid = new[] { (3110d, -5800d), (3110, 6000), (3360, 135), (3360, 65), (3110, -5600), (3360, 235) };
            var inverted = new[] { (3110d, 135d), (3110, 65), (3360, -5550), (3360, 5750), (3110, 235), (3360, -5350) };
            foreach (var (invert, points) in new[] { (false, laid), (true, inverted) })
            {
                var structure = new Structure(false, true);
                var chords = new[] { 0, 400 }.Select(y => new SteelBeam(new Vector3d(0, y, 0), new Vector3d(6000, y, 0), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235"))).ToArray();
                structure.AddElements(chords);
                Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
                var detail = ZENTEZO.Editor.StructuralDesignJobs.AddDetail<GroupFrameBattens>(d => d.CreateDetail(chords[0], chords[1], invert));

                var battens = detail.Parts.Cast<BattenPlate>().ToArray();
                Assert.Equal(points, battens.Select(p => (System.Math.Round(p.Position.x, 3), System.Math.Round(p.Position.y, 3))));
                Assert.Equal(new[] { (500d, 500d), (500, 500), (500, 500), (500, 500), (350, 115), (350, 115) }, battens.Select(p => (System.Math.Round(p.Height, 3), System.Math.Round(p.Width, 3))));
            }
        }
    }
}
