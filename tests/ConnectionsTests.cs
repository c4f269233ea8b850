using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class ConnectionsTests
    {
        // A portal frame (HEA200 columns, IPE240 beam, in mm): a column base at the left foot and
        // an end plate where the beam meets the left column, each made by its own CreateConnection.
        [Fact]
        public void PortalFrameColumnBaseAndEndPlateHoldTheirPartsBoltsAndCuts()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea200, steel);
            var column2 = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), hea200, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            structure.Frames.Add(column);
            structure.Frames.Add(column2);
            structure.Frames.Add(beam);

            // End plate: 20 thick, the beam's width (120) wide and its height plus 20 above and
            // 20 below (280) long, on the column's face (x = 190 / 2 = 95), the beam cut at it; two
            // M20 bolts at each flange, on the plate's mid plane (x 105), a quarter of
            // the width (30) off the web, half the distance between the flanges' mid planes
            // ((240 - 9.8) / 2 = 115.1) off the axis; grip 20 + 10 (the plate and the column's
            // flange) + 25 gives the 55 long bolt.
            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            Assert.Equal(3, structure.Frames.Count);
            var plate = Assert.Single(endplate.Parts);
            Assert.Same(endplate.EndPlate, plate);
            Assert.Equal("PL20x120x280", endplate.EndPlate.GetSectionString());
            var bolts = ((BoltFrameEndPlate)Assert.Single(endplate.Bolts)).AllBolts;
            Assert.Equal(4, bolts.Count);
            Assert.All(bolts, b => Assert.Equal(55, b.Length));
            Assert.All(bolts, b => Assert.Equal(20, b.BoltDiameter));
            Assert.Contains(bolts, b => b.Point.DistanceTo(new Vector3d(105, 30, 3000 - 115.1)) < 1e-3);
            Assert.Single(endplate.Cuts);
            // Its weld (Weld21) is the shop weld of the plate to the beam.
            var weld = (ZENTEZO.Structures.Connections.Connectors.Welds.Weld)Assert.Single(endplate.Welds);
            Assert.Equal((beam, plate), (weld.MainPart as Frame, weld.WeldedPart as ZENTEZO.Structures.Connections.ConnectionParts.Part));
            // Its drawing solid is its outline through its thickness, on the column's face: x from
            // 95 to 115, y from -60 to 60, z from 3000 - 140 to 3000 + 140.
            var solid = Assert.Single(endplate.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()));
            Assert.Equal(6, solid.Faces.Length);
            var corners = solid.Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal((95d, -60d, 2860d), (System.Math.Round(corners.Min(p => p.X), 6), System.Math.Round(corners.Min(p => p.Y), 6), System.Math.Round(corners.Min(p => p.Z), 6)));
            Assert.Equal((115d, 60d, 3140d), (System.Math.Round(corners.Max(p => p.X), 6), System.Math.Round(corners.Max(p => p.Y), 6), System.Math.Round(corners.Max(p => p.Z), 6)));
            // Its B-rep (drawn and exported) has the same six faces.
            var brep = new ZENTEZO.SolidL.Solid(Assert.Single(endplate.EndPlate.GetBrepSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption())));
            Assert.Equal(corners.OrderBy(p => p.X).ThenBy(p => p.Y).ThenBy(p => p.Z), brep.Faces.SelectMany(f => f.Bound.Points).OrderBy(p => p.X).ThenBy(p => p.Y).ThenBy(p => p.Z));

            // Column base with 2 x 2 M20 anchors: edge distance 1.5 x (20 + 2) = 33; the anchors
            // stand 33 outside the section (at 95 + 33 = 128 and 100 + 33 = 133), the plate's
            // edge 33 beyond them (190 + 4 x 33 = 322 by 200 + 4 x 33 = 332); the concrete block
            // is the plate rounded up to 400 x 400, 0.4 x 400 = 160 deep, with a hole of radius
            // 150 cut under the base plate; the column is cut at the plate.
            var columnbase = new ConnectionCF1 { Structure = structure };
            columnbase.SetDefaults();
            columnbase.Anchor = new AnchorFoundBasePlateBox(20, 2, 2);
            columnbase.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { columnbase.BasePlate, columnbase.concrete }, columnbase.Parts);
            Assert.Equal((322f, 332f, 20f), (columnbase.BasePlate.Height, columnbase.BasePlate.Width, columnbase.BasePlate.Thickness));
            Assert.Equal((400f, 400f, 160f), (columnbase.concrete.Height, columnbase.concrete.Width, columnbase.concrete.Thickness));
            var anchors = Assert.Single(columnbase.Anchors).Calculate3dBoltPositions();
            Assert.Equal(4, anchors.Length);
            Assert.All(anchors, a => Assert.Equal((128, 133, -10), (System.Math.Abs(a.X), System.Math.Abs(a.Y), a.Z)));
            var hole = Assert.Single(columnbase.Cuts.OfType<CutBaseConcreteHole>());
            Assert.Same(columnbase.BasePlate, Assert.Single(columnbase.ColumnEndCuts).CutPlate);
            Assert.Same(columnbase.BasePlate, hole.BasePlate);
            Assert.Equal(300, hole.D);
        }

        // Copying an HEA200 column (190 x 200, in mm) with its base of 2 x 2 M24 anchors and a
        // 25 thick plate 6000 along x, as the copy menu does: the copy stands on the copied
        // column with the same settings. Edge distance 1.5 x (24 + 2) = 39: anchors at 95 + 39 =
        // 134 and 100 + 39 = 139 off the column axis (now at x = 6000), plate 190 + 4 x 39 = 346
        // by 200 + 4 x 39 = 356, 25 thick.
        [Fact]
        public void CopyingAColumnWithItsBaseCopiesTheBaseOntoTheCopiedColumn()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var columnbase = new ConnectionCF1 { Structure = structure, Anchor = new AnchorFoundBasePlateBox(24, 2, 2) };
            columnbase.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            columnbase.BasePlate.Thickness = 25;

            var result = new ZENTEZO.Structures.CopyOperations.Copyer(structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column }, new ZENTEZO.Structures.StructureGroups.StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[] { columnbase },
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(6000, 0, 0))).CreateCopy();

            var copy = Assert.IsType<ConnectionCF1>(Assert.Single(result.CopyiedConnection));
            Assert.Same(Assert.Single(result.CopyiedElements), copy.Columns.Single());
            Assert.Contains(copy, structure.Connections);
            Assert.Equal((346f, 356f, 25f), (copy.BasePlate.Height, copy.BasePlate.Width, copy.BasePlate.Thickness));
            var anchors = Assert.Single(copy.Anchors).Calculate3dBoltPositions();
            Assert.Equal(4, anchors.Length);
            Assert.All(anchors, a => Assert.Equal((134, 139), (System.Math.Abs(a.X - 6000), System.Math.Abs(a.Y))));
        }

        // A circle column base whose anchors were set to 6 rays on R 100, copied 6000 along x:
        // the copy keeps the 6 anchors on R 100, the second at 60°: (100 cos 60°, 100 sin 60°) =
        // (50, 86.603).
        [Fact]
        public void CopyingACircleColumnBaseKeepsItsAnchorLayout()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var creater = new ZENTEZO.Structures.AutoConnections.FoundationConnectionCreater();
            creater.ConnectionTypeFoundation.contype = typeof(ConnectionCFCircle);
            creater.CreateDetails(structure, new Frame[] { column }, true, false);
            var circle = (ConnectionCFCircleBase)structure.Connections.Single();
            (circle.Anchor.R, circle.Anchor.N) = (100, 6);

            var result = new ZENTEZO.Structures.CopyOperations.Copyer(structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column }, new ZENTEZO.Structures.StructureGroups.StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[] { circle },
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(6000, 0, 0))).CreateCopy();

            var copy = Assert.IsType<ConnectionCFCircle>(Assert.Single(result.CopyiedConnection)).Anchor;
            Assert.Equal((100f, 6), (copy.R, copy.BoltsPositions.Length));
            Assert.Equal((50, 86.603), (System.Math.Round(copy.BoltsPositions[1].x, 3), System.Math.Round(copy.BoltsPositions[1].y, 3)));
        }

        // A column base's 2 x 2 anchors set 150 and 120 apart, the group copied on its own
        // (CreateCopy): the copy's anchors stand at x 0 and 150, y 0 and 120.
        [Fact]
        public void CopiedAnchorGroupKeepsItsSpacings()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var columnbase = new ConnectionCF1 { Structure = structure, Anchor = new AnchorFoundBasePlateBox(24, 2, 2) };
            columnbase.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            (columnbase.Anchor.Distances1, columnbase.Anchor.Distances2) = (new[] { 150f }, new[] { 120f });

            var copy = (AnchorFoundBasePlateBox)columnbase.Anchor.CreateCopy();
            Assert.Equal(new[] { 0f, 150f, 0f, 120f }, copy.getX().Concat(copy.getY()));
        }

        // A plate's move offset helper on a plate no move has offset: the zero vector.
        class OffsetPlate : ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle { public Vector3d Offset => GetMoveOfset(); }
        [Fact]
        public void UnmovedPlateHasNoMoveOffset()
        {
            Assert.Equal(new Vector3d(0, 0, 0), new OffsetPlate().Offset);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.AutoConnections;

    public class AutoConnectionTests
    {
        // Two portal frames (HEA200 columns, IPE240 rafters at z 3000 from x 0 to 10000) 6000
        // apart along y, a purlin group (IPE160: 160 deep, web 5) on their rafters in 2 panels:
        // its purlins at x 0, 5000, 10000 reach the rafters' flange edges (y 60 and 5940). The
        // purlin auto-connection joins each end by the angle joint: two L150x100x15 angles on the
        // web's faces (x 5000 -/+ 2.5, out 100 to 4897.5 and 5102.5), from the purlin's top
        // (3000 + 80) down 150, from the rafter's web face (6000 - 6.2 / 2 = 5996.9) to 2 x 50 =
        // 100 into the purlin from its end (y 5840 at the second rafter): 156.9 long, each 15 x
        // (150 + 100 - 15) x 156.9 mm³ x 7850 kg/m³ = 4.342 kg; its M22 x 50 bolt 50 in from the
        // purlin's end on its axis (y 5890), at every end.
        [Fact]
        public void PurlinAutoConnectionJoinsEachPurlinEndByItsAngles()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafters = new[] { 0d, 6000d }.Select(y => new SteelBeam(new Vector3d(0, y, 3000), new Vector3d(10000, y, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel)).ToArray();
            foreach (var rafter in rafters)
                structure.AddElements(new StructureBaseElement[] { rafter, new SteelColumn(rafter.StartPoint - new Vector3d(0, 0, 3000), rafter.StartPoint, new WideFlangeSection(190, 6.5f, 10, 200), steel),
                    new SteelColumn(rafter.EndPoint - new Vector3d(0, 0, 3000), rafter.EndPoint, new WideFlangeSection(190, 6.5f, 10, 200), steel) });
            var purlin = new ZENTEZO.Structures.StructureGroups.BeamGroup.Purlin();
            purlin.SplitInfo.N = 2;
            purlin.CreatePurlin(rafters[0], rafters[1]);
            structure.AddElements(purlin);
            new PurlinGirtConnectionCreater().CreateDetails(structure, new object[] { purlin }, true, false);

            var joints = structure.Connections.Cast<ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle>().ToArray();
            Assert.Equal(6, joints.Length);
            var joint = joints.Single(j => j.EndPoint.DistanceTo(new Vector3d(5000, 5940, 3000)) < 1e-6);
            Assert.Equal(new[] { joint.angel, joint.angel2 }, joint.Parts);
            (double, double)[] box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var corners = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))).ToArray();
            }
            Assert.Equal(new[] { (4897.5, 4997.5), (5840d, 5996.9), (2930d, 3080d) }, box(joint.angel));
            Assert.Equal(new[] { (5002.5, 5102.5), (5840d, 5996.9), (2930d, 3080d) }, box(joint.angel2));
            Assert.Equal(4.342, System.Math.Round(joint.angel.GetWeight(), 3));
            var bolt = Assert.Single(joint.Bolt.AllBolts);
            Assert.Equal((5000d, 5890d, 3000d, 22f, 50f), (System.Math.Round(bolt.Point.X, 6), System.Math.Round(bolt.Point.Y, 6), System.Math.Round(bolt.Point.Z, 6), bolt.BoltDiameter, bolt.Length));
            Assert.All(joints, j => Assert.Equal(50, Assert.Single(j.Bolt.AllBolts).Point.DistanceTo(j.EndPoint), 6));
        }

        // A space truss node: a sphere, its clone and three members on the sphere. The auto
        // connections weld onto the clone the 1 + 3 = 4 other beams; the sphere's own detail fits
        // no clones (none is derived from the clone) and is left out as empty.
        [Fact]
        public void SpaceTrussNodeWeldsItsMembersOnTheSphereClone()
        {
            var sphere = new SteelSphereSplice();
            var clone = new SteelSphereSpliceClone();
            var manager = new AutoConnectionManager(new object[] { sphere, clone }.Concat(Enumerable.Range(0, 3).Select(i => new Scatter { ConnectedElement = sphere })).ToArray());
            manager.CreateAutoConnections(new Structure(false, true), false);

            var fit = Assert.IsType<ZENTEZO.Structures.AutoDesigns.WeldedFit>(Assert.Single(Assert.Single(manager.creaters.OfType<SpaceTrussConnectionCreater>()).Details).ElementInfos.Single());
            Assert.Equal((clone, 4), (fit.Element, fit.Welded.Length));
        }

        // Column bases made automatically on a portal frame (HEA200 columns, in mm) whose left
        // column is spliced at 3000: only the two feet at ground level get a base, the upper
        // piece of the left column none. Each base is ConnectionCF1 with its default 5 x 4 M20
        // anchors: edge distance 1.5 x (20 + 2) = 33, the outer anchors 95 + 33 = 128 and
        // 100 + 33 = 133 off the column axis, the plate 190 + 4 x 33 = 322 by 200 + 4 x 33 = 332,
        // 20 thick; with its concrete block and the hole cut under the plate.
        [Fact]
        public void ColumnBasesStandUnderTheFeetOfThePortalFrame()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var left = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea200, steel);
            var upper = new SteelColumn(new Vector3d(0, 0, 3000), new Vector3d(0, 0, 6000), hea200, steel);
            var right = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 6000), hea200, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 6000), new Vector3d(6000, 0, 6000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var frames = new Frame[] { left, upper, right, beam };
            foreach (var frame in frames)
                structure.Frames.Add(frame);

            new FoundationConnectionCreater().CreateDetails(structure, frames, true, false);

            var bases = structure.Connections.Cast<ConnectionCF1>().ToArray();
            Assert.Equal(new Frame[] { left, right }, bases.Select(b => b.Columns.Single()));
            Assert.All(bases, b =>
            {
                Assert.Equal((322f, 332f, 20f), (b.BasePlate.Height, b.BasePlate.Width, b.BasePlate.Thickness));
                Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { b.BasePlate, b.concrete }, b.Parts);
                var anchors = Assert.Single(b.Anchors).Calculate3dBoltPositions().Select(a => a - b.Columns[0].StartPoint).ToArray();
                Assert.Equal(20, anchors.Length);
                Assert.Equal((128, 133), (anchors.Max(a => System.Math.Abs(a.X)), anchors.Max(a => System.Math.Abs(a.Y))));
                Assert.Single(b.Cuts.OfType<CutBaseConcreteHole>());
            });
        }

        // The first truss template on an 8 m span (in mm) over two HEA200 columns (190 x 200)
        // 4000 high: its five verticals (x 0, 2000, 4000, 6000, 8000) end on the bottom chord and
        // on the top chord members, and the truss creater joins each end to the chord it ends on
        // by a gusset joint: 10 joints, five on the bottom chord, each vertical in two, each
        // holding its gusset on its chord and linked to its chord and vertical. Each column top gets its top plate (the end plate
        // defaults: 20 thick, 190 + 2 x 20 = 230 by 200) with the truss's bottom plate on it, the
        // column cut down 50 + 20 + 20 = 90 under the bottom chord (100 deep) drawn at its top
        // (4000): the top plate 3910 to 3930, the bottom plate 3930 to 3950, bolted together by
        // 2 x 2 M20 x 65 (grip 40 + 25) 1.5 x 22 = 33 in from the plate's edges: x -/+ 82, y -/+
        // 67 off the column's axis, at z 3920.
        [Fact]
        public void TrussOnColumnsIsJoinedAtItsVerticalsAndSeatedOnTheColumnTops()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var columns = new[] { 0, 8000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), hea200, steel)).ToArray();
            structure.AddElements(columns);
            var truss = ZENTEZO.Structures.StructureGroups.Truses.TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000));
            foreach (var frame in truss.GetAllFrames())
                frame.Section = new WideFlangeSection(100, 6, 8, 100);
            structure.AddElements(truss);

            new ZENTEZO.Structures.AutoConnections.Truses.TrussConnectionCreater().CreateDetails(structure, new object[] { truss }, true, false);

            var joints = structure.Connections.OfType<ZENTEZO.Structures.Connections.Truses.TrussConnection>().ToArray();
            var verticals = truss.GetAllFrames().Except(truss.TopChordBeams).Except(truss.BottomChordBeams).ToArray();
            Assert.Equal(10, joints.Length);
            Assert.Equal(5, joints.Count(j => j.Chord == truss.BottomChordBeams.Single()));
            Assert.All(verticals, v => Assert.Equal(2, joints.Count(j => j.Brace == v)));
            Assert.All(joints, j =>
            {
                Assert.Same(j.BracePlate, Assert.Single(j.Parts));
                Assert.Same(j.Chord, j.BracePlate.Chord);
                Assert.Equal(new ZENTEZO.Structures.StructureElements.StructureElement[] { j.Chord, j.Brace }, j.ConnectionStructureElements);
            });
            var tops = structure.Connections.OfType<ZENTEZO.Structures.Connections.Truses.TrussColumnTopConnection>().ToArray();
            Assert.Equal(columns, tops.Select(t => t.Column.Single()));
            Assert.All(tops, t =>
            {
                Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { t.ColumnTopPlate, t.TrussBottomPlate }, t.Parts);
                Assert.Equal((20f, 230f, 200f), (t.ColumnTopPlate.Thickness, t.ColumnTopPlate.Lenght, t.ColumnTopPlate.Width));
                Assert.Equal(new[] { (-82d, -67d, 3920d, 65f), (-82d, 67d, 3920d, 65f), (82d, -67d, 3920d, 65f), (82d, 67d, 3920d, 65f) },
                    t.BoltBottomPlate.AllBolts.Select(b => (System.Math.Round(b.Point.X - t.Column[0].StartPoint.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(p => p));
            });
        }

        // Two such trusses (0 to 8000 and 8000 to 16000) on three HEA200 columns: the middle
        // column, where both bottom chords end, gets the two-top connection. Its top plate takes
        // the end plate defaults on the column: 20 thick, 190 + 2 x 20 = 230 by 200, on the
        // column cut down 90 under the chords (3910 to 3930, as the single truss's); each truss's
        // bottom plate lies on its half of it, 230 / 2 = 115 by 200 by 20, from the column's axis
        // along its chord, and its edge plate stands on it. Each bottom plate is bolted to the top
        // plate through its own outline, M20 x 65 (grip 40 + 25) 33 in from its edges: along the
        // chord 115 - 2 x 33 = 49 holds no two bolts 2.4 x 22 = 52.8 apart, so one at its middle
        // (x 8000 -/+ 57.5), across it two (y -/+ 67), at its mid plane (z 3940). Edit > Update
        // twice with a chord selected keeps them, the edge plates' 2 x 2 (x 7990, y -/+ 67, z
        // 3950 + 33 = 3983 and 4150 - 33 = 4117) and its 4 chord welds (to the bottom and brace
        // plates).
        [Fact]
        public void TwoTrussesOnOneColumnGetTheTwoTopConnection()
        {
            var structure = new Structure(false, true);
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var columns = new[] { 0, 8000, 16000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), hea200, new FrameSteelMaterial("S235"))).ToArray();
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

            new ZENTEZO.Structures.AutoConnections.Truses.TrussConnectionCreater().CreateDetails(structure, trusses, true, false);

            var two = Assert.Single(structure.Connections.OfType<ZENTEZO.Structures.Connections.Truses.TrussColumnTwoTopConnection>());
            Assert.Same(columns[1], two.Column.Single());
            Assert.Equal(new[] { (20f, 230f, 200f), (20f, 115f, 200f), (20f, 115f, 200f) }, new ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle[] { two.ColumnTopPlate, two.TrussBottomPlate1, two.TrussBottomPlate2 }
                .Select(p => (p.Thickness, p.Lenght, p.Width)));
            Assert.Equal((two.TrussBottomPlate1, two.TrussBottomPlate2), (two.EdgePlate1.ParentPlate, two.EdgePlate2.ParentPlate));
            foreach (var (g, x) in new[] { (two.TopPlateBolt1, 7942.5), (two.TopPlateBolt2, 8057.5) })
                Assert.Equal(new[] { (x, -67d, 3940d, 65f), (x, 67d, 3940d, 65f) },
                    g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(p => p));
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { two.BottomFrame1 });
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { two.BottomFrame1 });
            Assert.Equal(new object[] { 4, (7942.5, -67d, 3940d), (7942.5, 67d, 3940d), (7990d, -67d, 3983d), (7990d, -67d, 4117d), (7990d, 67d, 3983d), (7990d, 67d, 4117d), (8057.5, -67d, 3940d), (8057.5, 67d, 3940d) },
                new object[] { two.Welds.Length }.Concat(two.Bolts.SelectMany(b => b.Calculate3dBoltPositions()).Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p).Cast<object>()));
        }

        // The first truss template from (0, 0, 4000) to (8000, 0, 4000) on two HEA200 columns:
        // at x 0 one 4000 high, its top the bottom chord's start; at x 8000 one 4200 high, the
        // bottom chord's end on its axis 200 below its top. The truss's corners are its chords'
        // ends: the top chord's (z 4400) lie 400 above the first column's top and 200 above the
        // second's, more than (190 + 100) / 2 = 145 off each, so they hold no column joint; the
        // bottom chord's get one each: the top joint on the first column (its top plate and the
        // truss's bottom plate), the bolted side joint on the second (the chord's edge plate on
        // the flange face, x 8000 - 190 / 2 = 7905, at the chord's height 4000; its gusset; one
        // bolt group), the end vertical its sub-frame.
        [Fact]
        public void TrussCornersOnColumnsGetTopAndSideJoints()
        {
            var structure = new Structure(false, true);
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var columns = new[] { 4000, 4200 }.Select((h, i) => new SteelColumn(new Vector3d(8000 * i, 0, 0), new Vector3d(8000 * i, 0, h), hea200, new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(columns);
            var truss = ZENTEZO.Structures.StructureGroups.Truses.TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000));
            foreach (var frame in truss.GetAllFrames())
                frame.Section = new WideFlangeSection(100, 6, 8, 100);
            structure.AddElements(truss);

            new ZENTEZO.Structures.AutoConnections.Truses.TrussConnectionCreater().CreateDetails(structure, new object[] { truss }, true, false);

            var top = Assert.Single(structure.Connections.OfType<ZENTEZO.Structures.Connections.Truses.TrussColumnTopConnection>());
            Assert.Equal((columns[0], truss.BottomChordBeams.Single()), (top.Column.Single(), top.BottomFrame));
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { top.ColumnTopPlate, top.TrussBottomPlate }, top.Parts);
            var side = Assert.Single(structure.Connections.OfType<ZENTEZO.Structures.Connections.Truses.TrussColumnSideConnectionBolted>());
            var vertical = truss.GetAllFrames().Single(f => f.StartPoint.DistanceTo(new Vector3d(8000, 0, 4000)) < 1 && f.EndPoint.X == 8000);
            Assert.Equal((columns[1], truss.BottomChordBeams.Single(), vertical), (side.Column, side.Chord, side.SubFrames[0]));
            var edge = Assert.Single(side.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlatePlateEdgeRectanglePlate>());
            Assert.Equal((7905d, 4000d), (edge.Position.X, edge.Position.Z));
            Assert.Single(side.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset>());
            Assert.Single(side.GetAllElements().OfType<BoltFramePlate>());
        }

        // The first truss template on two HEA200 columns 4000 high at x 0 and 8000, its sides'
        // joints of the inner type with their inner gussets: the column tops lie on the bottom
        // chord's axis, yet no gusset joins a column (only the point's truss members are its
        // inner members). The bottom chord's corners are held by the columns (their top joints);
        // the top chord's (z 4400, 400 over the columns' tops, more than (190 + 100) / 2) by
        // none, and with no truss beside them each is the pipe tower joint of its end vertical
        // onto the top chord.
        [Fact]
        public void TrussCornersNoColumnHoldsArePipeTowerJoints()
        {
            var structure = new Structure(false, true);
            var columns = new[] { 0, 8000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(columns);
            var truss = ZENTEZO.Structures.StructureGroups.Truses.TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000));
            foreach (var frame in truss.GetAllFrames())
                frame.Section = new WideFlangeSection(100, 6, 8, 100);
            structure.AddElements(truss);
            var creater = new ZENTEZO.Structures.AutoConnections.Truses.TrussConnectionCreater { IsCreteInnerConnectionForSide = true };

            creater.CreateDetails(structure, new object[] { truss }, true, false);

            Assert.DoesNotContain(structure.Connections.OfType<ZENTEZO.Structures.Connections.Truses.TrussConnection>(), j => columns.Contains(j.Brace));
            var corners = new ZENTEZO.Structures.AutoConnections.Truses.TrussPointCreater(truss, true).CreateInfos().Where(i => i.PointType == ZENTEZO.Structures.AutoConnections.Truses.TrussPointType.Corner).ToArray();
            Assert.All(corners.Where(c => c.Position.Z == 4000), c => Assert.IsType<ZENTEZO.Structures.Connections.Truses.TrussColumnTopConnection>(c.CreateConnection(creater)[0]));
            Assert.All(corners.Where(c => c.Position.Z == 4400), c =>
            {
                var tower = Assert.IsType<ZENTEZO.Structures.Connections.PipeTowerConnection>(Assert.Single(c.CreateConnection(creater)));
                Assert.Equal((truss.TopChordBeams.Single(t => t.StartPoint == c.Position || t.EndPoint == c.Position), truss.GetAllFrames().Single(f => f.StartPoint.X == c.Position.X && f.EndPoint.X == c.Position.X)), (tower.Base, Assert.Single(tower.ConnectionFrame)));
            });
            Assert.Equal(4, corners.Length);
        }

        // Columns 8000 apart (HEA200, 4000 high) carrying the first truss template, its bottom
        // chord's ends on the column tops, with a beam between them at 2000: the column-to-beam
        // creater joins the beam's two ends, one end plate joint on each column, and not the
        // truss's chord (the truss creater joins that).
        [Fact]
        public void ColumnToBeamJoinsBeamsButNotTrussChords()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var columns = new[] { 0, 8000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel)).ToArray();
            var beam = new SteelBeam(new Vector3d(0, 0, 2000), new Vector3d(8000, 0, 2000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(columns);
            structure.AddElements(new[] { beam });
            var truss = ZENTEZO.Structures.StructureGroups.Truses.TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000));
            structure.AddElements(truss);

            new ZENTEZO.Structures.AutoConnections.ColumnToBeamAutoConnect().CreateDetails(structure, structure.Elements.ToArray<object>(), true, false);

            var joints = structure.Connections.OfType<ConnectionColumnToBeam1>().ToArray();
            Assert.Equal(new Frame[] { beam, beam }, joints.Select(j => j.Beam));
            Assert.Equal(columns, joints.Select(j => j.Column).OrderBy(c => c.StartPoint.X));
        }

        // A knee made automatically: an IPE240 rafter rising 1000 over 6000 from the head of an
        // HEA200 column (5000 high, in mm). The end plate (20 thick, 240 + 2 x 20 = 280 long) stands
        // on the column's face, upright: x from 190 / 2 = 95 to 115, centred where the rafter's
        // axis crosses its mid plane x = 105 (z = 5000 + 105 / 6 = 5017.5); its bolts on that
        // plane; the rafter cut at the plate's face x = 115.
        [Fact]
        public void KneeEndPlateOfASlopingRafterStandsOnTheColumnFace()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 5000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var rafter = new SteelBeam(new Vector3d(0, 0, 5000), new Vector3d(6000, 0, 6000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new Frame[] { column, rafter });

            new ColumnToBeamAutoConnect().CreateDetails(structure, structure.Elements.ToArray<object>(), true, false);

            var knee = Assert.IsType<ConnectionColumnToBeam1>(Assert.Single(structure.Connections));
            var corners = knee.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(x => x.Faces).SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal((95d, 115d, 4877.5, 5157.5), (System.Math.Round(corners.Min(p => p.X), 6), System.Math.Round(corners.Max(p => p.X), 6), System.Math.Round(corners.Min(p => p.Z), 6), System.Math.Round(corners.Max(p => p.Z), 6)));
            Assert.All(knee.BoltEndPlate.AllBolts, b => Assert.Equal(105, b.Point.X, 6));
            var cut = Assert.Single(rafter.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value;
            Assert.Equal((1d, 0d), (System.Math.Abs(System.Math.Round(cut.Normal.X, 6)), System.Math.Round(cut.Distance(new Vector3d(115, 0, 0)), 6)));
            // The haunched knee: its gussets under and over the rafter start at its 10 thick
            // plate's face, x = 95 + 10 = 105, their edges there running up the column.
            var haunch = new ConnectionColumnToBeamHaunch { Structure = structure };
            haunch.CreateConnection(column, rafter);
            Assert.All(new[] { haunch.GussetTriangle, haunch.GussetTriangle_Top }, g => Assert.Equal(105, g.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(x => x.Faces).SelectMany(f => f.Bound.Points).Min(p => p.X), 6));
        }

        // The apex haunch of two IPE240 rafters rising 1000 over 6000 each to (6000, 0, 6000), in
        // mm: the two end plates (10 thick, 120 + 40 = 160 wide) stand upright back to back on the
        // plane halving the rafters' angle (x = 6000), each on its own rafter's side, the bolts
        // on the first plate's mid plane x = 5995; each rafter cut at its plate's face (5990,
        // 6010).
        [Fact]
        public void ApexHaunchPlatesStandOnThePlaneBetweenTheRafters()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var left = new SteelBeam(new Vector3d(0, 0, 5000), new Vector3d(6000, 0, 6000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var right = new SteelBeam(new Vector3d(12000, 0, 5000), new Vector3d(6000, 0, 6000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new Frame[] { left, right });

            var apex = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunch { Structure = structure };
            apex.CreateConnection(left, right);

            (double, double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate)
            {
                var corners = plate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(x => x.Faces).SelectMany(f => f.Bound.Points).ToArray();
                return (System.Math.Round(corners.Min(p => p.X), 6), System.Math.Round(corners.Max(p => p.X), 6), System.Math.Round(corners.Min(p => p.Y), 6), System.Math.Round(corners.Max(p => p.Y), 6));
            }
            Assert.Equal((5990d, 6000d, -80d, 80d), Box(apex.EndPlate1));
            Assert.Equal((6000d, 6010d, -80d, 80d), Box(apex.EndPlate2));
            Assert.All(apex.BoltTop.AllBolts.Concat(apex.BoltBottom.AllBolts), b => Assert.Equal(5995, b.Point.X, 6));
            Assert.Equal(0, System.Math.Round(Assert.Single(left.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Distance(new Vector3d(5990, 0, 0)), 6));
            Assert.Equal(0, System.Math.Round(Assert.Single(right.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Distance(new Vector3d(6010, 0, 0)), 6));
        }

        // The pipe bases the menu offers, on one HEA200 column (190 x 200, web 6.5, in mm). The
        // circular base is the column's end cut widened by the anchor's margin and thickness (0
        // by default): 190 x 200, its concrete rounded up to 200 x 200, 0.4 x 200 = 80 deep. The
        // cross base takes a tenth of the cut's width (20) as h and w: 20 + 0.5 + 10 + 20 = 50.5
        // by 20 + 2 x (6.5 + 6) = 45, concrete 100 x 100 x 40, with its two side plates.
        [Fact]
        public void PipeColumnBasesAreSizedFromTheColumnEndCut()
        {
            ConnectionCFCircleBase Create(System.Type type)
            {
                var structure = new Structure(false, true);
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
                structure.Frames.Add(column);
                var creater = new FoundationConnectionCreater();
                creater.ConnectionTypeFoundation.contype = type;
                creater.CreateDetails(structure, new Frame[] { column }, true, false);
                return (ConnectionCFCircleBase)structure.Connections.Single();
            }
            var circle = Create(typeof(ConnectionCFCircle));
            Assert.Equal((190f, 200f), (circle.BasePlate.Height, circle.BasePlate.Width));
            Assert.Equal((200f, 200f, 80f), (circle.concrete.Height, circle.concrete.Width, circle.concrete.Thickness));
            Assert.Single(circle.ColumnEndCuts);
            // Its four anchors (one a ray) on R 100, the first ray at 45°, the second deleted:
            // 100 x cos 45° = 70.711 at 45°, 225° and 315°.
            var anchor = circle.Anchor;
            (anchor.R, anchor.StartOfsetStep, anchor.DeleteBoltIndex) = (100, 45, new[] { 1 });
            Assert.Equal(new[] { (70.711, 70.711), (-70.711, -70.711), (70.711, -70.711) }, anchor.BoltsPositions.Select(p => (System.Math.Round(p.x, 3), System.Math.Round(p.y, 3))));
            var hac = Create(typeof(ConnectionCFHac));
            Assert.Equal((50.5f, 45f), (hac.BasePlate.Height, hac.BasePlate.Width));
            Assert.Equal((100f, 100f, 40f), (hac.concrete.Height, hac.concrete.Width, hac.concrete.Thickness));
            Assert.Equal(2, ((ConnectionCFHac)hac).SidePlates.Length);
            Assert.Equal(6, hac.Parts.Count());
        }

        // The angle base the foundation menu offers, on one HEA200 column (190 x 200, in mm),
        // with its default 5 x 4 M20 anchors: edge distance 1.5 x (20 + 2) = 33, the plate
        // 190 + 4 x 33 = 322 by 200 + 4 x 33 = 332, 20 thick; its concrete rounded up to 400 x
        // 400, 0.4 x 400 = 160 deep, with the hole of radius 150 cut under the plate.
        [Fact]
        public void AngleColumnBaseStandsOnItsConcreteWithItsAnchors()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var creater = new FoundationConnectionCreater();
            creater.ConnectionTypeFoundation.contype = typeof(ConnectionCFAngle);
            creater.CreateDetails(structure, new Frame[] { column }, true, false);

            var joint = (ConnectionCFAngle)structure.Connections.Single();
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.BasePlate, joint.concrete }, joint.Parts);
            Assert.Equal((322f, 332f, 20f), (joint.BasePlate.Height, joint.BasePlate.Width, joint.BasePlate.Thickness));
            Assert.Equal((400f, 400f, 160f), (joint.concrete.Height, joint.concrete.Width, joint.concrete.Thickness));
            Assert.Equal(20, Assert.Single(joint.Anchors).Calculate3dBoltPositions().Length);
            Assert.Equal(300, Assert.Single(joint.Cuts.OfType<CutBaseConcreteHole>()).D);
        }

        // The box column base the foundation menu offers, on one SHS 200x10 column, with its
        // default 5 x 4 M20 anchors: edge distance 1.5 x (20 + 2) = 33, the plate 200 + 4 x 33 =
        // 332 square, 20 thick; the outer anchors 100 + 33 = 133 off the axis both ways.
        [Fact]
        public void BoxColumnBaseStandsOnItsPlateWithItsAnchors()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectanglePipeSection(200, 200, 10, 0, 0), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var creater = new FoundationConnectionCreater();
            creater.ConnectionTypeFoundation.contype = typeof(ConnectionCFKutu);
            creater.CreateDetails(structure, new Frame[] { column }, true, false);

            var joint = (ConnectionCFKutu)structure.Connections.Single();
            Assert.Equal((332f, 332f, 20f), (joint.BasePlate.Height, joint.BasePlate.Width, joint.BasePlate.Thickness));
            var anchors = Assert.Single(joint.Anchors).Calculate3dBoltPositions();
            Assert.Equal(20, anchors.Length);
            Assert.Equal((133, 133), (anchors.Max(a => System.Math.Abs(a.X)), anchors.Max(a => System.Math.Abs(a.Y))));
        }

        // A pipe column (200 across) on the gusseted circular base, its gussets given 100 to
        // reach: the plate 200 + 2 x 100 = 400 across (its concrete 400, 160 deep), the default
        // four gussets a quarter turn apart, each 100 out from the pipe's face to the plate's edge
        // and 100 high (centred 150 off the axis, z from 0 to 100), as thick as the plate (20),
        // welded to the pipe and the plate.
        [Fact]
        public void PipeBaseGussetsStandRoundThePipeToThePlatesEdge()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new CirclePipeSection(100, 8), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var creater = new FoundationConnectionCreater();
            creater.ConnectionTypeFoundation.contype = typeof(ConnectionCFCircleGusset);
            creater.CreateDetails(structure, new Frame[] { column }, true, false);
            var joint = (ConnectionCFCircleGusset)structure.Connections.Single();
            joint.StartOfsetStep = 100;
            joint.UpdateConnection();
            Assert.Equal((400f, 400f), (joint.BasePlate.Height, joint.BasePlate.Width));
            Assert.Equal((400f, 400f, 160f), (joint.concrete.Height, joint.concrete.Width, joint.concrete.Thickness));
            Assert.Equal(new[] { 20f, 20f, 20f, 20f }, joint.GussetPlates.Select(g => g.Thickness));
            Assert.All(joint.GussetPlates, g => Assert.Contains(g, joint.Parts));
            var boxes = joint.GussetPlates.Select(g => g.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray()).ToArray();
            Assert.Equal(new[] { (-150d, 0d), (0d, -150d), (0d, 150d), (150d, 0d) }, boxes.Select(c => (System.Math.Round(c.Average(p => p.X), 3), System.Math.Round(c.Average(p => p.Y), 3))).OrderBy(p => p));
            Assert.All(boxes, c => Assert.Equal((0d, 100d), (System.Math.Round(c.Min(p => p.Z), 3), System.Math.Round(c.Max(p => p.Z), 3))));
            Assert.Equal(8, joint.Welds.Length);
        }

        // Numbering the bases of three identical HEA200 columns 6000 apart (in mm): the two
        // 322 x 332 x 20 base plates, each with the 5 x 4 = 20 holes of its anchors, are one part
        // and share a mark wherever they stand; the third, made 25 thick, is another.
        [Fact]
        public void IdenticalBasePlatesShareAMarkAThickerOneTakesAnother()
        {
            var structure = new Structure(false, true);
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var columns = new[] { 0, 6000, 12000 }.Select(x => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), hea200, new FrameSteelMaterial("S235"))).ToArray();
            foreach (var column in columns)
                structure.Frames.Add(column);
            new FoundationConnectionCreater().CreateDetails(structure, columns, true, false);
            var plates = structure.Connections.Cast<ConnectionCF1>().Select(b => b.BasePlate).ToArray();
            plates[2].Thickness = 25;

            ZENTEZO.Structures.Namings.NamerManagerAssembly.NameStructure(structure, true);

            var marks = plates.Select(p => p.Naming.GetName()).ToArray();
            Assert.Equal(marks[0], marks[1]);
            Assert.NotEqual(marks[0], marks[2]);
            Assert.Equal(20, plates[0].GetHoles().Length);
        }

        // Shear studs on a 6000 long IPE240-like beam (in mm, 120 wide): 300 from each end every
        // 600 gives (6000 - 600) / 600 + 1 = 10 rows; 30 in from each flange edge with one space
        // across gives two studs a row, at -30 and +30 from the axis; all on the top face, 3000 +
        // 240 / 2 = 3120.
        [Fact]
        public void ShearStudsStandInRowsOnTheTopFlange()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            var detail = new ZENTEZO.Structures.Details.ShearStudsDetail { StartOfset = 300, EndOfset = 300, Distance = 600, StartOfsetSide = 30, EndOfsetSide = 30, SplitCountSide = 1, Studh = 100, StudD = 19 };
            detail.CreateDetail(beam);

            var studs = detail.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Others.ShearStud>().ToArray();
            Assert.Equal(20, studs.Length);
            Assert.All(studs, s => Assert.Equal(3120, s.FramePosition.z, 6));
            Assert.Equal(new[] { 300.0, 900, 1500, 2100, 2700, 3300, 3900, 4500, 5100, 5700 }, studs.Select(s => System.Math.Round(s.FramePosition.x, 6)).Distinct().OrderBy(x => x));
            Assert.Equal(new[] { -30.0, 30 }, studs.Select(s => System.Math.Round(s.FramePosition.y, 6)).Distinct().OrderBy(y => y));
            Assert.All(studs, s => Assert.Equal(100, s.h));
            // A stud copied on its own (CreateCopy) keeps its place on the flange.
            var copy = Assert.IsType<ZENTEZO.Structures.Connections.ConnectionParts.Others.ShearStud>(studs[1].CreateCopy());
            Assert.Equal(studs[1].FramePosition, copy.FramePosition);
        }

        // The top plate on an HEA200 column (190 x 200, in mm) 3000 high: 20 thick on its top
        // (z 3000 to 3020), flush with the section (PL20x200x190, corners 190 / 2 = 95 and
        // 200 / 2 = 100 off the axis); the bump lip's top rectangle (the detail's end plate,
        // 20 thick) lies on it, z 3020 to 3040; the gussets under the top plate on the faces
        // across the height, in the web's plane, as large as the end plate width, 100 x 100 x 20:
        // x from 95 to 95 + 100 = 195 (and -195 to -95), y -/+ 10, z 3000 - 100 = 2900 to 3000.
        [Fact]
        public void ColumnTopPlateDetailCapsTheColumnFlushWithItsSection()
        {
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            var detail = new ZENTEZO.Structures.Details.ColumnTopPlateDetail();
            detail.CreateDetail(column);

            Assert.Equal("PL20x200x190", detail.ColumnTopPlate.GetSectionString());
            double[] Range(ZENTEZO.Structures.Connections.ConnectionParts.Part part, System.Func<Vector3d, double> axis) { var values = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(s => s.Faces).SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(axis(p), 6)).ToArray(); return new[] { values.Min(), values.Max() }; }
            Assert.Equal(new[] { 3000d, 3020 }, Range(detail.ColumnTopPlate, p => p.Z));
            Assert.Equal(new[] { 95d, 100 }, new[] { Range(detail.ColumnTopPlate, p => p.X)[1], Range(detail.ColumnTopPlate, p => p.Y)[1] }.OrderBy(x => x));
            Assert.Equal(new[] { 3020d, 3040 }, Range(detail.BasePlate, p => p.Z));
            Assert.Equal(new[] { (95d, 195d), (-195d, -95d) }, new[] { detail.Gusset1, detail.Gusset2 }.Select(g => (Range(g, p => p.X)[0], Range(g, p => p.X)[1])));
            Assert.All(new[] { detail.Gusset1, detail.Gusset2 }, g => Assert.Equal(new[] { -10d, 10, 2900, 3000 }, Range(g, p => p.Y).Concat(Range(g, p => p.Z))));
        }

        // The radial top plate on an HEA200 column (190 x 200, in mm) 3000 high: 20 thick on the
        // column's top (z from 3000 to 3020), round the column's axis, its radius half the
        // section's diagonal widened by a tenth: sqrt(190^2 + 200^2) x 1.1 / 2 = 151.724.
        [Fact]
        public void RadialTopPlateClosesTheColumnsTop()
        {
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            var detail = new ZENTEZO.Structures.Details.ColumnTopPlateRadialDetail();
            detail.CreateDetail(column);

            Assert.Same(detail.ColumnTopPlate, Assert.Single(detail.Parts));
            var corners = Assert.Single(detail.ColumnTopPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption())).Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal((3000d, 3020d), (System.Math.Round(corners.Min(p => p.Z), 6), System.Math.Round(corners.Max(p => p.Z), 6)));
            Assert.All(corners, p => Assert.Equal(151.724, System.Math.Round(System.Math.Sqrt(p.X * p.X + p.Y * p.Y), 3)));
        }

        // A column-beam top plate (default thickness 6) with b = 200, an HEA200 column standing at
        // the origin and a beam along X: its centre plane is the column's base centre moved back
        // along the beam by b / 2 = 100, at (-100, 0, 0), facing world Z; its bottom face is half
        // the thickness lower, 6 / 2 = 3: (-100, 0, -3).
        [Fact]
        public void ColumnBeamTopPlateStandsHalfItsWidthBackAlongTheBeam()
        {
            var steel = new FrameSteelMaterial("S235");
            var plate = new ZENTEZO.Structures.Connections.ConnectionParts.PartColumnBeamTopPlate() { b = 200 };
            plate.column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            plate.beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            plate.Update();

            Assert.Equal(6f, plate.Thickness);
            Assert.Equal(new Vector3d(0, 0, 1), plate.Normal);
            Assert.Equal(new Vector3d(-100, 0, -3), plate.Position);
        }

        // Three end plates of one outline (PL20x120x280, an IPE240 beam on an HEA200 column, in
        // mm): the two with their M20 bolts laid along the section, 115.1 off the axis (as in the
        // portal frame above) and 30 off the web, in 22 holes (20 + the 2 hole offset), are one
        // part and share a mark; the third, its bolts laid on the fixed layout, (240 - 15) / 2 =
        // 112.5 off the axis, is another. The bolts go through the columns (not the beams the
        // plates are welded to): the third column, with other holes, takes another mark than the
        // first two, while the three beams share one.
        [Fact]
        public void EndPlatesWithOtherHolesTakeAnotherMark()
        {
            var structure = new Structure(false, true);
            var members = new System.Collections.Generic.List<Frame>();
            var plates = new[] { 0, 10000, 20000 }.Select(x =>
            {
                var column = new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
                var beam = new SteelBeam(new Vector3d(x, 0, 3000), new Vector3d(x + 6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
                structure.AddElements(new ZENTEZO.Structures.StructureBaseElement[] { column, beam });
                members.AddRange(new Frame[] { column, beam });
                var endplate = new ConnectionColumnToBeam1 { Structure = structure };
                endplate.CreateConnection(column, beam);
                structure.Connections.Add(endplate);
                return endplate.EndPlate;
            }).ToArray();
            var bolts = (BoltFrameEndPlate)plates[2].ParentConnection.Bolts.Single();
            bolts.IsAlingBoltFrame = false;
            bolts.Update();

            ZENTEZO.Structures.Namings.NamerManagerAssembly.NameStructure(structure, true);

            Assert.Equal(4, plates[0].GetHoles().Length);
            Assert.All(plates[0].GetHoles(), h => Assert.Equal((115.1, 30, 22), (System.Math.Round(System.Math.Abs(h.Centre.x), 3), System.Math.Abs(h.Centre.y), h.Diameter)));
            Assert.All(plates[2].GetHoles(), h => Assert.Equal(112.5, System.Math.Abs(h.Centre.x)));
            var marks = plates.Select(p => p.Naming.GetName()).ToArray();
            Assert.Equal(marks[0], marks[1]);
            Assert.NotEqual(marks[0], marks[2]);
            Assert.Equal(4, members[0].GetHoles().Length);
            Assert.Empty(members[1].GetHoles());
            var columns = new[] { 0, 2, 4 }.Select(i => members[i].Naming.GetName()).ToArray();
            Assert.Equal(columns[0], columns[1]);
            Assert.NotEqual(columns[0], columns[2]);
            Assert.Single(new[] { 1, 3, 5 }.Select(i => members[i].Naming.GetName()).Distinct());
        }

        // Inner plates of a laced member (two 6 m chords 0.4 m apart, 0.2 deep, in a m model): the
        // battens detail lays 4 end battens 0.5 high and wide (its batten distance) at (0.1,
        // -0.05) and (5.4, -0.05) and 2 plates the gap (0.4) high and 0.1 + 0.015 = 0.115 wide at
        // (3, 0) and (3.5, 0), 0.015 thick (worked as in MenuDetailsTests, in m); the inner plates
        // copy each, the front (end) battens' first, at least as high as the gap and stand at it,
        // moved their PlateDistance 0.1 in x and y.
        [Fact]
        public void InnerPlatesOfALacedMemberTakeTheBattensSizesAndTheGap()
        {
            var steel = new FrameSteelMaterial("S235");
            var section = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var chord1 = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6, 0, 0), section, steel);
            var chord2 = new SteelBeam(new Vector3d(0, 0.4, 0), new Vector3d(6, 0.4, 0), section, steel);
            new Structure(false, true) { LengthUnit = "M" }.AddElements(new ZENTEZO.Structures.StructureBaseElement[] { chord1, chord2 });
            new ZENTEZO.Structures.Details.GroupFrameBattens().CreateDetail(chord1, chord2);
            var inner = new ZENTEZO.Structures.Details.GroupFrameInnerPlateDetail();
            inner.CreateDetail(chord1, chord2);

            var plates = inner.BaseParts.Select(p => (System.Math.Round(p.Position.x, 4), System.Math.Round(p.Position.y, 4), System.Math.Round(p.Height, 4), p.Thickness, System.Math.Round(p.Width, 4))).ToArray();
            Assert.Equal(new[] { (0.2, 0.05), (0.2, 0.05), (5.5, 0.05), (5.5, 0.05), (3.1, 0.1), (3.6, 0.1) }.Select((p, i) => i < 4 ? (p.Item1, p.Item2, 0.5, 0.015f, 0.5) : (p.Item1, p.Item2, 0.4, 0.015f, 0.115)), plates);
        }

        // The side wall of a steel shed as a new user makes it, in mm: two HEA 200 columns 6 m high
        // at (0, 0) and (0, 5000) on the window's model (the documents' current one).
        internal static (Structure, SteelColumn[]) Wall()
        {
            var structure = new Structure(false, true);
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200", Area = 5380 };
            var columns = new[] { 0.0, 5000 }.Select(y => new SteelColumn(new Vector3d(0, y, 0), new Vector3d(0, y, 6000), hea, new FrameSteelMaterial("S235"))).ToArray();
            structure.AddElements(columns);
            Structure.CurrentUIStructure = structure;
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            return (structure, columns);
        }

        // Create > Girt between the two selected columns of the wall (5 girts, at 0, 1500 ...
        // 6000), then Create auto connections, Find errors and Solve errors: each girt's two ends
        // are joined to the column they stand on, 5 x 2 = 10 angle joints of a column and a girt,
        // and solving the errors deletes none of them.
        [Fact]
        public void GirtJointsJoinTheColumnsAndOutliveSolvingErrors()
        {
            var (structure, columns) = Wall();
            var girt = new ZENTEZO.Structures.StructureGroups.BeamGroup.Girt(columns);
            structure.AddElements(girt);
            new AutoConnectionManager(structure).CreateAutoConnections(structure, true);
            new ZENTEZO.Structures.Errors.ErrorManager().Calculate(structure);
            ZENTEZO.Structures.Errors.ErrorManager.Currentmanager.SolveAll();

            var joints = structure.Connections.OfType<ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle>().ToArray();
            Assert.Equal(10, joints.Length);
            Assert.All(columns, c => Assert.Equal(5, joints.Count(j => j.ConnectionStructureElements.Contains(c))));
            Assert.All(girt.GetGroupFrames(), g => Assert.Equal(2, joints.Count(j => j.ConnectionStructureElements.Contains(g))));
        }

        // An X brace between the wall's columns, then Create auto connections: each of its 4 ends
        // is joined once, by the brace creater's gusset joint, and by no column-to-beam end plate
        // (the columns' feet get their own base joints).
        [Fact]
        public void BraceEndsAreJoinedOnceByTheirGussets()
        {
            var (structure, columns) = Wall();
            var brace = new ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroupX(columns[0], columns[1]);
            structure.AddElements(brace);
            new AutoConnectionManager(structure).CreateAutoConnections(structure, true);

            var joints = structure.Connections.Where(j => j.ConnectionStructureElements.Intersect(brace.Frames).Any()).ToArray();
            Assert.Equal(4, joints.Length);
            Assert.All(joints, j => Assert.IsType<ZENTEZO.Structures.Connections.Brace.BraceConnectionEnd>(j));
        }
    }
}

