using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    // The truss joints on columns as "Connections > Create auto connections" and the chosen-family
    // menu (ConnectionCreateHelper.CreateWithElements) make them.
    public class TrussJointsTests
    {
        // Two trusses of the first template (members 100 x 100) from x 0 to 8000 and 8000 to
        // 16000 at z 4000 on three HEA200 columns, 4000, 4000 and 4200 high. The auto connections
        // make 3 column bases, 2 x 10 truss gusset joints (five on each bottom chord, each
        // vertical in two), the top joint on the first column, the two-truss top joint on the
        // middle one and the bolted side joint on the last (the chord's end 200 under its top):
        // 26. Run again, they find each joint on its members and make none twice; each column
        // joint is held by its column: the two-top by the column, and each truss's top chord,
        // bottom chord and end vertical (7); the side joint by the column, the chord and the
        // vertical (the point's one member, its two sub-frames).
        [Fact]
        public void AutoConnectionsRunTwiceMakeEachTrussColumnJointOnceOnItsColumn()
        {
            var structure = new Structure(false, true);
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var columns = new[] { 4000, 4000, 4200 }.Select((h, i) => new SteelColumn(new Vector3d(8000 * i, 0, 0), new Vector3d(8000 * i, 0, h), hea200, new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(columns);
            var trusses = new[] { 0, 8000 }.Select(x =>
            {
                var truss = ZENTEZO.Structures.StructureGroups.Truses.TrussManager.GetTruss()[0];
                truss.CreateTruss(new Vector3d(x, 0, 4000), new Vector3d(x + 8000, 0, 4000));
                foreach (var frame in truss.GetAllFrames())
                    frame.Section = new WideFlangeSection(100, 6, 8, 100);
                structure.AddElements(truss);
                return truss;
            }).ToArray();

            new ZENTEZO.Structures.AutoConnections.AutoConnectionManager(structure).CreateAutoConnections(structure, true);
            new ZENTEZO.Structures.AutoConnections.AutoConnectionManager(structure).CreateAutoConnections(structure, true);

            Assert.Equal(26, structure.Connections.Count());
            Assert.Contains(Assert.Single(structure.Connections.OfType<TrussColumnTopConnection>()), columns[0].StructureElementDetails);
            var two = Assert.Single(structure.Connections.OfType<TrussColumnTwoTopConnection>());
            Assert.Contains(two, columns[1].StructureElementDetails);
            Assert.Equal(7, two.ConnectionStructureElements.Length);
            Assert.All(trusses, t => Assert.Contains(two, t.BottomChordBeams.Single().StructureElementDetails));
            var side = Assert.Single(structure.Connections.OfType<TrussColumnSideConnectionBolted>());
            Assert.Contains(side, columns[2].StructureElementDetails);
            var vertical = trusses[1].GetAllFrames().Single(f => f.StartPoint.DistanceTo(new Vector3d(16000, 0, 4000)) < 1 && f.EndPoint.X == 16000);
            Assert.Equal(new StructureElement[] { columns[2], trusses[1].BottomChordBeams.Single(), vertical }, side.ConnectionStructureElements);
        }

        // Cover plates made from the menu on two 6 m chords 0.4 apart (in a m model) whose first
        // starts at (1, 2, 3), off the axes, after their battens (worked as in MenuDetailsTests,
        // in m): the end battens at x 1.1 and 7 - 0.1 - 0.5 = 6.4, y 2 - 0.05, the others at x 4
        // and 4.5, y 2, each on the chords' face 3 -/+ 0.1075; the cover plates, the front (end)
        // battens' then the rest, each at its own batten moved PlateDistance 0.1 in x and y.
        [Fact]
        public void CoverPlatesStandEachAtItsBatten()
        {
            var structure = new Structure(false, true) { LengthUnit = "M" };
            var section = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var chords = new[] { 2, 2.4 }.Select(y => new SteelBeam(new Vector3d(1, y, 3), new Vector3d(7, y, 3), section, new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(chords);
            structure.AddElements(new StructureBaseElement[] { ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Details.GroupFrameBattens), structure, chords) });

            var cover = Assert.IsType<CoverPlate>(ConnectionCreateHelper.CreateWithElements(typeof(CoverPlate), structure, chords));

            var places = new[] { (1.2, 2.05, 2.8925), (1.2, 2.05, 3.1075), (6.5, 2.05, 3.1075), (6.5, 2.05, 2.8925), (4.1, 2.1, 2.8925), (4.6, 2.1, 3.1075) };
            Assert.Equal(places, cover.BaseParts.Select(p => (System.Math.Round(p.Position.x, 4), System.Math.Round(p.Position.y, 4), System.Math.Round(p.Position.z, 4))));
        }

        // Two trusses of 100 x 100 members on an HEA200 column 4000 high at x 8000, chords drawn
        // at its top, picked through the chooser as the column, then each truss's top chord,
        // bottom chord and a diagonal: the rectangle pipe two-top joint's top plate (230 x 200 x
        // 20, 3910 to 3930) carries each truss's bottom plate on its half (115 x 200 x 20, x 7885
        // to 8000 and 8000 to 8115, 3930 to 3950). Each bottom plate is bolted to it as its
        // sisters do: M20 (hole 22), 1.5 x 22 = 33 in from the edges; along 115, 115 - 2 x 33 =
        // 49 < 2.4 x 22 = 52.8 holds one, in the middle (x 7942.5 and 8057.5); across 200, two
        // at y -/+ (100 - 33) = 67; at the bottom plate's mid plane (3940), 20 + 20 + 25 = 65 long.
        [Fact]
        public void RectanglePipeTwoTopJointBoltsEachBottomPlateToItsTopPlate()
        {
            var joint = Assert.IsType<TrussColumnTwoRectangleTopPipe>(TwoTop(typeof(TrussColumnTwoRectangleTopPipe), new WideFlangeSection(100, 6, 8, 100), out _));

            Assert.Equal(new[] { (7942.5, -67d, 3940d, 65f), (7942.5, 67d, 3940d, 65f) }, Bolts(joint.TopPlateBolt1));
            Assert.Equal(new[] { (8057.5, -67d, 3940d, 65f), (8057.5, 67d, 3940d, 65f) }, Bolts(joint.TopPlateBolt2));
        }

        // The second pipe two-top joint on Ø114.3 x 5 pipe chords, as above: as its pipe sister,
        // the top plate of the end plate defaults (190 + 2 x 20 = 230 along the chords, 200
        // across, 20 thick) on the column cut down 114.3 / 2 + 20 + 20 = 97.15 (3902.85 long:
        // 3902.85 to 3922.85), each truss's bottom plate on its half (AraMesafe 0 apart: x 7885 to
        // 8000 and 8000 to 8115, 200 wide, 20 thick, 3922.85 to 3942.85), its edge plate standing
        // over the axis (x 7980 to 8000 and 8000 to 8020, 200 high: to 4142.85), and each bottom
        // plate bolted to the top plate as above, at its mid plane (3932.85); each chord welded to
        // its bottom plate and brace plate, and the edge plates bolted together as its sister's:
        // on the first's mid plane (x 7990), 2 across (y -/+ 67) by 2 up, 33 in from its edges
        // (3975.85 and 4142.85 - 33 = 4109.85), 20 + 20 + 25 = 65 long.
        [Fact]
        public void SecondPipeTwoTopJointLaysSizedPlatesUnderItsChordsAndBoltsThem()
        {
            var joint = Assert.IsType<TrussColumnTwoTopConnectionPipe2>(TwoTop(typeof(TrussColumnTwoTopConnectionPipe2), new CirclePipeSection(57.15f, 5), out var column));

            Assert.Equal(3902.85, column.CutLength, 3);
            Assert.Equal(new[] { new[] { (7885d, 8115d), (-100d, 100d), (3902.85, 3922.85) }, new[] { (7885d, 8000d), (-100d, 100d), (3922.85, 3942.85) }, new[] { (8000d, 8115d), (-100d, 100d), (3922.85, 3942.85) },
                new[] { (7980d, 8000d), (-100d, 100d), (3942.85, 4142.85) }, new[] { (8000d, 8020d), (-100d, 100d), (3942.85, 4142.85) } },
                new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate[] { joint.ColumnTopPlate, joint.TrussBottomPlate1, joint.TrussBottomPlate2, joint.EdgePlate1, joint.EdgePlate2 }.Select(Box));
            Assert.Equal(new[] { (7942.5, -67d, 3932.85, 65f), (7942.5, 67d, 3932.85, 65f) }, Bolts(joint.TopPlateBolt1));
            Assert.Equal(new[] { (8057.5, -67d, 3932.85, 65f), (8057.5, 67d, 3932.85, 65f) }, Bolts(joint.TopPlateBolt2));
            Assert.Equal(new object[] { (joint.BottomFrame1, (object)joint.TrussBottomPlate1), (joint.BottomFrame1, (object)joint.BracePlate1), (joint.BottomFrame2, (object)joint.TrussBottomPlate2), (joint.BottomFrame2, (object)joint.BracePlate2), (7990d, -67d, 3975.85, 65f), (7990d, -67d, 4109.85, 65f), (7990d, 67d, 3975.85, 65f), (7990d, 67d, 4109.85, 65f) },
                joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Select(w => (object)((Frame)w.MainPart, (object)w.WeldedPart)).Concat(Bolts(joint.BoltEdgePlateEdgePlate).Cast<object>()));
        }

        // A truss's Ø114 pipe bottom chord drawn on the top (z 4000) of a Ø168.2 pipe column, its
        // top chord 400 above, picked through the chooser as the column, the top chord, the bottom
        // chord and a diagonal: the pipe one-truss joint stacks its top plate and the truss's
        // bottom plate (20 each, 168.2 + 2 x 20 = 208.2 long along the chord) under the chord, the
        // column cut down 57 + 20 + 20 = 97, and welds the chord to its bottom plate along its line
        // of contact, its underside (y 0, z 4000 - 57 = 3943), on both sides, over the plate from
        // its end (x 0) to the plate's end (208.2 / 2 = 104.1): one piece.
        [Fact]
        public void PipeColumnTopJointWeldsTheChordToItsBottomPlate()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new CirclePipeSection(84.1f, 5), steel);
            var members = new Frame[] { column, new SteelBeam(new Vector3d(0, 0, 4400), new Vector3d(8000, 0, 4400), new CirclePipeSection(57, 4), steel),
                new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000), new CirclePipeSection(57, 4), steel), new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(1000, 0, 4400), new CirclePipeSection(30, 3), steel) };
            var structure = new Structure(false, true);
            structure.AddElements(members);

            var joint = Assert.IsType<TrussColumnTopConnectionPipe>(ConnectionCreateHelper.CreateWithElements(typeof(TrussColumnTopConnectionPipe), structure, members));

            var weld = Assert.Single(joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>());
            Assert.Equal((members[2], joint.TrussBottomPlate), (weld.MainPart, weld.WeldedPart));
            Assert.Equal(new[] { (0d, 0d, 3943d), (104.1, 0d, 3943d) }, Assert.Single(weld.WeldParts).WeldSurface.Points.Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))));
        }

        /// <summary>
        /// The two-top family made through the chooser on an HEA200 column 4000 high at x 8000 and
        /// two trusses' chords of the section drawn at its top (0 to 8000, 16000 to 8000), each
        /// with a diagonal, picked as the column, then each truss's top chord, bottom chord and
        /// diagonal.
        /// </summary>
        static DetailBase TwoTop(System.Type type, SectionDesigner.GeometricSection chord, out SteelColumn column)
        {
            var steel = new FrameSteelMaterial("S235");
            Frame Member(double x1, double z1, double x2, double z2) => new SteelBeam(new Vector3d(x1, 0, z1), new Vector3d(x2, 0, z2), chord, steel);
            column = new SteelColumn(new Vector3d(8000, 0, 0), new Vector3d(8000, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var members = new[] { column, Member(0, 4400, 8000, 4400), Member(0, 4000, 8000, 4000), Member(8000, 4000, 7600, 4400), Member(16000, 4400, 8000, 4400), Member(16000, 4000, 8000, 4000), Member(8000, 4000, 8400, 4400) };
            var structure = new Structure(false, true);
            structure.AddElements(members);
            return ConnectionCreateHelper.CreateWithElements(type, structure, members);
        }

        static (double, double, double, float)[] Bolts(ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltPlatePlate bolts) =>
            bolts.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(b => b).ToArray();

        static (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
        {
            var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            return new[] { 0, 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
        }
    }
}
