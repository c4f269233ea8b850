using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.AutoConnections;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.DoubleBeamColumn;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    // Connections made as "Connections > Connection of a chosen family on the selected members"
    // (ConnectionCreateHelper.CreateWithElements) and "Create auto connections" make them.
    public class ConnectionMakingTests
    {
        // Two HEA200 columns (190 deep, 200 wide) 3000 high, 6000 apart, on footings; an IPE240
        // beam on their tops; an IPE160 secondary beam (web 5) 4000 long ending on the beam's axis
        // at x 3000 (in mm).
        static (Structure, SteelColumn, SteelBeam, SteelBeam, FoundationSingle) Portal()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var columns = new[] { 0d, 6000d }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel)).ToArray();
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var secondary = new SteelBeam(new Vector3d(3000, 4000, 3000), new Vector3d(3000, 0, 3000), new WideFlangeSection(160, 5f, 7.4f, 82), steel);
            var footings = columns.Select(c => new FoundationSingle(c.StartPoint)).ToArray();
            structure.AddElements(columns.Concat<StructureBaseElement>(new[] { beam, secondary }).Concat(footings).ToArray());
            return (structure, columns[0], beam, secondary, footings[0]);
        }

        static (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
        {
            var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            return new[] { 0, 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
        }

        // The end plate on the column, then the beam, made as ColumnToBeamAutoConnect makes it:
        // 20 thick, the beam's width (120) wide, its height plus 20 above and below (280) long,
        // on the column's face (x 190 / 2 = 95 to 115); the beam cut at it (6000 - 115 = 5885
        // long); its 2 x 2 M20 bolts inside it on its mid plane (x 105), 30 off the web, (240 -
        // 9.8) / 2 = 115.1 off the axis. The base plate on the column, then its footing, as
        // FoundationConnectionCreater makes it: its 5 x 4 M20 anchors 1.5 x 22 = 33 outside the
        // section (95 + 33 = 128, 100 + 33 = 133 off the axis), the plate 33 beyond them: 190 + 4
        // x 33 = 322 by 200 + 4 x 33 = 332, 20 thick. On the column alone it stands on the
        // footing under it, as that creater finds it.
        [Fact]
        public void MenuMakesTheEndPlateAndTheBasePlateOnTheSelectedMembers()
        {
            var (structure, column, beam, _, footing) = Portal();
            var endplate = Assert.IsType<ConnectionColumnToBeam1>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionColumnToBeam1), structure, new StructureElement[] { column, beam }));
            Assert.Equal("PL20x120x280", endplate.EndPlate.GetSectionString());
            Assert.Equal(new[] { (95d, 115d), (-60d, 60d), (2860d, 3140d) }, Box(endplate.EndPlate));
            Assert.Equal(5885, beam.CutLength, 6);
            Assert.Equal(new[] { (105d, -30d, 2884.9), (105d, -30d, 3115.1), (105d, 30d, 2884.9), (105d, 30d, 3115.1) },
                endplate.BoltEndPlate.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));

            var columnbase = Assert.IsType<ConnectionCF1>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionCF1), structure, new StructureElement[] { column, footing }));
            Assert.Equal((322f, 332f, 20f), (columnbase.BasePlate.Height, columnbase.BasePlate.Width, columnbase.BasePlate.Thickness));
            var anchors = Assert.Single(columnbase.Anchors).Calculate3dBoltPositions();
            Assert.Equal((20, 128d, 133d), (anchors.Length, anchors.Max(a => System.Math.Round(System.Math.Abs(a.X), 6)), anchors.Max(a => System.Math.Round(System.Math.Abs(a.Y), 6))));
            var alone = Assert.IsType<ConnectionCF1>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionCF1), structure, new StructureElement[] { column }));
            Assert.Equal((footing, 322f, 332f), (alone.AnchorConcreteElement, alone.BasePlate.Height, alone.BasePlate.Width));
        }

        // The base plate made by the menu on the HEA200 (190 x 200) and its footing, its left
        // border set to 100 as the base plate panel writes it (its other borders at 2 x 33 = 66)
        // and the joint redrawn as the panel redraws it: 200 + 100 + 66 = 366 wide, still 190 +
        // 2 x 66 = 322 long, reaching 100 + 100 = 200 to its left of the axis (y +, the column's
        // width axis pointing to y -) and 100 + 66 = 166 to its right; its anchors still 128 and
        // 133 off the column axis.
        [Fact]
        public void BasePlateBorderSetInThePanelWidensThePlate()
        {
            var (structure, column, _, _, footing) = Portal();
            var columnbase = Assert.IsType<ConnectionCF1>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionCF1), structure, new StructureElement[] { column, footing }));
            columnbase.BasePlate.Bleft = 100;
            var current = Global.DegiskenlikMerkezi.CurrentContainer.Structure;
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            try
            {
                ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { columnbase.BasePlate });
            }
            finally
            {
                Global.DegiskenlikMerkezi.CurrentContainer.Structure = current;
            }
            Assert.Equal((322f, 366f), (columnbase.BasePlate.Height, columnbase.BasePlate.Width));
            Assert.Equal(new[] { (-161d, 161d), (-166d, 200d), (-20d, 0d) }, Box(columnbase.BasePlate));
            var anchors = Assert.Single(columnbase.Anchors).Calculate3dBoltPositions();
            Assert.Equal((128d, 133d, 133d), (anchors.Max(a => System.Math.Round(System.Math.Abs(a.X), 6)), anchors.Max(a => System.Math.Round(a.Y, 6)), -anchors.Min(a => System.Math.Round(a.Y, 6))));
        }

        // A HEA200 column (190 deep) 3500 high with IPE240 beams (120 wide) from its axis at z
        // 3000, one each way along x. ConnectionEndPlate1 on the column and the right beam: its
        // end plate of its defaults (ConnectionColumnToBeam1's), 20 thick, 120 wide, 240 + 2 x 20
        // = 280 long, on the column's face (x 95 to 115, z 2860 to 3140), bolted by 2 x 2.
        // ConnectionEndPlateEndPlate on the column and both beams: each beam's plate on the
        // column's face on its side (x -115 to -95, 95 to 115), each beam cut at it (6000 - 115 =
        // 5885 long).
        [Fact]
        public void MenuMakesTheBeamToColumnMidAndTwoBeamFamiliesOnTheirMembers()
        {
            (Structure, StructureElement[]) Model()
            {
                var structure = new Structure(false, true);
                var steel = new FrameSteelMaterial("S235");
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
                var beams = new[] { -6000d, 6000d }.Select(x => new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(x, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel)).ToArray();
                structure.AddElements(beams.Prepend<StructureBaseElement>(column).ToArray());
                return (structure, beams.Prepend<StructureElement>(column).ToArray());
            }
            var (structure, members) = Model();
            var endplate = Assert.IsType<ConnectionEndPlate1>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionEndPlate1), structure, new[] { members[0], members[2] }));
            Assert.Equal(("PL20x120x280", 4), (endplate.EndPlate.GetSectionString(), endplate.BoltEndPlate.AllBolts.Count));
            Assert.Equal(new[] { (95d, 115d), (-60d, 60d), (2860d, 3140d) }, Box(endplate.EndPlate));

            (structure, members) = Model();
            var both = Assert.IsType<ConnectionEndPlateEndPlate>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionEndPlateEndPlate), structure, members));
            Assert.Equal(new[] { (-115d, -95d), (95d, 115d) }, new[] { both.EndPlate1, both.EndPlate2 }.Select(p => Box(p)[0]));
            Assert.Equal(new[] { 5885d, 5885d }, members.Skip(1).Select(b => System.Math.Round(((Frame)b).CutLength, 6)));
        }

        // The second box base (ConnectionCFBox) on an SHS 200x10 column alone, as the column
        // bases are made (on a concrete block): its shear frame hangs under its base plate, 20
        // along X and 40 along Y off the axis; four gussets on the plate's top (z 0 to 10 + 6 =
        // 16), the first 0.8 x 12 = 9.6 square centred 20 + 6 / sqrt 2 = 24.243 along X and 40 +
        // 200 / 2 + 4.243 = 144.243 off the axis (x 19.443 to 29.043), the third 40 square, 20 +
        // 40 = 60 off along X (x 40 to 80), 40 off along Y (20 to 60).
        [Fact]
        public void MenuMakesTheBoxColumnBaseOnTheColumnAlone()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectanglePipeSection(200, 200, 10, 0, 0), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column });
            var box = Assert.IsType<ConnectionCFBox>(ConnectionCreateHelper.CreateWithElements(typeof(ConnectionCFBox), structure, new StructureElement[] { column }));
            Assert.Equal((box.BasePlate, 20f, 40f), (box.ShearFrame.ParentPlate, box.ShearFrame.OfsetX, box.ShearFrame.OfsetY));
            Assert.Equal(new[] { (19.443, 29.043), (0d, 16d) }, new[] { Box(box.GussetPlates[0])[0], Box(box.GussetPlates[0])[2] });
            Assert.Equal(new[] { (40d, 80d), (20d, 60d), (0d, 16d) }, Box(box.GussetPlates[2]));
        }

        // "Create auto connections" on the whole model, twice: the first run makes a base under
        // each column and an end plate at each of the beam's ends (4 joints, the beam cut at both
        // column faces: 6000 - 2 x 115 = 5770 long); the second finds each joint made and makes
        // none again.
        [Fact]
        public void RerunOfAutoConnectionsMakesNoSecondJoint()
        {
            var (structure, _, beam, _, _) = Portal();
            new AutoConnectionManager(structure.Elements.ToArray<object>()).CreateAutoConnections(structure, true);
            Assert.Equal(4, structure.Connections.Count);
            new AutoConnectionManager(structure.Elements.ToArray<object>()).CreateAutoConnections(structure, true);
            Assert.Equal(new[] { 2, 2 }, new[] { typeof(ConnectionCF1), typeof(ConnectionColumnToBeam1) }.Select(t => structure.Connections.Count(t.IsInstanceOfType)));
            Assert.Equal(2, beam.Cuts.OfType<CutFrameEndGeneral>().Count());
            Assert.Equal(5770, beam.CutLength, 6);
        }

        // The purlin angle joint on the beam, then the secondary beam, from the menu: the
        // secondary beam ending on the beam's axis is cut back to its web face (6.2 / 2 = 3.1:
        // 4000 - 3.1 = 3996.9 long); its two L150x100x15 angles on the secondary web's faces (x
        // 3000 -/+ 5 / 2, out 100), from its top (3000 + 80) down 150, from the web face 2 x 50
        // = 100 into it (y 3.1 to 103.1); the M22 bolt 50 in from the cut end (y 53.1).
        [Fact]
        public void PurlinAngleJointStandsItsAnglesOnTheWebFace()
        {
            var (structure, _, beam, secondary, _) = Portal();
            var joint = Assert.IsType<PurlinConnectionAngle>(ConnectionCreateHelper.CreateWithElements(typeof(PurlinConnectionAngle), structure, new StructureElement[] { beam, secondary }));
            Assert.Equal(new[] { new[] { (3002.5, 3102.5), (3.1, 103.1), (2930d, 3080d) }, new[] { (2897.5, 2997.5), (3.1, 103.1), (2930d, 3080d) } }, new[] { joint.angel, joint.angel2 }.Select(Box));
            var bolt = Assert.Single(joint.Bolt.AllBolts).Point;
            Assert.Equal((3000d, 53.1, 3000d), (System.Math.Round(bolt.X, 3), System.Math.Round(bolt.Y, 3), System.Math.Round(bolt.Z, 3)));
            Assert.Equal(3996.9, secondary.CutLength, 3);
        }
    }
}