namespace Tests
{
    public class HaunchConnectionTests
    {
        // A beam (IPE240, in mm) framing into the side of a column (HEA200) 500 under its top:
        // the double plate haunch lays the column's top plate (the column's section 190 + 20 +
        // 20 = 230 long, its width 200, 20 thick), the beam's end plate and the plate it is
        // bolted to (each 240 + 20 + 20 = 280 long, 120 wide, 20 thick) and the two pairs of
        // haunch gussets.
        [Fact]
        public void DoublePlateHaunchLaysItsPlatesAndGussets()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ConnectionColumnToBeamHaunchDoublePlate { Structure = structure };
            joint.CreateConnection(column, beam);
            var plates = joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle>().Select(p => p.GetSectionString());
            Assert.Equal(new[] { "PL20x200x230", "PL20x120x280", "PL20x120x280" }, plates);
            Assert.Equal(new[] { joint.TopPlate, joint.EndPlate, joint.EndPlate2 }, joint.Parts.Take(3));
            Assert.Equal(2, joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartGussetTriangle>().Count());
            Assert.Equal(2, joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartGussetTriangleBottom>().Count());
            // The top gussets reach the column's flange line, half its depth (95) from the beam's
            // end on the column's axis, less the 50 corner clearance: 45; the bottom ones are as
            // high as the beam is deep (240).
            Assert.Equal((45d, 45d, 240d), (joint.GussetTriangle_Top.Height, joint.GussetTriangleBottomPlate_Top.Height, joint.GussetTriangle.Height));

            // The end plates are bolted by the default 2 x 2 M20 grid, the edge distance
            // 1.5 x (20 + 2) = 33 in from the 120 x 280 plate's edges (54 and 214 apart); the grip
            // 20 + 20 + 25 gives the 65 long bolt.
            var bolts = joint.BoltEndPlate.AllBolts;
            Assert.Equal(4, bolts.Count);
            Assert.All(bolts, b => Assert.Equal((65f, 20f), (b.Length, b.BoltDiameter)));
            var spans = new[] { 0, 1, 2 }.Select(i => System.Math.Round(bolts.Max(b => b.Point[i]) - bolts.Min(b => b.Point[i]), 6)).OrderBy(x => x);
            Assert.Equal(new[] { 0, 54.0, 214.0 }, spans);

            // Shop welds join the column's plates to the column and the beam's to the beam, so
            // numbering makes two assemblies: the column with its top plate and the plate the beam
            // is bolted to, and the beam with its end plate and the four gussets.
            structure.AddElements(new StructureBaseElement[] { joint });
            ZENTEZO.Structures.Namings.NamerManagerAssembly.NameStructure(structure, true);
            Assert.Equal(3, column.Naming.ParentAssembly.Parts.Length);
            Assert.Equal(6, beam.Naming.ParentAssembly.Parts.Length);
            Assert.Contains(joint.EndPlate2, column.Naming.ParentAssembly.Parts);

