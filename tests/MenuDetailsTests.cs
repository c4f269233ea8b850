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
        // detail's defaults (m in mm): Distance 100, 15 thick, batten distance 500, 350 high. Each
        // pair stands on the chords' top and bottom faces, +/-(100 + 1.5 x 15 = 122.5) in z,
        // closed in by the thickness, 15 (z 107.5 and -107.5, each plate's 15 on its face), or by
        // 2 x 122.5 - 15 = 230 (the other face first): the end battens 100 in from the chords'
        // start (x 100) and from their end (6000 - 100 - 500 = 5400), the first pair by 230 and
        // the second by 15; the others at the middle (x 3000) and 500 on (3500), the first point
        // of each, the first pair by 230 (its bottom face) and the second by 15 (its top face);
        // inverted, the other way. Each runs across the chords at least the gap (400) high, its
        // middle half way between them: the end battens 500 high from y -50, the others 400 from
        // y 0; the end battens 500 wide (the batten distance), the others 100 + 15.
        [Fact]
        public void BattensLieAtTheirPointsAndTheInvertOptionLaysThemTheOtherWay()
        {
            var laid = new[] { (100d, -50d, -107.5), (100, -50, 107.5), (5400, -50, 107.5), (5400, -50, -107.5), (3000, 0, -107.5), (3500, 0, 107.5) };
            var inverted = new[] { (100d, -50d, 107.5), (100, -50, -107.5), (5400, -50, -107.5), (5400, -50, 107.5), (3000, 0, 107.5), (3500, 0, -107.5) };
            foreach (var (invert, points) in new[] { (false, laid), (true, inverted) })
            {
                var structure = new Structure(false, true);
                var chords = new[] { 0, 400 }.Select(y => new SteelBeam(new Vector3d(0, y, 0), new Vector3d(6000, y, 0), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235"))).ToArray();
                structure.AddElements(chords);
                Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
                var detail = ZENTEZO.Editor.StructuralDesignJobs.AddDetail<GroupFrameBattens>(d => d.CreateDetail(chords[0], chords[1], invert));

                var battens = detail.Parts.Cast<BattenPlate>().ToArray();
                Assert.Equal(points, battens.Select(p => (System.Math.Round(p.Position.x, 3), System.Math.Round(p.Position.y, 3), System.Math.Round(p.Position.z, 3))));
                Assert.Equal(new[] { (500d, 500d), (500, 500), (500, 500), (500, 500), (400, 115), (400, 115) }, battens.Select(p => (System.Math.Round(p.Height, 3), System.Math.Round(p.Width, 3))));
            }
        }

        // Battens between two HEA200 columns 3000 high, 600 apart (x 0 and 600), their flanges
        // facing: each runs from one column's axis to the other's (x 0 to 600, the gap high) on
        // the flanges' edges (half the width, 100, out in y: y 100 to 115, or -115 to -100); the
        // end battens 100 in from the columns' ends (z 100 to 600 and 3000 - 100 - 500 = 2400 to
        // 2900) on both faces, the others 115 wide at the middle (z 1500) on the back face and 500
        // above it on the front. The cover plates from the chooser copy each in its plane, moved
        // their plate distance 100 along the columns and across them (x 100 to 700, z 100 up).
        [Fact]
        public void BattensBetweenTwoColumnsRunFromOneToTheOther()
        {
            var structure = new Structure(false, true);
            var columns = new[] { 0, 600 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(columns);
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            var detail = ZENTEZO.Editor.StructuralDesignJobs.AddDetail<GroupFrameBattens>(d => d.CreateDetail(columns[0], columns[1]));

            var boxes = detail.Parts.Cast<BattenPlate>().Select(p => Box(p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single()));
            var places = new[] { (-115d, -100d, 100d, 600d), (100, 115, 100, 600), (100, 115, 2400, 2900), (-115, -100, 2400, 2900), (-115, -100, 1500, 1615), (100, 115, 2000, 2115) };
            Assert.Equal(places.Select(b => (0d, 600d, b.Item1, b.Item2, b.Item3, b.Item4)), boxes);
            var cover = ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.CoverPlate), structure, columns);
            Assert.Equal(places.Select(b => (100d, 700d, b.Item1, b.Item2, b.Item3 + 100, b.Item4 + 100)), ((GroupFrameInnerPlateDetail)cover).BaseParts.Select(p => Box(p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single())));
        }
    }
}
