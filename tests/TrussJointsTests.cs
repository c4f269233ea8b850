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
    }
}