            // The welded haunch and this one from the family chooser on these members, each in a
            // model of its own, saved and opened (File > Save, Open), laid again by Edit > Update,
            // then the opened beam made 270 deep and 135 wide in the members' editor: the welded
            // joint keeps its 5 parts (the top plate and the two pairs of gussets), this one its 20
            // (its 7 plates and gussets, the beam's cut, its bolt group and 11 welds); the bottom
            // gusset runs from the column's face (95), and in this one from its two 20 thick plates
            // (135), the beam's new depth 270 along it, from the beam's bottom, 3000 - 270 / 2 =
            // 2865, down 270 to 2595.
            (int, double, double, double, double) Opened(System.Type type)
            {
                var model = new Structure(false, true);
                var members = new Frame[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), column.Section, steel), new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), beam.Section, steel) };
                model.AddElements(members);
                model.AddElements(new StructureBaseElement[] { ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(type, model, members) });
                var opened = (ConnectionColumnToBeamMid)(Global.DegiskenlikMerkezi.CurrentContainer.Structure = ModelSavingTests.SavedAndOpened(model)).Connections.Single(); // Open makes it the window's model
                ZENTEZO.Structures.Usermakros.MultiValueProperty.setasync = false;
                ZENTEZO.Structures.Usermakros.MultiValueProperty.PropertyChangedFinish += ZENTEZO.Editor.StructuralDesignJobs.UpdateChangedObjects;
                try
                {
                    ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { opened });
                    new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(Frame.Section), new object[] { opened.Beam }).Value = new WideFlangeSection(270, 6.6f, 10.2f, 135);
                }
                finally
                {
                    ZENTEZO.Structures.Usermakros.MultiValueProperty.PropertyChangedFinish -= ZENTEZO.Editor.StructuralDesignJobs.UpdateChangedObjects;
                    Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;
                }
                var p = opened.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Gussets.PartGussetTriangle>().Select(g => g.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray()).OrderBy(g => g.Min(q => q.Z)).First();
                return (opened.GetAllElements().Length, System.Math.Round(p.Min(q => q.X), 6), System.Math.Round(p.Max(q => q.X), 6), System.Math.Round(p.Min(q => q.Z), 6), System.Math.Round(p.Max(q => q.Z), 6));
            }
            Assert.Equal(new[] { (5, 95d, 365d, 2595d, 2865d), (20, 135d, 405d, 2595d, 2865d) }, new[] { Opened(typeof(ConnectionColumnToBeamHaunchWelded)), Opened(typeof(ConnectionColumnToBeamHaunchDoublePlate)) });
        }

        // The welded corner haunch at an HEA200 column (190 deep, flanges 10, web 6.5) where an
        // IPE240 beam (flanges 9.8) meets it at 3000: a plate on each side of the column's web, as
        // thick as the web, from the beam's bottom to its top (z from 2880 to 3120), across the
        // web between the flanges (190 - 2 x 10 = 170); on each side a stiffener in line with
        // each beam flange (z 3000 -/+ (240 - 9.8) / 2 = 3115.1 and 2884.9, 9.8 thick) and one in
        // line with the haunch's flange (240 deep, its corner at 2880 - 240 = 2640, 9.8 under it),
        // between the column's flanges, from the web's face to the flange's edge (3.25 to 100 off
        // the axis).
        [Fact]
        public void CornerHaunchLaysTheColumnsWebPlatesAndStiffeners()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionHaunchCornerWelded { Structure = structure };
            joint.CreateConnection(column, beam);
            // Each part's box (x, y, z), its y taken on the plate's side of the web.
            (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                var y = c.Select(p => System.Math.Abs(p.Y)).ToArray();
                return new[] { (c.Min(p => p.X), c.Max(p => p.X)), (y.Min(), y.Max()), (c.Min(p => p.Z), c.Max(p => p.Z)) }.Select(r => (System.Math.Round(r.Item1, 3), System.Math.Round(r.Item2, 3))).ToArray();
            }
            Assert.All(new[] { joint.WebPlateLeft, joint.WebPlateRight }, p => Assert.Equal(new[] { (-85d, 85d), (3.25, 9.75), (2880d, 3120d) }, Box(p)));
            Assert.Equal(-joint.WebPlateLeft.Normal, joint.WebPlateRight.Normal);
            var stiffeners = joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.PartStiffener>().Select(Box).OrderBy(b => b[2]).ToArray();
            Assert.Equal(6, stiffeners.Length);
            Assert.All(stiffeners, b => Assert.Equal(((-85d, 85d), (3.25, 100d)), (b[0], b[1])));
            var sides = joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.PartStiffener>()
                .Select(p => System.Math.Sign(p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Average(q => q.Y)));
            Assert.Equal(new[] { -1, -1, -1, 1, 1, 1 }, sides.OrderBy(x => x));
            Assert.Equal(new[] { (2630.2, 2640d), (2630.2, 2640d), (2880d, 2889.8), (2880d, 2889.8), (3110.2, 3120d), (3110.2, 3120d) }, stiffeners.Select(b => b[2]));
        }

        // An IPE240 beam (240 deep) from an HEA200 column's axis at 3000: the welded gusset joint
        // lays the column's two web plates and their four stiffeners (as the corner haunch does)
        // and four gussets 100 (half the column's 200 flange) along the beam from the column's
        // face (x = 190 / 2 = 95), 30 high, 10 thick, their mid planes 50 (GussetSideOfset)
        // either side of the web: the top ones on the top flange (z 3120 to 3150), the bottom
        // ones under the bottom flange (z 2850 to 2880).
        [Fact]
        public void WeldedGussetJointLaysFourGussetsOnTheBeamsFlangesAtTheColumn()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionWeldedGusset2 { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            Assert.Equal(4, joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.PartStiffener>().Count());
            Assert.Equal(2, joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.WebPlate>().Count());
            (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { 0, 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
            }
            Assert.Equal(new[] { (95d, 195d), (-55d, -45d), (3120d, 3150d) }, Box(joint.GussetTop));
            Assert.Equal(new[] { (95d, 195d), (45d, 55d), (3120d, 3150d) }, Box(joint.GussetTop2));
            Assert.Equal(new[] { (95d, 195d), (45d, 55d), (2850d, 2880d) }, Box(joint.GussetBottom));
            Assert.Equal(new[] { (95d, 195d), (-55d, -45d), (2850d, 2880d) }, Box(joint.GussetBottom2));
        }

        // Two IPE240 beams (240 deep, 120 wide) in line at 3000, meeting at 6000: the apex haunch
        // lays a haunch under each beam's end, as long and as high as the beam is deep (x from
        // 5760 to 6000 and 6000 to 6240, z from 2640 to 2880), and closes each end by a plate
        // 10 thick, 120 + 40 = 160 wide, from 20 over the beam (3140) to 20 under the haunch
        // (2620): 520 long, each on its own beam's side of x = 6000, the two bolted together.
        [Fact]
        public void ApexHaunchLaysAHaunchAndAnEndPlateOnEachBeam()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { beam1, beam2 });
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunch { Structure = structure };
            joint.CreateConnection(beam1, beam2);
            (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { 0, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
            }
            Assert.Equal(new[] { (5760d, 6000d), (2640d, 2880d) }, Box(joint.GussetTriangle1));
            Assert.Equal(new[] { (6000d, 6240d), (2640d, 2880d) }, Box(joint.GussetTriangle2));
            Assert.Equal(new[] { "PL10x160x520", "PL10x160x520" }, new[] { joint.EndPlate1, joint.EndPlate2 }.Select(p => p.GetSectionString()));
            Assert.Equal(new[] { (5990d, 6000d), (2620d, 3140d) }, Box(joint.EndPlate1));
            Assert.Equal(new[] { (6000d, 6010d), (2620d, 3140d) }, Box(joint.EndPlate2));
            Assert.Equal(new object[] { joint.EndPlate1, joint.EndPlate2 }, joint.BoltTop.ConnectedPart);
            Assert.Equal(4, joint.BoltTop.AllBolts.Count);
            // Each beam's web stiffener where its haunch ends (x = 6000 -/+ 240), as thick as the
            // haunch's plate (the flange, 9.8), between the flanges (z 3000 -/+ (120 - 9.8)).
            Assert.Equal(new[] { new[] { (5755.1, 5764.9), (2889.8, 3110.2) }, new[] { (6235.1, 6244.9), (2889.8, 3110.2) } }, joint.Stiffeners.Select(Box));

            // With the bottom plate: the same haunches, the plate between their plates bolted to
            // each by the default 2 x 2 grid laid on the haunch's plate (240 √2 = 339.4 long, 120
            // wide: two bolts fit each way at 2.4 x the hole apart).
            var bottom = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchBottomPlate { Structure = structure };
            bottom.CreateConnection(beam1, beam2);
            Assert.Equal(new[] { (5760d, 6000d), (2640d, 2880d) }, Box(bottom.GussetTriangle1));
            Assert.Equal(joint.Stiffeners.Select(Box), bottom.Stiffeners.Select(Box));
            Assert.Equal((bottom.GussetTriangleBottomPlate1, bottom.GussetTriangleBottomPlate2), (bottom.BottomPlate.Plate1, bottom.BottomPlate.Plate2));
            Assert.Equal(new object[] { bottom.BottomPlate, bottom.GussetTriangleBottomPlate2 }, bottom.BoltBottomPlate1.ConnectedPart);
            Assert.Equal((4, 4), (bottom.BoltBottomPlate1.AllBolts.Count, bottom.BoltBottomPlate2.AllBolts.Count));
        }

        // The apex haunch's bottom bolts (BoltBottom) bolt its two end plates at the haunch's
        // flange: the beam's bottom flange pair (y -/+ 120 / 4 = 30, z 3000 - (240 - 9.8) / 2 =
        // 2884.9) taken down by the haunch's 240 (z 2644.9), on Beam1's plate's mid plane
        // (x 6000 - 10 / 2 = 5995).
        [Fact]
        public void ApexHaunchBoltsItsPlatesAtTheHaunchsFlange()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { beam1, beam2 });
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunch { Structure = structure };
            joint.CreateConnection(beam1, beam2);
            Assert.Equal(new[] { (5995d, -30d, 2644.9), (5995d, 30d, 2644.9) },
                joint.BoltBottom.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
        }

        // A HEA200 column (190 deep) 3500 high with an IPE240 beam at 3000 on either side of it,
        // each ending 20 off its face (x = -/+ 115).
        static (Structure, SteelColumn, SteelBeam, SteelBeam) ColumnBetweenTwoIpe240s()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam1 = new SteelBeam(new Vector3d(-115, 0, 3000), new Vector3d(-6000, 0, 3000), ipe240, steel);
            var beam2 = new SteelBeam(new Vector3d(115, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { column, beam1, beam2 });
            return (structure, column, beam1, beam2);
        }

        // Two IPE240 beams (240 deep, 120 wide) at 3000 on either side of a HEA200 column (190
        // deep), each ending 20 off its face (x = -/+ 115), chosen as the user picks them: each
        // beam's haunch under its end, as long and as high as the beam is deep (Beam2's x from 115
        // to 355, z from 2640 to 2880), and its end plate of the defaults, 20 thick, 120 wide,
        // from 20 over the beam (3140) to 20 under the haunch (2620): 520 long, on the beam's end
        // against the column's face (x from 95 to 115); each plate's 2 x 2 bolts at the flanges.
        // The menu's "connection of a chosen family": the haunched column joint is among the
        // families offered (the abstract haunch base is not), and made on the selection column,
        // beam1, beam2 it lays Beam2's end plate against the column's face as the user's own
        // parameters do (x from 95 to 115, z from 2620 to 3140).
        [Fact]
        public void MenuFamilyIsMadeOnTheSelectedMembersInOrder()
        {
            var (structure, column, beam1, beam2) = ColumnBetweenTwoIpe240s();
            var families = ZENTEZO.Structures.Connections.ConnectionCreateHelper.GetMenuConnectionTypes();
            Assert.Contains(typeof(ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn), families);
            Assert.DoesNotContain(typeof(ZENTEZO.Structures.Connections.BeamSplices.DoubleBeamColumnHaunchBase), families);
            var joint = Assert.IsType<ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn>(ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn), structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column, beam1, beam2 }));
            var c = joint.EndPlate2.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (95d, 115d), (2620d, 3140d) }, new[] { 0, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))));
            // The beams taken in the column's place: no joint.
            Assert.Null(ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn), structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { beam1, beam2, column }));

            // On File > New, members from Tools > CAD lines, their sections picked in the members'
            // editor among the catalogue's rows: an HEA 240 column (230 deep, web 7.5, flanges 12)
            // from 0 to 4000 and an IPE 300 beam (300 deep, web 7.1, flanges 150 x 10.7) from its
            // axis at 3500, or that beam as a main beam and an IPE 240 (flanges 9.8) from (3000, 0)
            // to (3000, 4000), or a UPN 160 chord (65 wide) and an L 80 x 8 diagonal; each joint from
            // the chooser reads the rows' web and flanges. 1. The bolts through the end plate (20)
            // and the column's flange: 20 + 12 + 25 = 57, M20 x 60 (ConnectionColumnToBeam1,
            // ConnectionEndPlate1); through the corner haunch's 10 plate: 10 + 12 + 25 = 47, 50;
            // through the end plate and the main beam's web: 20 + 7.1 + 25 = 52.1, 55; through the
            // clip angle (L100x8) and the column's flange, 8 + 12 + 25 = 45, or the main beam's web,
            // 8 + 7.1 + 25 = 40.1: 45. 2. The beam-to-beam end plate, fin plate and purlin cleat
            // on the main beam's web face, 7.1 / 2 = 3.55 off its axis, the fin plate welded to it
            // along its one edge there. 3. ConnectionEndPlate1's stiffeners as thick as the beam's
            // flanges, 10.7, and 230 - 2 x 12 = 206 long between the column's flanges, its web
            // plates 206 long; ConnectionHaunch's gusset as thick as the beam's web, 7.1, its plate
            // as its flange, 10.7; the clip angles 300 - 2 x (10.7 + 10) = 258.6 and 240 - 2 x (9.8
            // + 10) = 200.4 high, the fin plate and the cleat 200.4; the truss gusset's top
            // distances 65 / 4 = 16.25. 4. The clip angles on the column's face, 230 / 2 = 115 off
            // its axis, their bolts there, the beam's web bolts 95 / 2 = 47.5 further (162.5).
            T Chosen<T>(params (Vector3d start, Vector3d end, string group, string name)[] lines) where T : ZENTEZO.Structures.Connections.DetailBase
            {
                var model = new Structure();
                foreach (var line in lines)
                {
                    var cad = new object[] { new ZENTEZO.Graphics.Drawing.Entities.LinedEntities.LinedEntityCad(line.start, line.end) };
                    if (line.start.X == line.end.X && line.start.Y == line.end.Y)
                        new ZENTEZO.Structures.Tools.CadConverters.ConverterManager(model).ConvertColumn(cad, true, default);
                    else
                        new ZENTEZO.Structures.Tools.CadConverters.ConverterManager(model).ConvertBeams(cad, true, default);
                }
                var members = model.Elements.OfType<Frame>().ToArray();
                ZENTEZO.Structures.Usermakros.MultiValueProperty.setasync = false;
                for (int i = 0; i < members.Length; i++)
                    new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(Frame.Section), new object[] { members[i] }).Value = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>(lines[i].group, lines[i].name);
                return Assert.IsType<T>(ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(T), model, members));
            }
            var hea240 = (new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), "Flange", "HEA240");
            var ipe300 = (new Vector3d(0, 0, 3500), new Vector3d(6000, 0, 3500), "Flange", "IPE300");
            var ipe240 = (new Vector3d(3000, 0, 3500), new Vector3d(3000, 4000, 3500), "Flange", "IPE240");
            double Length(BoltLinear bolts) => bolts.AllBolts.Select(b => (double)b.Length).Distinct().Single();
            double[] Extent(ZENTEZO.Structures.Connections.ConnectionParts.Part part, int i)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => p[i]).ToArray();
                return new[] { System.Math.Round(c.Min(), 3), System.Math.Round(c.Max() - c.Min(), 3) };
            }
            var endplate = Chosen<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionEndPlate1>(hea240, ipe300);
            var haunch = Chosen<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionHaunch>(hea240, ipe300);
            var beamplate = Chosen<ZENTEZO.Structures.Connections.BeamBeam.BeamBeamEndPlate>(ipe300, ipe240);
            var fin = Chosen<ZENTEZO.Structures.Connections.BeamBeam.BeamBeamFinPlate>(ipe300, ipe240);
            var cleat = Chosen<ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionCleatPlate>(ipe300, ipe240);
            var angles = Chosen<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAngel>(hea240, ipe300);
            var beamangles = Chosen<ZENTEZO.Structures.Connections.BeamBeam.BeamBeamAngel>(ipe300, ipe240);
            var truss = Chosen<ZENTEZO.Structures.Connections.Truses.TrussConnection>((new Vector3d(0, 0, 4000), new Vector3d(4000, 0, 4000), "Tapper_Channel", "UPN160"), (new Vector3d(2000, 0, 4000), new Vector3d(3000, 0, 5000), "Angle", "L80X8"));
            Assert.Equal(new object[] { 60d, 60d, 50d, 55d, 45d, 45d, 3.55, 3.55, 3.55, 1, (10.7, 206d), 206d, (7.1, 10.7), 258.6, 200.4, 200.4, 200.4, (16.25, 16.25) }, new object[] {
                Length(Chosen<ConnectionColumnToBeam1>(hea240, ipe300).BoltEndPlate), Length(endplate.BoltEndPlate), Length(Chosen<ConnectionHaunchCorner>(hea240, ipe300).BoltEndPlate), Length(beamplate.BoltEndPlate), Length(angles.BoltLeft), Length(beamangles.BoltLeft),
                Extent(beamplate.EndPlate, 1)[0], Extent(fin.ShearPlate, 1)[0], Extent(cleat.CleatPlate, 1)[0], fin.Welds.Single().WeldParts.Length,
                endplate.Stiffeners.Select(s => (System.Math.Round(s.Thickness, 3), Extent(s, 0)[1])).Distinct().Single(), endplate.WebPlates.Select(p => Extent(p, 0)[1]).Distinct().Single(),
                (System.Math.Round(haunch.GussetTriangle.Thickness, 3), System.Math.Round(haunch.GussetTriangleBottomPlate.Thickness, 3)), Extent(angles.LeftAngle, 2)[1], Extent(beamangles.LeftAngle, 2)[1], Extent(fin.ShearPlate, 2)[1], Extent(cleat.CleatPlate, 2)[1],
                (truss.BracePlate.FirstSideTopDistance.Value, truss.BracePlate.SecondSideTopDistance.Value) });
            Assert.Equal(new[] { 115d, 115d, 162.5 }, new[] { Extent(angles.LeftAngle, 0)[0] }.Concat(new[] { angles.BoltLeft, angles.BoltWeb }.Select(g => g.AllBolts.Select(b => System.Math.Round(b.Point.X, 3)).Distinct().Single())));
        }

        [Fact]
        public void ColumnHaunchLaysAHaunchAndABoltedEndPlateOnEachBeam()
        {
            var (structure, column, beam1, beam2) = ColumnBetweenTwoIpe240s();
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn { Structure = structure };
            var parameters = joint.GetConstructorparameter().Cast<ZENTEZO.Structures.Connections.ConnectionCreaterParameterElement>().ToArray();
            parameters[0].SelectedElements = new[] { column };
            parameters[1].SelectedElements = new[] { beam1 };
            parameters[2].SelectedElements = new[] { beam2 };
            Assert.True(joint.CreateWithConcturcutionparameters(parameters));
            (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { 0, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
            }
            Assert.Equal(new[] { (115d, 355d), (2640d, 2880d) }, Box(joint.GussetTriangle2));
            Assert.Equal(new[] { "PL20x120x520", "PL20x120x520" }, new[] { joint.EndPlate1, joint.EndPlate2 }.Select(p => p.GetSectionString()));
            Assert.Equal(new[] { (-115d, -95d), (2620d, 3140d) }, Box(joint.EndPlate1));
            Assert.Equal(new[] { (95d, 115d), (2620d, 3140d) }, Box(joint.EndPlate2));
            Assert.Equal((4, 4), (joint.BoltTop.AllBolts.Count, joint.BoltBottom.AllBolts.Count));

            // With the bottom plate: the same end plates, the plate between the haunches' plates
            // bolted to each by the default 2 x 2 grid.
            var bottom = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchBottomPlateColumn { Structure = structure };
            bottom.CreateConnection(column, beam1, beam2);
            Assert.Equal(new[] { (95d, 115d), (2620d, 3140d) }, Box(bottom.EndPlate2));
            Assert.Equal(new object[] { bottom.BottomPlate, bottom.GussetTriangleBottomPlate1 }, bottom.BoltBottomPlate2.ConnectedPart);
            Assert.Equal(4, bottom.BoltBottomPlate2.AllBolts.Count);
        }

        // The column haunch makes its parts once (SetDefaults): laid again, Beam2's end plate
        // keeps the 25 the user gave it, on the column's face: x from 95 to 95 + 25 = 120.
        [Fact]
        public void ColumnHaunchKeepsTheUsersPartSizesWhenLaidAgain()
        {
            var (structure, column, beam1, beam2) = ColumnBetweenTwoIpe240s();
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn { Structure = structure };
            joint.CreateConnection(column, beam1, beam2);
            joint.EndPlate2.Thickness = 25;
            joint.SetParts();
            var x = joint.EndPlate2.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(p.X, 3)).ToArray();
            Assert.Equal((95d, 120d), (x.Min(), x.Max()));
        }

        // The column haunch's sample (the editor's picture): H sections of the sample's sizes
        // (Beam1 500 deep, the column 300), the beams from the column's axis at z -50, Beam1 by
        // (-300, 0, -90) to (-300, 0, -140); Beam1's end plate of the sample's block sizes
        // (XDim 150 wide, YDim 400 long, ZDim 25 thick).
        [Fact]
        public void ColumnHaunchSampleIsMadeOfItsBlockSizes()
        {
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn();
            joint.CreateSampleConnection();
            Assert.Equal((500d, 300d), (((Frame)joint.Beam1).Height, joint.Column.Height));
            Assert.Equal(new Vector3d(-300, 0, -140), joint.Beam1.End);
            Assert.Equal("PL25x150x400", joint.EndPlate1.GetSectionString());
        }

        // Beams from a HEA200 column's axis: the column haunch stands Beam2's end plate on the
        // column's face (x from 190 / 2 = 95 to 95 + 20 = 115) and its haunch against the plate
        // (x from 115 to 115 + 240 = 355).
        [Fact]
        public void ColumnHaunchStandsItsPlatesOnTheColumnsFace()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(-6000, 0, 3000), ipe240, steel);
            var beam2 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { column, beam1, beam2 });
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamHaunchColumn { Structure = structure };
            joint.CreateConnection(column, beam1, beam2);
            double[] X(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var x = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(p.X, 3)).ToArray();
                return new[] { x.Min(), x.Max() };
            }
            Assert.Equal(new[] { 95d, 115d }, X(joint.EndPlate2));
            Assert.Equal(new[] { 115d, 355d }, X(joint.GussetTriangle2));
        }

        // An IPE240 beam (120 wide, flanges 9.8) on a HEA200 column's face (x = 95) by the end
        // plate joint: its 2 x 2 bolts, as the shop drawings and the bolt design read them, stand
        // at the two T-stubs, a quarter of the flange width off the web (y -/+ 30) and on the
        // flanges' mid planes (z 3000 -/+ (240 - 9.8) / 2 = 115.1), on the 20 thick plate's mid
        // plane, the plate on the column's face (x 95 + 10 = 105).
        [Fact]
        public void EndPlateBoltPositionsAreTheBoltsLaidAtTheFlanges()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ConnectionColumnToBeam1 { Structure = structure };
            joint.CreateConnection(column, beam);
            Assert.Equal(new[] { (105d, -30d, 2884.9), (105d, -30d, 3115.1), (105d, 30d, 2884.9), (105d, 30d, 3115.1) },
                joint.BoltEndPlate.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
        }

        // An IPE240 beam (240 deep, 120 wide, web 6.2, flanges 9.8) ending on a HEA200 column's
        // face (x = 95) by the haunched end plate: the plate 20 thick on the column's face (x from
        // 95 to 115, the beam cut there), 120 wide, from 2 x 1.5 x (20 + 2) = 66 over the beam
        // (3186) to 20 under the haunch (2880 - 240 - 20 = 2620); the haunch 240 long from the
        // plate (x from 115 to 355); the top gusset 66 x 66 on the top flange (x 115 to 181, z
        // 3120 to 3186); on the plate's mid plane (x 105), a quarter of the width off the web (y
        // -/+ 30), the bolts: BoltTop 33 over the top flange (3153), BoltMidTop 33 under it
        // (3120 - 9.8 - 33 = 3077.2), BoltBottom at the haunch's flange (3000 - 115.1 - 240).
        [Fact]
        public void HaunchedEndPlateIsBoltedAtTheBeamsFlanges()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(95, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionHaunch { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { 0, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
            }
            Assert.Equal(new[] { (95d, 115d), (2620d, 3186d) }, Box(joint.EndPlate));
            Assert.Equal(new[] { (115d, 355d), (2640d, 2880d) }, Box(joint.GussetTriangle));
            Assert.Equal(new[] { (115d, 181d), (3120d, 3186d) }, Box(joint.GussetTop));
            Assert.Single(joint.Cuts);
            (double, double, double)[] Points(ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltLinear bolts) => bolts.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (105d, -30d, 3153d), (105d, 30d, 3153d) }, Points(joint.BoltTop));
            Assert.Equal(new[] { (105d, -30d, 3077.2), (105d, 30d, 3077.2) }, Points(joint.BoltMidTop));
            Assert.Equal(new[] { (105d, -30d, 2644.9), (105d, 30d, 2644.9) }, Points(joint.BoltBottom));
        }

        // An IPE240 beam (120 wide, flanges 9.8) from the axis of a HEA200 column (190 deep, web
        // 6.5) by ConnectionEndPlate1: the end plate 20 thick, 120 wide, 240 + 2 x 20 = 280 long on
        // the column's face (x 95 to 115), the beam cut there; 4 M20 on its mid plane (x 105), 30
        // off the web, (240 - 9.8) / 2 = 115.1 off the axis; 3 welds of the beam to it; a web plate
        // each side of the column's web (6.5 / 2 = 3.25 off), each with 2 stiffeners.
        [Fact]
        public void BeamColumnEndPlateStandsOnTheColumnFace()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionEndPlate1 { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            Assert.Equal("PL20x120x280", joint.EndPlate.GetSectionString());
            var c = joint.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal((95d, 115d), (System.Math.Round(c.Min(p => p.X), 3), System.Math.Round(c.Max(p => p.X), 3)));
            Assert.Equal(new[] { (105d, -30d, 2884.9), (105d, -30d, 3115.1), (105d, 30d, 2884.9), (105d, 30d, 3115.1) }, joint.BoltEndPlate.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.Equal((3, 1, 4, 2), (joint.Welds.Length, joint.Cuts.Length, joint.Stiffeners.Length, joint.WebPlates.Length));
            Assert.Single(beam.Cuts);
        }

        // The same beam by ConnectionAlın1 (its first parts: bolts, end plate, cut, three welds,
        // four stiffeners): the end plate of its own sizes, 2 x 190 + 2 x 6.5 = 393 long along the
        // column (z 3000 -/+ 196.5) and 3 x 9.8 = 29.4 thick (x 95 to 124.4), 4 bolts; the column's
        // stiffeners at the beam's flanges, as thick: z 3120 - 9.8 = 3110.2 to 3120 and 2880 to
        // 2889.8, from the web's face (3.25) to the flange's edge (100), two each side; of its
        // defaults' plate sizes, 6.5 thick (the column's web), out (120 - 6.5) / 2 = 56.75 left
        // (to 60) and 1.5 times that, 85.125, right (to 88.375).
        [Fact]
        public void EndPlateAlın1StiffensTheColumnAtTheBeamFlanges()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAlın1 { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            Assert.Equal(("PL29.4x120x393", 4, 3, 1), (joint.EndPlate.GetSectionString(), joint.BoltEndPlate.AllBolts.Count, joint.Welds.Length, joint.Cuts.Length));
            (double, double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return (System.Math.Round(c.Min(p => System.Math.Abs(p.Y)), 3), System.Math.Round(c.Max(p => System.Math.Abs(p.Y)), 3), System.Math.Round(c.Min(p => p.Z), 3), System.Math.Round(c.Max(p => p.Z), 3));
            }
            var plate = joint.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal((95d, 124.4, 2803.5, 3196.5), (System.Math.Round(plate.Min(p => p.X), 3), System.Math.Round(plate.Max(p => p.X), 3), System.Math.Round(plate.Min(p => p.Z), 3), System.Math.Round(plate.Max(p => p.Z), 3)));
            var stiffeners = new[] { joint.StiffnerTopleft, joint.StiffnerTopRight, joint.StiffnerBottomleft, joint.StiffnerBottomRight };
            Assert.Equal(new[] { (3.25, 100d, 2880d, 2889.8), (3.25, 100d, 2880d, 2889.8), (3.25, 100d, 3110.2, 3120d), (3.25, 100d, 3110.2, 3120d) }, stiffeners.Select(Box).OrderBy(b => b));
            joint.SetDefaults();
            foreach (var stiffener in stiffeners)
                stiffener.Create();
            Assert.Equal(new[] { (3.25, 60d, 3111.85, 3118.35), (3.25, 88.375, 3111.85, 3118.35), (3.25, 60d, 2881.65, 2888.15), (3.25, 88.375, 2881.65, 2888.15) }, stiffeners.Select(Box));
        }

        // The same beam by ConnectionAlın2, the end plate reaching 2 x 1.5 x (20 + 2) = 66 over and
        // under the beam (240 + 2 x 66 = 372 long, z 2814 to 3186), ribs 66 x 66 on it over the top
        // flange (z 3120 to 3186) and under the bottom one, x 115 to 181; bolts docked at each flange
        // on the plate's mid plane (x 105): 120 + 33 = 153 outside, 120 - 9.8 - 33 = 77.2 inside.
        [Fact]
        public void EndPlateAlın2ReachesOverAndUnderTheBeam()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAlın2 { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            (double, double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return (System.Math.Round(c.Min(p => p.X), 3), System.Math.Round(c.Max(p => p.X), 3), System.Math.Round(c.Min(p => p.Z), 3), System.Math.Round(c.Max(p => p.Z), 3));
            }
            Assert.Equal((95d, 115d, 2814d, 3186d), Box(joint.EndPlate));
            Assert.Equal((115d, 181d, 3120d, 3186d), Box(joint.GussetTop));
            Assert.Equal((115d, 181d, 2814d, 2880d), Box(joint.GussetBottom));
            Assert.Equal(new[] { 3153, 3077.2, 2847, 2922.8 }, new[] { joint.BoltEndPlateTop, joint.BoltEndPlateTopCenter, joint.BoltEndPlateBottom, joint.BoltEndPlateBottomCenter }.Select(g => System.Math.Round(g.AllBolts.Select(b => b.Point.Z).Distinct().Single(), 3)));
            Assert.All(joint.Bolts.SelectMany(g => g.Calculate3dBoltPositions()), p => Assert.Equal(105, p.X, 6));
            Assert.Equal((7, 1, 4, 2), (joint.Welds.Length, joint.Cuts.Length, joint.Stiffeners.Length, joint.WebPlates.Length));
        }

        // An IPE240 beam (120 wide) along y from the axis of a HEA200 column (web 6.5) to its
        // web: ConnectionWeakDirAlınWelded's end plate (20 thick, 280 long) on the web's face, y
        // 6.5 / 2 = 3.25 to 23.25, the beam cut there, 3 welds to the beam and 1 to the column;
        // ConnectionWeakDirAlın1's main plate there, welded to the column, its end plate on it
        // (y 23.25 to 43.25, the beam cut at 43.25), the 4 bolts on the end plate's mid plane
        // (33.25).
        [Fact]
        public void WeakAxisEndPlatesStandOnTheColumnWeb()
        {
            (double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return (System.Math.Round(c.Min(p => p.Y), 3), System.Math.Round(c.Max(p => p.Y), 3), System.Math.Round(c.Max(p => p.Z) - c.Min(p => p.Z), 3));
            }
            T Joint<T>(out Frame beam) where T : ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionBeamToColumnMidBase, new()
            {
                var structure = new Structure(false, true);
                var steel = new FrameSteelMaterial("S235");
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
                beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(0, 6000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
                structure.AddElements(new StructureBaseElement[] { column, beam });
                var joint = new T { Structure = structure, ParentColumn = column, ParentBeams = new[] { beam } };
                joint.SetParts();
                return joint;
            }
            double CutAt(Frame beam) => System.Math.Round(Assert.Single(beam.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Distance(new Vector3d(0, 0, 0)), 3);
            var welded = Joint<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionWeakDirAlınWelded>(out var beam1);
            Assert.Equal((3.25, 23.25, 280d), Box(welded.EndPlate));
            Assert.Equal((4, 23.25), (welded.Welds.Length, System.Math.Abs(CutAt(beam1))));
            var bolted = Joint<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionWeakDirAlın1>(out var beam2);
            Assert.Equal(((3.25, 23.25, 280d), (23.25, 43.25, 280d)), (Box(bolted.EndPlateMain), Box(bolted.EndPlate)));
            Assert.Equal(4, bolted.BoltEndPlate.AllBolts.Count);
            Assert.All(bolted.BoltEndPlate.AllBolts, b => Assert.Equal(33.25, b.Point.Y, 6));
            Assert.Equal(43.25, System.Math.Abs(CutAt(beam2)));
            // ConnectionWeakDirEndPlate1 and ConnectionWeakDirEndPlateWelded lay the same plates,
            // and on their end plate's face (y 43.25, welded 23.25) ConnectionShear's: 100 along
            // the beam, a web shear plate 200 high and plates 15 thick over and under the beam.
            var endplate = Joint<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionWeakDirEndPlate1>(out _);
            var weldedplate = Joint<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionWeakDirEndPlateWelded>(out _);
            Assert.Equal(((23.25, 43.25, 280d), (3.25, 23.25, 280d)), (Box(endplate.EndPlate), Box(weldedplate.EndPlate)));
            (double, double, double)[] Plates(ZENTEZO.Structures.Connections.DetailBase joint) => joint.Parts.Where(p => p is ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates.PartShearPlate || p is ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates.PartShearPlateFullDepth).Select(Box).ToArray();
            Assert.Equal(new[] { (43.25, 143.25, 200d), (43.25, 143.25, 15d), (43.25, 143.25, 15d) }, Plates(endplate));
            Assert.Equal(new[] { (23.25, 123.25, 200d), (23.25, 123.25, 15d), (23.25, 123.25, 15d) }, Plates(weldedplate));
        }

        // ConnectionShear: an IPE240 beam (web 6.2, 120 wide) from the axis of a HEA200 column
        // (face x = 95): plates of the shear joint's 100 x 15 from the face (x 95 to 195), each
        // side of the web (y 3.1 to 18.1, 200 high: z 2900 to 3100) and over and under the beam
        // (z 3120 to 3135, 2865 to 2880, 120 wide), each welded to the column, bolted in 3 groups;
        // the beam cut 20 off the face (x 115).
        [Fact]
        public void ShearPlatesHoldTheBeamWebAndFlanges()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionShear { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            (double, double, double, double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return (System.Math.Round(c.Min(p => p.X), 3), System.Math.Round(c.Max(p => p.X), 3), System.Math.Round(c.Min(p => p.Y), 3), System.Math.Round(c.Max(p => p.Y), 3), System.Math.Round(c.Min(p => p.Z), 3), System.Math.Round(c.Max(p => p.Z), 3));
            }
            Assert.Equal(new[] { (95d, 195d, -18.1, -3.1, 2900d, 3100d), (95d, 195d, 3.1, 18.1, 2900d, 3100d) }, new[] { joint.LeftShear, joint.RightShear }.Select(Box).OrderBy(b => b));
            Assert.Equal(((95d, 195d, -60d, 60d, 3120d, 3135d), (95d, 195d, -60d, 60d, 2865d, 2880d)), (Box(joint.TopShear), Box(joint.BottomShear)));
            Assert.Equal((3, 4, 1), (joint.Bolts.Length, joint.Welds.Length, joint.Cuts.Length));
            Assert.Equal(115, System.Math.Abs(Assert.Single(beam.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Distance(new Vector3d(0, 0, 0))), 6);
        }

        // The same beam along y, meeting the column's web (its face on the weak axis y = 6.5 / 2 =
        // 3.25): ConnectionShear's plates from the web's face, 100 along the beam (y 3.25 to
        // 103.25), each side of the beam's web (x 3.1 to 18.1) and over and under the beam (120
        // wide, between the column's flanges, x -60 to 60); the beam cut 20 off the face (23.25).
        [Fact]
        public void ShearPlatesOnTheColumnWebStartAtItsFace()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(0, 6000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionShear { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            (double, double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return (System.Math.Round(c.Min(p => p.X), 3), System.Math.Round(c.Max(p => p.X), 3), System.Math.Round(c.Min(p => p.Y), 3), System.Math.Round(c.Max(p => p.Y), 3));
            }
            Assert.Equal(new[] { (-18.1, -3.1, 3.25, 103.25), (3.1, 18.1, 3.25, 103.25) }, new[] { joint.LeftShear, joint.RightShear }.Select(Box).OrderBy(b => b));
            Assert.Equal(new[] { (-60d, 60d, 3.25, 103.25), (-60d, 60d, 3.25, 103.25) }, new[] { joint.TopShear, joint.BottomShear }.Select(Box));
            Assert.Equal(23.25, System.Math.Abs(Assert.Single(beam.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Distance(new Vector3d(0, 0, 0))), 6);
        }

        // An IPE240 beam (120 wide, web 6.2) rising from the axis of a HEA200 column (its face x =
        // 95) at 3 in 4 (along (0.8, 0, 0.6)): ConnectionShear's plates (100 along the beam) laid
        // along its slope, their sides on the face along the column: the web plates from x 95 to
        // 95 + 0.8 x 100 = 175; the flange plates (15 thick square to the flange) from 95 to 175 +
        // 0.6 x 15 = 184. ConnectionAlın2's ribs (66 x 66) against its 20 thick end plate (x 115),
        // from 115 to 115 + 0.8 x 66 = 167.8, over the top flange and under the bottom one.
        [Fact]
        public void PlatesOnASlopingBeamStandAlongTheColumnFace()
        {
            T Joint<T>() where T : ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionBeamToColumnMidBase, new()
            {
                var structure = new Structure(false, true);
                var steel = new FrameSteelMaterial("S235");
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 6000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
                var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 7500), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
                structure.AddElements(new StructureBaseElement[] { column, beam });
                var joint = new T { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
                joint.SetParts();
                return joint;
            }
            (double, double) X(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return (System.Math.Round(c.Min(p => p.X), 3), System.Math.Round(c.Max(p => p.X), 3));
            }
            var shear = Joint<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionShear>();
            Assert.Equal(new[] { (95d, 175d), (95d, 175d), (95d, 184d), (95d, 184d) }, new[] { shear.LeftShear, shear.RightShear, shear.TopShear, shear.BottomShear }.Select(X));
            var ribs = Joint<ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAlın2>();
            Assert.Equal(new[] { (115d, 167.8), (115d, 167.8) }, new[] { ribs.GussetTop, ribs.GussetBottom }.Select(X));
        }

        // A 6 m beam (w = 10 kN/m) from the face of a column held at its head, on a roller at its
        // far end, by the end plate joint: a moment joint holds the beam (a propped cantilever,
        // -wL²/8 at the column, through the stiff arm to the column's axis); where the joint's end release frees the bending, the beam is
        // simply supported (no moment at the column).
        [Theory]
        [InlineData(false, -10000 * 6 * 6 / 8.0)]
        [InlineData(true, 0)]
        public void ColumnBeamMomentJointHoldsTheBeam(bool released, double moment)
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235") { E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 77 };
            WideFlangeSection Section(float h, float tw, float tf, float b) => new WideFlangeSection(h, tw, tf, b) { ShearAreaY = 0, ShearAreaZ = 0 };
            var held = new ZENTEZO.FiniteElements.NodeRestraint(true, true, true, true, true, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), Section(190, 6.5f, 10, 200), steel) { Start_Restrain = held, End_Restrain = held };
            var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6095, 0, 3000), Section(240, 6.2f, 9.8f, 120), steel) { End_Restrain = new ZENTEZO.FiniteElements.NodeRestraint(false, true, true, true, false, false) };
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ConnectionColumnToBeam1 { Structure = structure };
            joint.CreateConnection(column, beam);
            if (released)
                joint.UserEndRelease = new ZENTEZO.FiniteElements.FrameEndRelease(false, false, false, false, true, true);
            structure.AddElements(joint);
            var dead = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("G") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Dead, ExternalCase = false };
            structure.LoadManager.Add(dead);
            beam.AddLoad(new ZENTEZO.FiniteElements.Loads.FrameLoads.YayılıLoadsFrame(dead, ZENTEZO.FiniteElements.Loads.FrameLoads.LoadType.Force, ZENTEZO.FiniteElements.Loads.YayılıLoadDirection.Gravity, ZENTEZO.FiniteElements.Loads.LoadAddType.User) { LoadValue1 = 10, LoadValue2 = 10, LoadDistance2 = 1 });

            var fe = structure.GetFiniteElementStructure();
            new ZENTEZO.FiniteElements.Solvers.Solver(fe).SolveLinearStatic(new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCase[] { dead }, out int? zeropivot);

            Assert.Null(zeropivot);
            Assert.Equal(moment, fe.FindFrame(beam.Start * 0.001, beam.End * 0.001).GetResult(dead).CalculateForceAtRelativeDistance(0)[4], 0);
        }

        // A HEA200 column (190 deep, web 6.5, flanges 10) with an IPE240 beam (flanges 9.8) on each
        // side at 3000: the multi-beam joint lays the column's web stiffeners for each beam, in line
        // with its flanges (mid planes 3000 +/- (240 - 9.8) / 2 = 3115.1 and 2884.9), of a new
        // rule's 10 thick and 70 out from the web: 2 x (6.5 / 2 + 70) = 146.5 across, 190 - 2 x 10
        // = 170 deep, z 3110.1 to 3120.1 and 2879.9 to 2889.9.
        [Fact]
        public void MultiBeamJointStiffensTheColumnWebAtEachBeam()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var left = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(-6000, 0, 3000), ipe240, steel);
            var right = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { column, left, right });
            var joint = new ConnectionColumnToBeamMulti1 { Structure = structure };
            joint.CreateConnection(column, left, right);
            Assert.Equal(4, joint.Parts.Length);
            Assert.Equal(new[] { 3110.1, 2879.9, 3110.1, 2879.9 }, joint.Parts.Select(p =>
            {
                var s = p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                Assert.Equal((-85d, 85d, -73.25d, 73.25d, 10d), (System.Math.Round(s.Min(q => q.X), 6), System.Math.Round(s.Max(q => q.X), 6), System.Math.Round(s.Min(q => q.Y), 6), System.Math.Round(s.Max(q => q.Y), 6), System.Math.Round(s.Max(q => q.Z) - s.Min(q => q.Z), 6)));
                return System.Math.Round(s.Min(q => q.Z), 6);
            }));
        }

        // The single plate haunch (and its welded sibling) made by CreateConnection, as the
        // auto-connection makes them: the rule's end plate, 10 thick, as wide as the column is
        // deep (190), covering the beam (240) and its 240 deep haunches under and over it (240 +
        // 2 x 240 = 720, z 2640 to 3360), on the column's face (x from 95 to 105); the bolted one
        // has the 2 x 2 bolt grid through it at the flanges, (240 - 9.8) / 2 = 115.1 off the axis.
        [Fact]
        public void JointsMakeTheirRulesPartsOnTheCreateConnectionPath()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ConnectionColumnToBeamHaunch { Structure = structure };
            joint.CreateConnection(column, beam);
            Assert.Equal("PL10x190x720", joint.EndPlate.GetSectionString());
            Assert.Contains(joint.EndPlate, joint.Parts);
            Assert.Equal(new[] { 2884.9, 2884.9, 3115.1, 3115.1 }, joint.BoltEndPlate.AllBolts.Select(b => System.Math.Round(b.Point.Z, 3)).OrderBy(z => z));
            var corners = joint.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal((95d, 105d), (System.Math.Round(corners.Min(p => p.X), 6), System.Math.Round(corners.Max(p => p.X), 6)));
            Assert.Equal((2640d, 3360d), (System.Math.Round(corners.Min(p => p.Z), 6), System.Math.Round(corners.Max(p => p.Z), 6)));
            // Its haunches, of the rule's fresh sizes: under the beam a gusset 20 thick, as high as
            // the beam is deep (240) at the end plate (x 105) and 240 / tan 45° = 240 long on the bottom
            // flange (z = 3000 - 120 = 2880), centred on the web (y from -10 to 10); along its
            // sloping edge a plate as wide as the flange (120) and 240 √2 = 339.4 long; over the
            // beam the same from the top flange up.
            var web = joint.GussetTriangle.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points)
                .Select(p => (System.Math.Round(p.X, 6), System.Math.Round(p.Y, 6), System.Math.Round(p.Z, 6))).Distinct().OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (105d, -10d, 2640d), (105d, -10d, 2880d), (105d, 10d, 2640d), (105d, 10d, 2880d), (345d, -10d, 2880d), (345d, 10d, 2880d) }, web);
            Assert.Equal("20x339.4113x120", joint.GussetTriangleBottomPlate.Size);
            Assert.Equal(3360d, System.Math.Round(joint.GussetTriangle_Top.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Max(p => p.Z), 6));

            var welded = new ConnectionColumnToBeamHaunchWelded2 { Structure = structure };
            welded.CreateConnection(column, beam);
            Assert.Equal("PL10x190x720", welded.EndPlate.GetSectionString());
            Assert.Empty(welded.Bolts);

            // The joint with the column end plate makes its column web stiffener from its rule too,
            // and, its fresh rule giving no plate sizes, the beam's and the column's plates of the
            // end plate's defaults (20 thick, the beam's width 120, its height 240 + 2 x 20), the
            // beam's plate bolted by the 2 x 2 grid; the column's plate welded to the column.
            var second = new ConnectionColumnToBeam2 { Structure = structure };
            second.CreateConnection(column, beam);
            // Its web stiffener at the beam's top flange, of a new rule's 10 thick and 70 out from
            // the web: across the web 2 x (6.5 / 2 + 70) = 146.5, between the flanges 190 - 2 x 10 = 170.
            var stiffener = Assert.IsType<ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.PartStiffener>(second.Parts[0]);
            var s = stiffener.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal((170d, 146.5d, 10d), (System.Math.Round(s.Max(p => p.X) - s.Min(p => p.X), 6), System.Math.Round(s.Max(p => p.Y) - s.Min(p => p.Y), 6), System.Math.Round(s.Max(p => p.Z) - s.Min(p => p.Z), 6)));
            Assert.Equal(new[] { "PL20x120x280", "PL20x120x280" }, new[] { second.BeamBottomPlate, second.ColumnEndPlate }.Select(p => p.GetSectionString()));
            Assert.Equal(4, second.BoltEndPlate.AllBolts.Count);
            Assert.Contains(second.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>(), w => w.MainPart == column && w.WeldedPart == second.ColumnEndPlate);
            // The column's plate stands on the column's face, the beam's on it (x from 115 to 135): x from 95 to 115; the rule
            // holds the plates' sizes.
            var x = second.ColumnEndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(p.X, 6)).ToArray();
            Assert.Equal((95d, 115d), (x.Min(), x.Max()));
            Assert.Equal((20d, 20d, 120d, 280d), (second.ConnectionRule.BeamEndPlateThickness, second.ConnectionRule.ColumnEndPlateThickness, second.ConnectionRule.EndPlateWidth, second.ConnectionRule.EndPlateHeight));

            // The welded end plate joint: its plate of the same defaults, welded to the beam and to
            // the column, and no bolts. Lying on the column's face (x 95, its mid-plane at 105,
            // z 3000 -/+ 140 on the column up to 3500), it is welded to it round its outline on
            // that side: 280 high and 120 wide, each twice.
            var third = new ConnectionColumnToBeam3 { Structure = structure };
            third.CreateConnection(column, beam);
            Assert.Same(third.EndPlate, Assert.Single(third.Parts));
            Assert.Equal("PL20x120x280", third.EndPlate.GetSectionString());
            Assert.Empty(third.Bolts);
            Assert.Equal(new object[] { beam, column }, third.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Select(w => w.MainPart).OrderBy(m => m == column));
            Assert.Equal(new[] { (120d, 95d, 95d), (120d, 95d, 95d), (280d, 95d, 95d), (280d, 95d, 95d) }, third.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Single(w => w.MainPart == column).WeldParts
                .Select(p => p.WeldSurface.Points).Select(p => (System.Math.Round(p[0].DistanceTo(p[1]), 3), System.Math.Round(p[0].X, 3), System.Math.Round(p[1].X, 3))).OrderBy(p => p));
        }
    }
}

namespace Tests
{
    public class ColumnSpliceTests
    {
        // Two HEA200 columns (190 deep, 200 wide) one on the other at 3000: the welded splice lays
        // its plate of the end plate's defaults (20 thick, 200 wide, 190 + 2 x 20 = 230 long) on
        // the lower column's top, from 3000 to 3020, welded to both columns.
        [Fact]
        public void WeldedColumnSpliceLaysItsPlateOnTheLowerColumn()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var lower = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var upper = new SteelColumn(new Vector3d(0, 0, 3000), new Vector3d(0, 0, 6000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            structure.AddElements(new StructureBaseElement[] { lower, upper });
            var splice = new ZENTEZO.Structures.Connections.ColumnSplices.ColumnSpliceWeldPlate { Structure = structure };
            splice.CreateConnection(lower, upper);
            Assert.Same(splice.EndPlate, Assert.Single(splice.Parts));
            Assert.Equal("PL20x200x230", splice.EndPlate.GetSectionString());
            var z = splice.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(p.Z, 6)).ToArray();
            Assert.Equal((3000d, 3020d), (z.Min(), z.Max()));
            Assert.Equal(new object[] { lower, upper }, splice.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Select(w => w.MainPart));
        }

        static (double, double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate)
        {
            var p = plate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            return (System.Math.Round(p.Min(c => c.X), 1), System.Math.Round(p.Max(c => c.X), 1), System.Math.Round(p.Min(c => c.Z), 1), System.Math.Round(p.Max(c => c.Z), 1));
        }

        // The same two HEA200 columns auto-connected: the default splice (ColumnSplice1) lays four
        // plates 20 thick across the joint at 3000. Flange bolts (M16, hole 18), two rows a side
        // 40 in from a plate end and 50 apart, 1.5 x 18 = 27 off the joint: the flange plates
        // 2 x (40 + 50 + 27) = 234 long (over the section's 190), the top one 200 wide on the
        // flange's face (x 95 to 115, z 3000 -/+ 117). Each flange group on both flange plates,
        // the first's 125 in from the plate's right edge (100 - 125 = -25 off its middle), the
        // second's mirrored (200 - 125 = 75 in, +25): either side of the web, 2 x 2 = 4 a group.
        // Web (M14, hole 16, pitch 2.4 x 16 = 38.4): both web plates 190 + 2 x 20 =
        // 230 long, bolted through both: rows 40 in from each end (75 off the joint) and 36.6 off
        // it (the next, 1.8 past it, dropped), as many above as below: 4 + 2 + 2 = 8.
        // Grips: flange 20 + 10 (+ 25) gives the 55 bolt, web 20 + 6.5 + 20 (+ 25) the 75.
        // The user's 25 thick top plate stays through a smart copy's rebuild: 25 + 10 + 25 = 60.
        [Fact]
        public void AutoConnectedColumnSpliceLaysPlatesAndBolts()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var lower = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var upper = new SteelColumn(new Vector3d(0, 0, 3000), new Vector3d(0, 0, 6000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            structure.AddElements(new StructureBaseElement[] { lower, upper });
            var creater = new ZENTEZO.Structures.AutoConnections.ColumnConnectionCreater();
            creater.CreateDetails(structure, new object[] { lower, upper }, true, false);
            var splice = Assert.IsType<ZENTEZO.Structures.Connections.ColumnSplices.ColumnSplice1>(Assert.Single(creater.Details));
            Assert.Equal(4, splice.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates.SplicePlate>().Count());
            Assert.Equal((20f, 200d, 234d), (splice.PlateTop.Thickness, splice.PlateTop.Width, splice.PlateTop.Height));
            Assert.Equal((95d, 115d, 2883d, 3117d), Box(splice.PlateTop));
            Assert.Equal(new[] { 4, 4, 4, 4, 2, 2 }, splice.Bolt.Select(b => b.AllBolts.Count));
            Assert.Equal(new[] { (-25d, 3027d), (-25d, 3077d), (25d, 3027d), (25d, 3077d) }, splice.BoltTop1.AllBolts.Concat(splice.BoltTop2.AllBolts).Where(b => b.Point.X > 0).Select(b => (System.Math.Round(b.Point.Y, 1), System.Math.Round(b.Point.Z, 1))).OrderBy(p => p));
            Assert.Equal((55f, 75f), (splice.BoltTop1.AllBolts[0].Length, splice.BoltWeb1.AllBolts[0].Length));
            Assert.Equal(new[] { 3075d, 3036.6, 2925d, 2963.4 }, splice.BoltWeb1.AllBolts.Concat(splice.BoltWeb2.AllBolts).Select(b => System.Math.Round(b.Point.Z, 1)));
            splice.PlateTop.Thickness = 25;
            new ZENTEZO.Structures.Tools.CopyOperations.ConnectionIntelligentCopy(new ZENTEZO.Structures.Connections.DetailBase[] { splice }).Calculate(structure);
            Assert.Equal((25f, 60f), (splice.PlateTop.Thickness, splice.BoltTop1.AllBolts[0].Length));
        }

        // Two IPE240 beams (240 deep, web 6.2, flanges 9.8 x 120) in line spliced at x = 2000
        // (BeamSplice1): plates 10 thick, 240 + 2 x 6.2 = 252.4 long across the joint (1873.8 to
        // 2126.2); the top one 120 wide on the top flange (z 3120 to 3130). Each side's bolts (M20,
        // edge 35): on a flange plate 2 x 2, rows 35 in from its end and 120 - 2 x 35 = 50 apart (41.2
        // off the joint, over 1.5 x 22); on the web plates (240 - 2 x 9.8 = 220.4 wide) two lines
        // 150.4 apart and one row (the second would cross the joint): 4 x 4 + 2 x 2 = 20.
        [Fact]
        public void BeamSpliceLaysFlangeAndWebPlatesWithBolts()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { beam1, beam2 });
            var splice = new ZENTEZO.Structures.Connections.BeamSplices.BeamSplice1 { Structure = structure };
            splice.CreateConnection(beam1, beam2);
            Assert.Equal(4, splice.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates.SplicePlate>().Count());
            Assert.Equal((1873.8, 2126.2, 3120d, 3130d), Box(splice.PlateTop));
            var groups = new[] { splice.BoltTop1, splice.BoltTop2, splice.BoltBottom1, splice.BoltBottom2, splice.BoltWeb1, splice.BoltWeb2 };
            Assert.Equal(new[] { 4, 4, 4, 4, 2, 2 }, groups.Select(b => b.AllBolts.Count));
            Assert.Equal(new[] { 2041.2, 2091.2 }, splice.BoltTop1.AllBolts.Select(b => System.Math.Round(b.Point.X, 1)).Distinct().OrderBy(x => x));
        }

        // The same beams with BeamSplice2: Splice 1's four plates (the top one 1873.8 to 2126.2,
        // z 3120 to 3130), no bolts, each plate welded to both beams: 4 x 2 = 8 welds.
        [Fact]
        public void BeamSplice2WeldsItsFourPlatesToBothBeams()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { beam1, beam2 });
            var splice = new ZENTEZO.Structures.Connections.BeamSplices.BeamSplice2 { Structure = structure };
            splice.CreateConnection(beam1, beam2);
            Assert.Equal((1873.8, 2126.2, 3120d, 3130d), Box(splice.PlateTop));
            Assert.Empty(splice.GetAllElements().OfType<BoltConnector>());
            Assert.Equal(8, splice.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Count(w => (w.MainPart == beam1 || w.MainPart == beam2) && w.WeldedPart is ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates.SplicePlate));
        }

        // The same beams with two bolted end plates (BeamBeamSpliceEndPlateBolt), 20 thick, 240 +
        // 20 + 20 = 280 long (z 3000 -/+ 140): each on its own beam's side, face to face at the
        // joint (the first beam's 1980 to 2000, the
        // second's 2000 to 2020), each beam cut at its plate's outer face (1980, 2020); the bolts
        // on the second beam's plate's mid plane (2010), through both: 20 + 20 + 25 = 65 long. Made
        // 25 thick by the user, the first
        // beam's plate keeps it through a rebuild: 2000 - 25 = 1975. The welded one
        // (BeamBeamSpliceEndPlateWeld) lays its one plate, PL 20 x 120 x 280, on the first beam's
        // side.
        [Fact]
        public void BeamSpliceEndPlatesStandFaceToFaceAtTheJoint()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { beam1, beam2 });
            var splice = new ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBolt { Structure = structure };
            splice.CreateConnection(beam1, beam2);
            Assert.Equal((1980d, 2000d, 2860d, 3140d), Box(splice.EndPlate2));
            Assert.Equal((2000d, 2020d, 2860d, 3140d), Box(splice.EndPlate1));
            Assert.Equal(new[] { 1980d, 2020d }, new[] { beam1, beam2 }.Select(b => System.Math.Round(Assert.Single(b.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Origin.X, 6)));
            Assert.All(splice.Bolt.AllBolts, b => Assert.Equal((2010, 65f), (System.Math.Round(b.Point.X, 6), b.Length)));
            splice.EndPlate2.Thickness = 25;
            splice.UpdateConnection();
            Assert.Equal((1975d, 2000d), (Box(splice.EndPlate2).Item1, Box(splice.EndPlate2).Item2));
            var welded = new ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateWeld { Structure = structure };
            welded.CreateConnection(beam1, beam2);
            Assert.Equal(("PL20x120x280", 1980d, 2000d), (welded.EndPlate.GetSectionString(), Box(welded.EndPlate).Item1, Box(welded.EndPlate).Item2));
        }

        // The gusset splice on the same beams: its four plates, two on each end plate, each of
        // its end plate's outline and thickness (PL 20 x 120 x 280): 120 x 280 x 20 mm3 x 7850
        // kg/m3 = 5.2752 kg a plate, 21.1008 kg the four. The pipe splice on two 100 radius pipes:
        // a plate on each round end plate (36 sides, R 100 + 2 x 1.5 x 22 = 166, 20 thick):
        // 18 x 166² x sin 10° = 86130.9 mm2, 13.5225 kg a plate, 27.0451 kg the two.
        [Fact]
        public void SpliceGussetAndPipeSplicePlatesHaveTheirBodyAndWeight()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var pipe1 = new SteelBeam(new Vector3d(0, 5000, 3000), new Vector3d(2000, 5000, 3000), new CirclePipeSection(100, 8), steel);
            var pipe2 = new SteelBeam(new Vector3d(2000, 5000, 3000), new Vector3d(4000, 5000, 3000), new CirclePipeSection(100, 8), steel);
            structure.AddElements(new StructureBaseElement[] { beam1, beam2, pipe1, pipe2 });
            var splice = new ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltGusset { Structure = structure };
            splice.CreateConnection(beam1, beam2);
            var gusset = Assert.IsType<ZENTEZO.Structures.Connections.BeamSplices.SpliceGusset>(splice.SpliceGussetPart);
            Assert.All(gusset.Plates, p => Assert.Equal((20f, 120 * 280d, 5.2752), (p.Thickness, p.GetArea(), System.Math.Round(p.GetWeight(), 4))));
            Assert.Equal((4, 21.1008), (gusset.GetTechDrawingSolid(null).Length, System.Math.Round(gusset.GetWeight(), 4)));
            var pipesplice = new ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltPipe { Structure = structure };
            pipesplice.CreateConnection(pipe1, pipe2);
            var pipe = Assert.IsType<ZENTEZO.Structures.Connections.BeamSplices.PipeSplice>(pipesplice.SpliceGussetPart);
            Assert.All(pipe.Plates, p => Assert.Equal((20f, 86130.9, 13.5225), (p.Thickness, System.Math.Round(p.GetArea(), 1), System.Math.Round(p.GetWeight(), 4))));
            Assert.Equal((2, 27.0451), (pipe.GetTechDrawingSolid(null).Length, System.Math.Round(pipe.GetWeight(), 4)));
            // each round end plate welded to its own pipe
            Assert.Equal(new object[] { pipe2, pipe1 }, pipesplice.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Where(w => w.WeldedPart == pipesplice.EndPlate1 || w.WeldedPart == pipesplice.EndPlate2).Select(w => w.MainPart));
        }

        // The welded gusset splice (BeamBeamSpliceWeld) on the same beams: its four plates across
        // the joint as BeamSplice2's, 10 thick, 252.4 long (1873.8 to 2126.2): on the flanges 120
        // wide (z 3120 to 3130 and 2870 to 2880), 252.4 x 120 x 10 mm3 x 7850 kg/m3 = 2.3776 kg;
        // on the web's faces (y 3.1 to 13.1) 220.4 wide, 4.3669 kg; 13.489 kg in all; each plate
        // welded to both beams: 8 welds.
        [Fact]
        public void WeldedGussetSpliceLaysItsFourPlatesAcrossTheJoint()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { beam1, beam2 });
            var splice = new ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceWeld { Structure = structure };
            splice.CreateConnection(beam1, beam2);
            var plates = Assert.IsType<ZENTEZO.Structures.Connections.BeamSplices.SpliceGusset>(splice.SpliceGussetPart).Plates;
            Assert.Equal(new[] { (1873.8, 2126.2, 3120d, 3130d), (1873.8, 2126.2, 2870d, 2880d), (1873.8, 2126.2, 2889.8, 3110.2), (1873.8, 2126.2, 2889.8, 3110.2) }, plates.Select(Box));
            Assert.Equal((3.1, 13.1), (System.Math.Round(plates[2].GetTechDrawingSolid(null).Single().Faces.SelectMany(f => f.Bound.Points).Min(c => c.Y), 1), System.Math.Round(plates[2].GetTechDrawingSolid(null).Single().Faces.SelectMany(f => f.Bound.Points).Max(c => c.Y), 1)));
            Assert.Equal(new[] { 2.3776, 2.3776, 4.3669, 4.3669, 13.489 }, plates.Concat(new[] { splice.SpliceGussetPart }).Select(p => System.Math.Round(p.GetWeight(), 4)));
            Assert.Equal(8, splice.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Count(w => (w.MainPart == beam1 || w.MainPart == beam2) && plates.Contains(w.WeldedPart)));
        }
    }
}

namespace Tests
{
    public class ColumnBaseConnectionTests
    {
        static (double, double, double, double, double, double) Box(ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate)
        {
            var p = plate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            return (System.Math.Round(p.Min(c => c.X), 3), System.Math.Round(p.Max(c => c.X), 3), System.Math.Round(p.Min(c => c.Y), 3), System.Math.Round(p.Max(c => c.Y), 3), System.Math.Round(p.Min(c => c.Z), 3), System.Math.Round(p.Max(c => c.Z), 3));
        }

        // The wide-flange base with stiffeners (ConnectionCF2) on an HEA200 column (190 deep, 200
        // wide, web 6.5, in mm): twelve docks, each stiffener 6.5 + 6 (weld leg) = 12.5 thick; the
        // top one beyond the flange 0.15 x 200 = 30 out from 95 and 0.2 x 200 = 40 high, the left
        // ones beyond the flange tips 40 out from 100 and 30 high, all from the plate's top (z 0).
        // Hiding the top centre one leaves eleven, and the bottom left one too ten.
        [Fact]
        public void WideFlangeBaseStiffenersStandAtTheirShownDocks()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var joint = new ConnectionCF2 { Structure = structure };
            joint.SetDefaults();
            joint.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            Assert.Equal(12, joint.Stiffeners.Length);
            Assert.All(joint.Stiffeners, s => Assert.Contains(s, joint.Parts));
            Assert.Equal((95d, 125d, -6.25, 6.25, 0d, 40d), Box(joint.Stiffeners[0]));
            // left top: flush with the flange's outer face (95 - 12.5 = 82.5 to 95), on the
            // section's width axis (global -y here)
            Assert.Equal((82.5, 95d, -140d, -100d, 0d, 30d), Box(joint.Stiffeners[7]));
            // bottom left: beyond the other flange (-95 - 30 = -125 to -95), flush with the same
            // flange tip as the top left one (-100 + 12.5 = -87.5)
            Assert.Equal((-125d, -95d, -100d, -87.5, 0d, 40d), Box(joint.Stiffeners[4]));
            // the builders size the top and bottom ones from the cut's width, 200: 0.15 x 200 = 30
            // out, 0.2 x 200 = 40 high; the corner one 200 / 2 + 100 = 200 off the axis, turned -45°
            var built = joint.GetTopBottomGussets()[0];
            Assert.Equal((12.5, 30d, 40d, -200d, -45f), (built.Thickness, System.Math.Round(built.B, 3), System.Math.Round(built.H, 3), built.CordinatesWRTColumn.X, built.Dock.RotationZ));
            (joint.TopCenterVisible, joint.BottomLeftVisible) = (false, false);
            joint.UpdateConnection();
            Assert.Equal(10, joint.Stiffeners.Length);
            Assert.DoesNotContain(joint.Stiffeners, s => s.Dock == joint.TopFrontBack || s.Dock == joint.BottomLeftFrontBack);
        }

        // The box base (ConnectionCFKutu) with its defaults under an SHS 200x10 column from the
        // origin to top, on a 500 high concrete block.
        static ConnectionCFKutu BoxBase(Vector3d top)
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), top, new RectanglePipeSection(200, 200, 10, 0, 0), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var joint = new ConnectionCFKutu { Structure = structure };
            joint.SetDefaults();
            joint.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            return joint;
        }

        // The box base (ConnectionCFKutu) on an SHS 200x10 column with its default M20 anchors
        // (edge distance 1.5 x 22 = 33, plate edge 2 x 33 = 66 beyond the tube): two stiffeners
        // on each side, as thick as the wall and the weld's leg (10 + 6 = 16), in line with the
        // walls (y from 84 to 100 and -100 to -84 on the +x side), 66 out from 100 and 66 high;
        // on each pair a chair plate 20 thick, 66 by 200, from z = 66 to 86.
        [Fact]
        public void BoxBaseStiffenersCarryTheirTopPlates()
        {
            var joint = BoxBase(new Vector3d(0, 0, 3000));
            var stiffeners = joint.GetTopBottomGussets().Concat(joint.GetLeftRightGussets()).Select(Box).ToArray();
            var tops = joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.InnerGeneralPlate>().Select(Box).ToArray();
            Assert.Equal(8, stiffeners.Length);
            Assert.Equal(new[] { (100d, 166d, -100d, -84d, 0d, 66d), (100d, 166d, 84d, 100d, 0d, 66d) }, stiffeners.Take(2));
            Assert.Equal(4, tops.Length);
            Assert.Equal((100d, 166d, -100d, 100d, 66d, 86d), tops[0]);
        }

        // The cross base (ConnectionCFHac) on an HEA200 column (web 6.5, 200 wide, in mm), its
        // side plates made 120 high: 0.8 x 6 (weld leg) = 4.8 thick, square to the web through the
        // axis (x from -2.4 to 2.4), from the web's faces (6.5 / 2 = 3.25 off the axis) out to the
        // flange tips (200 / 2 = 100), on the base plate's top (z from 0 to 120).
        [Fact]
        public void CrossBaseSidePlatesStandOnBothFacesOfTheWeb()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var joint = new ConnectionCFHac { Structure = structure, HSidePlate = 120 };
            joint.SetDefaults();
            joint.CreateConnection(column, new CuboidConcreteElement { Height = 500 });
            Assert.All(joint.SidePlates, s => Assert.Contains(s, joint.Parts));
            Assert.Equal(new[] { (-2.4, 2.4, -100d, -3.25, 0d, 120d), (-2.4, 2.4, 3.25, 100d, 0d, 120d) }, joint.SidePlates.Select(Box).OrderBy(b => b.Item3));
        }

        // Its two inner gussets (the same base) are among its parts, plumb on the base plate's
        // top against the web's faces (6.5 / 2 = 3.25 off the axis), 3 x 6 (weld leg) = 18 thick
        // (y 3.25 to 21.25, one each side), each between the middle side plate (4.8 thick: x
        // 4.8 / 2 = 2.4 off the axis) and a flange (190 / 2 - 10 = 85), on either side of the
        // side plate, a third of the base plate's 50.5 high (16.833).
        [Fact]
        public void CrossBaseInnerGussetsStandOnTheWebsFaces()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var joint = new ConnectionCFHac { Structure = structure };
            joint.SetDefaults();
            joint.CreateConnection(column, new CuboidConcreteElement { Height = 500 });
            Assert.All(joint.GussetPlates, g => Assert.Contains(g, joint.Parts));
            Assert.Equal(new[] { (2.4, 85d, -21.25, -3.25, 0d, 16.833), (-85d, -2.4, 3.25, 21.25, 0d, 16.833) }, joint.GussetPlates.Select(Box).OrderBy(b => b.Item3));
        }

        // The second box base (ConnectionCFBox) on an SHS 200x10 column, given its shear frame
        // (in mm; the base's X axis is global x, its Y the section's width axis, global -y): four
        // gussets on the plate's top (z 0 to 10 + 6 = 16), the first two 0.8 x 12 = 9.6 square,
        // centred 20 + 6 / sqrt 2 = 24.243 along X and 40 + 200 / 2 + 4.243 = 144.243 off the
        // axis along Y, one each way; the other two 40 square, 20 + 40 = 60 off along X, one each
        // way, and 40 along -Y.
        [Fact]
        public void SecondBoxBaseLaysItsFourGussetsOnThePlate()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectanglePipeSection(200, 200, 10, 0, 0), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var joint = new ConnectionCFBox { Structure = structure, ShearFrame = new ZENTEZO.Structures.Connections.ConnectionParts.Others.FoundationShearFrame(null) };
            joint.SetDefaults();
            joint.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            Assert.All(joint.GussetPlates, g => Assert.Contains(g, joint.Parts));
            Assert.Equal(new[] { (19.443, 29.043, -149.043, -139.443, 0d, 16d), (19.443, 29.043, 139.443, 149.043, 0d, 16d), (40d, 80d, 20d, 60d, 0d, 16d), (-80d, -40d, 20d, 60d, 0d, 16d) }, joint.GussetPlates.Select(Box));
            // Its shear frame copied on its own (CreateCopy) is a shear frame of the same L and offsets.
            var copy = Assert.IsType<ZENTEZO.Structures.Connections.ConnectionParts.Others.FoundationShearFrame>(joint.ShearFrame.CreateCopy());
            Assert.Equal((joint.ShearFrame.L, joint.ShearFrame.OfsetX, joint.ShearFrame.OfsetY), (copy.L, copy.OfsetX, copy.OfsetY));
        }

        // The box base under an SHS 200x10 column leaning 1000 in 3000 (in mm) lies level: the
        // level cut across the tube is 200 / cos(lean) = 200 x sqrt(1000² + 3000²) / 3000 =
        // 210.819 along the lean (its section's height axis, global -x here), so the plate is
        // 210.819 + 4 x 33 = 342.819 by 200 + 4 x 33 = 332, z from -20 to 0; the stiffeners stand
        // plumb from the level face (105.409 off the axis) 66 out to the plate's edge (171.409)
        // and 66 high; the column is cut level at the plate's top.
        [Fact]
        public void LeaningBoxColumnBaseLiesLevel()
        {
            var joint = BoxBase(new Vector3d(1000, 0, 3000));
            Assert.Equal((-171.409, 171.409, -166d, 166d, -20d, 0d), Box(joint.BasePlate));
            Assert.Equal(new[] { (-171.409, -105.409, 84d, 100d, 0d, 66d), (-171.409, -105.409, -100d, -84d, 0d, 66d) }, joint.GetTopBottomGussets().Take(2).Select(Box));
            Assert.Equal(0, System.Math.Round(joint.Columns[0].GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true }).Faces.SelectMany(f => f.Bound.Points).Min(p => p.Z), 3));
        }

        // The circular base's anchors on an HEA200 column, given R 100 and their first ray at 45°:
        // four anchors 100 x cos 45° = 70.711 off the axis both ways, in the 20 thick plate's mid
        // plane (z = -10); they keep their settings when the base is built again.
        [Fact]
        public void CircularBaseAnchorsStandInItsPlate()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            var joint = new ConnectionCFCircle { Structure = structure };
            joint.CreateConnection(column, new CuboidConcreteElement { Height = 500 });
            (joint.Anchor.R, joint.Anchor.StartOfsetStep) = (100, 45);
            joint.UpdateConnection();
            Assert.Equal(new[] { (-70.711, -70.711, -10d), (-70.711, 70.711, -10d), (70.711, -70.711, -10d), (70.711, 70.711, -10d) },
                joint.Anchor.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
        }

        // A square tube column (200 x 200 x 10, in mm) leaning 1000 in 3000 on the circular base:
        // its end square to its axis dips 100 x 1000 / sqrt(1000² + 3000²) = 31.623 below its foot;
        // the base plate lies level under the foot (20 thick, z from -20 to 0) and the column's end
        // cut at the plate's top face leaves nothing of the column below z = 0.
        [Fact]
        public void LeaningColumnIsCutLevelOnItsBasePlate()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(1000, 0, 3000), new RectanglePipeSection(200, 200, 10, 0, 0), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            double Bottom() => System.Math.Round(column.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true }).Faces.SelectMany(f => f.Bound.Points).Min(p => p.Z), 3);
            Assert.Equal(-31.623, Bottom());
            var joint = new ConnectionCFCircle { Structure = structure };
            joint.CreateConnection(column, new CuboidConcreteElement { Height = 500 });
            var plate = Box(joint.BasePlate);
            Assert.Equal((-20d, 0d), (plate.Item5, plate.Item6));
            // its concrete 200 x 200, 0.4 x 200 = 80 deep, level under it
            Assert.Equal((-100d, 100d, -100d, 100d, -100d, -20d), Box(joint.concrete));
            Assert.Same(joint.BasePlate, Assert.Single(joint.ColumnEndCuts).CutPlate);
            Assert.Equal(0, Bottom());
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Connections.Brace;
    using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;

    public class BraceConnectionTests
    {
        // A brace end on a column: the main plate and then the socket are placed above and below
        // the gusset pair, so each gusset stands last on the socket (the first of its plates),
        // which takes the turning form; one bolt group for the one brace. The main plate and the
        // socket lie in the braces' plane (normal (0, 1, 0)), along the column's axis (0, 0, 1),
        // on its face (x = 190 / 2 = 95) at the brace's end, (95, 0, 1000). Default sizes from the 100 x 55 brace: socket
        // 55 wide, 100 high, flange 5.7 rounded up to 6 for socket and gussets; bolt grip
        // 6 + 6 + 25 = 37, so the shortest standard bolt is M20 x 40; the gussets stand on the
        // socket's faces, (6 + 6) / 2 = 6 off its middle, their outline's 4 corners. The brace
        // (3000, 2000) from the column makes sin = 3000 / 3605.55 = 0.83205 and cos = 0.5547 with
        // its face; the socket (half width 27.5) clears the face 27.5 x 0.5547 / 0.83205 = 18.33
        // up the brace past where its axis meets it (95 / 0.83205 = 114.18 along it), so the
        // gusset's top corner lies 18.33 + the socket's 100 + 2 x 4.1 (web welds) up the brace and
        // 50 + 6.5 (half depth, column weld edge) aside: height
        // 126.53 x 0.83205 + 56.5 x 0.5547 = 136.62; the main plate takes that outline. The socket
        // lies along the brace from a weld (4.1) past that, 100 long: its one bolt (100 x 55 holds
        // one, edge distance 1.5 x 22 = 33, pitch 2.4 x 22 = 52.8) at its middle,
        // 114.18 + 18.33 + 4.1 + 50 = 186.61 along the brace, (155.27, 0, 1103.51); the brace is
        // cut a weld off the face, x = 99.1.
        [Fact]
        public void BraceEndGussetsStandOnTheSocket()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var brace = new SteelBeam(new Vector3d(0, 0, 1000), new Vector3d(3000, 0, 3000), new WideFlangeSection(100, 4.1f, 5.7f, 55), steel);
            structure.AddElements(new StructureBaseElement[] { column, brace });
            var joint = new BraceConnectionEnd { Structure = structure };
            joint.CreateConnection(column, brace);

            var socket = joint.Parts.OfType<Plate>().Single();
            var gussets = socket.Parts.Cast<BraceGusset>().ToArray();
            Assert.Equal(2, gussets.Length);
            Assert.All(gussets, g => Assert.Equal(new[] { socket, joint.PartPlate }, g.Plates));
            Assert.True(socket.Is2DRotionForm);
            Assert.Single(joint.BoltsSubFrame);
            Assert.Equal((55f, 100f, 6f, 6f), (joint.sbPlate1Width, joint.sbPlate1Height, joint.sbPlate1Thickness, joint.sb1GussetThickness));
            Assert.Equal((20f, 40f), (joint.BoltsSubFrame[0].BoltDiameter, joint.sb1BoltLength));
            Assert.Equal((new Vector3d(95, 0, 1000), new Vector3d(0, 0, 1), new Vector3d(0, 1, 0)), (joint.PartPlate.Position, joint.PartPlate.MainDirection, joint.PartPlate.Normal));
            var bolt = Assert.Single(joint.BoltsSubFrame[0].AllBolts).Point;
            Assert.Equal((155.27, 0d, 1103.51), (System.Math.Round(bolt.X, 2), System.Math.Round(bolt.Y, 2), System.Math.Round(bolt.Z, 2)));
            Assert.Equal(99.1, System.Math.Round(Assert.Single(brace.Cuts.OfType<ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral>()).CutPlane.Value.Origin.X, 2));
            Assert.Equal(new[] { (new Vector3d(95, 6, 1000), 4), (new Vector3d(95, -6, 1000), 4) }, gussets.Select(g => (g.Position, g.PlatePoints.Length)));
            Assert.Equal(136.62, System.Math.Round(joint.BracePlate.Height, 2));
            Assert.Equal(joint.BracePlate.PlatePoints, joint.PartPlate.PlatePoints);
            // The welded two-frame kind the auto-connection offers lays the same plates, its brace
            // plate welded.
            var welded = new BraceConnectionTwoFrameWelded { Structure = structure };
            welded.CreateConnection(column, brace);
            Assert.Equal((new Vector3d(95, 0, 1000), 2, true), (welded.PartPlate.Position, welded.Parts.OfType<Plate>().Single().Parts.Count, welded.BracePlate.IsWelded));
        }

        // A brace (100 x 55) from the corner of a column (HEA200, face x = 95) and a beam (IPE240,
        // bottom face z = 2880) at 45°: the two-frame joint's gusset, on the column (its first
        // chord, X along it from z = 3000), stops at the beam's face (X = -120; Chord2) and runs
        // along it. The socket (half width 27.5, 27.5 x 0.7071 = 19.45 across each face) clears
        // the column face (95 + 19.45) / 0.7071 = 161.85 and the beam face
        // (120 + 19.45) / 0.7071 = 197.21 along the brace: from there and a weld (4.1) on, its bolt
        // at its middle, 251.31 along, (177.70, 0, 2822.30); the brace is cut parallel to the
        // beam's face (the one taking least of it), as far under it as its edge on the column's
        // side (50 x √2 = 70.71 off its axis) is a weld off the column's face: z = 3000 - (99.1 +
        // 70.71) = 2830.19.
        [Fact]
        public void TwoFrameBraceGussetStandsInTheCorner()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var brace = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 0), new WideFlangeSection(100, 4.1f, 5.7f, 55), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam, brace });
            var joint = new BraceConnectionTwoFrame { Structure = structure };
            joint.CreateConnection(new Frame[] { column, beam }, brace);
            Assert.Equal((beam, -120d), (joint.BracePlate.Chord2, System.Math.Round(joint.BracePlate.PlatePoints.Max(p => p.X), 2)));
            var bolt = Assert.Single(joint.BoltsSubFrame[0].AllBolts).Point;
            Assert.Equal((177.70, 0d, 2822.30), (System.Math.Round(bolt.X, 2), System.Math.Round(bolt.Y, 2), System.Math.Round(bolt.Z, 2)));
            Assert.Equal(2830.19, System.Math.Round(brace.Cuts.OfType<ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral>().Single().CutPlane.Value.Origin.Z, 2));
        }

        // A pipe brace (D 114, wall 4) ending on a column (HEA200, face x = 95): its gusset on the
        // column face, 4 thick (the wall), round the brace (half 57 + the column's 6.5 weld edge);
        // brace at sin 0.83205, cos 0.5547 to the face, its plate (half width 57) clears the face
        // 57 x 0.5547 / 0.83205 = 38 up it, the brace's 114 + 2 x 4 (welds) over the gusset past
        // that: foot 2 x 63.5 / 0.83205 = 152.64, height 160 x 0.83205 + 63.5 x 0.5547 = 168.35.
        // The plate (4 thick, on the gusset's face, y = 4) runs 114 from 95 / 0.83205 + 38 + 4 =
        // 156.18 along the brace: one bolt at its middle, 213.18 along, (177.37, 4, 1118.25),
        // 35 long (grip 4 + 4 + 25 = 33); the brace ends 38 + 4 + 114 along it past the face:
        // x = 95 + 156 x 0.83205 = 224.8. A double pipe end joint (BraceConnectionEndPipe2) of
        // that brace takes the same gusset, a plate on each face, its bolt 40 long (12 + 25).
        [Fact]
        public void PipeBraceEndTakesTheGussetOnTheColumn()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var brace = new SteelBeam(new Vector3d(0, 0, 1000), new Vector3d(3000, 0, 3000), new CirclePipeSection(57, 4), steel);
            structure.AddElements(new StructureBaseElement[] { column, brace });
            var joint = new BraceConnectionEndPipe { Structure = structure };
            joint.CreateConnection(column, brace);
            var gusset = joint.BracePlate;
            var foot = gusset.PlatePoints.Where(p => p.Y == 0).Select(p => p.X).ToArray();
            Assert.Equal((4f, new Vector3d(95, 0, 1000), 152.64, 168.35), (gusset.Thickness, gusset.Position, System.Math.Round(foot.Max() - foot.Min(), 2), System.Math.Round(gusset.Height, 2)));
            var bolt = Assert.Single(joint.BoltsSubFrame[0].AllBolts);
            Assert.Equal((177.37, 4d, 1118.25, 35f), (System.Math.Round(bolt.Point.X, 2), System.Math.Round(bolt.Point.Y, 2), System.Math.Round(bolt.Point.Z, 2), bolt.Length));
            Assert.Equal(224.8, System.Math.Round(brace.Cuts.OfType<ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral>().Single().CutPlane.Value.Origin.X, 2));
            var second = new BraceConnectionEndPipe2 { Structure = structure };
            second.CreateConnection(column, brace);
            Assert.Same(gusset, second.BracePlate);
            Assert.Equal((-4d, 40f), (second.PipePlates2[0].Position.Y, Assert.Single(second.BoltsSubFrame[0].AllBolts).Length));
        }

        // A pipe brace (D 114, wall 4) from the corner of a column (HEA200, face x = 95) and a
        // beam (IPE240, bottom face z = 2880) at 45°: the two-frame pipe joint's plate (half
        // width 57, 57 x 0.7071 = 40.31 across each face) clears the column face
        // (95 + 40.31) / 0.7071 = 191.35 and the beam face (120 + 40.31) / 0.7071 = 226.71 along
        // the brace; from there and a weld (4) it runs 114 on the gusset's face (y = 4): its bolt
        // at its middle, 287.71 along, (203.44, 4, 2796.56); the brace ends with it, 344.71
        // along: x = 243.74. The gusset stops at the beam (Chord2).
        [Fact]
        public void TwoFramePipeBraceTakesThePlateClearOfBothFaces()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var brace = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 0), new CirclePipeSection(57, 4), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam, brace });
            var joint = new BraceConnectionTwoFramePipe { Structure = structure };
            joint.CreateConnection(new Frame[] { column, beam }, brace);
            Assert.Equal((beam, 4f), (joint.BracePlate.Chord2, joint.BracePlate.Thickness));
            var bolt = Assert.Single(Assert.Single(joint.BoltsSubFrame).AllBolts).Point;
            Assert.Equal((203.44, 4d, 2796.56), (System.Math.Round(bolt.X, 2), System.Math.Round(bolt.Y, 2), System.Math.Round(bolt.Z, 2)));
            Assert.Equal(243.74, System.Math.Round(brace.Cuts.OfType<ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral>().Single().CutPlane.Value.Origin.X, 2));
        }

        // Two pipe braces (D 114, wall 4) leaving a beam (IPE240, bottom face z = 2880) at its
        // middle at 45°, one to each side: one gusset, 4 thick, on the beam's face under the node
        // (3000, 0, 2880), round both; each brace's plate (half width 57 clears the face
        // 57 x cot 45° = 57) starts 120 / 0.7071 + 57 + 4 (weld) = 230.71 along it and runs 114:
        // the bolt at its middle, 287.71 along (203.44 each way), 35 long (grip 4 + 4 + 25 = 33),
        // side 1's plate on the gusset's face (y = 4), side 2's on its other face (y = -4); each
        // brace ends 344.71 along it, cut parallel to the face: z = 3000 - 243.74 = 2756.26.
        [Fact]
        public void TwoSidePipeBracesShareOneGussetOnItsTwoFaces()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var brace1 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(0, 0, 0), new CirclePipeSection(57, 4), steel);
            var brace2 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(6000, 0, 0), new CirclePipeSection(57, 4), steel);
            structure.AddElements(new StructureBaseElement[] { beam, brace1, brace2 });
            var joint = new BraceConnectionTwoSidePipe { Structure = structure };
            joint.CreateConnection(beam, new Frame[] { brace1 }, new Frame[] { brace2 });
            Assert.Equal((4f, new Vector3d(3000, 0, 2880)), (joint.BracePlate.Thickness, joint.BracePlate.Position));
            var bolts = joint.BoltsSubFrame1.Concat(joint.BoltsSubFrame2).Select(b => Assert.Single(b.AllBolts)).Select(b => (System.Math.Round(b.Point.X, 2), System.Math.Round(b.Point.Y, 2), System.Math.Round(b.Point.Z, 2), b.Length));
            Assert.Equal(new[] { (2796.56, 4d, 2796.56, 35f), (3203.44, -4d, 2796.56, 35f) }, bolts);
            var cuts = new[] { brace1, brace2 }.Select(b => System.Math.Round(b.Cuts.OfType<ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral>().Single().CutPlane.Value.Origin.Z, 2));
            Assert.Equal(new[] { 2756.26, 2756.26 }, cuts);
        }

        // The anchored pipe end joint of that brace (D 114, wall 4) on the column lays the pipe
        // end joint's parts, as worked out above: the gusset 4 thick on the face at (95, 0, 1000),
        // the brace's plate on its face with one bolt at (177.37, 4, 1118.25), the brace cut at
        // x = 224.8. The gusset's foot on the column's face reaches the brace's half width (57)
        // and the column's weld (6.5) each side of the brace, along the face (127 / sin θ, sin θ =
        // 3000 / √(3000² + 2000²)): 152.64 long, its middle 95 x 2000 / 3000 = 63.33 above the
        // node. It stands on a 20 thick edge plate set flush in that face (its middle at
        // x = 95 - 10), anchored as a column base: 2 x 2 M20 (edge distance 33) 33 outside the foot
        // and the gusset's faces (z 1063.33 -/+ 109.32, y -/+ 35), the plate 33 beyond them:
        // 284.64 by 136.
        [Fact]
        public void AnchoredPipeBraceEndLaysTheGussetPlateAndBolt()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var brace = new SteelBeam(new Vector3d(0, 0, 1000), new Vector3d(3000, 0, 3000), new CirclePipeSection(57, 4), steel);
            var joint = new BraceConnectionEndPipeAnchor { Structure = new Structure(false, true) };
            joint.Structure.AddElements(new StructureBaseElement[] { column, brace });
            joint.CreateConnection(column, brace);
            Assert.Equal((4f, new Vector3d(95, 0, 1000)), (joint.BracePlate.Thickness, joint.BracePlate.Position));
            var bolt = Assert.Single(Assert.Single(joint.BoltsSubFrame).AllBolts);
            Assert.Equal((177.37, 4d, 1118.25), (System.Math.Round(bolt.Point.X, 2), System.Math.Round(bolt.Point.Y, 2), System.Math.Round(bolt.Point.Z, 2)));
            Assert.Equal(224.8, System.Math.Round(brace.Cuts.OfType<ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral>().Single().CutPlane.Value.Origin.X, 2));
            Assert.Equal((284.64, 136d, 20f, new Vector3d(85, 0, 1063.33)), (System.Math.Round(joint.EdgePlate.B, 2), System.Math.Round(joint.EdgePlate.H, 2), joint.EdgePlate.Thickness, new Vector3d(joint.EdgePlate.Position.X, joint.EdgePlate.Position.Y, System.Math.Round(joint.EdgePlate.Position.Z, 2))));
            var anchors = Assert.Single(joint.Anchors).Calculate3dBoltPositions().Select(a => (a.X, System.Math.Round(a.Y, 2), System.Math.Round(a.Z, 2))).OrderBy(a => a);
            Assert.Equal(new[] { (85d, -35d, 954.02), (85d, -35d, 1172.65), (85d, 35d, 954.02), (85d, 35d, 1172.65) }, anchors);
        }

        // The corner plate joint of a brace on a beam cuts one triangle from the beam, at its
        // start (mbPosition 0), on an open section 300 along and 30 across, and 30 across plus 30
        // at 45° (the least depth): sides √(300² + 30²) = 301.50 and
        // 30 √((1 + 1/√2)² + (1/√2)²) = 55.43. The brace leaves the beam downward (0.7071 down,
        // below -0.5), so the parts turn half about Y (X and Z reversed); the main plate stands
        // in the braces' plane (normal Y) on the beam's bottom face (z = 3000 - 120), and the
        // socket's one bolt lies on the brace 120 / 0.7071 = 169.71 (to the face) + 27.5 (its
        // half width clearing the face at 45°) + 4.1 (weld) + 50 (half its height) = 251.31 along
        // it: (3000 + 177.70, 0, 3000 - 177.70).
        [Fact]
        public void BraceCornerPlateCutsATriangleFromTheMainFrame()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var brace = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(6000, 0, 0), new WideFlangeSection(100, 4.1f, 5.7f, 55), steel);
            structure.AddElements(new StructureBaseElement[] { beam, brace });
            var joint = new BraceCornerConnectionPlate { Structure = structure };
            joint.CreateConnection(beam, brace);
            var cut = Assert.Single(joint.TeklaAllFrame).Points;
            Assert.Equal((new System.Numerics.Vector3(0, 0, 3000), 301.50, 55.43), (cut[0], System.Math.Round((cut[1] - cut[0]).Length(), 2), System.Math.Round((cut[2] - cut[0]).Length(), 2)));
            Assert.Equal((new System.Numerics.Vector3(-1, 0, 0), new System.Numerics.Vector3(0, 0, -1)), (joint.Orientation.XAxis, joint.Orientation.ZAxis));
            Assert.Equal((2880d, new Vector3d(0, 1, 0), 4), (joint.MainPlate.Position.Z, joint.MainPlate.Normal, joint.MainPlate.PlatePoints.Length));
            var bolt = Assert.Single(joint.BoltsSubFrame[0].AllBolts).Point;
            Assert.Equal((3177.70, 0d, 2822.30), (System.Math.Round(bolt.X, 2), System.Math.Round(bolt.Y, 2), System.Math.Round(bolt.Z, 2)));
        }

        // X braces (100 x 55, flange 5.7) crossing at a purlin: the brace-at-purlin joint the
        // auto-connection makes by default (the through brace and the purlin its main members)
        // holds the two-sided joint's parts (BraceConnectionTwoSide): a socket on each side, 55 wide, 100 high, 6 thick
        // (flange 5.7 rounded up), and one M20 bolt for each brace ending there (grip
        // 6 + 6 + 25 = 37: the 40 long bolt). Each socket lies on its brace's end past the through
        // brace's face (its half depth, 50) where it clears the purlin's (half extent across it
        // (27.5 + 50) / √2 = 54.80 off the node: 4.80 more) and a weld (4.1): its bolt at its
        // middle, 50 + 4.80 + 4.1 + 50 = 108.90 along the brace, (1500 -/+ 77.0, 0, 1500 +/- 77.0).
        // The main plate (6 thick) spans both sides' gussets: along the through brace the side
        // brace's half depth and a weld (50 + 4.1) each way, across it from 4.80 + 100 + 2 x 4.1
        // = 113.0 past its face on the first side to 100 + 113.0 = 213.0 back on the second.
        // Each side brace stops a weld off the face its axis meets nearest its middle: the
        // purlin's web (its axis passes under the purlin's flange, 27.5 wide each way), at
        // x = 1500 -/+ (2.05 + 4.1).
        [Fact]
        public void BraceAtPurlinHoldsTheTwoSidedJointsParts()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var section = new WideFlangeSection(100, 4.1f, 5.7f, 55);
            var through = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(3000, 0, 3000), section, steel);
            var purlin = new SteelBeam(new Vector3d(1500, -3000, 1500), new Vector3d(1500, 3000, 1500), section, steel);
            var side1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(1500, 0, 1500), section, steel);
            var side2 = new SteelBeam(new Vector3d(1500, 0, 1500), new Vector3d(3000, 0, 0), section, steel);
            structure.AddElements(new StructureBaseElement[] { through, purlin, side1, side2 });
            var joint = new BraceConnectionTwoSide2 { Structure = structure };
            joint.CreateConnection(new Frame[] { through, purlin }, new Frame[] { side1 }, new Frame[] { side2 });
            Assert.Equal(new[] { "socket1", "socket1" }, joint.Parts.OfType<Plate>().Select(p => p.Name));
            Assert.Equal((55f, 100f, 6f), (joint.sbPlate1Width, joint.sbPlate1Height, joint.sbPlate1Thickness));
            Assert.All(joint.BoltsSubFrame1.Concat(joint.BoltsSubFrame2), b => Assert.Equal((20f, 40f), (b.BoltDiameter, joint.sb1BoltLength)));
            Assert.Equal((1, 1), (joint.BoltsSubFrame1.Length, joint.BoltsSubFrame2.Length));
            Assert.Equal(new[] { (1423d, 0d, 1577d), (1577d, 0d, 1423d) }, joint.BoltsSubFrame1.Concat(joint.BoltsSubFrame2).Select(b => b.Calculate3dBoltPositions().Single()).Select(p => (System.Math.Round(p.X, 1), System.Math.Round(p.Y, 1), System.Math.Round(p.Z, 1))));
            var outline = joint.PartPlate.PlatePoints;
            Assert.Equal((-54.1, 54.1, -213.0, 113.0, 6f), (System.Math.Round(outline.Min(p => p.X), 2), System.Math.Round(outline.Max(p => p.X), 2), System.Math.Round(outline.Min(p => p.Y), 2), System.Math.Round(outline.Max(p => p.Y), 2), joint.PartPlate.Thickness));
            Assert.Equal(new[] { 1493.85, 1506.15 }, new[] { side1, side2 }.Select(b => System.Math.Round(b.Cuts.OfType<ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral>().Single().CutPlane.Value.Origin.X, 2)));
            // Its welded kind makes the same parts, the brace plate welded.
            var welded = new BraceConnectionTwoSide2Welded { Structure = structure };
            welded.CreateConnection(new Frame[] { through, purlin }, new Frame[] { side1 }, new Frame[] { side2 });
            Assert.True(welded.BracePlate.IsWelded);
        }
    }

    public class ConnectionCutTests
    {
        static double Volume(ZENTEZO.SolidL.Solid solid) => solid.Faces.Sum(f =>
            Enumerable.Range(0, f.Triangles.Count).Sum(i => f.Triangles.Points[f.Triangles.Indices[3 * i]].Dot(f.Triangles.Points[f.Triangles.Indices[3 * i + 1]].Cross(f.Triangles.Points[f.Triangles.Indices[3 * i + 2]])))) / 6;

        // A purlin (IPE120: A = 2 x 64 x 6.3 + (120 - 2 x 6.3) x 4.4 = 1278.96 mm²) 5000 long
        // ending over an IPE240 rafter's axis: a purlin joint's end cut at 60° (π/2 - 30°) to its
        // axis through its end takes off the wedge on one side of its web, tan 30° x the half
        // section's moment about it (2 x 6.3 x 32² / 2 + 107.4 x 2.2² / 2 = 6711.108):
        // 1278.96 x 5000 - 6711.108 / √3 = 6 390 925.34 mm³.
        [Fact]
        public void PurlinEndCutBevelsThePurlinAtItsJointsAngle()
        {
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin = new SteelBeam(new Vector3d(3000, 5000, 3120), new Vector3d(3000, 0, 3120), new WideFlangeSection(120, 4.4f, 6.3f, 64), steel);
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle { MainFrame = rafter, SubFrame = purlin };
            new ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameFrameEnd(joint, null, ZENTEZO.Structures.Connections.PurlinConnections.Point3d.O, System.Math.PI / 3, ZENTEZO.Structures.Connections.PurlinConnections.FrameEnds.End).Create();
            Assert.Equal(6390925.34, Volume(purlin.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true })), 0.5);
        }

        // An IPE240 beam (A = 2 x 120 x 9.8 + (240 - 2 x 9.8) x 6.2 = 3718.48 mm²) 4000 long from
        // a HEA200 column's axis: the element plane cut bound by the column stops it at the
        // column's flange face its axis meets, 190 / 2 = 95 off: 3718.48 x 3905 = 14 520 664.4 mm³.
        [Fact]
        public void ElementPlaneCutStopsTheBeamAtTheColumnsFace()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 6000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var bound = new ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.CutMain(column, 0, ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.PlaneCutOptionMulti.partialrayparallel);
            new ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane(new ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.CutFrame(beam, 0, 0, default, default), bound).Create();
            Assert.Equal(14520664.4, Volume(beam.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true })), 0.5);
        }

        // A weld preparation on an IPE240 beam's top flange at its end (x 4000, top 3120): the
        // triangle x + z >= 7112 (legs 28 from (4010, 3130)) drawn across the flange takes a
        // triangle of legs 8 off it: 3718.48 x 4000 - 8 x 8 / 2 x 120 = 14 870 080 mm³.
        [Fact]
        public void WeldSolidCutBevelsTheFlangesEnd()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            new ZENTEZO.Structures.Connections.ConnectionCuts.WeldSolidCut(beam, null, new Vector3d(4010, -70, 3130), new Vector3d(4010, 70, 3130), new Vector3d(-1, 0, 0), new Vector3d(0, 0, -1), 28, 28).Create();
            Assert.Equal(14870080, Volume(beam.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true })), 0.5);
        }

        // Two I 200x100 members (A = 2 x 100 x 8.5 + (200 - 2 x 8.5) x 5.6 = 2724.8 mm²) crossing
        // at (3000, 0, 3000), a beam along x and a column along z (its depth along x): the
        // multi-frame cut takes from each what lies between the other's faces, from the beam x
        // 2900 to 3100: 2724.8 x (6000 - 200) = 15 803 840 mm³.
        [Fact]
        public void MultiFrameCutTakesTheCrossingMemberOutOfTheMember()
        {
            var steel = new FrameSteelMaterial("S235");
            var section = new WideFlangeSection(200, 5.6f, 8.5f, 100);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), section, steel);
            var column = new SteelColumn(new Vector3d(3000, 0, 0), new Vector3d(3000, 0, 6000), section, steel);
            CutFrame cutframe(Frame f) => new CutFrame(f, 0, 0, default, PlaneCutOptionMulti.plane);
            new CutMultiFrames(new[] { cutframe(beam), cutframe(column) }, new[] { new CutMain(column, 0, PlaneCutOptionMulti.partialrayparallel) });
            Assert.Equal(15803840, Volume(beam.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true })), 0.5);
        }

        // A 20 x 20 bar along y through the web (5.6 thick) of the I 200x100 beam above (A =
        // 2724.8 mm², 6000 long): the rod hole takes the bar's 20 x 20 x 5.6 = 2240 mm³ out of the
        // web: 2724.8 x 6000 - 2240 = 16 346 560 mm³.
        [Fact]
        public void RodHoleCutTakesTheRodOutOfTheFrame()
        {
            var steel = new FrameSteelMaterial("S235");
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), steel);
            var rod = new SteelBeam(new Vector3d(3000, -500, 3000), new Vector3d(3000, 500, 3000), new RectangleSection(20, 20), steel);
            new RodHoleCut(beam, rod, 20).Create();
            Assert.Equal(16346560, Volume(beam.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true })), 0.5);
        }

        // The weld direction of a beam along x (I 200x100) found on its section's bounding box: X
        // takes the box's second edge, up its 200 high side, (0, 0, 1); the weld drops down the
        // section's depth, (0, 0, -1), 200 deep.
        [Fact]
        public void WeldFrameDirectionFinderTakesTheBoundingBoxEdge()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235"));
            var finder = new ZENTEZO.Structures.Connections.Connectors.Welds.WeldFrameDirectionFinder(beam, ZENTEZO.Structures.Connections.Connectors.DirectionMode.BoundingBox, ZENTEZO.Structures.Connections.Connectors.Welds.WeldDirection.X);
            var info = finder.FindSectionInfo(null);
            Assert.Equal((new Vector3d(0, 0, 1), new Vector3d(0, 0, -1), 200d), (info.Direction, info.DropDirection, info.Depth.H));
        }

        // The automatic gauge of a bolt group on an I 200x100 (web 5.6): a quarter of the flange
        // outstand, (100 - 5.6) / 4 = 23.6 mm (worked in metres, kept in mm), at all four edges.
        [Fact]
        public void BoltGaugeOnAWideFlangeIsAQuarterOfItsOutstand()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235"));
            var bolts = new BoltLinearGeneral();
            ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer.BoltPositionConstarints.SetAutomaticGaugePositions(beam, bolts, null);
            Assert.All(new[] { bolts.eDir1Start, bolts.eDir1End, bolts.eDir2Start, bolts.eDir2End }, e => Assert.Equal(23.6, e, 1e-3));
        }

        // The pipe side joint of an HEA100 chord (100 wide, 100 deep, at z 3000) to an HEA200
        // column (190 deep along x, flanges 10): its gusset, given no thickness, takes 20, and so
        // does its edge plate on the flange face (x 95) about which it stands, so its inner half
        // cuts the flange: 10 x 100 wide x 2 x 100 long = 200 000 mm³ off the column.
        [Fact]
        public void ColumnSidePipeJointsEdgePlateCutsTheColumnsFlange()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chord = new SteelBeam(new Vector3d(100, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(100, 6, 8, 100), steel);
            var diagonal = new SteelBeam(new Vector3d(1000, 0, 3000), new Vector3d(2000, 0, 2000), new WideFlangeSection(100, 6, 8, 100), steel);
            var joint = new ZENTEZO.Structures.Connections.Truses.TrussColumnSideConnectionBoltedPipe { Structure = new Structure(false, true) };
            joint.CreateConnection(column, chord, new Frame[] { diagonal });
            joint.SetParts();
            Assert.Equal(200000, Volume(column.Solid) - Volume(column.Boundary.Solids.Single()), 0.5);
        }

        // The double side joint of two such chords, one either side of the column (x 100 to
        // 4000 and -100 to -4000), each with its diagonal: each gusset and its edge plate (20
        // thick about the flange face, moved 0.05 up the column: z 2900.05 to 3100.05), boxed
        // 0.05 wider, is cut out within the column: x 84.95 to 95, y -/+ 50.05, z 2900 to 3100.1,
        // taking the flange's 10 x 100.1 x 200.1 and the web's 0.05 x 6.5 x 200.1 off each side:
        // 2 x (200 300.1 + 65.0325) = 400 730.265 mm³.
        [Fact]
        public void ColumnSideDoubleJointCutsBothFlangesWithinTheColumn()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chords = new[] { 1, -1 }.Select(s => new SteelBeam(new Vector3d(100 * s, 0, 3000), new Vector3d(4000 * s, 0, 3000), new WideFlangeSection(100, 6, 8, 100), steel)).ToArray();
            var diagonals = new[] { 1, -1 }.Select(s => new SteelBeam(new Vector3d(1000 * s, 0, 3000), new Vector3d(2000 * s, 0, 2000), new WideFlangeSection(100, 6, 8, 100), steel)).ToArray();
            var joint = new ZENTEZO.Structures.Connections.Truses.TrussColumnSideConnectionBoltedDouble { Structure = new Structure(false, true) };
            joint.CreateConnection(column, chords[0], new Frame[] { diagonals[0] }, chords[1], new Frame[] { diagonals[1] });
            joint.SetParts();
            Assert.Equal(400730.265, Volume(column.Solid) - Volume(column.Boundary.Solids.Single()), 0.01);
        }
    }
}

namespace Tests
{
    public class ShearPlateConnectionTests
    {
        // An IPE240 beam (web 6.2) on the face of an HEA200 column: the rule's plate (100 along
        // the beam, 200 high, 15 thick) on the beam's web (y from 3.1 to 18.1), from the column's
        // face (half its depth, 95, off its axis: x from 95 to 195); its M20 bolts 1.5 x (20 + 2) =
        // 33 in from its edges at its mid plane (y 10.6): two across it (z 3000 -/+ 67), but along
        // it 100 - 2 x 33 = 34 < 2.4 x 22 leaves room for one, in the middle (x 145); grip 15 +
        // 6.2 + 25 = 46.2 gives the 50 long bolt. The plate, of no steel of its own, is of the beam's.
        [Fact]
        public void ShearPlateStandsOnTheBeamWebFromTheColumnFace()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ConnectionColumnToBeamShear { Structure = structure };
            joint.CreateConnection(column, beam);
            Assert.Same(joint.ShearPlate, Assert.Single(joint.Parts));
            Assert.Equal((100f, 200f, 15f), (joint.ShearPlate.B, joint.ShearPlate.H0, joint.ShearPlate.Thickness));
            Assert.Same(steel, joint.ShearPlate.PlateMaterial);
            var corners = joint.ShearPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            var box = new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3)));
            Assert.Equal(new[] { (95d, 195d), (3.1, 18.1), (2900d, 3100d) }, box);
            var bolts = joint.BoltEndPlate.AllBolts;
            Assert.Equal(new[] { (145d, 10.6, 2933d), (145d, 10.6, 3067d) },
                bolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.All(bolts, b => Assert.Equal((50f, 20f), (b.Length, b.BoltDiameter)));
            Assert.Contains(joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>(), w => w.MainPart == column && w.WeldedPart == joint.ShearPlate);
            // The beam is cut the rule's inset, 20, off the column's face: x 95 + 20 = 115.
            Assert.Equal(115, System.Math.Abs(Assert.Single(beam.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Distance(new Vector3d(0, 0, 0))), 6);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Connections.Truses;

    public class TrussConnectionTests
    {
        // A truss's bottom chord (pipe D 114) starting on the top (z 4000) of a pipe column
        // (D 168.2, wall 5), its top chord 400 above, joined by the pipe column top joint: as the
        // column top joint, the column's top plate, 20 thick, as wide as the column (168.2) and
        // 168.2 + 2 x 20 = 208.2 long along the chord, the truss's bottom plate on it (20 thick)
        // under the bottom chord (its underside 4000 - 57 = 3943), the column cut down 57 + 20 +
        // 20 = 97, four M20 through the two, 33 in from each edge (x -/+ 71.1, y -/+ 51.1) at the
        // top plate's middle, z 4010 - 97 = 3913, 65 long (grip 2 x 20 + 25).
        [Fact]
        public void PipeColumnTopJointLaysTheTopAndBottomPlates()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new CirclePipeSection(84.1f, 5), steel);
            var bottom = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000), new CirclePipeSection(57, 4), steel);
            var top = new SteelBeam(new Vector3d(0, 0, 4400), new Vector3d(8000, 0, 4400), new CirclePipeSection(57, 4), steel);
            var diagonal = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(1000, 0, 4400), new CirclePipeSection(30, 3), steel);
            var joint = new ZENTEZO.Structures.Connections.Truses.TrussColumnTopConnectionPipe { Structure = new Structure(false, true) };
            joint.Structure.AddElements(new StructureBaseElement[] { column, bottom, top, diagonal });
            joint.CreateConnection(new[] { column }, top, bottom, new Frame[] { diagonal });
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.ColumnTopPlate, joint.TrussBottomPlate }, joint.Parts);
            Assert.Equal((20f, 168.2f, 208.2f), (joint.ColumnTopPlate.Thickness, joint.ColumnTopPlate.Width, joint.ColumnTopPlate.Lenght));
            Assert.Equal((bottom, 20f), (joint.TrussBottomPlate.DirFrame, joint.TrussBottomPlate.Thickness));
            Assert.Equal(new[] { (-71.1, -51.1, 3913d, 65f), (-71.1, 51.1, 3913d, 65f), (71.1, -51.1, 3913d, 65f), (71.1, 51.1, 3913d, 65f) },
                joint.BoltBottomPlate.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(b => b));
        }

        // A vertical (2000, 4000 to 5000) on a chord along X at 4000, both 100 x 100 (web 6,
        // flange 8), joined by a truss gusset joint: the gusset stands in their plane (X along
        // the chord, Y up) on the chord's face, z 4000 + 100 / 2 = 4050. Its top runs across the
        // vertical 3/4" = 19.05 past the face plus 100 (the vertical's depth) + 2 x 6 (the weld,
        // the thinnest wall): 131.05; its sides 50 + 6 (edge offset, at least the weld) + 100 / 4
        // = 81 either side of the vertical's axis, down along it.
        // Made again (as reading a saved model's part settings does), it keeps that outline.
        [Fact]
        public void TrussGussetOutlineStandsOnTheChordAroundTheVertical()
        {
            var steel = new FrameSteelMaterial("S235");
            var chord = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(4000, 0, 4000), new WideFlangeSection(100, 6, 8, 100), steel);
            var vertical = new SteelBeam(new Vector3d(2000, 0, 4000), new Vector3d(2000, 0, 5000), new WideFlangeSection(100, 6, 8, 100), steel);
            var joint = new TrussConnection { Structure = new Structure(false, true) };
            joint.CreateConnection(chord, vertical);

            var gusset = joint.BracePlate;
            gusset.Create();
            Assert.Equal((2000d, 0d, 4050d), (gusset.Position.X, gusset.Position.Y, gusset.Position.Z));
            Assert.Equal(new[] { (-81d, 0d), (-81d, 131.05), (81d, 131.05), (81d, 0d) }, gusset.PlatePoints.Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3))));
        }

        // A stiffener on that gusset (made 12 thick), on its top side (its normal, -y), its dock
        // 10 thick, 15 across it from its centre (z 4065) along the chord: the gusset is 2 x 81 =
        // 162 wide there, held to the vertical's 100 depth (the member the gusset is made for):
        // x 1950 to 2050; it stands off the gusset's face (y -6) as far as the vertical's flange
        // outstands, 100 / 2 = 50: y -56 to -6; z 4065 -/+ 5.
        [Fact]
        public void BraceGussetStiffenerStandsSquareOnTheGussetFace()
        {
            var steel = new FrameSteelMaterial("S235");
            var chord = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(4000, 0, 4000), new WideFlangeSection(100, 6, 8, 100), steel);
            var vertical = new SteelBeam(new Vector3d(2000, 0, 4000), new Vector3d(2000, 0, 5000), new WideFlangeSection(100, 6, 8, 100), steel);
            var joint = new TrussConnection { Structure = new Structure(false, true) };
            joint.CreateConnection(chord, vertical);
            var gusset = joint.BracePlate;
            gusset.Thickness = 12;
            gusset.Create();
            var dock = new ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.StiffenerDock { PlateThickness = 10, DimensionOffset = 15 };
            var stiffener = new ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.PartStiffenerBracePlate(vertical, gusset, dock, ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.BraceStiffenerPosition.Top);
            stiffener.Create();
            Assert.Same(stiffener, Assert.Single(gusset.GussetParts));
            var corners = stiffener.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (1950d, 2050d), (-56d, -6d), (4060d, 4070d) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))));
        }

        // A brace plate stiffener on that gusset's end side (made 12 thick, BLeft 81: its side 81
        // off the vertical's axis, x 2081): it reads the gusset's Bleft through its rectangle, so
        // it stands on x 2081, 10 thick back to 2071; out of the gusset's face (y -6) along its
        // normal 50 high: y -56 to -6; 40 wide along the edge about the chord's face: z 4030 to 4070.
        [Fact]
        public void BracePlateStiffenerStandsOnTheGussetsSide()
        {
            var steel = new FrameSteelMaterial("S235");
            var chord = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(4000, 0, 4000), new WideFlangeSection(100, 6, 8, 100), steel);
            var vertical = new SteelBeam(new Vector3d(2000, 0, 4000), new Vector3d(2000, 0, 5000), new WideFlangeSection(100, 6, 8, 100), steel);
            var joint = new TrussConnection { Structure = new Structure(false, true) };
            joint.CreateConnection(chord, vertical);
            var gusset = joint.BracePlate;
            gusset.Thickness = 12;
            gusset.BLeft = 81;
            gusset.Create();
            var stiffener = new ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.BracePlateStiffener(gusset, 3, gusset.MainDirection) { Dir = gusset.Normal, H = 50, B = 40, Thickness = 10 };
            stiffener.Create();
            var corners = stiffener.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (2071d, 2081d), (-56d, -6d), (4030d, 4070d) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))));
        }

        // A truss's bottom chord (100 x 100) set on the plates of the column top joint on an
        // HEA200 column (top z 4000): the top plate 4000 to 4020, the bottom plate 4020 to 4040,
        // the chord's axis 4040 + 100 / 2 = 4090, from the column's axis along X. The chord is
        // welded to the bottom plate at its end on it (x 0), across its flange's underside (z
        // 4040), 100 long. Drawn at the column's top (z 4000), as the truss auto-creater draws
        // it, the column is cut down 50 + 20 + 20 = 90: the top plate 3910 to 3930 (its middle
        // 3920), the bottom plate 3930 to 3950 (3940), the weld at 3950.
        [Fact]
        public void ColumnTopJointWeldsTheChordToItsBottomPlate()
        {
            var steel = new FrameSteelMaterial("S235");
            foreach (var (z, cut) in new[] { (4090d, 0d), (4000d, 90d) })
            {
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
                SteelBeam member(double x1, double z1, double x2, double z2) => new SteelBeam(new Vector3d(x1, 0, z1), new Vector3d(x2, 0, z2), new WideFlangeSection(100, 6, 8, 100), steel);
                var (bottom, top) = (member(0, z, 8000, z), member(0, z + 400, 8000, z + 400));
                var joint = new ZENTEZO.Structures.Connections.Truses.TrussColumnTopConnection { Structure = new Structure(false, true) };
                joint.CreateConnection(new[] { column }, top, bottom, new Frame[0]);

                Assert.Equal((4010 - cut, 4030 - cut, (float)cut), (joint.ColumnTopPlate.PartPosition.Z, joint.TrussBottomPlate.PartPosition.Z, Assert.Single(joint.ColumnCut).GetTotalEndCutOfset()));
                var weld = Assert.Single(joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>());
                Assert.Equal((bottom, joint.TrussBottomPlate), (weld.MainPart, weld.WeldedPart));
                var piece = Assert.Single(weld.WeldParts).WeldSurface.Points;
                Assert.Equal((100d, 0d, 4040 - cut), (System.Math.Round(piece[0].DistanceTo(piece[1]), 3), System.Math.Round(piece[0].X, 3), System.Math.Round(piece[0].Z, 3)));
            }
        }

        // Two trusses' bottom chords (0 to 8000 and 8000 to 16000, 100 deep, drawn at the column's
        // top, 4000, in mm) on an HEA200 column: the column cut down 50 + 20 + 20 = 90, its top
        // plate (the end plate defaults, 230 x 200 x 20) 3910 to 3930, each truss's bottom plate
        // on its half of it, 3930 to 3950 under its chord: from the column's axis to the top
        // plate's end, 230 / 2 = 115 long (x 7885 to 8000 and 8000 to 8115), 200 wide. Each edge
        // plate stands up from its bottom plate's inner end over the column's axis facing the
        // other's: as wide as the plate (y -/+ 100), 200 high, 20 thick: x 7980 to 8000 and 8000
        // to 8020, z 3950 to 4150. Their 2 x 2 M20 go 33 in from the first's edges (y -/+ 67, z
        // 3983 and 4117) at its mid plane (x 7990), 20 + 20 + 25 = 65 long. Each chord welded to
        // its bottom plate at its end on it (x 8000), across its flange's underside (z 3950), 100
        // long. The top plate bolts relate to the column top plate they bolt the bottom plates to.
        [Fact]
        public void TwoTopEdgePlatesStandOverTheColumnAndAreBoltedTogether()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(8000, 0, 0), new Vector3d(8000, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chords = new[] { 0, 16000 }.Select(x => new SteelBeam(new Vector3d(x, 0, 4000), new Vector3d(8000, 0, 4000), new WideFlangeSection(100, 6, 8, 100), steel)).ToArray();
            var two = new TrussColumnTwoTopConnection { Structure = new Structure(false, true) };
            two.CreateConnection(new Column[] { column }, chords[0], chords[0], new Frame[0], chords[1], chords[1], new Frame[0]);

            System.Func<ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate, object> box = p =>
            {
                var corners = p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))).ToArray();
            };
            Assert.Equal(new[] { (7885d, 8115d), (-100d, 100d), (3910d, 3930d) }, box(two.ColumnTopPlate));
            Assert.Equal(new[] { (7885d, 8000d), (-100d, 100d), (3930d, 3950d) }, box(two.TrussBottomPlate1));
            Assert.Equal(new[] { (8000d, 8115d), (-100d, 100d), (3930d, 3950d) }, box(two.TrussBottomPlate2));
            Assert.Equal(new[] { (7980d, 8000d), (-100d, 100d), (3950d, 4150d) }, box(two.EdgePlate1));
            Assert.Equal(new[] { (8000d, 8020d), (-100d, 100d), (3950d, 4150d) }, box(two.EdgePlate2));
            Assert.Equal(new[] { (7990d, -67d, 3983d, 65f), (7990d, -67d, 4117d, 65f), (7990d, 67d, 3983d, 65f), (7990d, 67d, 4117d, 65f) },
                two.BoltEdgePlateEdgePlate.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(p => p));
            foreach (var (chord, plate) in new[] { (chords[0], two.TrussBottomPlate1), (chords[1], two.TrussBottomPlate2) })
            {
                var piece = Assert.Single(two.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Single(w => w.MainPart == chord && w.WeldedPart == plate).WeldParts).WeldSurface.Points;
                Assert.Equal((100d, 8000d, 3950d), (System.Math.Round(piece[0].DistanceTo(piece[1]), 3), System.Math.Round(piece[0].X, 3), System.Math.Round(piece[0].Z, 3)));
            }
            two.Beam = chords[0];
            two.SetDefaults();
            Assert.Same(two.ColumnTopPlate, two.TopPlateBolt1.CreaterParameters.OfType<DataBaseParameter>().Single().RelatedElement);
        }

        // A chord (HEA100, 100 deep and wide) from x 100 to 4000 at z 3000 beside an HEA200
        // column on the origin, with a diagonal, joined to the column's side: the gusset on the
        // chord for the diagonal, its edge plate on the column's flange face (x 190 / 2 = 95)
        // along the column, twice the chord's depth long (z 3000 - 100 to 3000 + 100) and as wide
        // as the chord (y -/+ 50), and one bolt group of 2 x 2 half the chord's section (100 /
        // 2 = 50) in from its end at the column (x 100 + 50 = 150): two plates, four bolts.
        [Fact]
        public void ColumnSideBoltedPipeJointHoldsGussetEdgePlateAndFourBolts()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chord = new SteelBeam(new Vector3d(100, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(100, 6, 8, 100), steel);
            var diagonal = new SteelBeam(new Vector3d(1000, 0, 3000), new Vector3d(2000, 0, 2000), new WideFlangeSection(100, 6, 8, 100), steel);
            var joint = new TrussColumnSideConnectionBoltedPipe { Structure = new Structure(false, true) };
            joint.CreateConnection(column, chord, new Frame[] { diagonal });
            joint.SetParts();

            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.BracePlate, joint.BracePlate.EdgePlate }, joint.Parts);
            var edge = joint.BracePlate.EdgePlate;
            var corners = edge.PlatePoints.Select(p => edge.Position + edge.MainDirection * p.X + edge.TopDirection * p.Y).ToArray();
            Assert.Equal(new[] { (95d, 95d), (-50d, 50d), (2900d, 3100d) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))));
            Assert.Equal(Enumerable.Repeat((150d, 0d, 3000d), 4), joint.Bolt.Calculate3dBoltPositions().Select(b => (System.Math.Round(b.X, 3), System.Math.Round(b.Y, 3), System.Math.Round(b.Z, 3))));
            // The chord drawn to the column's axis (x 0), as an analysis model joins them: the same
            // plate, 20 x 200 x 100, on the same face (x 95, facing the chord), from z 2900.
            var drawn = new TrussColumnSideConnectionBoltedPipe { Structure = new Structure(false, true) };
            drawn.CreateConnection(column, new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(100, 6, 8, 100), steel), new Frame[] { diagonal });
            drawn.SetParts();
            Assert.Equal(("20x200x100", 95d, 0d, 2900d, 1d), (drawn.BracePlate.EdgePlate.Size, System.Math.Round(drawn.BracePlate.EdgePlate.Position.X, 3), System.Math.Round(drawn.BracePlate.EdgePlate.Position.Y, 3), System.Math.Round(drawn.BracePlate.EdgePlate.Position.Z, 3), System.Math.Round(drawn.BracePlate.EdgePlate.Normal.X, 3)));
            // The chord drawn toward the column (x 4000 to 100): its bolts still 50 in from its end
            // at the column, x 150, not at its far end.
            var toward = new TrussColumnSideConnectionBoltedPipe { Structure = new Structure(false, true) };
            toward.CreateConnection(column, new SteelBeam(new Vector3d(4000, 0, 3000), new Vector3d(100, 0, 3000), new WideFlangeSection(100, 6, 8, 100), steel), new Frame[] { diagonal });
            toward.SetParts();
            Assert.Equal(Enumerable.Repeat((150d, 0d, 3000d), 4), toward.Bolt.Calculate3dBoltPositions().Select(b => (System.Math.Round(b.X, 3), System.Math.Round(b.Y, 3), System.Math.Round(b.Z, 3))));
        }

        // A pipe chord (114.3 x 6.3) at z 4000 ending at an HEA200 column's axis (x 9000) and a
        // diagonal of that pipe rising at 45° from its end: the pipe side joint's gusset on the
        // chord's top face (z 4057.15) has no top corner below it. Its top edge, square to the
        // diagonal, stands so far along it that its lower corner, the pipe's radius and the
        // margin (the chord's weld, 6.3) across the diagonal's axis, meets the face: 63.45 √2 =
        // 89.732 either side of where the axis meets the face (x -57.15 off the node), the upper
        // corner 89.732 above it: a triangle (its corner was 22.5 under the face).
        [Fact]
        public void ColumnSidePipeJointsGussetStandsOnTheChordsFace()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(9000, 0, 0), new Vector3d(9000, 0, 6000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chord = new SteelBeam(new Vector3d(4000, 0, 4000), new Vector3d(9000, 0, 4000), new CirclePipeSection(57.15f, 6.3f), steel);
            var diagonal = new SteelBeam(new Vector3d(9000, 0, 4000), new Vector3d(8000, 0, 5000), new CirclePipeSection(57.15f, 6.3f), steel);
            var joint = new TrussColumnSideConnectionBoltedPipe { Structure = new Structure(false, true) };
            joint.CreateConnection(column, chord, new Frame[] { diagonal });
            joint.SetParts();
            Assert.Equal(new[] { (-146.882, 0d), (-57.15, 89.732), (32.582, 0d) }, joint.BracePlate.PlatePoints.Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3))));
        }

        // Two pipe trusses' chords (114.3 x 6) on one column's top: the FE model of the two-top
        // pipe joint rests through one spring on each of the four plates the trusses bear on,
        // the two edge plates and the two bottom plates.
        [Fact]
        public void TwoTopPipeJointRestsOnOneSpringAtEachOfItsFourBearingPlates()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(8000, 0, 0), new Vector3d(8000, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chords = new[] { 0, 16000 }.Select(x => new SteelBeam(new Vector3d(x, 0, 4000), new Vector3d(8000, 0, 4000), new CirclePipeSection(114.3f, 6), steel)).ToArray();
            var two = new TrussColumnTwoTopConnectionPipe2 { Structure = new Structure(false, true) };
            two.CreateConnection(new Column[] { column }, chords[0], chords[0], new Frame[0], chords[1], chords[1], new Frame[0]);

            var bounds = two.GetFeBound();
            Assert.All(bounds, b => Assert.Equal("Spring", b.LinkType));
            Assert.Equal(new object[] { two.EdgePlate1, two.EdgePlate2, two.TrussBottomPlate1, two.TrussBottomPlate2 }, bounds.Select(b => b.Elements.Single()));
        }

        // A pipe brace (114.3 diameter) hanging from an IPE300 chord at x 2000, z 4000: the pipe
        // joint 2 closes the brace with its end plate 600 wide and 532 high, square to the brace
        // half the pipe plus the bolt distance in from its end (114.3 / 2 + 40 = 97.15: z
        // 4000 - 97.15 = 3902.85), across it y -/+ 300 and x 2000 -/+ 266; its bolt rows hold
        // 2 + 3 = 5 bolts; the truss bottom plate is the chord's depth + 1 = 301 wide; the
        // brace's gusset, made by the joint, as wide as the pipe (114.3).
        [Fact]
        public void PipeJoint2ClosesTheBraceWithItsEndPlateAndFiveBolts()
        {
            var steel = new FrameSteelMaterial("S235");
            var chord = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var brace = new SteelBeam(new Vector3d(2000, 0, 4000), new Vector3d(2000, 0, 3000), new CirclePipeSection(57.15f, 6), steel);
            var joint = new TrussConnectionPipe2 { Structure = new Structure(false, true) };
            joint.CreateConnection(chord, brace);

            var plate = joint.EndPlateBottom;
            var corners = plate.PlatePoints.Select(p => plate.Position + plate.MainDirection * p.X + plate.TopDirection * p.Y).ToArray();
            Assert.Equal(new[] { (1734d, 2266d), (-300d, 300d), (3902.85, 3902.85) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))));
            Assert.Equal((5, 301f, 114.3), (joint.BoltAssembly1.BoltCount, joint.TrussBottomPlate.Width, System.Math.Round(joint.BracePlate.Width, 3)));
        }

        // The bolted side joint of an HEA100 chord (x 100 to 4000 at z 3000) to an HEA200
        // column on the origin: an edge plate 100 x 100 x 20 on the column's flange face (x 190 / 2 =
        // 95) at the chord's height (z 3000), the gusset on the chord's face (z 3000 - 100 / 2 = 2950) for the column: 190 / 2
        // + 6 = 101 either side of the column's axis, its top 5/8" = 15.875 past the face plus
        // 2 x 6.5 (the weld, the thinnest wall) = 28.875; one bolt group, whose bolts the plate
        // holds one M20 each way (EN 1993-1-8: 100 - 2 x 1.5 x 22 = 34 < 2.4 x 22): one bolt in
        // the plate's middle, 65 long (grip: the plate and the gusset, as thick, 20 + 20 + 25).
        [Fact]
        public void ColumnSideBoltedJointHoldsEdgePlateGussetAndOneBolt()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chord = new SteelBeam(new Vector3d(100, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(100, 6, 8, 100), steel);
            var diagonal = new SteelBeam(new Vector3d(1000, 0, 3000), new Vector3d(2000, 0, 2000), new WideFlangeSection(100, 6, 8, 100), steel);
            var joint = new TrussColumnSideConnectionBolted { Structure = new Structure(false, true) };
            joint.CreateConnection(column, chord, new Frame[] { diagonal, diagonal });

            var edge = Assert.Single(joint.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlatePlateEdgeRectanglePlate>());
            var gusset = Assert.Single(joint.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset>());
            Assert.Single(joint.GetAllElements().OfType<BoltFramePlate>());
            Assert.Equal((95d, 3000d, 2950d), (edge.Position.X, edge.Position.Z, gusset.Position.Z));
            Assert.Equal(new[] { (-101d, 0d), (-101d, 28.875), (101d, 28.875), (101d, 0d) }, gusset.PlatePoints.Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3))));
            var bolt = Assert.Single(edge.AttachedBolts);
            Assert.Equal((95d, 0d, 3000d, 20f, 65f), (bolt.Point.X, bolt.Point.Y, bolt.Point.Z, bolt.BoltDiameter, bolt.Length));
        }

        // The same joint made from its construction parameters (as the menu makes a family on
        // them): its members given, it holds the same edge plate on the column's flange face (x 95,
        // z 3000), a gusset and one bolt group.
        [Fact]
        public void ColumnSideBoltedJointMadeFromItsParametersHoldsEdgePlateGussetAndBolts()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var chord = new SteelBeam(new Vector3d(100, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(100, 6, 8, 100), steel);
            var diagonal = new SteelBeam(new Vector3d(1000, 0, 3000), new Vector3d(2000, 0, 2000), new WideFlangeSection(100, 6, 8, 100), steel);
            var joint = new TrussColumnSideConnectionBolted { Structure = new Structure(false, true), Column = column, Chord = chord, SubFrames = new Frame[] { diagonal, diagonal } };

            Assert.True(joint.CreateWithConcturcutionparameters(joint.GetConstructorparameter()));
            var edge = Assert.Single(joint.GetPropertyElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlatePlateEdgeRectanglePlate>());
            Assert.Single(joint.GetPropertyElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset>());
            Assert.Single(joint.GetPropertyElements().OfType<BoltFramePlate>());
            Assert.Equal((95d, 3000d), (edge.Position.X, edge.Position.Z));
        }

        // A sloping HEA100 chord meeting the HEA200 column's axis at z 3000 and rising 400 over
        // 4000 away from it, drawn from the column and towards it: either way its edge plate
        // stands on the flange face (x 190 / 2 = 95) where the chord meets the column, z 3000
        // (drawn towards it, the chord's start is at 3400). A chord along y stands on the
        // flanges' edges (y 200 / 2 = 100), on the column's axis (x 0).
        [Fact]
        public void ColumnSideBoltedEdgePlateStandsWhereASlopingChordMeetsTheColumn()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var ends = new[] { new Vector3d(0, 0, 3000), new Vector3d(4000, 0, 3400), new Vector3d(0, 4000, 3000) };
            foreach (var (start, end, at) in new[] { (0, 1, (95d, 0d, 3000d)), (1, 0, (95d, 0d, 3000d)), (0, 2, (0d, 100d, 3000d)) })
            {
                var chord = new SteelBeam(ends[start], ends[end], new WideFlangeSection(100, 6, 8, 100), steel);
                var diagonal = new SteelBeam((ends[start] + ends[end]) / 2, (ends[start] + ends[end]) / 2 - new Vector3d(0, 0, 1000), new WideFlangeSection(100, 6, 8, 100), steel);
                var joint = new TrussColumnSideConnectionBolted { Structure = new Structure(false, true) };
                joint.CreateConnection(column, chord, new Frame[] { diagonal, diagonal });
                var edge = Assert.Single(joint.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlatePlateEdgeRectanglePlate>());
                Assert.Equal(at, (System.Math.Round(edge.Position.X, 3), System.Math.Round(edge.Position.Y, 3), System.Math.Round(edge.Position.Z, 3)));
            }
        }

        // An IPE 240 (240 x 120) lying on the top (z = 3000) of a 400 x 400 concrete column, its
        // start on the column's axis; the top plate given 400 x 400 x 20, the bottom plate 120
        // wide, 400 long, 20 thick. The bottom plate runs from the beam's end on the column, x = 0
        // to 400, flat under the beam's bottom flange (its middle at z = 3000 - 240 / 2 - 20 / 2 =
        // 2870); the column cut down under it, the top plate flat on the cut (its normal down, its
        // middle at z = 2870 - 20 = 2850); the default 2 x 2 M20 anchors stand an edge distance
        // 1.5 x (20 + 2) = 33 outside the beam's section on the top plate: x = +/-(120 + 33) =
        // +/-153, y = +/-(60 + 33) = +/-93.
        [Fact]
        public void BeamOnConcreteColumnTopLaysItsTopPlateFlatAndAnchored()
        {
            var structure = new Structure(false, true);
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnection2 { Structure = structure };
            (joint.PlateWidth.Value, joint.PlateLength.Value, joint.PlateThikness.Value) = (400, 400, 20);
            (joint.BottomPlateWidth.Value, joint.BottomPlateLength.Value, joint.BottomPlateThk.Value) = (120, 400, 20);
            joint.CreateConnection(column, beam);
            joint.SetParts();

            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.ColumnTopPlate, joint.TrussBottomPlate }, joint.Parts);
            Assert.Equal((new Vector3d(0, 0, 2850), new Vector3d(0, 0, -1)), (joint.ColumnTopPlate.PartPosition, joint.ColumnTopPlate.Normal));
            Assert.Equal((new Vector3d(0, 0, 2870), 1d), (joint.TrussBottomPlate.PartPosition, System.Math.Abs(joint.TrussBottomPlate.Normal.Z)));
            Assert.Same(joint.Anchor, Assert.Single(joint.Anchors));
            Assert.Equal(new[] { (-153d, -93d, 2850d), (-153d, 93d, 2850d), (153d, -93d, 2850d), (153d, 93d, 2850d) },
                joint.Anchor.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
        }

        // The same beam on the column's top in the single family (BeamConcreteColumnTopConnection),
        // its plates sized from the sections: the bottom plate 120 wide under the beam's bottom
        // flange from its end on the column, x 0 to 400. The one weld joins the beam to it: the
        // beam's end (x 0) stands on the plate's top face (z 3000 - 120 = 2880), welded across
        // its flange's underside, 120 long; its far end (x 3000) is off the plate.
        [Fact]
        public void BeamOnConcreteColumnTopIsWeldedToItsBottomPlateAtItsEnd()
        {
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            var joint = new ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnection { Structure = new Structure(false, true) };
            joint.CreateConnection(column, beam);
            joint.SetParts();

            var weld = Assert.IsType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>(Assert.Single(joint.Welds));
            Assert.Equal((beam, joint.TrussBottomPlate), (weld.MainPart, weld.WeldedPart));
            var piece = Assert.Single(weld.WeldParts).WeldSurface.Points;
            Assert.Equal((120d, 0d, 2880d), (System.Math.Round(piece[0].DistanceTo(piece[1]), 3), piece[0].X, piece[0].Z));
        }

        // The same beam ending on the column's axis ((-3000, 0) to (0, 0)), in the two sister
        // joints: the top plate flat at z = 2850, the bottom plate from the beam's end on the
        // column, x = -400 to 0, flat under the beam (z = 2870), its four anchors on the top plate.
        [Fact]
        public void BeamEndingOnConcreteColumnTopTakesItsBottomPlateFromThatEnd()
        {
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var beam = new SteelBeam(new Vector3d(-3000, 0, 3000), new Vector3d(0, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            var single = new ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnection { Structure = new Structure(false, true) };
            single.CreateConnection(column, beam);
            var multi = new ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnectionMulti { Structure = new Structure(false, true) };
            multi.CreateConnection(column, beam);
            foreach (var joint in new ZENTEZO.Structures.Connections.Connection[] { single, multi })
            {
                (joint.PlateWidth.Value, joint.PlateLength.Value, joint.PlateThikness.Value) = (400, 400, 20);
                (joint.BottomPlateWidth.Value, joint.BottomPlateLength.Value, joint.BottomPlateThk.Value) = (120, 400, 20);
                joint.SetParts();
                var plates = joint.Parts.Cast<ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate>().ToArray();
                Assert.Equal((new Vector3d(0, 0, 2850), 1d), (plates[0].PartPosition, System.Math.Abs(plates[0].Normal.Z)));
                Assert.Equal(new Vector3d(-400, 0, 2870), Assert.IsType<ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.TrussBottomPlate>(plates[1]).PartPosition);
                Assert.Equal(4, Assert.Single(joint.Anchors).Calculate3dBoltPositions().Length);
            }
        }

        // The IPE 240 (240 x 120) on the 400 x 400 concrete column's top (z 3000), plates 20 thick,
        // drawn two ways. Its axis at the column's top: its bottom flange at 3000 - 120 = 2880, the
        // bottom plate under it (2860 to 2880, middle 2870), the column cut down 120 + 20 + 20 =
        // 160 and the top plate on the cut (2840 to 2860, middle 2850). Set on the top plate (its
        // axis at 3000 + 20 + 20 + 120 = 3160): the column uncut, the top plate on its top (3000
        // to 3020, middle 3010), the bottom plate on it (middle 3030), under the flange at 3040.
        [Fact]
        public void BeamDrawnAtConcreteColumnTopStacksItsPlatesOnTheColumnCutUnderIt()
        {
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            foreach (var (z, cut, top, bottom) in new[] { (3000d, 160f, 2850d, 2870d), (3160d, 0f, 3010d, 3030d) })
            {
                var beam = new SteelBeam(new Vector3d(0, 0, z), new Vector3d(3000, 0, z), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
                var joint = new ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnection { Structure = new Structure(false, true) };
                joint.CreateConnection(column, beam);
                (joint.PlateWidth.Value, joint.PlateLength.Value, joint.PlateThikness.Value) = (400, 400, 20);
                (joint.BottomPlateWidth.Value, joint.BottomPlateLength.Value, joint.BottomPlateThk.Value) = (120, 400, 20);
                joint.SetParts();
                Assert.Equal((cut, top, bottom), (joint.ColumnCut.GetTotalEndCutOfset(), joint.ColumnTopPlate.PartPosition.Z, joint.TrussBottomPlate.PartPosition.Z));
            }
        }

        // A pipe truss (chords and diagonal D 114, wall 4) on a 400 x 400 concrete column's top
        // (z 4000): its bottom chord from the column's axis along X, its diagonal up at 45°. As
        // on a steel column top, the column's top plate, 20 thick, 400 wide, 400 + 2 x 20 = 440
        // long, the truss's bottom plate, 20, on it under the chord (its underside 4000 - 57 =
        // 3943, the plate's middle 3933): the column cut down 57 + 20 + 20 = 97, the top plate's
        // middle at 3913; 2 x 2 M20
        // anchors an edge distance 1.5 x 22 = 33 outside the chord's section (114) on the top
        // plate: x, y = -/+(57 + 33) = -/+90, z 3913. The pipe's brace plate stands on the chord
        // (z 4057), as thick as the wall (4); the diagonal's plate on it starts past the chord's
        // face 57 / 0.7071 + 57 (its half width x cot 45°) + 4 (weld) = 141.61 along it and runs
        // 114: one bolt at its middle, 198.61 along, (140.44, -4, 4140.44), 35 long (4 + 4 + 25).
        [Fact]
        public void PipeTrussOnConcreteColumnTopLaysPlatesAnchorsAndSlottedPipe()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var bottom = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(8000, 0, 4000), new CirclePipeSection(57, 4), steel);
            var top = new SteelBeam(new Vector3d(0, 0, 5000), new Vector3d(8000, 0, 5000), new CirclePipeSection(57, 4), steel);
            var diagonal = new SteelBeam(new Vector3d(0, 0, 4000), new Vector3d(1000, 0, 5000), new CirclePipeSection(57, 4), steel);
            var joint = new TrussConcreteColumnTopConnectionPipe { Structure = new Structure(false, true) };
            joint.Structure.AddElements(new StructureBaseElement[] { column, bottom, top, diagonal });
            joint.CreateConnection(column, top, bottom, new Frame[] { diagonal });

            Assert.Equal((20f, 400f, 440f, new Vector3d(0, 0, 3913)), (joint.ColumnTopPlate.Thickness, joint.ColumnTopPlate.Width, joint.ColumnTopPlate.Lenght, joint.ColumnTopPlate.PartPosition));
            Assert.Equal((bottom, new Vector3d(0, 0, 3933), 97f), (joint.TrussBottomPlate.DirFrame, joint.TrussBottomPlate.PartPosition, joint.ColumnCut.GetTotalEndCutOfset()));
            Assert.Same(joint.Anchor, Assert.Single(joint.Anchors));
            Assert.Equal(new[] { (-90d, -90d, 3913d), (-90d, 90d, 3913d), (90d, -90d, 3913d), (90d, 90d, 3913d) },
                joint.Anchor.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
            Assert.Equal((4f, new Vector3d(0, 0, 4057)), (joint.BracePlate.Thickness, joint.BracePlate.PartPosition));
            var plate = Assert.Single(joint.GetAllElements().OfType<ZENTEZO.Structures.Connections.ConnectionParts.Others.PipeBracePlate>());
            Assert.Equal((diagonal, 100.13, 4100.13), (plate.Frame, System.Math.Round(plate.PartPosition.X, 2), System.Math.Round(plate.PartPosition.Z, 2)));
            var bolt = Assert.Single(Assert.Single(joint.GetAllElements().OfType<BoltPlatePlate>()).AllBolts);
            Assert.Equal((140.44, -4d, 4140.44, 35f), (System.Math.Round(bolt.Point.X, 2), System.Math.Round(bolt.Point.Y, 2), System.Math.Round(bolt.Point.Z, 2), bolt.Length));
        }

        // A truss (chords and diagonal 160 high, 100 wide) on a 400 x 400 concrete column's top
        // (z 4000), its bottom chord from the column's axis along X. As its pipe sister: the
        // column's top plate 20 thick, 400 wide, 400 + 2 x 20 = 440 long; the truss's bottom
        // plate, 20, on it under the chord (its underside 4000 - 80 = 3920, the plate's middle
        // 3910), the column cut down 80 + 20 + 20 = 120, the top plate's middle at 3890; 2 x 2 M20
        // anchors 33 outside the chord's section on the top plate: x = -/+(80 + 33) = -/+113, y =
        // -/+(50 + 33) = -/+83, z 3890. Its brace plate on the chord's top face (z 4080) at the
        // node, as thick as the diagonal's flange (8). The chord welded to its bottom plate at its
        // end on it (x 0), across its flange's underside (z 3920), 100 long.
        [Fact]
        public void TrussOnConcreteColumnTopLaysItsPlatesAndAnchorsAtTheJoint()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            SteelBeam member(double x1, double z1, double x2, double z2) => new SteelBeam(new Vector3d(x1, 0, z1), new Vector3d(x2, 0, z2), new WideFlangeSection(160, 6, 8, 100), steel);
            var (bottom, top, diagonal) = (member(0, 4000, 8000, 4000), member(0, 5000, 8000, 5000), member(0, 4000, 1000, 5000));
            var joint = new TrussConcreteColumnTopConnection { Structure = new Structure(false, true) };
            joint.Structure.AddElements(new StructureBaseElement[] { column, bottom, top, diagonal });
            joint.CreateConnection(column, top, bottom, new Frame[] { diagonal });

            Assert.Equal((20f, 400f, 440f, new Vector3d(0, 0, 3890)), (joint.ColumnTopPlate.Thickness, joint.ColumnTopPlate.Width, joint.ColumnTopPlate.Lenght, joint.ColumnTopPlate.PartPosition));
            Assert.Equal((bottom, 20f, new Vector3d(0, 0, 3910)), (joint.TrussBottomPlate.DirFrame, joint.TrussBottomPlate.Thickness, joint.TrussBottomPlate.PartPosition));
            Assert.Same(joint.Anchor, Assert.Single(joint.Anchors));
            Assert.Equal(new[] { (-113d, -83d, 3890d), (-113d, 83d, 3890d), (113d, -83d, 3890d), (113d, 83d, 3890d) },
                joint.Anchor.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
            Assert.Equal((8f, new Vector3d(0, 0, 4080)), (joint.BracePlate.Thickness, joint.BracePlate.PartPosition));
            var piece = Assert.Single(joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Single(w => w.WeldedPart == joint.TrussBottomPlate).WeldParts).WeldSurface.Points;
            Assert.Equal((100d, 0d, 3920d), (System.Math.Round(piece[0].DistanceTo(piece[1]), 3), System.Math.Round(piece[0].X, 3), System.Math.Round(piece[0].Z, 3)));
        }

        // Two trusses (chords and diagonals 100 x 100, flanges 8) meeting on a 500 x 500 concrete
        // column's top (z 4000), one each way along X. The column's top plate as above: 20 thick,
        // 500 wide, 500 + 2 x 20 = 540 long, on the column cut down 50 + 20 + 20 = 90 (z 3920).
        // Each truss's bottom plate flat on it (z 3940) under its chord (3950), the two
        // AraMesafe (its default 50) apart: from 25 off the axis to the top plate's end, 270 - 25
        // = 245 long, 500 wide, its middle 25 + 122.5 = 147.5 off the axis; its 2 x 2 M20 anchors 33 outside its chord's section: x = 147.5 -/+
        // (50 + 33), 64.5 and 230.5, y -/+83. Each brace plate on its chord's top face (z 4050)
        // at the node, as thick as the diagonal's flange (8), tied to that truss's bottom plate.
        [Fact]
        public void TwoTrussesOnConcreteColumnTopLayTheirPlatesApartWithTheirAnchors()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new RectangleSection(500, 500), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            SteelBeam member(double x1, double z1, double x2, double z2) => new SteelBeam(new Vector3d(x1, 0, z1), new Vector3d(x2, 0, z2), new WideFlangeSection(100, 6, 8, 100), steel);
            var (bottom1, top1, diagonal1) = (member(0, 4000, -8000, 4000), member(0, 5000, -8000, 5000), member(0, 4000, -1000, 5000));
            var (bottom2, top2, diagonal2) = (member(0, 4000, 8000, 4000), member(0, 5000, 8000, 5000), member(0, 4000, 1000, 5000));
            var joint = new TrussConcreteColumnTwoTopConnection { Structure = new Structure(false, true) };
            joint.Structure.AddElements(new StructureBaseElement[] { column, bottom1, top1, diagonal1, bottom2, top2, diagonal2 });
            joint.CreateConnection(new Column[] { column }, top1, bottom1, new Frame[] { diagonal1 }, top2, bottom2, new Frame[] { diagonal2 });

            Assert.Equal((20f, 500f, 540f, new Vector3d(0, 0, 3920)), (joint.ColumnTopPlate.Thickness, joint.ColumnTopPlate.Width, joint.ColumnTopPlate.Lenght, joint.ColumnTopPlate.PartPosition));
            foreach (var (plate, anchor, brace, chord, x) in new[] { (joint.TrussBottomPlate1, joint.Anchor1, joint.BracePlate1, bottom1, -1), (joint.TrussBottomPlate2, joint.Anchor2, joint.BracePlate2, bottom2, 1) })
            {
                Assert.Equal((chord, 20f, new Vector3d(147.5 * x, 0, 3940)), (plate.DirFrame, plate.Thickness, plate.PartPosition));
                Assert.Equal(new[] { (-245d, -500d), (245d, 500d) }, new[] { (2 * plate.PlatePoints.Min(p => p.X), 2 * plate.PlatePoints.Min(p => p.Y)), (2 * plate.PlatePoints.Max(p => p.X), 2 * plate.PlatePoints.Max(p => p.Y)) });
                Assert.Equal(new[] { (64.5, -83d), (64.5, 83d), (230.5, -83d), (230.5, 83d) },
                    anchor.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X * x, 3), System.Math.Round(p.Y, 3))).OrderBy(p => p));
                Assert.Equal((chord, plate, 8f, new Vector3d(0, 0, 4050)), (brace.Chord1, brace.EndPlate, brace.Thickness, brace.PartPosition));
            }
            Assert.Equal(2, joint.Anchors.Length);
        }

        // The same column and beam, the family made on them as the menu makes it (the column, then
        // the beam), no size given: the top plate the column's section, 400 x 400, 20 thick as the
        // family's sample, flat on the column cut down under the bottom plate (x and y from -200
        // to 200, z from 2840 to 2860); the bottom plate as wide as the beam (120), as long as the
        // column is deep along it (400), 20 thick, flat under the beam's bottom flange (z = 3000 -
        // 240 / 2 = 2880): x from 0 to 400, y from -60 to 60, z from 2860 to 2880. The beam taken in the column's place: no joint.
        [Fact]
        public void BeamOnConcreteColumnTopFromTheMenuTakesItsPlatesFromTheSections()
        {
            var structure = new Structure(false, true);
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column, beam });
            (double, double)[] Box(ZENTEZO.Structures.Connections.ConnectionParts.Part part)
            {
                var c = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { 0, 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))).ToArray();
            }
            var type = typeof(ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnection2);
            Assert.Contains(type, ZENTEZO.Structures.Connections.ConnectionCreateHelper.GetMenuConnectionTypes());
            var joint = Assert.IsType<ZENTEZO.Structures.Connections.Truses.BeamConcreteColumnTopConnection2>(ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(type, structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column, beam }));
            Assert.Equal(new[] { (-200d, 200d), (-200d, 200d), (2840d, 2860d) }, Box(joint.ColumnTopPlate));
            Assert.Equal(new[] { (0d, 400d), (-60d, 60d), (2860d, 2880d) }, Box(joint.TrussBottomPlate));
            Assert.Null(ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(type, structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { beam, column }));
            // The sister on a concrete column alone (BeamCutConcreteColumnTopConnection): the same
            // plates.
            var cut = Assert.IsType<ZENTEZO.Structures.Connections.Truses.BeamCutConcreteColumnTopConnection>(ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.Truses.BeamCutConcreteColumnTopConnection), structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column, beam }));
            Assert.Equal(new[] { new[] { (-200d, 200d), (-200d, 200d), (2840d, 2860d) }, new[] { (0d, 400d), (-60d, 60d), (2860d, 2880d) } }, new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { cut.ColumnTopPlate, cut.TrussBottomPlate }.Select(Box));
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Connections.BeamBeam;

    public class BeamBeamConnectionTests
    {
        // Two IPE240 beams (240 deep, flanges 9.8, web 6.2) in line at 3000, joined at 6000 by a
        // fin plate: the main beam's end closed by the end plate of its defaults (20 thick, 120
        // wide, 240 + 2 x 20 = 280 long: x from 6000 to 6020); the fin plate 100 along the
        // secondary beam, 10 thick, 240 - 2 x (9.8 + 10) = 200.4 high, on its web (y from 3.1 to
        // 13.1) from the end plate's face (x from 6020 to 6120), welded to the end plate; its M20
        // bolts at its mid plane (y 8.1), one in the middle along it (x 6070: 100 - 2 x 33 holds no
        // two 2.4 x 22 apart), two across 33 in from its edges (z 3000 -/+ 67.2), grip 10 + 6.2 +
        // 25 = 41.2 giving the 45 long bolt.
        [Fact]
        public void FinPlateStandsOnTheSecondaryBeamWebFromTheEndPlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var sub = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamFinPlate { Structure = structure };
            joint.CreateConnection(main, sub);
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.EndPlate, joint.ShearPlate }, joint.Parts);
            Assert.Equal("PL20x120x280", joint.EndPlate.GetSectionString());
            Assert.Equal((100f, 200.4f, 10f), (joint.ShearPlate.B, joint.ShearPlate.H0, joint.ShearPlate.Thickness));
            var corners = joint.ShearPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            var box = new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3)));
            Assert.Equal(new[] { (6020d, 6120d), (3.1, 13.1), (2899.8, 3100.2) }, box);
            var bolts = joint.BoltWeb.AllBolts;
            Assert.Equal(new[] { (6070d, 8.1, 2932.8), (6070d, 8.1, 3067.2) },
                bolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.All(bolts, b => Assert.Equal((45f, 20f), (b.Length, b.BoltDiameter)));
            Assert.Contains(joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>(), w => w.MainPart == joint.EndPlate && w.WeldedPart == joint.ShearPlate);
        }
        // Two IPE240 beams (240 deep, flanges 9.8) in line, joined at 6000 by the welded
        // full-depth fin plate: 10 thick, the secondary beam's depth less its flanges and 10 high
        // (240 - 2 x 9.8 - 10 = 210.4), its depth less the main beam's flange and 30 long (240 -
        // 9.8 - 30 = 200.2), not the main beam's 6000.
        [Fact]
        public void FullWeldedFinPlateTakesTheSecondaryBeamsDepth()
        {
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var sub = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var joint = new BeamBeamFinPlateFullWelded { Structure = new Structure(false, true) };
            joint.CreateConnection(main, sub);
            Assert.Equal((10f, 210.4, 200.2), (joint.ShearPlate.Thickness, System.Math.Round(joint.ShearPlate.Height, 3), System.Math.Round(joint.ShearPlate.Width, 3)));
        }
        // An IPE240 (web 6.2, flanges 9.8) along y from the mid-span of an IPE300 (flanges 10.7):
        // the bolted full-depth fin plate of the welded one's sizes, 10 thick on the secondary
        // beam's web (x 2986.9 to 2996.9), 300 - 2 x 10.7 - 10 = 268.6 high (z 3000 -/+ 134.3),
        // 300 - 9.8 - 30 = 260.2 long from 9.8 + 15 = 24.8 (y to 285), welded to the IPE300; its
        // 2 x 2 M20 bolts at its mid plane (x 2991.9), 1.5 x 22 = 33 in from its edges (y 57.8,
        // 252; z 3000 -/+ 101.3), grip 10 + 6.2 + 25 = 41.2 giving the 45 long bolt.
        [Fact]
        public void FullDepthFinPlateIsBoltedThroughTheSecondaryBeamsWeb()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var sub = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamFinPlateFull { Structure = structure };
            joint.CreateConnection(main, sub);
            var c = joint.ShearPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (2986.9, 2996.9), (24.8, 285d), (2865.7, 3134.3) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))));
            Assert.Equal(new[] { (2991.9, 57.8, 2898.7, 45f), (2991.9, 57.8, 3101.3, 45f), (2991.9, 252d, 2898.7, 45f), (2991.9, 252d, 3101.3, 45f) },
                joint.BoltWeb.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(p => p));
            Assert.Same(main, ((ZENTEZO.Structures.Connections.Connectors.Welds.Weld)Assert.Single(joint.Welds)).MainPart);
        }
        // The welded stiffened end plate of two IPE240 (A = 3718.48 mm²) in line at x 6000: the
        // plate of the bolted sister's sizes (20 thick, 120 wide, 240 + 2 x 20 = 280 long) closes
        // the main beam's end, x 6000 to 6020; the secondary beam is cut at its face:
        // 3718.48 x (12000 - 6020) = 22 236 510.4 mm³.
        [Fact]
        public void WeldedStiffenerEndPlateClosesTheMainBeamAndCutsTheSecondary()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var sub = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamStiffenerEndPlateWelded { Structure = structure };
            joint.CreateConnection(main, sub);
            structure.AddElements(joint);
            Assert.Equal(("PL20x120x280", 6010d), (joint.EndPlate.GetSectionString(), System.Math.Round(((ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)joint.EndPlate).Position.X, 6)));
            Assert.Equal(22236510.4, FrameModelTests.Volume(sub.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true })), 1);
        }
        // An IPE240 (web 6.2, flanges 9.8) from the mid-span of an IPE300's web: the welded clip
        // angles stand on the secondary beam (the joint's base), one on each face of its web (x
        // 3000 -/+ 3.1), its web's height clear of its flanges by 10: 240 - 2 x (9.8 + 10) =
        // 200.4 (z 3000 -/+ 100.2), their 100 legs (the thinnest catalogue angle holding the 95
        // leg) on the main beam (x 2896.9 to 2996.9, 3003.1 to 3103.1); each welded.
        [Fact]
        public void WeldedClipAnglesStandOnBothFacesOfTheSecondaryBeamsWeb()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var sub = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamAngelWelded { Structure = structure };
            joint.CreateConnection(main, sub);
            (double, double)[] box(ZENTEZO.Structures.Connections.ConnectionParts.Part p) { var c = p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray(); return new[] { 0, 2 }.Select(i => (System.Math.Round(c.Min(q => q[i]), 3), System.Math.Round(c.Max(q => q[i]), 3))).ToArray(); }
            Assert.Equal(new[] { (2896.9, 2996.9), (2899.8, 3100.2) }, box(joint.LeftAngle));
            Assert.Equal(new[] { (3003.1, 3103.1), (2899.8, 3100.2) }, box(joint.RightAngle));
            // Each angle's plane is the web face it stands on: x 2996.9 facing -x, x 3003.1 facing +x.
            Assert.Equal(new[] { (-1d, 2996.9), (1d, 3003.1) }, new[] { joint.LeftAngle, joint.RightAngle }.Select(a => (System.Math.Round(a.NewPlane.Value.Normal.X, 6), System.Math.Round(a.NewPlane.Value.Origin.X, 3))));
            Assert.Equal(new[] { joint.LeftAngle, joint.RightAngle }, joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Select(w => w.WeldedPart));
        }
        // The same IPE240 joined by the clip angles welded to the IPE300 and bolted through its
        // web: the M20 bolts 30 in from the 200.4 high angles' ends (z 3000 -/+ 70.2), one across
        // the 95 leg in its middle, 47.5 from the main beam's web face (7.1 / 2 + 47.5 = 51.05);
        // grip 6.2 + 2 x 8 (L100x8) + 25 = 47.2 gives the 50 long bolt.
        [Fact]
        public void MainWeldedClipAnglesAreBoltedThroughTheSecondaryBeamsWeb()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var sub = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamAngelMainWelded { Structure = structure };
            joint.CreateConnection(main, sub);
            Assert.Equal(new[] { (3000d, 51.05, 2929.8, 50f), (3000d, 51.05, 3070.2, 50f) }, joint.BoltWeb.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(p => p));
            Assert.Equal(2, joint.Welds.Length);
        }
        // An IPE240 (A = 3718.48 mm²) from the mid-span of an IPE300 (150 wide) along y: the
        // stiffened end plate's main plate (20 thick) stands on the IPE300's flange tips facing it
        // (y 75 to 95), the secondary beam's plate on it (95 to 115); the 2 x 2 M20 bolts at its
        // mid plane (y 105), 30 off the web and (240 - 9.8) / 2 = 115.1 off the axis; the beam
        // cut at the plate's face: 3718.48 x (4000 - 115) = 14 446 294.8 mm³.
        [Fact]
        public void StiffenerEndPlateStandsOnTheMainBeamsFlangeTipsAtMidSpan()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var sub = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamStiffenerEndPlate { Structure = structure };
            joint.CreateConnection(main, sub);
            structure.AddElements(joint);
            Assert.Equal((85d, 105d), (((ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)joint.EndPlateMainFull).Position.Y, ((ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)joint.EndPlate).Position.Y));
            Assert.Equal(new[] { (2970d, 105d, 2884.9), (2970d, 105d, 3115.1), (3030d, 105d, 2884.9), (3030d, 105d, 3115.1) },
                joint.BoltEndPlate.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.Equal(14446294.8, FrameModelTests.Volume(sub.GetModel().getsolid(new ZENTEZO.Structures.Models.ModelSolidOption { isuseframeendcut = true })), 1);
        }
        // Two IPE240 (web 6.2, flanges 9.8) from both sides of an IPE300's web at x 3000, joined
        // by clip angles as the single joint's, on the main beam's web faces (y -/+ 7.1 / 2 =
        // 3.55): each beam's two 240 - 2 x (9.8 + 10) = 200.4 high, its M20 web bolts 95 / 2 = 47.5
        // from the face (y -/+ 51.05), 30 in from the angles' ends (z 3000 -/+ 70.2); the main
        // beam's web bolts (on the first beam's face, y 3.55) through both beams' angles on each
        // side of the webs, 3.1 + 47.5 off their axis (x 3000 -/+ 50.6), through both L100x8 and
        // the web: 8 + 7.1 + 8 + 25 = 48.1 gives the 50 long bolt.
        [Fact]
        public void DoubleClipAnglesShareTheMainBeamsWebBolts()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var sub1 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), ipe240, steel);
            var sub2 = new SteelBeam(new Vector3d(3000, -4000, 3000), new Vector3d(3000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { main, sub1, sub2 });
            var joint = new BeamBeamDoubleAngel { Structure = structure };
            joint.CreateConnection(main, sub1, sub2);
            Assert.Equal(4, joint.Parts.Length);
            (double, double, double)[] at(BoltFrameAngel g) => g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (3000d, -51.05, 2929.8), (3000d, -51.05, 3070.2), (3000d, 51.05, 2929.8), (3000d, 51.05, 3070.2) }, at(joint.bolt_gövde1).Concat(at(joint.bolt_gövde2)).OrderBy(p => p));
            Assert.Equal(new[] { (2949.4, 3.55, 2929.8), (2949.4, 3.55, 3070.2), (3050.6, 3.55, 2929.8), (3050.6, 3.55, 3070.2) }, at(joint.bolt_gövde_ana1).Concat(at(joint.bolt_gövde_ana2)).OrderBy(p => p));
            Assert.All(joint.bolt_gövde_ana1.AllBolts, b => Assert.Equal(50f, b.Length));
        }
        // Two IPE240 from both sides of an IPE300's mid-span (web 7.1): each end plate (20 thick)
        // on the main beam's web face on its side, y 3.55 to 23.55 and -23.55 to -3.55; the bolts
        // through both plates and the web between them: 20 + 7.1 + 20 + 25 = 72.1 gives the 75.
        [Fact]
        public void DoubleEndPlatesStandOnBothFacesOfTheMainBeamsWeb()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var sub1 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), ipe240, steel);
            var sub2 = new SteelBeam(new Vector3d(3000, -4000, 3000), new Vector3d(3000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { main, sub1, sub2 });
            var joint = new BeamBeamDoubleEndPlate { Structure = structure };
            joint.CreateConnection(main, sub1, sub2);
            Assert.Equal(new[] { (3.55, 23.55), (-23.55, -3.55) }, new[] { joint.EndPlate1, joint.EndPlate2 }.Select(p => p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(c => System.Math.Round(c.Y, 3)).ToArray()).Select(y => (y.Min(), y.Max())));
            Assert.All(joint.Bolt.AllBolts, b => Assert.Equal(75f, b.Length));
        }
        // The same two IPE240 on the IPE300 joined by the full-depth shear moment joint: its top
        // plate as thick as its 10 thick shear plates; each shear plate as long as the
        // IPE300's clear web, 300 - 2 x 10.7 = 278.6,
        // so the joint stays connected, laid along the IPE300 from the joint (the secondary
        // beams' ends at x 3000; not from the IPE300's end at 6000), 10.7 - 5 = 5.7 in from it:
        // x 2994.3 to 2715.7. The M20 bolts laid on the first shear plate through both
        // and the IPE300's web: 10 + 7.1 + 10 + 25 = 52.1 gives the 55; a new group's 2 by 2,
        // 1.5 x 22 = 33 in from the plate's edges: x 2961.3 and 2748.7, and on its
        // 240 - 2.1 x 9.8 = 219.42 height about 9.8 - 35 = -25.2 off the axis (z 2974.8),
        // 219.42 / 2 - 33 = 76.71 above and below: z 2898.09 and 3051.51.
        [Fact]
        public void FullDepthShearMomentJointSizesItsTopPlateAndBolts()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), steel);
            var sub1 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), ipe240, steel);
            var sub2 = new SteelBeam(new Vector3d(3000, -4000, 3000), new Vector3d(3000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { main, sub1, sub2 });
            var joint = new BeamBeamDoubleFullShearMoment { Structure = structure };
            joint.CreateConnection(main, sub1, sub2);
            Assert.Equal((10f, 10f), (joint.ShearPlate1.Thickness, joint.PlateTop.Thickness));
            var xs = new[] { joint.ShearPlate1, joint.ShearPlate2 }.Select(p => p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(c => System.Math.Round(c.X, 3)).ToArray());
            Assert.Equal(new[] { (2715.7, 2994.3), (2715.7, 2994.3) }, xs.Select(x => (x.Min(), x.Max())));
            Assert.Equal(new[] { (2748.7, 2898.09), (2748.7, 3051.51), (2961.3, 2898.09), (2961.3, 3051.51) }, joint.Bolt.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.All(joint.Bolt.AllBolts, b => Assert.Equal((55f, 20f, 8.55), (b.Length, b.BoltDiameter, System.Math.Round(b.Point.Y, 3))));
        }
        // A secondary IPE240 starting on the main beam's mid-span (x = 3000) and running along y:
        // its start lies on the main beam's axis (its end 6000 off), so its fin plate stands at its
        // start, 100 long from the main beam's web face (6.2 / 2: y from 3.1 to 103.1), 10 thick
        // on its web's side (x from 3000 - 3.1 - 10 = 2986.9 to 2996.9), 240 - 2 x (9.8 + 10) =
        // 200.4 high about 3000; no end plate (the main beam runs on, 3000 off both its ends). Its
        // M20 bolts at the plate's mid plane (x 2991.9), 1.5 x 22 = 33 in from its edges, 2.4 x 22
        // = 52.8 apart at least: one along it at its middle (y 53.1: 100 - 2 x 33 holds no two),
        // two across (the default two; z 2899.8 + 33 = 2932.8 and 3067.2); the IPE240 cut 10
        // (Ofset) off the web face, at y 13.1: 6000 - 13.1 = 5986.9 long.
        [Fact]
        public void FinPlateGoesOnTheSecondaryBeamEndAtTheMainBeamMidSpan()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var sub = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 6000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamFinPlate { Structure = structure };
            joint.CreateConnection(main, sub);
            var corners = joint.ShearPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (2986.9, 2996.9), (3.1, 103.1), (2899.8, 3100.2) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))));
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.ShearPlate }, joint.Parts);
            Assert.Equal(new[] { (2991.9, 53.1, 2932.8), (2991.9, 53.1, 3067.2) }, joint.BoltWeb.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.Equal(5986.9, sub.CutLength, 3);
        }
        // The beam group's default joints between IPE240 beams (120 wide, flanges 9.8) in line at
        // 3000 meeting at x = 6000: each secondary beam's end plate of the defaults (20 thick,
        // 120 wide, 240 + 2 x 20 = 280 long) outside its end; the 2 x 2 M20 bolts at the plate's
        // mid plane, 30 off the web and (240 - 9.8) / 2 = 115.1 off the axis. The single joint's
        // plate on the beam starting at 6000 (x from 5980 to 6000, bolts at 5990) cuts that
        // beam; the double's plates stand back to back at 6000 (the first beam's from 6000 to
        // 6020), its bolts through both.
        [Fact]
        public void EndPlatesCloseTheSecondaryBeamsEndsAndAreBolted()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var main = new SteelBeam(new Vector3d(6000, -6000, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            var sub1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            var sub2 = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { main, sub1, sub2 });
            (double, double)[] x(ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle p) => new[] { p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(c => System.Math.Round(c.X, 6)) }.Select(c => (c.Min(), c.Max())).ToArray();
            var single = new BeamBeamEndPlate { Structure = structure };
            single.CreateConnection(main, sub2);
            Assert.Same(single.EndPlate, Assert.Single(single.Parts));
            Assert.Equal("PL20x120x280", single.EndPlate.GetSectionString());
            Assert.Equal(new[] { (5980d, 6000d) }, x(single.EndPlate));
            Assert.Equal(new[] { (5990d, -30d, 2884.9), (5990d, -30d, 3115.1), (5990d, 30d, 2884.9), (5990d, 30d, 3115.1) },
                single.BoltEndPlate.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.Same(sub2, Assert.Single(single.Cuts.OfType<CutFrameElementPlane>()).ParentElement);

            var twin = new BeamBeamDoubleEndPlate { Structure = structure };
            twin.CreateConnection(main, sub1, sub2);
            Assert.Equal(new[] { twin.EndPlate1, twin.EndPlate2 }, twin.Parts);
            Assert.Equal(new[] { (6000d, 6020d), (5980d, 6000d) }, new[] { twin.EndPlate1, twin.EndPlate2 }.SelectMany(x));
            Assert.Equal(4, twin.Bolt.AllBolts.Count);
        }

        // A secondary IPE240 beam (in mm) ending at 6000 on the mid-span of a 12000 long main
        // beam across it: its end plate of the defaults (20 thick, 120 wide, 280 high) on the
        // main beam's web face (6000 - 6.2 / 2 = 5996.9), x from 5976.9; the 2 x 2 M20 bolts at
        // the plate's mid plane (x 5986.9), 30 off the web and (240 - 9.8) / 2 = 115.1 off the axis,
        // through the plate and the main beam's web: 20 + 6.2 + 25 = 51.2 gives the 55 long bolt.
        [Fact]
        public void SecondaryBeamAtTheMainBeamsMidSpanGetsItsEndPlate()
        {
            var structure = new Structure(false, true);
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var main = new SteelBeam(new Vector3d(6000, -6000, 3000), new Vector3d(6000, 6000, 3000), ipe240, new FrameSteelMaterial("S235"));
            var sub = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new BeamBeamEndPlate { Structure = structure };
            joint.CreateConnection(main, sub);

            Assert.Same(joint.EndPlate, Assert.Single(joint.Parts));
            var c = joint.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (5976.9, 5996.9), (-60d, 60d), (2860d, 3140d) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(c.Min(p => p[i]), 3), System.Math.Round(c.Max(p => p[i]), 3))));
            Assert.Equal(new[] { (5986.9, -30d, 2884.9), (5986.9, -30d, 3115.1), (5986.9, 30d, 2884.9), (5986.9, 30d, 3115.1) },
                joint.BoltEndPlate.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.All(joint.BoltEndPlate.AllBolts, b => Assert.Equal(55f, b.Length));
        }

        // Two HEA300 crane beams (290 deep, flanges 300 x 14) ending 20 either side of an HEA300
        // base beam's axis (along y at x 0, z 5000) and resting on it (axes 145 + 145 above): each
        // bolted down through both flanges (grip 28 + 25: M20 x 55) on the contact face z 5145,
        // 1.5 x 22 = 33 in from the flange edges: two along the base beam (y -/+ 117), two across
        // it over the 130 of its flange under the beam (from 20 to 150 off its axis: x 53, 117);
        // the ends closed by 20 thick plates (x -20 to 0 and 0 to 20), their bolts (grip 40 + 25:
        // M20 x 65) at x -10, y -/+ 117 and 330 / 2 - 33 = 132 above and below the axes.
        [Fact]
        public void CraneBeamsOverTheirSeatAreBoltedDownAndTogether()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea300 = new WideFlangeSection(290, 8.5f, 14, 300);
            var seat = new SteelBeam(new Vector3d(0, -1000, 5000), new Vector3d(0, 1000, 5000), hea300, steel);
            var beam1 = new SteelBeam(new Vector3d(-6000, 0, 5290), new Vector3d(-20, 0, 5290), hea300, steel);
            var beam2 = new SteelBeam(new Vector3d(20, 0, 5290), new Vector3d(6000, 0, 5290), hea300, steel);
            structure.AddElements(new StructureBaseElement[] { seat, beam1, beam2 });
            var joint = new ZENTEZO.Structures.Connections.Cranes.ConnectionCrane2 { Structure = structure };
            joint.CreateConnection(seat, beam1, beam2);

            (double, double, double, float)[] at(BoltLinear g) => g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length)).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (-117d, -117d, 5145d, 55f), (-117d, 117d, 5145d, 55f), (-53d, -117d, 5145d, 55f), (-53d, 117d, 5145d, 55f) }, at(joint.Bolt1));
            Assert.Equal(new[] { (53d, -117d, 5145d, 55f), (53d, 117d, 5145d, 55f), (117d, -117d, 5145d, 55f), (117d, 117d, 5145d, 55f) }, at(joint.Bolt2));
            Assert.Equal(new[] { joint.EndPlate1, joint.EndPlate2 }, joint.Parts);
            Assert.Equal(new[] { (-10d, -117d, 5158d, 65f), (-10d, -117d, 5422d, 65f), (-10d, 117d, 5158d, 65f), (-10d, 117d, 5422d, 65f) }, at(joint.Bolt));
        }

        // An HEA300 crane runway (290 deep, flanges 300 x 14) along x at y -700, z 5290: two
        // beams ending 20 either side of x 0, the second ending at x 6000, resting on HEA300
        // brackets (axes 145 + 145 lower) standing out along -y at z 5000 from columns at x 0
        // and 6000. The auto connections: at x 0 a double seat, each beam bolted down 2 x 2,
        // 1.5 x 22 = 33 in from the flange edges (x -117, -53 and 53, 117), the two ends' plates
        // bolted by 4; at x 6000 a single seat, its flange over the bracket's from 5850 to 6000:
        // x 5883, 5967 by y -700 -/+ 117.
        [Fact]
        public void AutoConnectionsSeatCraneBeamsOnColumnBrackets()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea300 = new WideFlangeSection(290, 8.5f, 14, 300);
            SteelColumn Column(double x) => new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 6000), hea300, steel);
            SteelBeam Beam(double x1, double y1, double z, double x2, double y2) => new SteelBeam(new Vector3d(x1, y1, z), new Vector3d(x2, y2, z), hea300, steel);
            var column = Column(6000);
            var beam1 = Beam(-6000, -700, 5290, -20, -700);
            var beam2 = Beam(20, -700, 5290, 6000, -700);
            structure.AddElements(new StructureBaseElement[] { Column(0), column, Beam(0, 0, 5000, 0, -1000), Beam(6000, 0, 5000, 6000, -1000), beam1, beam2 });
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral(new Frame[] { beam1, beam2 }, new Frame[0]);

            new ZENTEZO.Structures.AutoConnections.AutoConnectionManager(new object[] { macro }).CreateAutoConnections(structure, false);

            var dual = Assert.Single(structure.Connections.OfType<ZENTEZO.Structures.Connections.Cranes.ConnectionCraneDouble>());
            double[] xs(BoltLinear g) => g.AllBolts.Select(b => System.Math.Round(b.Point.X, 3)).Distinct().OrderBy(x => x).ToArray();
            Assert.Equal(new[] { -117d, -53d, 53d, 117d }, xs(dual.Bolt1).Concat(xs(dual.Bolt2)));
            Assert.Equal((2, 4), (dual.EndPlates.Length, dual.Bolt.AllBolts.Count));
            var single = Assert.Single(structure.Connections.OfType<ZENTEZO.Structures.Connections.Cranes.ConnectionCrane>());
            Assert.Same(column, single.Column);
            Assert.Equal(new[] { (5883d, -817d), (5883d, -583d), (5967d, -817d), (5967d, -583d) }, single.Bolt1.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3))).OrderBy(p => p));
        }

        // An IPE200 (200 deep, flanges 8.5, web 5.6) from the web face of an IPE240 (y 3.1) at
        // x 3000 joined by two clip angles 200 - 2 x (8.5 + 10) = 163 high: the bolts 30 in from
        // their ends (z 3000 -/+ 51.5), one across the 95 leg in its middle: through the web 47.5
        // from the beam's end (y 50.6), on the main beam's web each angle's on its side, 2.8 + 47.5
        // off the beam's axis (x 3000 -/+ 50.3), through the L100x8 and the web: 8 + 6.2 + 25 =
        // 39.2 gives the 40 long bolt.
        [Fact]
        public void ClipAnglesBoltTheSecondaryBeamToTheMainBeamsWeb()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var sub = new SteelBeam(new Vector3d(3000, 3.1, 3000), new Vector3d(3000, 4000, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new ZENTEZO.Structures.Connections.BeamBeam.BeamBeamAngel { Structure = structure };
            joint.CreateConnection(main, sub);
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.LeftAngle, joint.RightAngle }, joint.Parts);
            (double, double, double)[] at(BoltFrameAngel g) => g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (3000d, 50.6, 2948.5), (3000d, 50.6, 3051.5) }, at(joint.BoltWeb));
            Assert.Equal(new[] { (2949.7, 3.1, 2948.5), (2949.7, 3.1, 3051.5), (3050.3, 3.1, 2948.5), (3050.3, 3.1, 3051.5) }, at(joint.BoltLeft).Concat(at(joint.BoltRight)).OrderBy(p => p));
            Assert.All(joint.BoltLeft.AllBolts, b => Assert.Equal(40f, b.Length));
        }
    }

    public class DoubleBeamColumnConnectionTests
    {
        // An IPE240 beam on the flange of a HEA200 column (face at x = 95) joined by two clip
        // angles 240 - 2 x (9.8 + 10) = 200.4 high: the M20 bolts of each group 30 in from the
        // angles' ends (z 3000 -/+ 70.2), one across the 95 leg, in its middle (95 - 2 x 30 holds
        // no two 2.4 x 22 apart): through the web 47.5 from the beam's end (x 142.5), on the
        // column's face each angle's on its own side of the web, 3.1 + 47.5 off the beam's axis
        // (y -/+ 50.6).
        [Fact]
        public void ClipAnglesBoltTheBeamToTheColumnFace()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAngel { Structure = structure, ParentColumn = column, ParentBeams = new Frame[] { beam } };
            joint.SetParts();
            Assert.Equal(new[] { joint.LeftAngle, joint.RightAngle }, joint.Parts);
            (double, double, double)[] at(BoltFrameAngel g) => g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (142.5, 0d, 2929.8), (142.5, 0d, 3070.2) }, at(joint.BoltWeb));
            var face = new[] { (95d, 50.6, 2929.8), (95d, 50.6, 3070.2) };
            Assert.Equal(face, at(joint.BoltLeft));
            Assert.Equal(face.Select(p => (p.Item1, -p.Item2, p.Item3)).OrderBy(p => p), at(joint.BoltRight));
            Assert.All(new[] { joint.BoltLeft, joint.BoltRight, joint.BoltWeb }, g => Assert.Equal(20, g.Diameter));
        }

        // A purlin (IPE120) on an IPE240 rafter, ending on it at (3000, 0, 3120): the angle joint
        // cuts the purlin back to the rafter's web face (6.2 / 2 = 3.1) and lays its two angles and
        // its named bolt (M22 x 50) at the purlin's cut end moved by (0, 0, 50) (the bolted angle
        // joint's Lmin) turned 270° about x round the origin: (0, 3.1 + 50, 0).
        [Fact]
        public void PurlinAngleJointBoltsThePurlinsEnd()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin = new SteelBeam(new Vector3d(3000, 5000, 3120), new Vector3d(3000, 0, 3120), new WideFlangeSection(120, 4.4f, 6.3f, 64), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle { Structure = structure };
            joint.CreateConnection(rafter, purlin);
            Assert.Equal(new[] { joint.angel, joint.angel2 }, joint.Parts);
            var bolt = Assert.Single(joint.Bolt.AllBolts);
            Assert.Equal((3000d, 53.1, 3120d, 22f, 50f), (System.Math.Round(bolt.Point.X, 6), System.Math.Round(bolt.Point.Y, 6), System.Math.Round(bolt.Point.Z, 6), bolt.BoltDiameter, bolt.Length));
        }

        // An IPE120 purlin (web 4.4) ending on an IPE240 rafter (web 6.2) at (3000, 0, 3120): the
        // plate joint's shear plate (16 thick, 180 long, 240 high) square to the rafter beside the
        // purlin's web (x 3000 + 4.4 / 2 + 16 / 2 = 3010.2), from the rafter's web face (y 3.1) to
        // y 183.1, z 3000 -/+ 120; its M20 bolts 1.5 x 22 = 33 in from its edges along it (y 36.1,
        // 150.1), across it where it overlaps the purlin's web between its flanges (z 3060 + 6.3 =
        // 3066.3 to 3120: 53.7 holds no two 33 in and 2.4 x 22 apart) in the middle, z 3093.15;
        // grip 16 + 4.4 + 25 = 45.4 giving the 50 long bolt; the plate's body is its own, so the
        // purlin keeps its 120 depth.
        [Fact]
        public void PurlinPlateJointStandsItsPlateAtThePurlinsFoot()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin = new SteelBeam(new Vector3d(3000, 5000, 3120), new Vector3d(3000, 0, 3120), new WideFlangeSection(120, 4.4f, 6.3f, 64), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionPlate { Structure = structure };
            joint.CreateConnection(rafter, purlin);
            Assert.Same(joint.ShearPlate, Assert.Single(joint.Parts));
            Assert.Equal(120, purlin.Section.Dimensions.H);
            Assert.Equal(new[] { (3010.2, 36.1, 3093.15), (3010.2, 150.1, 3093.15) }, joint.Bolt.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.All(joint.Bolt.AllBolts, b => Assert.Equal((20f, 50f), (b.BoltDiameter, b.Length)));
        }

        // Two IPE120 purlins (web 4.4) meeting on an IPE240 rafter at (3000, 0, 3120), one from +y,
        // one from -y: the double plate joint stands a shear plate for each on its side of the
        // rafter's web, beside its web (x 3000 +/- (4.4 / 2 + 16 / 2) = 3010.2, 2989.8), and bolts
        // each purlin through its own plate, 33 in from its edges: y +/-(3.1 + 33) = 36.1 and
        // +/-(183.1 - 33) = 150.1, at z 3093.15, in the middle of the plate's overlap with the
        // purlin's web between its flanges (3066.3 to 3120), as the single plate joint's.
        [Fact]
        public void PurlinDoublePlateJointBoltsEachPurlinThroughItsOwnPlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin1 = new SteelBeam(new Vector3d(3000, 5000, 3120), new Vector3d(3000, 0, 3120), new WideFlangeSection(120, 4.4f, 6.3f, 64), steel);
            var purlin2 = new SteelBeam(new Vector3d(3000, 0, 3120), new Vector3d(3000, -5000, 3120), new WideFlangeSection(120, 4.4f, 6.3f, 64), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin1, purlin2 });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoublePlate { Structure = structure };
            joint.CreateConnection(rafter, purlin1, purlin2);
            (double, double, double)[] at(BoltFramePlate g) => g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (3010.2, 36.1, 3093.15), (3010.2, 150.1, 3093.15) }, at(joint.BoltSub1));
            Assert.Equal(new[] { (2989.8, -150.1, 3093.15), (2989.8, -36.1, 3093.15) }, at(joint.BoltSub2));
        }

        // The bolted angle joint of a 200 wide purlin (HEA200, 190 deep, web 6.5) on an IPE240
        // rafter, its end at (3000, 0, 3120): its two angles (L150x100x15) and their bolt group
        // through the purlin, two rows 20 under its top (3120 + 95 - 20 = 3195) and 200 / 2 - 20 -
        // 40 = 40 lower (3155), 50 in from its end (y 50; in mm, as the sections); grip 6.5 + 2 x
        // 15 + 25 = 61.5 giving the 65 long M20.
        [Fact]
        public void PurlinAngleBoltJointMakesItsAnglesAndBoltRowsInMillimetres()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin = new SteelBeam(new Vector3d(3000, 5000, 3120), new Vector3d(3000, 0, 3120), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBolt { Structure = structure };
            joint.CreateConnection(rafter, purlin);
            Assert.Equal(new[] { joint.angel, joint.angel2 }, joint.Parts);
            Assert.Equal(new[] { (3000d, 50d, 3155d), (3000d, 50d, 3195d) }, joint.Bolt.AllBolts.Select(b => (System.Math.Round(b.Point.X, 6), System.Math.Round(b.Point.Y, 6), System.Math.Round(b.Point.Z, 6))).OrderBy(p => p));
            Assert.All(joint.Bolt.AllBolts, b => Assert.Equal((65f, 20f), (b.Length, b.BoltDiameter)));
            // A purlin running on over the rafter, from y -5000 to 5000: the joint where it
            // crosses it, as at the end above (y 0 to 100, rows at 50), not at its start.
            var through = new SteelBeam(new Vector3d(3000, -5000, 3120), new Vector3d(3000, 5000, 3120), purlin.Section, steel);
            structure.AddElements(new StructureBaseElement[] { through });
            var crossing = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBolt { Structure = structure };
            crossing.CreateConnection(rafter, through);
            Assert.All(crossing.Bolt.AllBolts, b => Assert.Equal(50, b.Point.Y, 6));
            double[] Along(ZENTEZO.Structures.Connections.ConnectionParts.Part part) { var y = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(x => x.Faces).SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(p.Y, 6)).ToArray(); return new[] { y.Min(), y.Max() }; }
            Assert.Equal(new[] { 0d, 100d, 0d, 100d }, Along(crossing.angel).Concat(Along(crossing.angel2)));
            // Edit > Update, twice, makes the joint again: still one group of its 2 bolts.
            structure.AddElements(new StructureBaseElement[] { crossing });
            for (int i = 0; i < 2; i++)
                ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { rafter, through });
            Assert.Same(crossing.Bolt, Assert.Single(crossing.Bolts));
            Assert.Equal(2, crossing.Bolt.AllBolts.Count());
        }

        // Two 200 wide purlins (HEA200, web 6.5) meeting on an IPE240 rafter at (3000, 0, 3120),
        // one from +y, one from -y: the double bolted angle joint bolts each to its angle in the
        // bolted angle joint's rows, 50 in from its end (y +/-50), 3195 and 3155 high; grip 6.5 +
        // 15 + 25 = 46.5 giving the 50 long M20.
        [Fact]
        public void PurlinDoubleAngleBoltJointBoltsBothPurlinsInRows()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin1 = new SteelBeam(new Vector3d(3000, 5000, 3120), new Vector3d(3000, 0, 3120), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var purlin2 = new SteelBeam(new Vector3d(3000, 0, 3120), new Vector3d(3000, -5000, 3120), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin1, purlin2 });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoubleAngleBolt { Structure = structure };
            joint.CreateConnection(rafter, purlin1, purlin2);
            (double, double, double)[] at(BoltFrameAngel g) => g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 6), System.Math.Round(b.Point.Y, 6), System.Math.Round(b.Point.Z, 6))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (3000d, 50d, 3155d), (3000d, 50d, 3195d) }, at(joint.BoltSub1));
            Assert.Equal(new[] { (3000d, -50d, 3155d), (3000d, -50d, 3195d) }, at(joint.BoltSub2));
            Assert.All(joint.BoltSub1.AllBolts.Concat(joint.BoltSub2.AllBolts), b => Assert.Equal((50f, 20f), (b.Length, b.BoltDiameter)));
        }

        // Two purlins (IPE120) meeting on an IPE240 rafter at (3000, 0, 3120), one from +y, one
        // from -y: the double angle joint bolts each to its angle by its named bolt (M22 x 50), the
        // first at the meeting point moved by (0, 0, 15 + 10 + 22 / 2 = 1.5 x (22 + 2) = 36)
        // turned 270° about x: (0, 36, 0), the second as far on the other side: (0, -36, 0).
        [Fact]
        public void PurlinDoubleAngleJointBoltsBothPurlins()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin1 = new SteelBeam(new Vector3d(3000, 5000, 3120), new Vector3d(3000, 0, 3120), new WideFlangeSection(120, 4.4f, 6.3f, 64), steel);
            var purlin2 = new SteelBeam(new Vector3d(3000, 0, 3120), new Vector3d(3000, -5000, 3120), new WideFlangeSection(120, 4.4f, 6.3f, 64), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin1, purlin2 });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoubleAngle { Structure = structure };
            joint.CreateConnection(rafter, purlin1, purlin2);
            (double, double, double, Frame) at(BoltFrameAngel g) { var b = Assert.Single(g.AllBolts); return (System.Math.Round(b.Point.X, 6), System.Math.Round(b.Point.Y, 6), System.Math.Round(b.Point.Z, 6), g.Frame); }
            Assert.Equal((3000d, 36d, 3120d, (Frame)purlin1), at(joint.BoltSub1));
            Assert.Equal((3000d, -36d, 3120d, (Frame)purlin2), at(joint.BoltSub2));
        }

        // An IPE160 purlin (160 deep, web 5, flanges 7.4) starting on an IPE240 rafter's axis at
        // x = 3000 and running along y: its cleat plate of the fin plate's sizes, 100 along it from
        // the rafter's web face (6.2 / 2: y from 3.1 to 103.1), 10 thick on its web's side (x from
        // 3000 - 2.5 - 10 = 2987.5 to 2997.5), 160 - 2 x (7.4 + 10) = 125.2 high, welded to the
        // rafter; its two M20 bolts at the plate's mid plane (x 2992.5), in the middle along it
        // (y 53.1: 100 - 2 x 33 holds no two 2.4 x 22 apart), 33 in from its edges across (z 3000
        // -/+ 29.6), grip 10 + 5 + 25 = 40 giving the 40 long bolt. A UPN 160 purlin of the
        // program's own channel (web 7.5, flanges 10.5): its cleat 160 - 2 x (10.5 + 10) = 119 high.
        [Fact]
        public void PurlinCleatPlateIsWeldedToTheRafterAndBoltsThePurlinsWeb()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 5000, 3000), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionCleatPlate { Structure = structure };
            joint.CreateConnection(rafter, purlin);
            Assert.Same(joint.CleatPlate, Assert.Single(joint.Parts));
            var corners = joint.CleatPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (2987.5, 2997.5), (3.1, 103.1), (2937.4, 3062.6) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))));
            Assert.Equal(new[] { (2992.5, 53.1, 2970.4), (2992.5, 53.1, 3029.6) },
                joint.Bolt.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p));
            Assert.All(joint.Bolt.AllBolts, b => Assert.Equal((40f, 20f), (b.Length, b.BoltDiameter)));
            Assert.Contains(joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>(), w => w.MainPart == rafter && w.WeldedPart == joint.CleatPlate);
            purlin.Section = new ChannelSection(160, 7.5f, 10.5f, 65);
            var channel = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionCleatPlate { Structure = structure };
            channel.CreateConnection(rafter, purlin);
            var z = channel.CleatPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => p[2]).ToArray();
            Assert.Equal(119, z.Max() - z.Min(), 3);
        }

        // Two IPE160 purlins starting on that rafter's axis at x = 3000, one along +y, one along
        // -y: the double cleat joint lays the cleat above for each, the second turned half about
        // the vertical through the node: its bolts at (3000 + 7.5, -53.1, 3000 -/+ 29.6), both
        // cleats welded to the rafter.
        [Fact]
        public void PurlinDoubleCleatPlateLaysACleatForEachPurlin()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin1 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 5000, 3000), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            var purlin2 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, -5000, 3000), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin1, purlin2 });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoubleCleatPlate { Structure = structure };
            joint.CreateConnection(rafter, purlin1, purlin2);
            Assert.Equal(new[] { (2992.5, 53.1, 2970.4), (2992.5, 53.1, 3029.6), (3007.5, -53.1, 2970.4), (3007.5, -53.1, 3029.6) },
                joint.Bolts.SelectMany(b => b.Calculate3dBoltPositions()).Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
            Assert.Equal(2, joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Count(w => w.MainPart == rafter && joint.Parts.Contains(w.WeldedPart)));
        }

        // The bolted cleat joints lay the cleat plate joint's cleats: an IPE160 purlin from the
        // IPE240 rafter's axis at x 3000 along -y gets its cleat welded to the rafter and the
        // purlin bolted as the double cleat joint's second purlin, at (3007.5, -53.1, 3000 -/+
        // 29.6); the double bolted joint cleats both purlins.
        [Fact]
        public void PurlinBoltedCleatJointsLayTheCleatPlateJointsCleats()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin1 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 5000, 3000), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            var purlin2 = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, -5000, 3000), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin1, purlin2 });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionCleatPlateBolt { Structure = structure };
            joint.CreateConnection(rafter, purlin2);
            var cleat = Assert.Single(joint.Parts);
            Assert.Equal(new[] { (3007.5, -53.1, 2970.4), (3007.5, -53.1, 3029.6) },
                Assert.Single(joint.Bolts).Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
            Assert.Contains(joint.Welds.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>(), w => w.MainPart == rafter && w.WeldedPart == cleat);
            var both = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoubleCleatPlateBolt { Structure = structure };
            both.CreateConnection(rafter, purlin1, purlin2);
            Assert.Equal((2, 2), (both.Parts.Length, both.Bolts.Length));
        }

        // An IPE160 purlin (web 5) on an IPE240 rafter, ending over its axis at (3000, 0, 3200):
        // the angle base plate joint lays the angle joint's first angle (L150X100X15, 2 x 50
        // long) with its M22 x 50 bolt 50 in from the purlin's end, and under the angle's foot a
        // plate on the rafter's top (z 3120) 160 - 150 = 10 thick, 100 long into the purlin
        // (y 0 to 100) and 100 wide out from the purlin's web face (2.5 to 102.5 off x 3000),
        // on the angle's side.
        [Fact]
        public void PurlinAngleBasePlateJointLaysItsAngleOnItsBasePlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin = new SteelBeam(new Vector3d(3000, 5000, 3200), new Vector3d(3000, 0, 3200), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBasePlate { Structure = structure };
            joint.CreateConnection(rafter, purlin);
            Assert.Equal(new ZENTEZO.Structures.Connections.ConnectionParts.Part[] { joint.angel, joint.BasePlate }, joint.Parts);
            var bolt = Assert.Single(joint.Bolt.AllBolts);
            Assert.Equal((3000d, 50d, 3200d, 22f, 50f), (System.Math.Round(bolt.Point.X, 6), System.Math.Round(bolt.Point.Y, 6), System.Math.Round(bolt.Point.Z, 6), bolt.BoltDiameter, bolt.Length));
            double[] Range(ZENTEZO.Structures.Connections.ConnectionParts.Part part, System.Func<Vector3d, double> axis) { var values = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(x => x.Faces).SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(axis(p), 6)).ToArray(); return new[] { values.Min(), values.Max() }; }
            Assert.Equal(new[] { 3120d, 3130d }, Range(joint.BasePlate, p => p.Z));
            Assert.Equal(new[] { 0d, 100d }, Range(joint.BasePlate, p => p.Y));
            var side = System.Math.Sign(Range(joint.angel, p => p.X - 3000).Sum());
            Assert.Equal(side > 0 ? new[] { 3002.5, 3102.5 } : new[] { 2897.5, 2997.5 }, Range(joint.BasePlate, p => p.X));
            Assert.Equal(3130, Range(joint.angel, p => p.Z)[0], 6);
            // A purlin running on over the rafter, from y -5000 to 5000: the joint where it
            // crosses it, as at the end above, not at its start (y -5000).
            var through = new SteelBeam(new Vector3d(3000, -5000, 3200), new Vector3d(3000, 5000, 3200), purlin.Section, steel);
            structure.AddElements(new StructureBaseElement[] { through });
            var crossing = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBasePlate { Structure = structure };
            crossing.CreateConnection(rafter, through);
            Assert.Equal(50, Assert.Single(crossing.Bolt.AllBolts).Point.Y, 6);
            Assert.Equal(new[] { 0d, 100d, 0d, 100d }, Range(crossing.angel, p => p.Y).Concat(Range(crossing.BasePlate, p => p.Y)));
            // A purlin along the rafter does not cross it: no step, the bolt 50 in from its end.
            var along = new SteelBeam(new Vector3d(1000, 0, 3200), new Vector3d(4000, 0, 3200), purlin.Section, steel);
            structure.AddElements(new StructureBaseElement[] { along });
            var beside = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBasePlate { Structure = structure };
            beside.CreateConnection(rafter, along);
            var point = Assert.Single(beside.Bolt.AllBolts).Point;
            Assert.Equal((1050d, 0d, 3200d), (System.Math.Round(point.X, 6), System.Math.Round(point.Y, 6), System.Math.Round(point.Z, 6)));
        }

        // Two IPE160 purlins on an IPE240 rafter meeting over its axis at (3000, 0, 3200), one
        // along +y, one along -y: the double angle base plate joint lays the double angle joint's
        // angle (4 x 36 = 144 long, half into each purlin) with an M22 x 50 bolt 36 in from the
        // joint in each purlin's web (y 36 and -36), and under the angle's foot the base plate
        // on the rafter's top 10 thick (z 3120 to 3130), 144 long (y -72 to 72).
        [Fact]
        public void PurlinDoubleAngleBasePlateJointLaysItsAngleAcrossBothPurlins()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var purlin1 = new SteelBeam(new Vector3d(3000, 0, 3200), new Vector3d(3000, 5000, 3200), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            var purlin2 = new SteelBeam(new Vector3d(3000, 0, 3200), new Vector3d(3000, -5000, 3200), new WideFlangeSection(160, 5, 7.4f, 82), steel);
            structure.AddElements(new StructureBaseElement[] { rafter, purlin1, purlin2 });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionDoubleAngleBasePlate { Structure = structure };
            joint.CreateConnection(rafter, purlin1, purlin2);
            Assert.Equal(new[] { 36d, -36d }, new[] { joint.BoltSub1, joint.BoltSub2 }.Select(b => System.Math.Round(Assert.Single(b.AllBolts).Point.Y, 6)));
            Assert.All(new[] { joint.BoltSub1, joint.BoltSub2 }, b => Assert.Equal((3000d, 3200d, 22f, 50f), (System.Math.Round(b.AllBolts.Single().Point.X, 6), System.Math.Round(b.AllBolts.Single().Point.Z, 6), b.AllBolts.Single().BoltDiameter, b.AllBolts.Single().Length)));
            double[] Range(ZENTEZO.Structures.Connections.ConnectionParts.Part part, System.Func<Vector3d, double> axis) { var values = part.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).SelectMany(x => x.Faces).SelectMany(f => f.Bound.Points).Select(p => System.Math.Round(axis(p), 6)).ToArray(); return new[] { values.Min(), values.Max() }; }
            var angle = joint.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Angles.PartAngleAsık>().Single();
            Assert.Equal(new[] { -72d, 72d }, Range(angle, p => p.Y));
            Assert.Equal(new[] { 3120d, 3130d, -72d, 72d }, Range(joint.BasePlate, p => p.Z).Concat(Range(joint.BasePlate, p => p.Y)));
        }

        // Two 200 pipes (R 100) in line spliced at x = 2000: each closed at its end by a round
        // plate 20 thick past the pipe by two M20 edge distances (radius 100 + 2 x 1.5 x (20 + 2) =
        // 166), on its own side of the joint: the second pipe's from x 2000 to 2020, the first's
        // from 1980 to 2000, each pipe cut at its plate's inner face (2020, 1980); four M20 bolts a
        // quarter turn apart on the circle midway between the pipe's side and the plates' edge
        // ((166 + 100) / 2 = 133), at the first plate's mid plane (x 2010), grip 20 + 20 + 25 = 65
        // giving the 65 long bolt.
        [Fact]
        public void PipeSpliceBoltsItsRoundPlatesOnACircle()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var pipe1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new CirclePipeSection(100, 8), steel);
            var pipe2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new CirclePipeSection(100, 8), steel);
            structure.AddElements(new StructureBaseElement[] { pipe1, pipe2 });
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltPipe { Structure = structure };
            joint.CreateConnection(pipe1, pipe2);
            (double, double)[] along(ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate)
            {
                var corners = plate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
                return new[] { (System.Math.Round(corners.Min(c => c.X), 3), System.Math.Round(corners.Max(c => c.X), 3)), (System.Math.Round(corners.Max(c => System.Math.Sqrt(c.Y * c.Y + (c.Z - 3000) * (c.Z - 3000))), 3), 0d) };
            }
            Assert.Equal(new[] { (2000d, 2020d), (166d, 0d) }, along(joint.EndPlate1));
            Assert.Equal(new[] { (1980d, 2000d), (166d, 0d) }, along(joint.EndPlate2));
            Assert.Equal(new[] { 1980d, 2020d }, new[] { pipe1, pipe2 }.Select(b => System.Math.Round(Assert.Single(b.Cuts.OfType<CutFrameEndGeneral>()).CutPlane.Value.Origin.X, 6)));
            Assert.Equal(new[] { (2010d, -133d, 3000d), (2010d, 0d, 2867d), (2010d, 0d, 3133d), (2010d, 133d, 3000d) },
                joint.Bolt.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3) + 0, System.Math.Round(p.Z, 3))).OrderBy(p => p));
            Assert.Equal((65f, 20f), (joint.Bolt.Length, joint.Bolt.BoltDiameter));
        }

        // A HEA200 column (190 deep) between two IPE240 beams (240 deep, flanges 9.8, web 6.2)
        // ending on its flanges at x = -/+95: each clip angle 240 - 2 x (9.8 + 10) = 200.4 high;
        // the M20 bolts of each group on the first (left, +y) angle, 30 in from its ends (z 3000
        // -/+ 70.2), one in the middle of its 95 leg (95 - 2 x 30 holds no two 2.4 x 22 apart):
        // through the web 47.5 from the beam's end (x -142.5 on the first beam), on the column's
        // face 3.1 + 47.5 from the beam's axis (y 50.6). Each angle is the
        // catalogue's thinnest holding the 95 leg, L 100 x 100 x 8, its heel on the web's face at
        // the beam's end (x -95, y 3.1): one leg along the web to x -195, the other on the column
        // to y 103.1; grips 6.2 + 2 x 8 + 25 = 47.2 through the web (50 long bolts) and 8 + 10 +
        // 25 = 43 on the column (45 long).
        [Fact]
        public void AngleAngleLaysTheBoltsOnTheAnglesBetweenTheBeamFlanges()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam1 = new SteelBeam(new Vector3d(-6095, 0, 3000), new Vector3d(-95, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6095, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam1, beam2 });
            var joint = new ZENTEZO.Structures.Connections.DoubleBeamColumn.ConnectionAngelAngel { Structure = structure };
            joint.CreateConnection(column, beam1, beam2);
            joint.SetParts();
            Assert.All(new[] { joint.angel1left, joint.angel1right, joint.angel2left, joint.angel2right }, a => Assert.Equal(200.4, a.Height, 3));
            (double, double, double)[] at(BoltFrameAngel g) => g.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (-142.5, 0d, 2929.8), (-142.5, 0d, 3070.2) }, at(joint.bolt_gövde1));
            Assert.Equal(new[] { (-95d, 50.6, 2929.8), (-95d, 50.6, 3070.2) }, at(joint.bolt_gövde_ana1));
            Assert.Equal(new[] { (142.5, 0d, 2929.8), (142.5, 0d, 3070.2) }, at(joint.bolt_gövde2));
            Assert.All(new[] { joint.bolt_gövde1, joint.bolt_gövde2, joint.bolt_gövde_ana1, joint.bolt_gövde_ana2 }, g => Assert.Equal(20, g.Diameter));
            var corners = joint.angel1left.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Equal(new[] { (-195d, -95d), (3.1, 103.1), (2899.8, 3100.2) }, new[] { 0, 1, 2 }.Select(i => (System.Math.Round(corners.Min(c => c[i]), 3), System.Math.Round(corners.Max(c => c[i]), 3))));
            Assert.Equal((50f, 45f), (joint.bolt_gövde1.Length, joint.bolt_gövde_ana1.Length));
        }

        // Two IPE240 ending on both faces of a HEA200 column's web (6.5, faces y -/+3.25): each
        // end plate (20 thick) on the web's face on its beam's side, y -23.25 to -3.25 and 3.25 to
        // 23.25; the four bolts through both plates and the web: 20 + 6.5 + 20 + 25 = 71.5 gives 75.
        [Fact]
        public void EndPlateEndPlateLaysBothPlatesOnTheColumnWebAndBoltsThemTogether()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam1 = new SteelBeam(new Vector3d(0, -4000, 3000), new Vector3d(0, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var beam2 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(0, 4000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam1, beam2 });
            var joint = new ZENTEZO.Structures.Connections.DoubleBeamColumn.ConnectionAlınAlın { Structure = structure };
            joint.CreateConnection(column, beam1, beam2);
            joint.SetParts();
            (double, double) y(ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle p) { var c = p.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(q => System.Math.Round(q.Y, 3)).ToArray(); return (c.Min(), c.Max()); }
            Assert.Equal(new[] { (-23.25, -3.25), (3.25, 23.25) }, new[] { y(joint.EndPlate1), y(joint.EndPlate2) });
            Assert.Equal(4, joint.Bolt.AllBolts.Count);
            Assert.All(joint.Bolt.AllBolts, b => Assert.Equal(75f, b.Length));

            var cut = new ZENTEZO.Structures.Connections.DoubleBeamColumn.ConnectionEndPlateEndPlate { Structure = structure };
            cut.CreateConnection(column, beam1, beam2);
            cut.SetParts();
            Assert.Equal(new[] { (-23.25, -3.25), (3.25, 23.25) }, new[] { y(cut.EndPlate1), y(cut.EndPlate2) });
            Assert.Equal(new object[] { beam1, beam2 }, cut.Cuts.OfType<CutFrameElementPlane>().Select(c => (object)c.ParentElement));
            Assert.All(cut.Bolt.AllBolts, b => Assert.Equal(75f, b.Length));
        }

        // An IPE 240-like beam (240 x 120) on the face (x = 200) of a 400 x 400 concrete column at
        // z = 3000 by a SteelBeamConcreteHaunchConnection of its defaults: the plate on the
        // concrete (PlateBase) 0.018 m thick, its middle at x = 200 + 18 / 2 = 209; the haunch
        // 0.2 m high under the beam; the footing plate (0.08 m thick) on the face under the
        // haunch's foot, x = 200 + 80 / 2 = 240, z = 3000 - 240 / 2 - 200 = 2680; the back plate
        // on the far face, x = 209 - (400 + 18) = -209; the bottom anchors hold the footing plate
        // and keep the top ones' back plate.
        [Fact]
        public void SteelBeamOnConcreteHaunchHoldsItsFootingAndBackPlates()
        {
            var structure = new Structure(false, true);
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var beam = new SteelBeam(new Vector3d(200, 0, 3000), new Vector3d(2200, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteHaunchConnection { Structure = structure };
            joint.CreateConnection(column, beam);

            Assert.Equal(new Vector3d(240, 0, 2680), joint.PlateFooting.Position);
            Assert.Equal(new Vector3d(-209, 0, 3000), joint.backplate.Position);
            Assert.Equal(new[] { joint.PlateFooting, joint.backplate }, new[] { joint.AnchorBottom.Plates[0], joint.AnchorBottom.Plates[2] });
        }
        // The same haunch joint, which takes its defaults when made: its 2 x 2 shear bolts (top row 0.09 m under the concrete's plate's top edge,
        // rows 0.09 m apart, columns 0.08 m in from its sides, M16) on that plate (0.018 m thick:
        // middle at x = 200 + 18 / 2 = 209, z = 3000; 240 + 4 x 33 = 372 high, 120 + 4 x 33 =
        // 252 wide, 33 = 1.5 x (20 + 2) the anchors' edge distance): rows at z = 3000 + 372 / 2
        // - 90 = 3096 and 3096 - 90 = 3006, columns at y = +/-(252 / 2 - 80) = +/-46; holes 16 + 2.
        [Fact]
        public void SteelBeamOnConcreteHaunchLaysItsShearBoltsOnThePlate()
        {
            var structure = new Structure(false, true);
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var beam = new SteelBeam(new Vector3d(200, 0, 3000), new Vector3d(2200, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteHaunchConnection { Structure = structure };
            joint.CreateConnection(column, beam);

            Assert.Contains(joint.ShearBolt, joint.Anchors);
            Assert.Equal(new[] { (209d, -46d, 3006d), (209d, -46d, 3096d), (209d, 46d, 3006d), (209d, 46d, 3096d) },
                joint.ShearBolt.Calculate3dBoltPositions().Select(p => (System.Math.Round(p.X, 3), System.Math.Round(p.Y, 3), System.Math.Round(p.Z, 3))).OrderBy(p => p));
            Assert.Equal(18f, joint.ShearBolt.CutDiameter);
        }
        // A beam along y welded by its start to the web of a beam along x (CutWeldConnection2),
        // both 240 x 120, tw 6.2, tf 9.8: it runs along the main section's width axis, y = z x x,
        // so it joins the web; the stiffener the joint's memory keeps under "Web" stands on the
        // web's far side between the flanges, 240 - 2 x 9.8 = 220.4 by (120 - 6.2) / 2 = 56.9,
        // its middle at y = -(6.2 / 2 + 56.9 / 2) = -31.55; a rebuild takes that same plate.
        [Fact]
        public void CutWeldJointKeepsItsWebStiffenerByJoinName()
        {
            var structure = new Structure(false, true);
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, new FrameSteelMaterial("S235"));
            var welded = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(3000, 4000, 3000), ipe240, new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { main, welded });
            var joint = new ZENTEZO.Structures.Connections.GeneralConnection.CutWeldConnection2 { Structure = structure };
            joint.CreateConnection(main, welded);
            var stiffener = (ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.StiffenerPlate)joint.Memory["Web"];
            joint.SetParts();

            Assert.Equal(ZENTEZO.Structures.Connections.GeneralConnection.FrameJoinType.Web, joint.Join.JoinType);
            Assert.Equal(new[] { 220.4, 56.9, 3000, -31.55, 3000 }, new[] { stiffener.PlateHeight, stiffener.PlateWidth, stiffener.Position.X, stiffener.Position.Y, stiffener.Position.Z }.Select(v => System.Math.Round(v, 3)));
            Assert.Same(stiffener, joint.Parts.Single());
        }

        // An IPE240 (flanges 120 x 9.8) along y resting on an IPE240 along x (axes 120 + 120
        // apart): the general bolted joint bolts it down through both flanges (grip 9.8 + 9.8 +
        // 25 = 44.6: M20 x 45) on the contact face z 3120, 1.5 x 22 = 33 in from the edges: two
        // across its flange (x 3000 -/+ 27), one over the 60 of the main flange under it (y 30);
        // the general welded joint welds the same sub frame to the main, the solid welded joint
        // each of its sub frames.
        [Fact]
        public void GeneralJointsBoltAndWeldTheSubFrameToTheMain()
        {
            var structure = new Structure(false, true);
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, new FrameSteelMaterial("S235"));
            var sub = new SteelBeam(new Vector3d(3000, 0, 3240), new Vector3d(3000, 4000, 3240), ipe240, new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var bolted = new ZENTEZO.Structures.Connections.GeneralConnection.GeneralBoltConnection { Structure = structure };
            bolted.CreateConnection(main, sub);
            Assert.Equal(new[] { (2973d, 30d, 3120d, 45f, 20f), (3027d, 30d, 3120d, 45f, 20f) }, bolted.Bolt.AllBolts.Select(b => (System.Math.Round(b.Point.X, 3), System.Math.Round(b.Point.Y, 3), System.Math.Round(b.Point.Z, 3), b.Length, b.BoltDiameter)).OrderBy(p => p));
            var welded = new ZENTEZO.Structures.Connections.GeneralConnection.GeneralWeldConnection { Structure = structure };
            welded.CreateConnection(main, sub);
            Assert.Equal((main, sub), (welded.Weld.MainPart as Frame, welded.Weld.WeldedPart as Frame));
            var other = new SteelBeam(new Vector3d(3000, 0, 3240), new Vector3d(3000, -4000, 3240), ipe240, new FrameSteelMaterial("S235"));
            var solid = new ZENTEZO.Structures.Connections.GeneralConnection.SolidWeldConnection { Structure = structure };
            solid.CreateConnection(main, new Frame[] { sub, other });
            Assert.Equal(new (Frame, Frame)[] { (main, sub), (main, other) }, solid.Welds.Cast<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Select(w => (w.MainPart as Frame, w.WeldedPart as Frame)));
        }

        // A scaffold standard with two ledgers meeting it at a lift: the flange joint wedges each
        // ledger to it by a flange bolt holding the pin that joins them; the pin joint of the
        // two on the standard lays the one pin joining them to it.
        [Fact]
        public void ScaffoldJointsLayTheirFlangeBoltsAndPins()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var tube = new CirclePipeSection(24.15f, 3.2f);
            var standard = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), tube, steel);
            var ledger1 = new SteelBeam(new Vector3d(0, 0, 2000), new Vector3d(2000, 0, 2000), tube, steel);
            var ledger2 = new SteelBeam(new Vector3d(0, 0, 2000), new Vector3d(0, 700, 2000), tube, steel);
            structure.AddElements(new StructureBaseElement[] { standard, ledger1, ledger2 });
            // Each made as the user picks its frames: the standard, then the members on it.
            T Pick<T>(T joint) where T : ZENTEZO.Structures.Connections.Connection
            {
                var parameters = joint.GetConstructorparameter().Cast<ZENTEZO.Structures.Connections.ConnectionCreaterParameterElement>().ToArray();
                (parameters[0].SelectedElements, parameters[1].SelectedElements) = (new[] { standard }, new[] { ledger1, ledger2 });
                Assert.True(joint.CreateWithConcturcutionparameters(parameters));
                return joint;
            }
            var flange = Pick(new ZENTEZO.Structures.Connections.iskelebirlesimler.iskeleflansbirlesim { Structure = structure });
            var bolts = flange.Parts.OfType<ZENTEZO.Structures.Connections.ConnectionParts.Pims.iskeleflansvida>().ToArray();
            Assert.Equal(2, bolts.Length);
            Assert.All(bolts, b => Assert.IsType<ZENTEZO.Structures.Connections.ConnectionParts.Pims.flansvidapim>(Assert.Single(Assert.IsType<ZENTEZO.Structures.Connections.ConnectionParts.Pims.Pim>(Assert.Single(b.SubParts)).SubParts)));
            var pin = Pick(new ZENTEZO.Structures.Connections.iskelebirlesimler.iskelepimbirlesim { Structure = structure });
            Assert.IsType<ZENTEZO.Structures.Connections.ConnectionParts.Pims.Pim>(Assert.Single(pin.Parts));
        }

        // An HEA200 column (190 x 200) standing on a strip foundation: the general anchor joint
        // sets its default 5 x 4 M20 anchors in the strip (edge distance 1.5 x (20 + 2) = 33),
        // the outer ones 33 outside the section (95 + 33 = 128 and 100 + 33 = 133 off the
        // column's axis), under a 20 thick base plate 33 beyond them (190 + 4 x 33 = 322 by
        // 200 + 4 x 33 = 332) whose top face is at the column's foot (anchors at z = -10).
        [Fact]
        public void GeneralAnchorJointSizesItsBasePlateFromTheColumnAndAnchors()
        {
            var structure = new Structure(false, true);
            var strip = new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0)) { B = 1000, D2 = 300 };
            var column = new SteelColumn(new Vector3d(3000, 0, 0), new Vector3d(3000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { strip, column });
            var joint = new ZENTEZO.Structures.Connections.GeneralConnection.GeneralAnchorConnection { Structure = structure };
            joint.CreateConnection(strip, column);
            var plate = Assert.IsType<PartBasePlateBoxSection>(Assert.Single(joint.Parts));
            Assert.Equal((322f, 332f, 20f), (plate.Height, plate.Width, plate.Thickness));
            Assert.Same(strip, joint.Bolt.foundation);
            var anchors = Assert.Single(joint.Anchors).Calculate3dBoltPositions();
            Assert.Equal(20, anchors.Length);
            Assert.Equal((128d, 133d, -10d, -10d), (System.Math.Round(anchors.Max(a => System.Math.Abs(a.X - 3000)), 3), System.Math.Round(anchors.Max(a => System.Math.Abs(a.Y)), 3), System.Math.Round(anchors.Min(a => a.Z), 3), System.Math.Round(anchors.Max(a => a.Z), 3)));
        }

        // The double beam joint from the family chooser on a HEA200 column (190 deep) and two IPE240
        // beams at 3000 on either side of it, each ending 20 off its face: Beam1's end plate (300 long) laid again stays centred on the beam's axis, from
        // 3000 - 150 = 2850 to 3150, and with its offset from the beam set to 50 it stands 50
        // higher, from 2900 to 3200 (its bottom difference 20 - 2 x 50 = -80).
        [Fact]
        public void DoubleBeamJointsEndPlateFollowsItsOffsetFromTheBeam()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam1 = new SteelBeam(new Vector3d(-115, 0, 3000), new Vector3d(-6000, 0, 3000), ipe240, steel);
            var beam2 = new SteelBeam(new Vector3d(115, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            structure.AddElements(new StructureBaseElement[] { column, beam1, beam2 });
            var joint = Assert.IsType<ConnectionColumnToBeamDouble1>(ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ConnectionColumnToBeamDouble1), structure, new ZENTEZO.Structures.StructureElements.StructureElement[] { column, beam1, beam2 }));
            (double, double) Laid()
            {
                joint.EndPlate.Update();
                var z = joint.EndPlate.GetTechDrawingSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption()).Single().Faces.SelectMany(f => f.Bound.Points).Select(p => p.Z).ToArray();
                return (System.Math.Round(z.Min(), 3), System.Math.Round(z.Max(), 3));
            }
            Assert.Equal((2850d, 3150d), Laid());
            Assert.True(joint.SetEndPlateBeamOfset(50, false));
            Assert.Equal((2900d, 3200d), Laid());
            Assert.Equal(-80f, joint.EndPlate.BottomDifference);
        }
    }
}
