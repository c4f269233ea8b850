using System.Linq;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Metraj;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.FormWorks;

namespace Tests
{
    public class StructureWeightTests
    {
        // Steel weight take-off of a mm model: sum of section area x member length over the steel
        // members, in m³, times the structure's steel density (kg/m³); concrete members are not
        // counted. Beam and column weigh alike by GetWeight.
        [Fact]
        public void SteelFrameWeightIsAreaTimesLengthTimesDensity()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(200, 5.6f, 8.5f, 100) { Area = 2850 };
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea, steel);
            structure.Frames.Add(new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe, steel));
            structure.Frames.Add(new SteelBeam(new Vector3d(0, 5000, 3000), new Vector3d(3000, 9000, 3000), ipe, steel)); // 5 m long
            structure.Frames.Add(column);
            structure.Frames.Add(new ConcreteBeam(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), ipe, new FrameConcreteMaterial()));

            var weight = new StructureWeightCalculater(structure).CalculateSteelFrameWeight();

            // (0.00285 m² x 11 m + 0.00538 m² x 3 m) x 7850 kg/m³ = 372.80 kg
            Assert.Equal(372.80, weight, 2);
            Assert.Equal(0.00538 * 3 * 7850, column.GetWeight(), 2); // 126.70 kg

        }

        // Take-off > Steel weight of the shed's wall (AutoConnectionTests.Wall) with an X brace:
        // the columns 2 x 6 m x 0.00538 m² x 7850 kg/m³ = 506.80 kg under HEA200; the two
        // diagonals of the default 100 x 100 x 4 tube (in the default S235), unnamed, each
        // √(5² + 6²) = 7.8102 m, its area 2 x 4 x (200 - 8) - (4 - π)(8² - 4²) = 1494.8 mm²:
        // 2 x 7.8102 x 0.0014948 x 7850 = 183.3 kg.
        [Fact]
        public void SteelWeightListsTheBraceTubes()
        {
            var (structure, columns) = AutoConnectionTests.Wall();
            structure.AddElements(new ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroupX(columns[0], columns[1]));

            var weights = ZENTEZO.Editor.StructuralDesignJobs.SteelWeight(structure).ToDictionary(w => w.Key, w => w.Value);
            Assert.Equal(new[] { "", "HEA200" }, weights.Keys.OrderBy(k => k));
            Assert.Equal(506.80, weights["HEA200"], 2);
            Assert.Equal(183.3, weights[""], 0.1);
        }
    }

    public class RebarJobTests
    {
        // Bars are laid along a concrete beam in its own axes: a beam from (0,0,0) to (4,3,0) m,
        // its section turned 90°: axis 1 = (4,3,0)/5 = (0.8,0.6,0); the section's up (global Z)
        // turned 90° about axis 1 is axis1 x Z = (0.6,-0.8,0) = axis 2; axis 3 = axis1 x axis2 =
        // (0,0,-1).
        [Fact]
        public void BarsOfATurnedBeamLieInItsSectionAxes()
        {
            var beam = new ConcreteBeam(new Vector3d(0, 0, 0), new Vector3d(4, 3, 0), new RectangleSection(0.3f, 0.5f), new FrameConcreteMaterial()) { RotationAngle = 90 };
            var info = new ZENTEZO.Structures.ConcreteRebar.FrameInfos.RebarFrameInfoFromFrame(beam);

            info.CalculateAxis(0.5, out var axis1, out var axis2, out var axis3);

            Assert.Equal(0, axis1.DistanceTo(new Vector3d(0.8, 0.6, 0)), 9);
            Assert.Equal(0, axis2.DistanceTo(new Vector3d(0.6, -0.8, 0)), 9);
            Assert.Equal(0, axis3.DistanceTo(new Vector3d(0, 0, -1)), 9);
            Assert.Equal(5, info.FrameCurve.GetLength(), 9);
        }

        // A concrete beam copied 5 m aside (the main window's Copy) takes its own copy of the
        // beam's rebar data: bars' axis 50 mm from the face, S500 bars; the copy's data is the
        // copy's (the original keeps 50 when the copy's cover is set to 40).
        [Fact]
        public void CopiedConcreteBeamKeepsItsCoverAndBarSteel()
        {
            var structure = new Structure(false, true);
            var beam = new ConcreteBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), new RectangleSection(300, 500), new FrameConcreteMaterial());
            var s500 = new FrameSteelMaterial("S500");
            beam.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.BeamConcreteInfo(beam) { PasPayı = 50, Material = s500 };
            structure.AddElements(beam);

            var copy = (ConcreteBeam)new ZENTEZO.Structures.CopyOperations.Copyer(structure, new StructureElement[] { beam }, new ZENTEZO.Structures.StructureGroups.StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy().CopyiedElements.Single();
            copy.ConcreRebarInfo.PasPayı -= 10;

            Assert.Equal(40, copy.ConcreRebarInfo.PasPayı);
            Assert.Equal(50, beam.ConcreRebarInfo.PasPayı);
            Assert.Same(s500, copy.ConcreRebarInfo.Material);
            Assert.Same(copy, copy.ConcreRebarInfo.Parent);
        }

        // A 6 x 4 m roof sheeting at z = 4 m copied 5 m along Y (the main window's Copy): the copy
        // lies at y = 5000..9000 on the same corners' x and z, and keeps its cleared snow box.
        [Fact]
        public void CopiedSheetingMovesItsOutlineAndKeepsItsLoadBoxes()
        {
            var structure = new Structure(false, true);
            var roof = new ZENTEZO.Structures.StructureElements.Sheetings.Sheeting(new[] { new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), new Vector3d(6000, 4000, 4000), new Vector3d(0, 4000, 4000) }) { IsSnowLoad = false };
            structure.AddElements(roof);

            var copy = (ZENTEZO.Structures.StructureElements.Sheetings.Sheeting)new ZENTEZO.Structures.CopyOperations.Copyer(structure, new StructureElement[] { roof }, new ZENTEZO.Structures.StructureGroups.StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy().CopyiedElements.Single();

            Assert.Equal(new[] { new Vector3d(0, 5000, 4000), new Vector3d(6000, 5000, 4000), new Vector3d(6000, 9000, 4000), new Vector3d(0, 9000, 4000) }, copy.Vertices);
            Assert.Equal(new Vector3d(0, 0, 4000), roof.Vertices[0]);
            Assert.False(copy.IsSnowLoad);
        }

        // A 6 m wall 3 m high and 200 thick on the X axis copied 5 m along Y: its outline runs
        // 100 (half the thickness) past both ends, so the copy's corners are x = -100 and 6100,
        // z = 0 and 3000 at y = 5000; the wall itself stays at y = 0.
        [Fact]
        public void CopiedWallMovesItsOutline()
        {
            var structure = new Structure(false, true);
            var wall = new ZENTEZO.Structures.StructureElements.Walls.Wall2PH(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), 3000, 3000) { Thickness = 200 };
            structure.AddElements(wall);

            var copy = (ZENTEZO.Structures.StructureElements.Walls.Wall2PH)new ZENTEZO.Structures.CopyOperations.Copyer(structure, new StructureElement[] { wall }, new ZENTEZO.Structures.StructureGroups.StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy().CopyiedElements.Single();
            structure.AddElements(copy);
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { wall, copy });

            Assert.Equal(new[] { new Vector3d(-100, 5000, 0), new Vector3d(6100, 5000, 0), new Vector3d(6100, 5000, 3000), new Vector3d(-100, 5000, 3000) }, copy.Wires[0].GetPoints());
            Assert.Equal(new Vector3d(-100, 0, 0), wall.Wires[0].GetPoints()[0]);
        }

        // 1000 columns (over the copier's 200, so copied in parallel), each under its own 1 kN
        // load, copied 5 m along Y: every copy carries one 1 kN load, a copy of its column's.
        [Fact]
        public void ParallelCopyPutsEachColumnsLoadOnItsCopy()
        {
            var structure = new Structure(false, true);
            var dead = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("G");
            var section = new WideFlangeSection(190, 6.5f, 10, 200);
            var steel = new FrameSteelMaterial("S235");
            var columns = Enumerable.Range(0, 1000).Select(i => new SteelColumn(new Vector3d(1000 * i, 0, 0), new Vector3d(1000 * i, 0, 3000), section, steel)).ToArray();
            structure.AddElements(columns);
            foreach (var column in columns)
                column.AddLoad(new ZENTEZO.FiniteElements.Loads.FrameLoads.TekilLoadsFrame(dead, ZENTEZO.FiniteElements.Loads.FrameLoads.LoadType.Force, ZENTEZO.FiniteElements.Loads.FrameLoads.FramePointLoadDirection.Gravity, ZENTEZO.FiniteElements.Loads.LoadAddType.User) { LoadValue = 1, LoadDistance = 1 });

            var copies = new ZENTEZO.Structures.CopyOperations.Copyer(structure, columns, new ZENTEZO.Structures.StructureGroups.StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy().CopyiedElements;

            Assert.Equal(1000, copies.Length);
            Assert.All(copies, copy => Assert.Equal(1, ((ZENTEZO.FiniteElements.Loads.FrameLoads.TekilLoadsFrame)Assert.Single(copy.AppliedLoads)).LoadValue));
        }

        // A wall on (100,0,0)-(3900,0,0), 3000 high and 200 thick: its outline runs 100 past both
        // ends, 4000 x 3000, so its closed body is 4 x 3 x 0.2 = 2.4 m³ = 2.4e9 mm³.
        [Fact]
        public void WallBodyIsItsOutlineTimesItsThickness()
        {
            var wall = new ZENTEZO.Structures.StructureElements.Walls.Wall2PH(new Vector3d(100, 0, 0), new Vector3d(3900, 0, 0), 3000, 3000) { Thickness = 200 };
            new Structure(false, true).AddElements(wall);
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { wall });
            Assert.Equal(2.4e9, FrameModelTests.Volume(Assert.Single(wall.GetTechDrawingSolid(new DrawingSolidOption()))), 0);
        }

        // That wall with a door 1000 wide and 2100 high on its line (x 1000 to 2000): the door
        // goes through its drawn and its model body, 2.4e9 - 1000 x 2100 x 200 = 1.98e9 mm³.
        [Fact]
        public void DoorIsCutFromItsWall()
        {
            var wall = new ZENTEZO.Structures.StructureElements.Walls.Wall2PH(new Vector3d(100, 0, 0), new Vector3d(3900, 0, 0), 3000, 3000) { Thickness = 200 };
            var door = new ZENTEZO.Structures.StructureElements.Walls.Door(new Vector3d(1000, 0, 0), new Vector3d(2000, 0, 0), 2100);
            new Structure(false, true).AddElements(new StructureBaseElement[] { wall, door });
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { door, wall });
            Assert.Equal(1.98e9, FrameModelTests.Volume(Assert.Single(wall.GetTechDrawingSolid(new DrawingSolidOption()))), 0);
            Assert.Equal(1.98e9, FrameModelTests.Volume(new ZENTEZO.SolidL.Solid(Assert.Single(wall.GetBrepSolid(DrawingSolidOption.DefaultOption)))), 0);
        }

        // That wall and door, drawn, then the door moved 2000 up (z 2000 to 4100): the wall's body
        // is cut where the door now is, only its lower 1000 within the wall's 3000,
        // 2.4e9 - 1000 x 1000 x 200 = 2.2e9 mm³.
        [Fact]
        public void MovedDoorIsCutWhereItNowIs()
        {
            var wall = new ZENTEZO.Structures.StructureElements.Walls.Wall2PH(new Vector3d(100, 0, 0), new Vector3d(3900, 0, 0), 3000, 3000) { Thickness = 200 };
            var door = new ZENTEZO.Structures.StructureElements.Walls.Door(new Vector3d(1000, 0, 0), new Vector3d(2000, 0, 0), 2100);
            new Structure(false, true).AddElements(new StructureBaseElement[] { wall, door });
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { door, wall });
            Assert.Equal(1.98e9, FrameModelTests.Volume(Assert.Single(wall.GetTechDrawingSolid(new DrawingSolidOption()))), 0);
            Assert.Equal(1.98e9, FrameModelTests.Volume(new ZENTEZO.SolidL.Solid(Assert.Single(wall.GetBrepSolid(DrawingSolidOption.DefaultOption)))), 0);

            door.Move(new ZENTEZO.Structures.CopyOperations.CopyData { Transform = MatrixDG.CreateTranslateMatrix(new Vector3d(0, 0, 2000)) });
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { door, wall });

            Assert.Equal(2.2e9, FrameModelTests.Volume(Assert.Single(wall.GetTechDrawingSolid(new DrawingSolidOption()))), 0);
            Assert.Equal(2.2e9, FrameModelTests.Volume(new ZENTEZO.SolidL.Solid(Assert.Single(wall.GetBrepSolid(DrawingSolidOption.DefaultOption)))), 0);
        }

        // A 200 thick wall on the X axis: its line is its centre (the outline runs 100 past both
        // ends), so its model body and its drawing body both span y = -100 to +100.
        [Fact]
        public void WallBodiesStandOnEitherSideOfItsLine()
        {
            var wall = new ZENTEZO.Structures.StructureElements.Walls.Wall2PH(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), 3000, 3000) { Thickness = 200 };
            new Structure(false, true).AddElements(wall);
            ZENTEZO.Structures.Updaters.Updater.UpdateObjectTree(new object[] { wall });
            foreach (var body in new[] { new ZENTEZO.SolidL.Solid(Assert.Single(wall.GetBrepSolid(new DrawingSolidOption()))), Assert.Single(wall.GetTechDrawingSolid(new DrawingSolidOption())) })
            {
                var ys = body.Faces.SelectMany(f => f.Bound.Points).Select(p => p.y).ToArray();
                Assert.Equal(new[] { -100.0, 100.0 }, new[] { ys.Min(), ys.Max() }.Select(y => System.Math.Round(y, 6)));
            }
        }

        // A 400 x 400 concrete column 3000 high: its body is 400 x 400 x 3000 = 4.8e8 mm³.
        [Fact]
        public void ConcreteColumnBodyIsItsSectionAlongIt()
        {
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial());
            Assert.Equal(4.8e8, FrameModelTests.Volume(new ZENTEZO.SolidL.Solid(Assert.Single(column.GetBrepSolid(new DrawingSolidOption())))), 0);
        }

        // A 100 x 200 steel bar 6000 long: the surfaces a weld can be laid on are its faces, their
        // areas adding up to 2 (100 + 200) 6000 + 2 x 100 x 200 = 3.64e6 mm², those facing up
        // (+Z) to its top, 100 x 6000 = 6e5 mm².
        [Fact]
        public void WeldSurfacesOfAMemberAreItsFaces()
        {
            var bar = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), new RectangleSection(100, 200), new FrameSteelMaterial("S235"));
            var surfaces = ZENTEZO.Structures.Connections.Connectors.Welds.WeldModelExtensions.GetWeldSurfaces(bar, true);
            double Area(ZENTEZO.Structures.Models.WeldConnectionSurface f) => Enumerable.Range(0, f.Points.Length).Aggregate(new Vector3d(), (a, i) => a + f.Points[i].Cross(f.Points[(i + 1) % f.Points.Length])).Length / 2;
            Assert.Equal(3.64e6, surfaces.Sum(Area), 3);
            Assert.Equal(6e5, surfaces.Where(f => f.Normal.Z > 0.99).Sum(Area), 3);
        }

        // A stair from (0,0,0) to (4,3,0) climbing 3 copied 5 along Y: a stair holding the copies
        // of its 24 members, each standing at its source's place + (0, 5, 0).
        [Fact]
        public void CopiedStairStandsBesideItsSource()
        {
            var structure = new Structure(false, true);
            var stair = new ZENTEZO.Structures.StructureGroups.Stairs.Stair(new Vector3d(0, 0, 0), new Vector3d(4, 3, 0), 3);
            var frames = stair.ElementList.GetAll<Frame>();
            structure.AddElements(frames);

            var result = new ZENTEZO.Structures.CopyOperations.Copyer(structure, frames, new[] { stair }, new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5, 0))).CreateCopy();

            var copy = Assert.IsType<ZENTEZO.Structures.StructureGroups.Stairs.Stair>(Assert.Single(result.CopyiedGroups));
            Assert.Equal(frames.Select(f => (f.StartPoint + new Vector3d(0, 5, 0), f.EndPoint + new Vector3d(0, 5, 0))), copy.ElementList.GetAll<Frame>().Select(f => (f.StartPoint, f.EndPoint)));
        }

        // The stair's own copy 5 along Y: its two main profiles copied one by one, each at its
        // source's ends + (0, 5, 0), the second chained after the first.
        [Fact]
        public void StairCopiesItsProfilesInOrder()
        {
            var stair = new ZENTEZO.Structures.StructureGroups.Stairs.Stair(new Vector3d(0, 0, 0), new Vector3d(4, 3, 0), 3);

            var copy = (ZENTEZO.Structures.StructureGroups.Stairs.Stair)stair.CreateCopy(new ZENTEZO.Structures.CopyOperations.CopyData { Transform = MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5, 0)) });

            Assert.Equal(stair.Beams.Select(f => (f.StartPoint + new Vector3d(0, 5, 0), f.EndPoint + new Vector3d(0, 5, 0))), copy.Beams.Select(f => (f.StartPoint, f.EndPoint)));
            Assert.Same(copy.Beams[0], Assert.Single(copy.Beams[1].Predecessors));
        }

        // The copier (Copyer.CreateCopy) run on the members and groups, 5 along Y.
        static ZENTEZO.Structures.CopyOperations.CopyResult CopyAlongY(StructureElement[] elements, params ZENTEZO.Structures.StructureGroups.StructureGroup[] groups) =>
            new ZENTEZO.Structures.CopyOperations.Copyer(new Structure(false, true), elements, groups, new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5, 0))).CreateCopy();

        // An R beam from (0,0,3) to (6,0,3) copied 5 along Y runs from (0,5,3) to (6,5,3).
        [Fact]
        public void CopiedRBeamStandsBesideItsSource()
        {
            var rbeam = new ZENTEZO.Structures.StructureGroups.RBeams.RBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3));
            var copy = Assert.IsType<ZENTEZO.Structures.StructureGroups.RBeams.RBeam>(Assert.Single(CopyAlongY(new StructureElement[0], rbeam).CopyiedGroups));
            Assert.Equal((new Vector3d(0, 5, 3), new Vector3d(6, 5, 3)), (copy.StartPoint, copy.EndPoint));
        }

        // A railing (the older kind) along a beam (0,0,0)-(4,0,0), both copied 5 along Y: the
        // copy runs along the beam's copy (0,5,0)-(4,5,0).
        [Fact]
        public void CopiedRailingRunsAlongItsMovedFrames()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(4, 0, 0), null, null);
            var result = CopyAlongY(new StructureElement[] { beam }, new ZENTEZO.Structures.StructureGroups.Stairs.HandRailling { MainFrames = new Frame[] { beam } });

            var frame = Assert.Single(Assert.IsType<ZENTEZO.Structures.StructureGroups.Stairs.HandRailling>(Assert.Single(result.CopyiedGroups)).MainFrames);
            Assert.Same(Assert.Single(result.CopyiedElements), frame);
            Assert.Equal((new Vector3d(0, 5, 0), new Vector3d(4, 5, 0)), (frame.StartPoint, frame.EndPoint));
        }

        // A scaffold on the edge (0,0,0)-(10,0,0) with 4 working storeys copied 5 along Y: the
        // copy stands on (0,5,0)-(10,5,0) with 4 storeys, the source's edge unmoved.
        [Fact]
        public void CopiedScaffoldStandsOnItsMovedEdge()
        {
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(10, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH { Edges = new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }, WorkingStoryCount = 4 };

            var copy = Assert.IsType<ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH>(Assert.Single(CopyAlongY(new StructureElement[0], scaffold).CopyiedGroups));
            Assert.Equal(new[] { new Vector3d(0, 5, 0), new Vector3d(10, 5, 0) }, Assert.Single(copy.Edges).GetEdgePoints().Select(p => p.pos));
            Assert.Equal((4, new Vector3d(0, 0, 0)), (copy.WorkingStoryCount, edge.P1.pos));
        }

        // A scaffold on a straight 6 m edge, 2 m bays, its outer line 0.7 off, two working
        // stories, braces in every bay: 6 / 2 = 3 bays, 4 standards a line, 2 x 4 = 8, 2 x 2 = 4
        // high; ledgers 2 lines x 3 bays x 2 lifts = 12 and transoms 4 x 2 = 8, 20; braces
        // 3 bays x 2 stories = 6; decks a plate a bay a lift, 3 x 2 = 6.
        [Fact]
        public void ScaffoldLaysStandardsLedgersAndBracesAlongItsEdge()
        {
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(6, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH { Edges = new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }, StepLength = 2, B = 0.7f, WorkingStoryCount = 2, IsCreateBrace = true, BraceStep = 1 };
            scaffold.UpdateStructureGroups();

            var columns = scaffold.GetColumns();
            Assert.Equal((8, 4.0), (columns.Length, columns.Max(c => c.EndPoint.Z)));
            Assert.Equal((20, 6, 6), (scaffold.GetChildren().OfType<SteelBeam>().Count() - scaffold.GetBraces().Length, scaffold.GetBraces().Length, scaffold.GetChildren().OfType<ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate>().Count()));
        }

        // The same 6 m scaffold (3 bays, lifts at 2 and 4) with rails 1 high and toe boards
        // 0.15: front rails 3 bays x 2 lifts = 6 at 3 and 5, back top and mid rails 2 x 6 = 12
        // at 3, 5 and 2.5, 4.5; posts over the top lift 4 + 4 = 8 from 4 to 5; toe boards
        // 2 lines x 3 bays x 2 lifts = 12, the first from x 0.1 to 1.9 (2 - 0.2), z 2 to 2.15.
        [Fact]
        public void ScaffoldLaysRailsPostsAndToeBoardsOverItsWorkingStories()
        {
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(6, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH { Edges = new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }, StepLength = 2, B = 0.7f, WorkingStoryCount = 2, TrussHeight = 1, IsCreateOnKorkuluk = true, IsCreateArkaKorkuluk = true, IsCreateTekmelik = true, TekmelikYuksekliği = 0.15f, TekmelikKalınlığı = 0.02f };
            scaffold.UpdateStructureGroups();

            var beams = scaffold.GetChildren().OfType<SteelBeam>().ToArray();
            var rails = beams.Where(m => m.StartPoint.Z == m.EndPoint.Z && m.StartPoint.Z % 2 != 0).ToArray();
            Assert.Equal(18, rails.Length);
            Assert.Equal(new[] { 2.5, 3, 4.5, 5 }, rails.Select(m => System.Math.Round(m.StartPoint.Z, 6)).Distinct().OrderBy(z => z));
            Assert.Equal(8, beams.Count(m => m.StartPoint.Z == 4 && m.EndPoint.Z == 5 && m.StartPoint.X == m.EndPoint.X));
            var boards = scaffold.GetChildren().OfType<ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate>().Where(p => p.SteelPlateWireBounds.GetPoints().Any(q => q.Z > 2.1 && q.Z < 2.2)).ToArray();
            var corners = boards[0].SteelPlateWireBounds.GetPoints();
            Assert.Equal((6, 0.1, 1.9, 2.0, 2.15), (boards.Length, System.Math.Round(corners[0].X, 6), System.Math.Round(corners[2].X, 6), System.Math.Round(corners[0].Z, 6), System.Math.Round(corners[2].Z, 6)));
        }

        // The 6 m scaffold's decks (3 bays of 2 x 0.7 = 1.4 m² at lifts 2 and 4) in load class 4
        // (EN 12811-1, Table 3: 3 kN/m²), 0.75 on the top deck: 3 x 1.4 x 3 + 3 x 1.4 x 0.75 =
        // 12.6 + 3.15 = 15.75 kN.
        [Fact]
        public void ScaffoldDecksTakeTheirWorkingStoriesLiveLoads()
        {
            var structure = new Structure(false, true);
            structure.LoadManager.Add(new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("Q") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Live, ExternalCase = false });
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(6, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH { Edges = new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }, StepLength = 2, B = 0.7f, WorkingStoryCount = 2, LoadType = ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldLoadType.Load4, topliveload = 0.75, Structure = structure };
            scaffold.UpdateStructureGroups();

            var plates = scaffold.GetChildren().OfType<ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate>();
            Assert.Equal(15.75, plates.Sum(p => 1.4 * structure.GetLoadsOfObject(p).OfType<ZENTEZO.FiniteElements.Loads.ShellLoads.SurfaceLoad>().Sum(l => l.Load)), 5);
        }

        // The 6 m scaffold's decks as 2 steel planks a bay: 3 bays x 2 lifts x 2 = 12 planks,
        // each 0.7 / 2 = 0.35 wide, 0.05 high, 2 long: flanges 2 x 0.35 x 0.0075 + web
        // (0.05 - 0.015) x 0.0025 = 0.0053375 m², x 2 = 0.010675 m³; 12 x 0.010675 = 0.1281 m³.
        [Fact]
        public void ScaffoldDecksAreItsSteelPlanks()
        {
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(6, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH { Edges = new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }, StepLength = 2, B = 0.7f, WorkingStoryCount = 2, SteelDeckVerticalCount = 2 };
            scaffold.UpdateStructureGroups();

            var planks = scaffold.GetChildren().OfType<ZENTEZO.Structures.StructureElements.Sheetings.celikiskelekalası>().ToArray();
            Assert.Equal((12, 0.35f), (planks.Length, planks[0].B));
            Assert.Equal(0.1281, planks.Sum(p => FrameModelTests.Volume(Assert.Single(p.GetTechDrawingSolid(new DrawingSolidOption())))), 4);
        }

        // The same decks as 2 steel planks a bay (each 0.35 x 2 = 0.7 m²) in load class 3 (2
        // kN/m²), 0.75 on the top deck: 6 x 0.7 x 2 + 6 x 0.7 x 0.75 = 8.4 + 3.15 = 11.55 kN.
        [Fact]
        public void ScaffoldSteelPlanksTakeTheDecksLiveLoads()
        {
            var structure = new Structure(false, true);
            structure.LoadManager.Add(new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("Q") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Live, ExternalCase = false });
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(6, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH { Edges = new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }, StepLength = 2, B = 0.7f, WorkingStoryCount = 2, SteelDeckVerticalCount = 2, LoadType = ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldLoadType.Load3, topliveload = 0.75, Structure = structure };
            scaffold.UpdateStructureGroups();

            var planks = scaffold.GetChildren().OfType<ZENTEZO.Structures.StructureElements.Sheetings.celikiskelekalası>();
            Assert.Equal(11.55, planks.Sum(p => 0.7 * structure.GetLoadsOfObject(p).OfType<ZENTEZO.FiniteElements.Loads.ShellLoads.SurfaceLoad>().Sum(l => l.Load)), 5);
        }

        // The 6 m scaffold (made on its edge) with wood planks: each of 3 bays x 2 lifts holds
        // 5 outlines of 3 members (the 0.1 plank 0.05 above and below the lift, three from the
        // outer line at the lift, +0.05, +0.1), 90, the first bay of the first lift 5 front
        // members more, 95; one crosses the deck at x = 2 from the outer line (y = B = 0.7) to
        // the plank's edge (y = 0.1) at the lift z = 2.
        [Fact]
        public void ScaffoldLaysWoodPlanksOverItsBays()
        {
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(6, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH(new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }) { StepLength = 2, B = 0.7f, WorkingStoryCount = 2, IsCreateWoodKalas = true };
            scaffold.UpdateStructureGroups();

            var planks = scaffold.GetChildren().OfType<WoodBeam>().ToArray();
            Assert.Equal(95, planks.Length);
            Assert.Contains(planks, m => (m.StartPoint - new Vector3d(2, 0.7, 2)).Length < 1e-6 && (m.EndPoint - new Vector3d(2, 0.1, 2)).Length < 1e-6);
        }

        // The 6 m scaffold with a stair: a flight a story (2) in the first bay, 0.35 off the
        // edge, 2 along and 2 up: 2√2 long, the first from (0, 0.35, 0) to (2, 0.35, 2).
        [Fact]
        public void ScaffoldLaysAStairFlightEachStory()
        {
            var edge = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(6, 0, 0)));
            var scaffold = new ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH { Edges = new ZENTEZO.Structures.Shapes.EdgeBase[] { edge }, StepLength = 2, B = 0.7f, WorkingStoryCount = 2, IsCreateStair = true };
            scaffold.UpdateStructureGroups();

            var flights = scaffold.GetChildren().OfType<SteelBeam>().Where(m => m.StartPoint.Z != m.EndPoint.Z).ToArray();
            Assert.Equal((2, System.Math.Round(2 * System.Math.Sqrt(2), 6)), (flights.Length, System.Math.Round((flights[0].EndPoint - flights[0].StartPoint).Length, 6)));
            Assert.Equal((0.0, 0.35, 2.0, 0.35), (System.Math.Round(flights[0].StartPoint.X, 6), System.Math.Round(flights[0].StartPoint.Y, 6), System.Math.Round(flights[0].EndPoint.X, 6), System.Math.Round(flights[0].EndPoint.Y, 6)));
        }

        // A space truss on the 10 x 10 square split 2 x 2, corner heights 5 (its defaults): 12
        // bottom chords (3 grid lines x 2 each way), 4 top chords between the cells' top nodes and
        // 4 x 4 = 16 diagonals; cell (0,0)'s top node over its centre at (2.5, 2.5, 5), its
        // diagonal from (0,0,0) sqrt(2.5² + 2.5² + 5²) = sqrt(37.5) long.
        [Fact]
        public void SpaceTrussLaysChordsAndDiagonalsOnItsGrid()
        {
            var square = new ZENTEZO.Structures.Shapes.Surface4Edge(new Vector3d(0, 0, 0), new Vector3d(10, 0, 0), new Vector3d(10, 10, 0), new Vector3d(0, 10, 0));
            square.SplitU.N = 2;
            var truss = new ZENTEZO.Structures.StructureGroups.SpaceTrusses.SpaceTruss(square);

            Assert.Equal(32, truss.Frames.Length);
            var diagonal = Assert.Single(truss.Frames, f => f.StartPoint == new Vector3d(0, 0, 0) && f.EndPoint.Z != 0);
            Assert.Equal(new Vector3d(2.5, 2.5, 5), diagonal.EndPoint);
            Assert.Equal(System.Math.Sqrt(37.5), diagonal.Length, 6);
            Assert.All(truss.Frames, f => Assert.Equal(100, f.Section.GetBound().Width)); // the project's default 100 x 100 tube
        }

        // A dome of radius 4, 3 high, split in 4 about the origin: 4 ribs from the top (0,0,3)
        // down to (4,0,0), (0,4,0), (-4,0,0), (0,-4,0), each sqrt(4² + 3²) = 5 long, and 4 ring
        // members between the feet, each 4 sqrt(2) long.
        [Fact]
        public void DomeLaysRibsFromItsTopAndARingAtItsFeet()
        {
            var dome = new ZENTEZO.Structures.StructureGroups.SpaceTrusses.Dome { R = 4, H = 3, SplitCount = 4 };
            dome.UpdateStructureGroups();

            var frames = dome.ElementList.GetAll<Frame>();
            var ring = System.Math.Round(4 * System.Math.Sqrt(2), 6);
            Assert.Equal(new[] { 5, 5, 5, 5, ring, ring, ring, ring }, frames.Select(f => System.Math.Round(f.Length, 6)));
            Assert.Equal((new Vector3d(0, 0, 3), new Vector3d(4, 0, 0)), (frames[0].StartPoint, frames[0].EndPoint));
            Assert.All(frames, f => Assert.Equal(100, f.Section.GetBound().Width)); // the project's default 100 x 100 tube
        }

        // A space beamer lofted on the 3000 square split 2 x 2: 2 x 3 x 2 = 12 members of 1500 on
        // the 3 x 3 grid, each of the project's default 100 x 100 tube.
        [Fact]
        public void SpaceBeamerLaysTheDefaultTubeOnItsGrid()
        {
            var beamer = new ZENTEZO.Structures.StructureGroups.SpaceTrusses.SpaceBeamer();
            beamer.CreateTruss(new CNC.Lofts.Surface4PointLoft(new Vector3d(), new Vector3d(0, 3000, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 3000, 0), new ZENTEZO.Structures.FrameArray.SplitInfo { N = 2 }));

            Assert.Equal(12, beamer.Frames.Length);
            Assert.All(beamer.Frames, f => Assert.Equal((1500, 100, 100), (f.Length, f.Section.GetBound().Width, f.Section.GetBound().Height)));
        }

        // The space beamer's four-point sample (the 3000 square, undivided): one cell, its 4
        // edges of 3000 each.
        [Fact]
        public void UndividedSpaceBeamerLaysItsFourEdges()
        {
            var beamer = new ZENTEZO.Structures.StructureGroups.SpaceTrusses.SpaceBeamer();
            beamer.CreateTruss(new Vector3d(), new Vector3d(0, 3000, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 3000, 0));

            Assert.Equal(new[] { 3000.0, 3000, 3000, 3000 }, beamer.Frames.Select(f => System.Math.Round(f.Length, 6)));
        }

        // Column groups of built-up sections take their sections' defaults: a double wide flange
        // column 6000 high of two IPE 160 (82 wide, 160 deep, the catalogue's fifth Flange row)
        // 10 apart, 2 x 82 + 10 = 174 wide; a four-angle column 6000 high.
        [Fact]
        public void BuiltUpColumnsStandOnTheirDefaultSections()
        {
            var wide = new ZENTEZO.Structures.StructureGroups.ColumnGroup.DoubleWideFlange(new Vector3d(0, 0, 0), 6000);
            var angles = new ZENTEZO.Structures.StructureGroups.ColumnGroup.FourAngelGroup(new Vector3d(0, 0, 0), 6000);
            wide.UpdateStructureGroups();
            angles.UpdateStructureGroups();

            var column = Assert.Single(wide.ElementList.GetAll<Frame>());
            Assert.Equal((6000, 174, 160), (column.Length, column.Section.GetBound().Width, column.Section.GetBound().Height));
            Assert.Equal(6000, Assert.Single(angles.ElementList.GetAll<Frame>()).Length);
        }

        // A double channel column 4000 high stands on two UPN 240 (h = 240 in the table); a
        // channel-wide flange column 5500 high on an IPE 160 over a UPN 240: 160 + 240 = 400 deep.
        [Fact]
        public void ChannelColumnsStandOnTheirChannelSections()
        {
            var channels = new ZENTEZO.Structures.StructureGroups.ColumnGroup.DoubleChannel(new Vector3d(0, 0, 0), 4000);
            var mixed = new ZENTEZO.Structures.StructureGroups.ColumnGroup.ChannelWideflange(new Vector3d(0, 0, 0), 5500);
            channels.UpdateStructureGroups();
            mixed.UpdateStructureGroups();

            var column = Assert.Single(channels.ElementList.GetAll<Frame>());
            var other = Assert.Single(mixed.ElementList.GetAll<Frame>());
            Assert.Equal((4000, 240, 5500, 400), (column.Length, column.Section.GetBound().Height, other.Length, other.Section.GetBound().Height));
        }

        // A railing 1100 high, posts at most 1500 apart, on two 3000 beams at z 3000 started from
        // the far end (6000,0,3000): posts at x 6000, 4500, 3000, 1500, 0 and four rails, 9 members;
        // the first post from (6000,0,3000) up to 3000 + 1100 = 4100.
        [Fact]
        public void RailingStartsAtTheFrameEndNearestItsStartPoint()
        {
            Frame first = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 3000), null, null), second = new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(6000, 0, 3000), null, null);
            var railing = new ZENTEZO.Structures.StructureGroups.Stairs.HandRailling { H = 1100, MaxDistance = 1500 };
            railing.CreateHandRailling(new[] { first, second }, new Vector3d(6000, 0, 3000));

            Assert.Equal(9, railing.ElementList.GetAll<Frame>().Length);
            var post = railing.GetVerticals()[0];
            Assert.Equal((new Vector3d(6000, 0, 3000), new Vector3d(6000, 0, 4100)), (post.StartPoint, post.EndPoint));
        }

        // A space beamer on the 3 x 3 square (0,0)-(3,0)-(3,3)-(0,3) copied 5 along Y (the
        // copier's Dublicate): its edges' points stand at their sources' y + 5 (5 and 8).
        [Fact]
        public void CopiedSpaceBeamerStandsOnItsMovedSurface()
        {
            ZENTEZO.Structures.Shapes.EdgeLine Line(double x1, double y1, double x2, double y2)
            {
                var line = new ZENTEZO.Structures.Shapes.EdgeLine(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(x1, y1, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(x2, y2, 0)));
                line.CreateCurve(null);
                return line;
            }
            var surface = ZENTEZO.Structures.Shapes.Surface4Edge.CreateSurface(Line(0, 0, 3, 0), Line(3, 0, 3, 3), Line(0, 3, 3, 3), Line(0, 0, 0, 3), out _, out _);
            var beamer = new ZENTEZO.Structures.StructureGroups.SpaceTrusses.SpaceBeamer(surface);

            var copy = Assert.IsType<ZENTEZO.Structures.StructureGroups.SpaceTrusses.SpaceBeamer>(beamer.Dublicate(MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5, 0))));
            double[] Ys(ZENTEZO.Structures.StructureGroups.SpaceTrusses.SpaceBeamer b) => Assert.Single(b.Regions).GetEdges().SelectMany(e => e.GetEdgePoints()).Select(p => p.pos.Y).ToArray();
            Assert.Equal(new[] { 5.0, 5, 5, 8, 8, 8, 5, 8 }, Ys(copy));
            Assert.Equal(new[] { 0.0, 0, 0, 3, 3, 3, 0, 3 }, Ys(beamer));
        }
    }

    public class ConcreteRebarTests
    {
        // A cantilever retaining wall laid from (0,0,0) to (5,0,0) m: its footing 3 wide and 0.4
        // thick at both edges, its stem 0.4 thick, 1.1 high over the footing's bottom:
        // 3 x 0.4 + 0.4 x (1.1 - 0.4) = 1.48 m² along 5 m = 7.4 m³ of wall and footing.
        [Fact]
        public void RetainingWallOnALineMakesItsWallAndFooting()
        {
            var wall = new ZENTEZO.Structures.StructureElements.RetainWalls.RetainWallKonsol(new Vector3d(0, 0, 0), new Vector3d(5, 0, 0)) { TBaseRight = 0.4f };

            Assert.Equal(5, wall.Length, 9);
            Assert.Equal(7.4, FrameModelTests.Volume(wall.CreateSolid()), 4);
            // Its rebar info lays a bar layer for each face with a cover, the surface bars
            // running up its section (the wall's axis 3, global Z).
            wall.Cover = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.Cover { Top = 0.05f, Bottom = 0.07f };
            wall.ConcreRebarInfo.Update();
            var layers = ((ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.ReatinWallConcreteInfo)wall.ConcreRebarInfo).RebarInfos;
            Assert.Equal(new[] { (0.05f, 0.07f), (0.05f, 0.07f) }, layers.Select(l => (l.TopAdvance, l.BottomAdvance)));
            Assert.NotSame(layers[0], layers[1]);
            Assert.Equal(0, wall.ConcreRebarInfo.GetRebarSurfaceInfo().Direction.DistanceTo(new Vector3d(0, 0, 1)), 9);
        }

        // The same wall with its outline not drawn (glue shown) takes its section when it is
        // updated: its body 1.48 m² x 5 m = 7.4 m³.
        [Fact]
        public void RetainingWallTakesItsSectionOnUpdate()
        {
            var wall = new ZENTEZO.Structures.StructureElements.RetainWalls.RetainWallKonsol(new Vector3d(0, 0, 0), new Vector3d(5, 0, 0)) { TBaseRight = 0.4f };
            wall.GlueProperties.IsGlueVisible = true;
            wall.UpdateStructureElement();
            Assert.Equal(7.4, FrameModelTests.Volume(wall.Solid), 4);
        }

        // A 5 m beam 300 x 500 with stirrups at 0.15 from its start to its end: floor(5 / 0.15) + 1
        // = 34 stirrups, the last at 33 x 0.15 = 4.95; each ring 0.03 in from the faces to its
        // axis: y = ±(0.15 - 0.03) = ±0.12, z = ±(0.25 - 0.03) = ±0.22.
        [Fact]
        public void BeamStirrupsLieAlongItAtTheirSpacing()
        {
            var beam = new ConcreteBeam(new Vector3d(0, 0, 0), new Vector3d(5, 0, 0), new RectangleSection(0.3f, 0.5f), new FrameConcreteMaterial());
            var info = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.BeamConcreteInfo(beam);
            info.etriye = new ZENTEZO.Structures.ConcreteRebar.StirrupRectangle { Parent = beam, ofset = 0.03f, Lk = 0.15f, ParentBar = new ZENTEZO.Structures.ConcreteRebar.FrameBarBase(beam) };

            info.Update();

            Assert.Equal(34, info.Rebars.Length);
            var last = info.Rebars.Last().GetBoundingBox();
            Assert.Equal(0, last.Min.DistanceTo(new Vector3d(4.95, -0.12, -0.22)), 6);
            Assert.Equal(0, last.Max.DistanceTo(new Vector3d(4.95, 0.12, 0.22)), 6);
        }

        // A footing's concrete info gives a bar layer for each covered face (50 from its top, none
        // at its bottom: one layer), its bars along the footing's Y: turned 90°, Y is (-1, 0, 0).
        [Fact]
        public void SingleFootingInfoGivesItsBars()
        {
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Bx = 2000, By = 1000, h1 = 500, Rotation = 90 };
            footing.Cover = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.Cover { Top = 50 };
            var info = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.SingleFoundConcreteInfo { Parent = footing };

            info.Update();

            Assert.Equal(50, Assert.Single(info.RebarInfos).TopAdvance);
            Assert.Equal(0, info.GetRebarSurfaceInfo().Direction.DistanceTo(new Vector3d(-1, 0, 0)), 6);
            // With a bottom cover of 70 as well, each face has a layer of its own (two objects).
            footing.Cover.Bottom = 70;
            info.Update();
            Assert.Equal(new[] { (50f, 70f), (50f, 70f) }, info.RebarInfos.Select(l => (l.TopAdvance, l.BottomAdvance)));
            Assert.NotSame(info.RebarInfos[0], info.RebarInfos[1]);
        }
    }

    public class IdenticalPartsTests
    {
        // Identical parts: two 6 m IPE 200 beams are one part and take one mark (PA1, the prefix
        // and first number); an 8 m beam of the same section is another part (PA2). Marks follow
        // the naming order (Y ascending), not the order the beams were added in.
        [Fact]
        public void SameBeamsShareAMarkALongerBeamTakesTheNext()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var a = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, steel);
            var b = new SteelBeam(new Vector3d(0, 2, 3), new Vector3d(6, 2, 3), ipe, steel);
            var c = new SteelBeam(new Vector3d(0, 4, 3), new Vector3d(8, 4, 3), ipe, steel);
            structure.AddElements(new StructureBaseElement[] { c, b, a });

            new CongruentManager(structure).CalculateAll(0, 100);

            Assert.Equal(new[] { "PA1", "PA1", "PA2" }, new[] { a, b, c }.Select(f => f.Naming.GetName()));
        }

        // Numbering (the main window's Tools > Numbering): each beam is an assembly of its own;
        // the two identical ones share one assembly mark (2 of them), the longer beam has another.
        // Assemblies are numbered along Y ascending (the default order): y = 0 first, y = 4 last.
        [Fact]
        public void NumberingGivesIdenticalAssembliesOneMark()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var a = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, steel);
            var b = new SteelBeam(new Vector3d(0, 2, 3), new Vector3d(6, 2, 3), ipe, steel);
            var c = new SteelBeam(new Vector3d(0, 4, 3), new Vector3d(8, 4, 3), ipe, steel);
            structure.AddElements(new StructureBaseElement[] { a, b, c });

            ZENTEZO.Structures.Namings.NamerManagerAssembly.NameStructure(structure, true);

            Assert.Equal(new[] { "TA1", "TA1", "TA2" }, new[] { a, b, c }.Select(f => f.Naming.AssemblyName));
            Assert.Equal(2, structure.GetStructureAllAssembliesOnlyDifferent().Length);
            Assert.Equal(new[] { 2, 2, 1 }, new[] { a, b, c }.Select(f => f.Naming.AssemblyCount));
            Assert.Equal(new[] { "PA1", "PA1", "PA2" }, new[] { a, b, c }.Select(f => f.Naming.GetName()));
        }

        // Assemblies are identical by their parts and where the parts stand: two 6 m beams with
        // a 1 m stub across them 0.5 m from their start are one; the same beam and stub 3 m from
        // its start (its middle) is another, though its parts are the same.
        [Fact]
        public void AssemblyWithItsStubElsewhereIsAnother()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            DrawingAssembly BeamWithStub(double y, double x)
            {
                var beam = new SteelBeam(new Vector3d(0, y, 3), new Vector3d(6, y, 3), ipe, steel);
                var stub = new SteelBeam(new Vector3d(x, y, 3.2), new Vector3d(x, y + 1, 3.2), ipe, steel);
                structure.AddElements(new StructureBaseElement[] { beam, stub });
                new CongruentInfoPart(beam);
                new CongruentInfoPart(stub);
                var assembly = new DrawingAssembly(beam, new IDrawingPart[] { beam, stub });
                new CongruentInfoAssembly(assembly);
                return assembly;
            }
            var first = BeamWithStub(0, 0.5);
            var second = BeamWithStub(4, 0.5);
            var third = BeamWithStub(8, 3);

            Assert.True(first.CongruentInfoTag.IsEqual(second.CongruentInfoTag));
            Assert.False(first.CongruentInfoTag.IsEqual(third.CongruentInfoTag));
        }

        // Columns put in the model's Frames (as the sample connections do), which have no nodes
        // yet: numbering places each at its mid point (0, 0, 1.5) and gives the two identical
        // columns one assembly mark.
        [Fact]
        public void NumberingColumnsAddedToFrames()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea = new WideFlangeSection(0.19f, 0.0065f, 0.01f, 0.2f);
            var a = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3), hea, steel);
            var b = new SteelColumn(new Vector3d(6, 0, 0), new Vector3d(6, 0, 3), hea, steel);
            structure.Frames.Add(a);
            structure.Frames.Add(b);

            ZENTEZO.Structures.Namings.NamerManagerAssembly.NameStructure(structure, true);

            Assert.Equal(new ZENTEZO.Graphics.Vector3f(0, 0, 1.5f), a.GetNamingPosition());
            Assert.Equal(a.Naming.AssemblyName, b.Naming.AssemblyName);
            Assert.NotNull(a.Naming.AssemblyName);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.StructureGroups.Truses;

    public class TrussJobTests
    {
        // The first template of TrussManager (flat bottom chord, top chord rising from 0.4 m at the
        // ends to 1 m at mid-span, verticals at the division points) laid on an 8 m span in a mm
        // model (no structure: mm) with its default 4 panels: 1 bottom chord member of 8000 mm,
        // 2 top chord members of sqrt(4000² + 600²), and 5 verticals of 400, 700, 1000, 700 and 400 mm.
        [Fact]
        public void TemplateTrussLaidBetweenTwoPoints()
        {
            var truss = TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0));

            Assert.Equal(new[] { 8000.0 }, truss.BottomChordBeams.Select(f => System.Math.Round(f.Length, 1)));
            var rafter = System.Math.Round(System.Math.Sqrt(16e6 + 0.36e6), 1);
            Assert.Equal(new[] { rafter, rafter }, truss.TopChordBeams.Select(f => System.Math.Round(f.Length, 1)));
            var verticals = truss.GetAllFrames().Except(truss.TopChordBeams).Except(truss.BottomChordBeams);
            Assert.Equal(new[] { 400.0, 700, 1000, 700, 400 }, verticals.OrderBy(f => f.Start.x).Select(f => System.Math.Round(f.Length, 1)));
            Assert.Equal(8, truss.Elements.Length);
        }

        // That truss laid up a slope, (0,0,0) to (8000,0,800): its heights are measured plumb, so
        // the top chord runs (0,0,400)-(4000,0,1400)-(8000,0,1200) (0.1 x + 400, 700 .. 1000 ..)
        // and the end verticals stand plumb on the span's ends, 400 high; no member leaves
        // 0 <= x <= 8000.
        [Fact]
        public void SlopedTrussMeasuresItsHeightsPlumb()
        {
            var truss = TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 800));

            (double, double) XZ(Vector3d p) => (System.Math.Round(p.x, 3), System.Math.Round(p.z, 3));
            Assert.Equal(new[] { ((0.0, 400.0), (4000.0, 1400.0)), ((4000, 1400), (8000, 1200)) }, truss.TopChordBeams.Select(f => (XZ(f.Start), XZ(f.End))));
            var frames = truss.GetAllFrames();
            Assert.Contains(((0.0, 0.0), (0.0, 400.0)), frames.Select(f => (XZ(f.Start), XZ(f.End))));
            Assert.Contains(((8000.0, 800.0), (8000.0, 1200.0)), frames.Select(f => (XZ(f.Start), XZ(f.End))));
            Assert.All(frames.SelectMany(f => new[] { f.Start.x, f.End.x }), x => Assert.InRange(x, -1e-6, 8000 + 1e-6));
        }

        // That truss laid on two 6000 mm columns 8000 apart, as the main window lays it between
        // two picked columns (their heads as its points): its bottom chord runs head to head,
        // (0,0,6000)-(8000,0,6000), and its top chord rises 400 -> 1000 -> 400 above it.
        [Fact]
        public void TrussOnTwoColumnsSpansTheirHeads()
        {
            var c1 = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 6000), null, null);
            var c2 = new SteelColumn(new Vector3d(8000, 0, 0), new Vector3d(8000, 0, 6000), null, null);
            var truss = ZENTEZO.Editor.StructuralDesignJobs.AddTruss(TrussManager.GetTruss()[0], new[] { c1, c2 });

            var chord = truss.BottomChordBeams.Single();
            Assert.Equal((new Vector3d(0, 0, 6000), new Vector3d(8000, 0, 6000)), (chord.Start, chord.End));
            Assert.Equal(new[] { (0.0, 6400.0, 4000.0, 7000.0), (4000, 7000, 8000, 6400) }, truss.TopChordBeams.Select(f => (f.Start.x, System.Math.Round(f.Start.z, 3), f.End.x, System.Math.Round(f.End.z, 3))));
        }

        // Its members take the catalogue's default I section, the first row of the section
        // tables: IPE80 (EN 10365: h 80, b 46), chords, verticals and diagonals alike.
        [Fact]
        public void TemplateTrussMembersTakeTheCatalogueSection()
        {
            var truss = TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0));

            Assert.All(truss.GetAllFrames(), f => Assert.Equal(("IPE80", 80f, 46f), (f.Section.SectionName, ((WideFlangeSection)f.Section).h, ((WideFlangeSection)f.Section).b)));
        }

        // The joints of that truss on 8000 mm (one bottom chord; two top chord members rising
        // 400 -> 1000 -> 400; verticals every 2000): the corners are both chords' ends, x 0 and
        // 8000 at z 0 and 400; the joints along the chords are where the three inner verticals
        // meet them, x 2000, 4000, 6000 at z 0 and at z 400 + 600 * x / 4000 = 700, 1000, 700.
        [Fact]
        public void TrussJointsStandAtItsCornersAndWhereItsVerticalsMeetItsChords()
        {
            var truss = TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0));
            var infos = new ZENTEZO.Structures.AutoConnections.Truses.TrussPointCreater(truss, false).CreateInfos();
            (double, double)[] At(ZENTEZO.Structures.AutoConnections.Truses.TrussPointType type) =>
                infos.Where(i => i.PointType == type).Select(i => (System.Math.Round(i.Position.x), System.Math.Round(i.Position.z))).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { (0.0, 0.0), (0, 400), (8000, 0), (8000, 400) }, At(ZENTEZO.Structures.AutoConnections.Truses.TrussPointType.Corner));
            Assert.Equal(new[] { (2000.0, 0.0), (2000, 700), (4000, 0), (4000, 1000), (6000, 0), (6000, 700) }, At(ZENTEZO.Structures.AutoConnections.Truses.TrussPointType.Inner));
            Assert.All(infos.Where(i => i.Position.z == 0), i => Assert.Same(truss.BottomChordBeams.Single(), i.MainFrame));
        }

        // The main window's Copy of that truss laid from (0, 0, 3000) to (8000, 0, 3000), 5 m along
        // Y: a truss of the same kind whose bottom chord runs from (0, 5000, 3000) to
        // (8000, 5000, 3000); the source stays on y = 0.
        [Fact]
        public void CopiedTrussStandsBesideItsSource()
        {
            var structure = new Structure(false, true);
            var truss = TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 3000), new Vector3d(8000, 0, 3000));
            var frames = truss.GetAllFrames().ToArray();
            structure.AddElements(frames);

            var result = new ZENTEZO.Structures.CopyOperations.Copyer(structure, frames, new ZENTEZO.Structures.StructureGroups.StructureGroup[] { truss }, new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy();

            var copy = (Truss)Assert.Single(result.CopyiedGroups);
            Assert.IsType(truss.GetType(), copy);
            var chord = Assert.Single(copy.BottomChordBeams);
            Assert.Equal((new Vector3d(0, 5000, 3000), new Vector3d(8000, 5000, 3000)), (chord.Start, chord.End));
            Assert.Equal((new Vector3d(0, 0, 3000), new Vector3d(8000, 0, 3000)), (truss.BottomChordBeams.Single().Start, truss.BottomChordBeams.Single().End));
        }

        // The rectangle family's first truss, 1000 high on an 8000 span, its default 4 panels:
        // bottom chord on the span, top chord 1000 above it, and the four parts it names built:
        // 5 verticals of 1000, the diagonals rising to mid-span (0,0,0)-(2000,0,1000), ... and the
        // zigzag's, crossing them in the two middle panels: 2 + 5 + 4 + 2 = 13 members, each
        // diagonal sqrt(2000² + 1000²) = 2236.1 long.
        [Fact]
        public void RectangleFamilyTrussBuildsItsChordsAndParts()
        {
            var truss = new TrussRectangle1 { H = 1000 };
            truss.CreateTruss(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0));

            Assert.Equal((new Vector3d(0, 0, 1000), new Vector3d(8000, 0, 1000)), (truss.TopChordBeams.Single().Start, truss.TopChordBeams.Single().End));
            Assert.Equal((new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0)), (truss.BottomChordBeams.Single().Start, truss.BottomChordBeams.Single().End));
            var frames = truss.GetAllFrames();
            Assert.Equal(13, frames.Length);
            Assert.Equal(5, truss.PosVerticalFrames.Count(f => System.Math.Round(f.Length, 1) == 1000));
            Assert.Equal(6, truss.AllDiagonalFrames.Count(f => System.Math.Round(f.Length, 1) == 2236.1));
            Assert.Contains(frames, f => f.Start == new Vector3d(0, 0, 0) && f.End == new Vector3d(2000, 0, 1000));
        }

        // The triangle family's first truss, made with its points: 8000 span, mid height 1000:
        // bottom chord on the span, top chord up to (4000, 0, 1000) and down: 1 + 2 = 3 members,
        // each top chord sqrt(4000² + 1000²) = 4123.1 long; H = 2000 lifts the apex to 2000.
        [Fact]
        public void TriangleFamilyTrussLaysItsChords()
        {
            var truss = new TrussTriangle1(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0), 4, 1000, 0, 0, Vector3d.ZAxis);

            Assert.Equal(3, truss.GetAllFrames().Length);
            Assert.Equal((new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0)), (truss.BottomChordBeams.Single().Start, truss.BottomChordBeams.Single().End));
            Assert.Equal((new Vector3d(0, 0, 0), new Vector3d(4000, 0, 1000)), (truss.TopChordBeams[0].Start, truss.TopChordBeams[0].End));
            Assert.Equal(4123.1, System.Math.Round(truss.TopChordBeams[1].Length, 1));
            truss.H = 2000;
            Assert.Equal(new Vector3d(4000, 0, 2000), truss.TopChordBeams[0].End);
        }

        // A trapezoid truss built between (0,0,0) and (8000,0,0), Hside 600, Hmid 1000, 4 panels:
        // bottom chord 1 member, top chord (0,0,600)-(4000,0,1000)-(8000,0,600) 2; verticals at
        // 2000, 4000, 6000 of 600 + 400 x / 4000 = 800, 1000, 800 (end ones hidden) 3; diagonals
        // 4 and zigzag 2: 12. The sixth variant shows its end verticals, 600 high: 14.
        [Fact]
        public void TrapezoidTrussRisesFromItsSideToItsMiddleHeight()
        {
            var truss = new ZENTEZO.Structures.StructureGroups.Truses.Trapez.TrussTrapez1(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0)) { Hside = 600, Hmid = 1000 };

            Assert.Equal(new[] { (0.0, 600.0, 4000.0, 1000.0), (4000, 1000, 8000, 600) }, truss.TopChordBeams.Select(f => (f.Start.x, f.Start.z, f.End.x, f.End.z)));
            Assert.Equal(12, truss.GetAllFrames().Length);
            Assert.Equal(new[] { 800.0, 1000, 800 }, truss.PosVerticalFrames.Select(f => f.Length));
            var open = new ZENTEZO.Structures.StructureGroups.Truses.Trapez.TrussTrapez6(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0)) { Hside = 600, Hmid = 1000 };
            Assert.Equal(14, open.GetAllFrames().Length);
            Assert.Contains(open.GetAllFrames(), f => f.Start == new Vector3d(0, 0, 0) && f.End == new Vector3d(0, 0, 600));
        }

        // The other rectangle trusses built with their points take them and their height: chords
        // (0,0,0)-(8000,0,0) and 1000 above it; they name no parts, so these 2 are all.
        [Fact]
        public void RectangleTrussBuiltWithItsPointsLaysItsChords()
        {
            var truss = new TrussRectangle3(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0), 4, 1000, 0, Vector3d.ZAxis);

            Assert.Equal((new Vector3d(0, 0, 1000), new Vector3d(8000, 0, 1000)), (truss.TopChordBeams.Single().Start, truss.TopChordBeams.Single().End));
            Assert.Equal(2, truss.GetAllFrames().Length);
        }

        // A general chord truss between two beams 1000 apart over 8000 (4 panels): its chords are
        // the two beams; its verticals stand at x 2000, 4000, 6000 (the end ones left out), and its
        // diagonals and zigzag make 4 + 2 = 6 members of sqrt(2000² + 1000²) = 2236.1.
        [Fact]
        public void GeneralChordTrussBuildsItsPartsBetweenTwoBeams()
        {
            var top = new SteelBeam(new Vector3d(0, 0, 1000), new Vector3d(8000, 0, 1000), null, null);
            var bottom = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(8000, 0, 0), null, null);
            var truss = new ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses.TrusGeneralChord2(top, bottom);

            Assert.Equal((top, bottom), (truss.TopChordBeams.Single(), truss.BottomChordBeams.Single()));
            var verticals = truss.TrussFrames.Where(f => f.Start.x == f.End.x).OrderBy(f => f.Start.x).ToArray();
            Assert.Equal(new[] { (2000.0, 1000.0), (4000, 1000), (6000, 1000) }, verticals.Select(f => (f.Start.x, f.Length)));
            Assert.Equal(6, truss.TrussFrames.Except(verticals).Count(f => System.Math.Round(f.Length, 1) == 2236.1));
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.StructureGroups.BeamGroup;

    public class PurlinJobTests
    {
        // A purlin group on two 10 m rafters 6 m apart, split into 5 panels: 6 purlins of 6 m at
        // 0, 2, 4, 6, 8 and 10 m along the rafters, each of the group's default IPE 160.
        [Fact]
        public void PurlinsStandAtTheDivisionPointsOfTheRafters()
        {
            var r1 = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(10, 0, 3), null, null);
            var r2 = new SteelBeam(new Vector3d(0, 6, 3), new Vector3d(10, 6, 3), null, null);
            var purlin = new Purlin();
            purlin.SplitInfo.N = 5;
            purlin.CreatePurlin(r1, r2);

            var frames = purlin.GetGroupFrames();
            Assert.Equal(new[] { 0.0, 2, 4, 6, 8, 10 }, frames.Select(f => System.Math.Round(f.Start.x, 6)));
            Assert.All(frames, f => Assert.Equal((6, "IPE160"), (System.Math.Round(f.Length, 6), f.Section.Name)));
        }

        // A purlin group on two rafters falling along x, from (12, y, 5) up to (6, y, 6) at y = 0
        // and 6, in 3 panels: the purlins stand on the rafters, at x = 6, 8, 10, 12 and
        // z = 6 - (x - 6) / 6: 6, 5.667, 5.333, 5.
        [Fact]
        public void PurlinsStandOnRaftersFallingAlongX()
        {
            var purlin = new Purlin();
            purlin.SplitInfo.N = 3;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(12, 0, 5), new Vector3d(6, 0, 6), null, null), new SteelBeam(new Vector3d(12, 6, 5), new Vector3d(6, 6, 6), null, null));

            Assert.Equal(new[] { (6.0, 6.0), (8, 5.667), (10, 5.333), (12, 5) }, purlin.GetGroupFrames().Select(f => (System.Math.Round(f.Start.x, 3), System.Math.Round(f.Start.z, 3))).OrderBy(p => p.Item1));
        }

        // The main window's Copy of that purlin group (in mm) 5000 along Y: a purlin group whose
        // purlins run from (x, 5000, 3000) to (x, 11000, 3000) at x = 0, 2000, ..., 10000; the
        // source's purlins stay from y = 0 to 6000.
        [Fact]
        public void CopiedPurlinGroupStandsBesideItsSource()
        {
            var structure = new Structure(false, true);
            var purlin = new Purlin();
            purlin.SplitInfo.N = 5;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(10000, 0, 3000), null, null), new SteelBeam(new Vector3d(0, 6000, 3000), new Vector3d(10000, 6000, 3000), null, null));
            var frames = purlin.GetGroupFrames();
            structure.AddElements(frames);

            var result = new ZENTEZO.Structures.CopyOperations.Copyer(structure, frames, new ZENTEZO.Structures.StructureGroups.StructureGroup[] { purlin }, new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy();

            var copy = Assert.IsType<Purlin>(Assert.Single(result.CopyiedGroups));
            Assert.Equal(new[] { 0.0, 2000, 4000, 6000, 8000, 10000 }, copy.GetGroupFrames().Select(f => System.Math.Round(f.Start.x, 2)));
            Assert.All(copy.GetGroupFrames(), f => Assert.Equal((5000.0, 11000.0, 3000.0), (f.Start.y, f.End.y, f.Start.z)));
            Assert.All(purlin.GetGroupFrames(), f => Assert.Equal((0.0, 6000.0), (f.Start.y, f.End.y)));
        }

        // That purlin group in the model, cleared as FrameGroupBase's rebuild clears it
        // (Frames.Clear deletes each purlin; a purlin's end nodes are used by no other element)
        // and laid again in 2 panels: none of the 6 old purlins stays in the model, and the 3
        // new ones stand at x = 0, 10000 / 2 = 5000 and 10000.
        [Fact]
        public void ClearedPurlinGroupLeavesTheModelAndIsLaidAgain()
        {
            var structure = new Structure(false, true);
            Structure.CurrentUIStructure = structure;
            var purlin = new Purlin();
            purlin.SplitInfo.N = 5;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(10000, 0, 3000), null, null), new SteelBeam(new Vector3d(0, 6000, 3000), new Vector3d(10000, 6000, 3000), null, null));
            structure.AddElements(purlin);

            purlin.Frames.Clear();
            purlin.SplitInfo.N = 2;
            purlin.UpdateStructureGroups();
            Assert.Empty(structure.Frames);
            Assert.Equal(new[] { 0.0, 5000, 10000 }, purlin.GetGroupFrames().Select(f => System.Math.Round(f.Start.x, 2)));
        }
    }

    public class SpacePurlinJobTests
    {
        // A space purlin on two 10 m rafters 6 m apart (one panel: purlin lines at x 0 and 10),
        // top chords 0.4 apart, bottom 0.5 below, 3 panels a line: per line 2 top chords, 4
        // struts, 3 top diagonals, 3 bottom nodes with 2 bottom chords and 4 x 3 = 12 diagonals:
        // 23, 46 in all. Line x 0's first bottom node (0, 1, 2.5) starts its diagonals to
        // (±0.2, 0 or 2, 3), each sqrt(0.2² + 1² + 0.5²) = sqrt(1.29), and the 2 long bottom chord.
        [Fact]
        public void SpacePurlinLaysATrussOnEachPurlinLine()
        {
            var purlin = new SpacePurlin { TopMainFrameWidth = 0.4f, BottomDistance = 0.5f };
            purlin.SplitInfo.N = 1;
            purlin.InnerSplitInfo.N = 3;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(10, 0, 3), null, null), new SteelBeam(new Vector3d(0, 6, 3), new Vector3d(10, 6, 3), null, null));

            var frames = purlin.GetGroupFrames();
            Assert.Equal(46, frames.Length);
            var fromNode = frames.Where(f => (f.StartPoint - new Vector3d(0, 1, 2.5)).Length < 1e-6).Select(f => System.Math.Round(f.Length, 6)).OrderBy(l => l);
            var diagonal = System.Math.Round(System.Math.Sqrt(1.29), 6);
            Assert.Equal(new[] { diagonal, diagonal, diagonal, diagonal, 2 }, fromNode);
        }
    }

    public class BeamGroupJobTests
    {
        // A beam group made of two picked beams (CreateBeamGroup): a steel beam on each one's
        // line, (0,0,3)-(6,0,3) and (0,5,3)-(6,5,3), with its IPE 200, both in the group's list.
        [Fact]
        public void BeamGroupOfPickedBeamsLaysASteelBeamOnEach()
        {
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var group = new ZENTEZO.Structures.StructureGroups.BeamGroup.BeamGroup();
            group.CreateBeamGroup(new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, null), new ConcreteBeam(new Vector3d(0, 5, 3), new Vector3d(6, 5, 3), ipe, null));

            Assert.Equal(new[] { (new Vector3d(0, 0, 3), new Vector3d(6, 0, 3)), (new Vector3d(0, 5, 3), new Vector3d(6, 5, 3)) }, group.Frames.Select(f => (f.StartPoint, f.EndPoint)));
            Assert.All(group.Frames, f => Assert.Same(ipe, f.Section));
            Assert.Equal<StructureElement>(group.Frames, group.ElementList.GetAll());
        }
    }

    public class GirtJobTests
    {
        // A girt group on two 6 m columns 6 m apart, split into 3 panels: 4 girts of 6 m at
        // heights 0, 2, 4 and 6 m.
        [Fact]
        public void GirtsStandAtTheDivisionPointsOfTheColumns()
        {
            var girt = new Girt();
            girt.SplitInfo.N = 3;
            girt.CreateGirt(new SteelColumn(new Vector3d(0, 0, 0), 6f), new SteelColumn(new Vector3d(6, 0, 0), 6f));

            var frames = girt.GetGroupFrames();
            Assert.Equal(new[] { 0.0, 2, 4, 6 }, frames.Select(f => System.Math.Round(f.Start.z, 6)));
            Assert.All(frames, f => Assert.Equal(6, f.Length, 6));
        }
    }

    public class BraceJobTests
    {
        // An X brace between two 6 m columns 6 m apart, laid again with the bottom line 0.5 m up
        // and the top line 1 m down: the two diagonals cross from (0,0,0.5) to (6,0,5) and from
        // (6,0,0.5) to (0,0,5), each sqrt(6² + 4.5²) = 7.5 long, and replace the first two.
        [Fact]
        public void XBraceDiagonalsCrossThePanelBetweenItsLines()
        {
            var c1 = new SteelColumn(new Vector3d(0, 0, 0), 6f);
            var c2 = new SteelColumn(new Vector3d(6, 0, 0), 6f);
            var brace = new ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroupX(c1, c2);
            brace.BottomLineOfset = 0.5f;
            brace.TopLineOfset = 1;
            brace.CreateBrace(c1, c2);

            var frames = brace.Frames;
            Assert.Equal(new[] { new Vector3d(0, 0, 0.5), new Vector3d(6, 0, 0.5) }, frames.Select(f => f.StartPoint));
            Assert.Equal(new[] { new Vector3d(6, 0, 5), new Vector3d(0, 0, 5) }, frames.Select(f => f.EndPoint));
            Assert.All(frames, f => Assert.Equal(7.5, f.Length, 6));
        }

        // A top-slope (inverted V) brace between two 6 m columns 6 m apart: two braces from the
        // columns' feet (0,0,0) and (6,0,0) to the middle of the top line (3,0,6), each
        // sqrt(3² + 6²) = sqrt(45) long.
        [Fact]
        public void TopSlopeBraceRisesFromTheFeetToTheMiddleOfTheTop()
        {
            var brace = new ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroupTopSlope(new SteelColumn(new Vector3d(0, 0, 0), 6f), new SteelColumn(new Vector3d(6, 0, 0), 6f));

            Assert.Equal(new[] { (new Vector3d(0, 0, 0), new Vector3d(3, 0, 6)), (new Vector3d(6, 0, 0), new Vector3d(3, 0, 6)) }, brace.Frames.Select(f => (f.StartPoint, f.EndPoint)));
            Assert.All(brace.Frames, f => Assert.Equal(System.Math.Sqrt(45), f.Length, 6));
        }

        // Aligning that brace's two members (no splits) gives each its axis and plane
        // constraints and hands both, in order, to the section selector's first set.
        [Fact]
        public void TopSlopeBraceAlignsItsMembersIntoTheSelector()
        {
            var brace = new ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroupTopSlope(new SteelColumn(new Vector3d(0, 0, 0), 6f), new SteelColumn(new Vector3d(6, 0, 0), 6f));
            brace.SplitInfo = new ZENTEZO.Structures.FrameArray.SplitInfo();
            var frames = brace.Frames;

            typeof(ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroup).GetMethod("Aling", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(brace, new object[] { frames });

            Assert.Equal(frames, brace.SectionSelector.Frames1);
        }

        // The braced bays of a V brace between two columns, its hollow-section (RCHS) members read
        // from Tekla as "Brace": only a column meets each brace's foot, so each bay's braces are
        // those at its main brace's apex: brace a's bay holds b, b's holds a.
        [Fact]
        public void BracedBaysOfAVBraceMeetAtItsApex()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var rhs = new RectanglePipeSection(100, 100, 5, 0, 0);
            var a = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(3000, 0, 3000), rhs, steel) { InfoFromTekla = new ZENTEZO.Structures.FrameSystems.TeklaProfileInfo { ProfileCatogery = "Brace" } };
            var b = new SteelBeam(new Vector3d(6000, 0, 0), new Vector3d(3000, 0, 3000), rhs, steel) { InfoFromTekla = a.InfoFromTekla };
            var hea = new WideFlangeSection(190, 6.5f, 10, 200);
            structure.AddElements(new StructureBaseElement[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea, steel), new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), hea, steel), a, b });

            var bays = new ZENTEZO.Structures.FrameSystems.BraceGroupCreator(structure).CreateBraceGroup();

            Assert.Equal(new[] { (a, b), (b, a) }, bays.Select(g => (g.Beam, g.Braces.Single())));
        }
    }

    public class RodJobTests
    {
        // A purlin group on two 10 m rafters 6 m apart in 5 panels (purlins at x = 0, 2, ..., 10
        // from y 0 to 6) with its default single rods: one from each purlin to the next at
        // mid-span, y = 3: 5 rods, the first from (0, 3, 3) to (2, 3, 3), each 2 long.
        [Fact]
        public void PurlinRodsRunFromPurlinToPurlinAtMidSpan()
        {
            var purlin = new ZENTEZO.Structures.StructureGroups.BeamGroup.Purlin();
            purlin.SplitInfo.N = 5;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(10, 0, 3), null, null), new SteelBeam(new Vector3d(0, 6, 3), new Vector3d(10, 6, 3), null, null));

            var rods = purlin.ElementList.GetAll<Frame>().Except(purlin.GetGroupFrames()).ToArray();
            Assert.Equal(5, rods.Length);
            Assert.Equal((0, 3, 3, 2, 3, 3), (rods[0].StartPoint.X, rods[0].StartPoint.Y, rods[0].StartPoint.Z, System.Math.Round(rods[0].EndPoint.X, 6), rods[0].EndPoint.Y, rods[0].EndPoint.Z));
            Assert.All(rods, f => Assert.Equal(2, f.Length, 6));
        }
    }

    public class CraneJobTests
    {
        // A crane on two runway lines of two 6 m beams each, 10 m apart at 6 m height: one crane
        // along each line, from (0,y,6) to (12,y,6).
        [Fact]
        public void CraneRunsAlongEachRunwayLine()
        {
            Frame[] Line(double y) => new Frame[] {
                new SteelBeam(new Vector3d(0, y, 6), new Vector3d(6, y, 6), null, null),
                new SteelBeam(new Vector3d(6, y, 6), new Vector3d(12, y, 6), null, null) };
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral(Line(0), Line(10));

            var cranes = macro.ElementList.GetAll<ZENTEZO.Structures.StructureGroups.Cranes.Crane>();
            Assert.Equal(new[] { new Vector3d(0, 0, 6), new Vector3d(0, 10, 6) }, cranes.Select(c => c.Bas));
            Assert.Equal(new[] { new Vector3d(12, 0, 6), new Vector3d(12, 10, 6) }, cranes.Select(c => c.Son));
        }

        // The main window's Copy of a crane on runways of one 6000 beam each along x (y 0 and
        // 10000, z 6000), with its cranes, 20000 along Y: a crane group on the runways' copies,
        // its cranes from (0, 20000, 6000) to (6000, 20000, 6000) and from (0, 30000, 6000), the
        // first keeping its 50000 lifting load; the source's cranes stay on y 0 and 10000.
        [Fact]
        public void CopiedCraneStandsBesideItsSource()
        {
            var structure = new Structure(false, true);
            Frame Runway(double y) => new SteelBeam(new Vector3d(0, y, 6000), new Vector3d(6000, y, 6000), new WideFlangeSection(300, 7.1f, 10.7f, 150), new FrameSteelMaterial("S235"));
            var runways = new[] { Runway(0), Runway(10000) };
            structure.AddElements(runways);
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral(new[] { runways[0] }, new[] { runways[1] });
            var cranes = macro.ElementList.GetAll<ZENTEZO.Structures.StructureGroups.Cranes.Crane>().ToArray();
            cranes[0].KrenkaldırmaYükü = 50000;

            var result = new ZENTEZO.Structures.CopyOperations.Copyer(structure, runways.Concat<StructureElement>(cranes).ToArray(), new ZENTEZO.Structures.StructureGroups.StructureGroup[] { macro }, new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 20000, 0))).CreateCopy();

            var copy = Assert.IsType<ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral>(Assert.Single(result.CopyiedGroups));
            var copied = copy.ElementList.GetAll<ZENTEZO.Structures.StructureGroups.Cranes.Crane>().ToArray();
            Assert.Equal(new[] { (new Vector3d(0, 20000, 6000), new Vector3d(6000, 20000, 6000)), (new Vector3d(0, 30000, 6000), new Vector3d(6000, 30000, 6000)) }, copied.Select(c => (c.Bas, c.Son)));
            Assert.Equal(50000, copied[0].KrenkaldırmaYükü);
            Assert.Equal(new[] { 0.0, 10000 }, cranes.Select(c => c.Bas.y));
        }

        // A crane macro (its columns upright along Y, as its beams are laid) on a 6 m column at
        // x 0 and one at x 10, crane beams of a 0.2 deep section: the level beam joining the heads
        // at y 6, the two braces across the panel, the crane beams 6 + 11 x 0.2 = 8.2 up from x 0
        // to 10 (the right one mirrored at z = B - 0 = 0) and a tie at each end: 7 members.
        [Fact]
        public void CraneMacroHoldsItsBeamsAndBraces()
        {
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro2(new[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 6, 0), ipe, null) }, new[] { new SteelColumn(new Vector3d(10, 0, 0), new Vector3d(10, 6, 0), ipe, null) }, 6, ipe);

            Assert.Equal(7, macro.ElementList.GetAll<Frame>().Length);
            var crane = macro.BeamLeft[0];
            Assert.Equal((0, 8.2, 10, 8.2), (crane.StartPoint.X, System.Math.Round(crane.StartPoint.Y, 5), crane.EndPoint.X, System.Math.Round(crane.EndPoint.Y, 5)));
            Assert.Contains(crane, macro.ElementList.GetAll());
        }

        // That macro copied 20 along Z: the copy's crane beams keep its 0.2 deep section, so they
        // too stand 6 + 11 x 0.2 = 8.2 up.
        [Fact]
        public void CopiedCraneMacroKeepsItsCraneBeamSection()
        {
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro2(new[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 6, 0), ipe, null) }, new[] { new SteelColumn(new Vector3d(10, 0, 0), new Vector3d(10, 6, 0), ipe, null) }, 6, ipe);

            var copy = (ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro2)macro.CreateCopy(new ZENTEZO.Structures.CopyOperations.CopyData { Transform = MatrixDG.CreateTranslateMatrix(new Vector3d(0, 0, 20)) });

            Assert.Equal(8.2, copy.BeamLeft[0].StartPoint.Y, 5);
        }
    }

    public class ShapedRailTests
    {
        // The shaped rail's outline (its sizes in mm, the section in m) closes on itself: its foot
        // 50 wide leaning 22.5 over 52.6 (50 x 52.6 = 2630), its head 50 wide over 27 (1350) and
        // 50 narrowing to 40 over the 50 above (45 x 50 = 2250): 6230 mm2 as a general section.
        [Fact]
        public void ShapedRailOutlineCloses()
        {
            var section = new ZENTEZO.Structures.StructureGroups.Cranes.ShapedRails().Section;
            section.UpdateSection();
            Assert.Equal(6230e-6, section.Area, 1e-8);
            Assert.Equal(0.1296, section.GetBound().Height, 1e-6);
        }
    }

    public class CraneMacroSampleTests
    {
        // The crane macro's sample (columns 6000 high at x 0 and 10000, the default IPE 160 crane
        // beams, 160 deep): 7 members, the left crane beam 6000 + 11 x 160 = 7760 up.
        [Fact]
        public void CraneMacroSampleStandsOnItsSampleColumns()
        {
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro2();
            typeof(StructureBaseElement).GetMethod("CreateSampleElement", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(macro, null);

            Assert.Equal(7, macro.ElementList.GetAll<Frame>().Length);
            Assert.Equal(7760, macro.BeamLeft[0].StartPoint.Y, 3);
        }
    }

    public class CraneLoadJobTests
    {
        // A crane of 20 kN lifting 50 kN on 4 wheels over two runways of one 6 m IPE300 beam
        // each, 10 m apart (mm model).
        static (Structure, SteelBeam, SteelBeam, ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral) SmallCraneOnTwoRunways()
        {
            var structure = new Structure(false, true);
            var left = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), new WideFlangeSection(300, 7.1f, 10.7f, 150), new FrameSteelMaterial("S235"));
            var right = new SteelBeam(new Vector3d(0, 10000, 0), new Vector3d(6000, 10000, 0), new WideFlangeSection(300, 7.1f, 10.7f, 150), new FrameSteelMaterial("S235"));
            structure.AddElements(left);
            structure.AddElements(right);
            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral(new Frame[] { left }, new Frame[] { right });
            structure.AddElements(macro);
            foreach (var crane in macro.ElementList.GetAll<ZENTEZO.Structures.StructureGroups.Cranes.Crane>())
            {
                crane.KrenkaldırmaYükü = 50000;
                crane.KrenkendiAğırlığı = 20000;
                crane.TekerlekSayısı = 4;
            }
            return (structure, left, right, macro);
        }

        // A small crane of 20 kN lifting 50 kN on 4 wheels (2 a rail, 3 m apart) over runways of
        // one 6 m beam each, 10 m apart (mm model). With the hook at a rail (EN 1991-3 Fig. 2.2,
        // no hook approach given): Qr,max = (20 / 2 + 50) / 2 = 30 kN a wheel on that rail,
        // Qr,min = 20 / 2 / 2 = 5 kN on the other (the crane's values in N, its wheels laid in kN). The first wheel steps 1.5 m from 0 to 9 m: 7
        // places, the hook at each rail in turn: 14 cases among the model's default loads; in the third (first wheel at 3 m) the
        // wheels stand at mid-span (0.5) and at the beam's start (0).
        [Fact]
        public void WheelLoadsFromCapacityAndSelfWeightStepAlongTheRunway()
        {
            var (structure, left, right, macro) = SmallCraneOnTwoRunways();

            structure.SetDefaultLoads();
            var cases = structure.LoadManager.LoadCases.OfType<ZENTEZO.FiniteElements.Loads.LoadCases.LoadCase>().Where(c => c.CaseType == ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Crane).ToArray();

            Assert.Equal(14, cases.Length);
            string Wheels(Frame beam) => string.Join(" ", beam.AppliedLoads.OfType<ZENTEZO.FiniteElements.Loads.FrameLoads.TekilLoadsFrame>().Where(l => l.LoadPattern == cases[2]).Select(l => l.LoadValue + "@" + l.LoadDistance));
            Assert.Equal("30@0.5 30@0", Wheels(left));
            Assert.Equal("5@0.5 5@0", Wheels(right));
        }

        // The crane group's own case of its two cranes (CranemakroBase.CraneLoadCase) on 6 m
        // runways, 2 wheels a rail 3 m apart, RMax = (20000 / 2 + 50000) / 2 = 30000 N, Rmin =
        // 10000 / 2 = 5000 N, laid as 30 and 5 kN: the 14 cases stepping along, then one for each bracket (the runway's
        // ends) with the crane centred over it, its wheels within 3 / 2 * 1.1 = 1.65 m of it:
        // 1.5 m on, at 1500 / 6000 = 0.25 and (6000 - 1500) / 6000 = 0.75, the hook left then right.
        [Fact]
        public void CraneGroupCaseAddsTheCraneOverEachBracket()
        {
            var (structure, left, right, macro) = SmallCraneOnTwoRunways();

            var cases = macro.CraneLoadCase().LoadCases;

            Assert.Equal(18, cases.Length);
            string Wheels(Frame beam, int i) => string.Join(" ", beam.AppliedLoads.OfType<ZENTEZO.FiniteElements.Loads.FrameLoads.TekilLoadsFrame>().Where(l => l.LoadPattern == cases[i]).Select(l => l.LoadValue + "@" + l.LoadDistance));
            Assert.Equal(new[] { "30@0.25", "5@0.25", "30@0.75", "5@0.75", "5@0.25", "30@0.25" }, new[] { Wheels(left, 14), Wheels(right, 14), Wheels(left, 15), Wheels(right, 15), Wheels(left, 16), Wheels(right, 16) });
        }
    }

    public class ColumnGroupJobTests
    {
        // The upper half of an I 400 x 200 (tw 10, tf 20): a T 200 deep, A = 200·20 + 180·10 = 5800,
        // centroid (4000·190 + 1800·90) / 5800 = 158.97 up, Iy = 200·20³/12 + 4000·31.03² +
        // 10·180³/12 + 1800·68.97² = 17 407 126.
        // A double channel 200 x 75 (tw 6, tf 8) backs 16 apart on a 6 m beam along x: each
        // channel a member of A = 2·75·8 + 184·6 = 2304, its outline's middle 8 + 75 / 2 = 45.5
        // either side of the beam's axis; the group's details: its cover plates and the battens
        // joining the two channels.
        [Fact]
        public void DoubleChannelGivesAMemberForEachChannelAndItsDetails()
        {
            var group = new ZENTEZO.Structures.FrameSections.GroupSections.SteelGroupSectionDoubleChannel(new ChannelSection(200, 6, 8, 75), 10);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), group, new FrameSteelMaterial("S235"));
            var frames = ZENTEZO.Structures.FrameSections.GroupSections.SteelGroupSection.CreateFramesFromGroupSection(group, beam);
            Assert.Equal(new[] { -45.5, 45.5 }, frames.Select(f => System.Math.Round(f.StartPoint.y, 2)).OrderBy(y => y));
            Assert.All(frames, f => Assert.Equal(2304, f.Section.Area, 3));
            var details = group.CreateDetails(frames);
            Assert.IsType<ZENTEZO.Structures.Connections.CoverPlate>(details[0]);
            Assert.IsType<ZENTEZO.Structures.Details.BeamToBeamGroup>(details[1]);
        }

        // A double channel girt of channels 200 x 75 (tw 6, tf 8), each laid with its mirror toe
        // to toe, the top pair standing on the bottom one: A = 4 · 2304 = 9216; each channel
        // about its own axis 2(75·8³/12 + 600·96²) + 6·184³/12 = 14 180 352, 100 off the
        // girt's: Iy = 4(14 180 352 + 2304·100²) = 148 881 408.
        [Fact]
        public void DoubleChannelGirtStandsItsTopPairOnItsBottomPair()
        {
            var girt = new ZENTEZO.Structures.FrameSections.GroupSections.DoubleChannelGirt(new ChannelSection(200, 6, 8, 75), new ChannelSection(200, 6, 8, 75));
            Assert.Equal(9216, girt.Area, 3);
            Assert.Equal(148881408, girt.MomentOfInertiaY, 5.0);
        }

        // The top batten of a built-up column: one beam from the top of the first column part
        // to the top of the second, both 3000 high and set 1500 apart along x, so it runs
        // (1500, 0, 0) at the columns' top level.
        [Fact]
        public void TopBattenJoinsTheTopsOfTheTwoColumnParts()
        {
            var section = new ChannelSection(200, 6, 8, 75);
            var column1 = new ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart.PartColumnDüz(0, 3000, new Vector2f(0, 0), section);
            var column2 = new ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart.PartColumnDüz(0, 3000, new Vector2f(1500, 0), section);
            var beam = Assert.Single(new ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart.ÜstDikmeBeam(column1, column2, section).CreateBeams());
            Assert.Equal((column1.CreateColumns()[0].EndPoint, new Vector3d(1500, 0, 0)), (beam.StartPoint, beam.EndPoint - beam.StartPoint));
        }

        [Fact]
        public void HalfWideFlangeIsTheUpperHalfOfItsFlange()
        {
            var half = new HalfWideFlangeSection(new WideFlangeSection(400, 10, 20, 200));
            Assert.Equal(5800, half.Area, 3);
            Assert.Equal(17407126, half.MomentOfInertiaY, 5.0);
        }

        // SHS 100 x 5 with its EN 10210-2 radii (outer 1.5 t = 7.5, inner t = 5): 100² - 90² less
        // the corners (4 - π)(7.5² - 5²) = 1900 - 0.8584 * 31.25 = 1873.2 mm² (the table's 18.7 cm²).
        [Fact]
        public void RectangularTubeLosesItsRoundedCorners()
        {
            Assert.Equal(1873.2, new RectanglePipeSection(100, 100, 5, 7.5f, 5).Area, 0.5);
        }

        // A four-angle built-up column from (1000, 2000, 0) up 3000: one part column of the group
        // section, standing from its base level 0 to 3000 and turned 90° (first dock, None), set
        // off from its point by ((0, by, 0) / 2 + (bx, 0, 0)) / 2 = (bx / 2, by / 4) of the
        // section's outline (PartColumn.GetColumnOfset).
        [Fact]
        public void FourAngleColumnStandsBetweenItsNodes()
        {
            var section = new ZENTEZO.Structures.FrameSections.GroupSections.SteelGroupSectionFourAngels();
            var group = new ZENTEZO.Structures.StructureGroups.ColumnGroup.FourAngelGroup(new Vector3d(1000, 2000, 0), 3000) { ColumnSection = section };
            group.UpdateStructureGroups();

            var column = Assert.Single(group.Elements.OfType<SteelColumn>());
            var start = new Vector3d(1000 + section.Width / 2, 2000 + section.Height / 4, 0);
            Assert.Equal(start, column.StartPoint);
            Assert.Equal(start + new Vector3d(0, 0, 3000), column.EndPoint);
            Assert.Equal(90, column.RotationAngle);
            Assert.Same(section, column.Section);
        }

        // A double-channel crane column from (1000, 2000, 0) up 6000: two UNP 200 x 75 (the
        // catalogue's UPN200: tw 8.5, tf 11.5) standing from its base point up 6000, the second
        // Bx = 250 along x, turned 270° and 90° so that they face opposite ways.
        [Fact]
        public void DoubleChannelCraneColumnStandsItsTwoChannels()
        {
            var group = new ZENTEZO.Structures.StructureGroups.ColumnGroup.DoubleChannelCrane(new Vector3d(1000, 2000, 0), 6000);
            group.UpdateStructureGroups();

            var columns = group.Elements.OfType<Frame>().ToArray();
            Assert.Equal(new[] { (new Vector3d(1000, 2000, 0), new Vector3d(1000, 2000, 6000), 270.0), (new Vector3d(1250, 2000, 0), new Vector3d(1250, 2000, 6000), 90.0) }, columns.Select(c => (c.StartPoint, c.EndPoint, c.ZRotate)));
            Assert.All(columns, c => Assert.Equal((200f, 8.5f, 11.5f, 75f), (((ChannelSection)c.FrameSection).h, ((ChannelSection)c.FrameSection).tw, ((ChannelSection)c.FrameSection).tf, ((ChannelSection)c.FrameSection).b)));
        }

        // A double wide-flange crane column from (1000, 2000, 0) up 6000: two HE 300 (300 high,
        // 300 wide, flanges 24, web 16), the second Bx = 250 along x, both turned 270°, each its
        // own copy of the section.
        [Fact]
        public void DoubleWideFlangeDoubleCraneColumnStandsItsTwoWideFlanges()
        {
            var group = new ZENTEZO.Structures.StructureGroups.ColumnGroup.DoubleWideFlangeDoubleCrane(new Vector3d(1000, 2000, 0), 6000);
            group.UpdateStructureGroups();

            var columns = group.Elements.OfType<Frame>().ToArray();
            Assert.Equal(new[] { (new Vector3d(1000, 2000, 0), new Vector3d(1000, 2000, 6000), 270.0), (new Vector3d(1250, 2000, 0), new Vector3d(1250, 2000, 6000), 270.0) }, columns.Select(c => (c.StartPoint, c.EndPoint, c.ZRotate)));
            Assert.All(columns, c => Assert.Equal((300f, 16f, 24f, 300f), (((WideFlangeSection)c.FrameSection).h, ((WideFlangeSection)c.FrameSection).tw, ((WideFlangeSection)c.FrameSection).tf, ((WideFlangeSection)c.FrameSection).b)));
            Assert.NotSame(columns[0].FrameSection, columns[1].FrameSection);
        }

        // The main window's Copy of a four-angle column group 5 m aside: a group of the same kind
        // on its base point (1000, 2000, 0) + (0, 5000, 0), with the same section, holding the
        // copy of its column, which stands 5 m aside of the column as the copy's own part does.
        [Fact]
        public void CopiedColumnGroupStandsBesideItsSource()
        {
            var structure = new Structure(false, true);
            var section = new ZENTEZO.Structures.FrameSections.GroupSections.SteelGroupSectionFourAngels();
            var group = new ZENTEZO.Structures.StructureGroups.ColumnGroup.FourAngelGroup(new Vector3d(1000, 2000, 0), 3000) { ColumnSection = section };
            group.UpdateStructureGroups();
            var column = group.Elements.Single();
            structure.AddElements(column);

            var result = new ZENTEZO.Structures.CopyOperations.Copyer(structure, new[] { column }, new ZENTEZO.Structures.StructureGroups.StructureGroup[] { group }, new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy();

            var copy = Assert.IsType<ZENTEZO.Structures.StructureGroups.ColumnGroup.FourAngelGroup>(Assert.Single(result.CopyiedGroups));
            Assert.Equal(new Vector3d(1000, 7000, 0), copy.P1);
            Assert.Same(section, copy.Section);
            var copiedcolumn = (SteelColumn)Assert.Single(copy.Elements);
            Assert.Same(result.CopyiedElements.Single(), copiedcolumn);
            Assert.Equal(((SteelColumn)column).StartPoint + new Vector3d(0, 5000, 0), copiedcolumn.StartPoint);
            Assert.Equal(copiedcolumn.StartPoint, copy.StartPoint);
        }
    }

    public class HandRailingJobTests
    {
        // A railing 1.1 m high on an L of two floor beams, (0,0)-(4,0) then (4,0)-(4,3), posts at
        // most 2 m apart: posts at (0,0), (2,0), (4,0), (4,1.5) and (4,3), the corner post once;
        // a top chord at 1.1 m and a mid chord at 0.55 m along each beam.
        [Fact]
        public void RailingPostsAndChordsFollowTheFrames()
        {
            var railing = new ZENTEZO.Structures.StructureGroups.Stairs.HandRailling2 { H = 1.1f, MaxDistance = 2 };
            railing.CreateHandRailling(new Frame[] {
                new SteelBeam(new Vector3d(4, 0, 0), new Vector3d(4, 3, 0), null, null),
                new SteelBeam(new Vector3d(4, 0, 0), new Vector3d(0, 0, 0), null, null) }, new Vector3d(0, 0, 0));

            var posts = railing.GetVerticals();
            Assert.Equal(new[] { new Vector3d(0, 0, 0), new Vector3d(2, 0, 0), new Vector3d(4, 0, 0), new Vector3d(4, 1.5, 0), new Vector3d(4, 3, 0) }, posts.Select(f => f.StartPoint));
            Assert.All(posts, f => Assert.Equal(1.1, f.Length, 6));
            var chords = railing.ElementList.GetAll<Frame>().Except(posts).ToArray();
            Assert.Equal(new[] { 4.0, 3.0, 4.0, 3.0 }, chords.Select(f => System.Math.Round(f.Length, 6)));
            Assert.Equal(new[] { 1.1, 1.1, 0.55, 0.55 }, chords.Select(f => System.Math.Round(f.StartPoint.Z, 6)));
        }
    }

    public class HandRailingDefaultsTests
    {
        // A railing given no sizes on a 3 m beam (in m, as its stair): posts 1.1 high at its ends
        // and a top rail between their heads, all of the project's 100 x 100 x 4 tube.
        [Fact]
        public void RailingTakesItsDefaultHeightAndTube()
        {
            var railing = new ZENTEZO.Structures.StructureGroups.Stairs.HandRailling();
            railing.CreateHandRailling(new Frame[] { new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(3, 0, 0), null, null) }, new Vector3d());

            var members = railing.ElementList.GetAll<Frame>();
            Assert.Equal(new[] { 1.1, 1.1, 3 }, members.Select(f => System.Math.Round(f.Length, 6)).OrderBy(l => l));
            Assert.All(members, f => Assert.Equal((100f, 100f), (f.Section.GetBound().Width, f.Section.GetBound().Height)));
        }
    }

    public class HandRailingAutoConnectionTests
    {
        // A railing along one side of a stair from (0,0,0) to (4,0,0) climbing 3 (landings 3 m
        // before, 4 m after): posts on the 4 frame ends, 3 rails between their tops. Details: the
        // 4 fixed ones (supports, the two stair ends, the members) and one weld per rail end on a
        // post: the end posts' feet and tops 1 + 1 each, the 2 middle posts' feet 2 each (their
        // tops meet 3 members) = 4 + 2·2 + 2·2 = 12.
        [Fact]
        public void RailingOnStairGetsItsPostsWelded()
        {
            var structure = new Structure(false, true);
            var stair = new ZENTEZO.Structures.StructureGroups.Stairs.Stair(new Vector3d(0, 0, 0), new Vector3d(4, 0, 0), 3);
            structure.AddElements(stair);
            var railing = new ZENTEZO.Structures.StructureGroups.Stairs.HandRailling { H = 1 };
            railing.CreateHandRailling(new Frame[] { stair.Sahanlık1[0], stair.Beams[0], stair.Sahanlık2[0] }, stair.Sahanlık1[0], true);
            structure.AddElements(railing);

            var manager = new ZENTEZO.Structures.AutoConnections.AutoConnectionManager(structure);
            manager.CreateAutoConnections(structure, false);

            var details = manager.creaters.OfType<ZENTEZO.Structures.AutoConnections.HandRailingAutoConnection>().Single().Details;
            Assert.Equal(12, details.Length);
            Assert.Equal(8, details.Count(d => d.ElementInfos.Length == 1));
        }
    }

    public class FormWorkJobTests
    {
        // Formwork of a 300 x 500 beam on main props (Ana: stand base 260) at the floor, its
        // primary profile 50 wide: stand height 260 + 500 / 2 = 510; legs Lik = 500 + 339.25 =
        // 839.25, Ld = 225.85 + 839.25 - 500 - 50 = 515.1.
        [Fact]
        public void BeamFormworkLegsFollowTheBeam()
        {
            var beam = new ConcreteBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new RectangleSection(300, 500), null);
            var formwork = new ZENTEZO.Structures.StructureGroups.FormWorks.BeamScaffold(beam, ZENTEZO.Structures.StructureGroups.FormWorks.DikmeTipi.Ana, 0) { KesitBirincil = new RectangleSection(50, 100) };

            formwork.Calculate();

            Assert.Equal(510, formwork.H, 3);
            Assert.Equal(839.25, formwork.Lik, 2);
            Assert.Equal(515.1, formwork.Ld, 2);
        }

        // Formwork of a column 3000 high: the fresh concrete's full head at its foot, 25 kN/m³ ·
        // 3 m = 75 kN/m².
        [Fact]
        public void ColumnFormworkTakesTheFreshConcretesHead()
        {
            var formwork = new ColumnScaffold(new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), null)) { KesitBirincil = new RectangleSection(50, 100), Kesitİkincil = new RectangleSection(50, 100) };

            formwork.Calculate();

            Assert.Equal(75f, formwork.pmax, 3);
        }

        // A slab x by y, 200 thick, at 3000 (C25: E 30250, 25 kN/m³), clamped on its edges at x = 0
        // and x, in a structure whose dead case takes its weight.
        internal static ZENTEZO.Structures.StructureElements.Floors.FloorConcrete Slab(Structure structure, double x, double y)
        {
            Vector3d P(double a, double b) => new Vector3d(a, b, 3000);
            var floor = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(P(0, 0), P(x, 0), P(x, y), P(0, y)))
            { Material = new FrameConcreteMaterial(30250, 0, 25, 1e-5f, "C25"), Section = new ZENTEZO.Structures.StructureElements.Floors.FloorSectionDuz { TConcrete = 200 } };
            foreach (var a in new[] { 0, x })
                floor.Constraints.Add(new ZENTEZO.Structures.StructureElements.SurfaceElements.EdgeConstraint(new NodeSt(P(a, 0)), new NodeSt(P(a, y))));
            structure.AddElements(floor);
            var dead = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("G") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            structure.LoadManager.Add(dead);
            return floor;
        }

        // Props under a 5 m x 4 m slab: g = 25 · 0.2 = 5 and q = 4 give 9 kN/m²; the shortest main
        // prop reaching 3000 - 200 = 2800 (3500 long) carries 20 kN, a square of √(20 / 9) = 1.49,
        // 1.45 m: ⌈5 / 1.45⌉ · ⌈4 / 1.45⌉ = 4 · 3 = 12 props.
        [Fact]
        public void FloorFormworkSpacesItsPropsByTheirCapacity()
        {
            KalıpDikme Prop(DikmeTipi tip, float length, float capacity) => new KalıpDikme { Tip = tip, Uzunluk = length, Dayanım = capacity };
            var structure = new Structure(false, true) { DesingLoadParameter = new ZENTEZO.Structures.DesingCodes.DesignAndLoadParameter() };
            structure.DesingLoadParameter.DikmeDayanımlar = new System.Collections.Generic.List<KalıpDikme> { Prop(DikmeTipi.Ana, 2500, 30), Prop(DikmeTipi.Ana, 3500, 20), Prop(DikmeTipi.Ara, 3500, 15) };
            var formwork = new FloorScaffold(Slab(structure, 5000, 4000), DikmeTipi.Ana, 0);

            formwork.Calculate();

            Assert.Equal((9f, 20f, 1.45f, 12), (formwork.pmax, formwork.NdDikme, formwork.R, formwork.GerekliAltiskeleSayısı));
        }

        // The same slab's props where the structure has no design parameters: the shipped table's
        // main prop (EN 1065 class E, 30 kN), √(30 / 9) = 1.83, 1.80 m: ⌈5 / 1.8⌉ · ⌈4 / 1.8⌉ = 9.
        [Fact]
        public void FloorFormworkTakesTheShippedPropTable()
        {
            var formwork = new FloorScaffold(Slab(new Structure(false, true), 5000, 4000), DikmeTipi.Ana, 0);

            formwork.Calculate();

            Assert.Equal((30f, 1.8f, 9), (formwork.NdDikme, formwork.R, formwork.GerekliAltiskeleSayısı));
        }

        // A one-way slab 8.5 m between its clamped edges, under 1.4 G, G = 5 kN/m²: mid-span
        // Md = 1.4 · 5 · 8.5² / 24 = 21.07 kNm/m; d = 200 - 20 = 180, 0.85 fcd = 0.85 · 25 / 1.5 =
        // 14.17 MPa: a = d - √(d² - 2 Md / 14.17e6) = 8.46 mm, As = 14.17 · 8.46 / (420 / 1.15) =
        // 328 mm²/m (over 0.0015 · 200 = 300).
        [Fact]
        public void FloorAnalyzerSizesTheMidSpanBars()
        {
            var structure = new Structure(false, true);
            var analyzer = new ZENTEZO.Structures.Design.FloorAnalyzer { Floor = Slab(structure, 8500, 1000) };
            analyzer.Floor.ConcreRebarInfo.PasPayı = 20;

            analyzer.PrepareAnalyzeModel();
            analyzer.Analyze();
            analyzer.CalculateReinforcement();

            Assert.Equal(328e-6, analyzer.RequiredAsBottom[0], 5e-6);
        }

        // A square slab 8 m, clamped on all four edges, under 1.4 G, G = 5 kN/m²: the moment
        // at the middle of a clamped edge, from the table of clamped square plates, is
        // -0.0513 q a² = -0.0513 · 7 · 8² = -22.98 kNm/m (at the centres of the shells along the
        // edge, 0.25 m inside it, it is much less); a = 180 - √(180² - 2 · 22.98e6 / 14.17) =
        // 9.25 mm, As = 14.17 · 9.25 / 365.2 = 359 mm²/m at the top, each way.
        [Fact]
        public void FloorAnalyzerSizesTheTopBarsAtTheClampedEdge()
        {
            var structure = new Structure(false, true);
            var analyzer = new ZENTEZO.Structures.Design.FloorAnalyzer { Floor = Slab(structure, 8000, 8000) };
            foreach (var y in new[] { 0, 8000 })
                analyzer.Floor.Constraints.Add(new ZENTEZO.Structures.StructureElements.SurfaceElements.EdgeConstraint(new NodeSt(new Vector3d(0, y, 3000)), new NodeSt(new Vector3d(8000, y, 3000))));
            analyzer.Floor.ConcreRebarInfo.PasPayı = 20;

            analyzer.PrepareAnalyzeModel();
            analyzer.Analyze();
            analyzer.CalculateReinforcement();

            Assert.Equal(359e-6, analyzer.RequiredAsTop[0], 5e-6);
            Assert.Equal(359e-6, analyzer.RequiredAsTop[1], 5e-6);
        }

        // Formwork of main props under a 5 m x 4 m slab 200 thick at 3000, clamped on its edges at
        // x 0 and 5000 (FormWorkJobTests.Slab): the shipped table's main prop (30 kN, 1.80 m
        // apart) gives ⌈5 / 1.8⌉ · ⌈4 / 1.8⌉ = 9 props, 1800 apart centred on the plan, at x 700,
        // 2500, 4300 and y 200, 2000, 3800, each its row's tube 88.9 x 3.2 (R 44.45) from
        // Kalıp_BaseKot (0) to 2800, pinned at its foot and holding the slab. Solved under
        // its weight: A = π / 4 (88.9² - 82.5²) = 861.5 mm², each prop's own weight
        // 78.5 kN/m³ · 861.5e-6 m² · 2.8 m = 189.4 N between its head and its foot; each prop in
        // compression, those at x 700 as those at x 4300 (the slab's mirror); the supports hold
        // the slab, 25 · 0.2 · 5 · 4 = 100 kN, and the props, 9 · 189.4 N: 101.70 kN.
        [Fact]
        public void FloorFormworkPropsCarryTheirTubeIntoTheAnalysis()
        {
            var structure = new Structure(false, true);
            var floor = FormWorkJobTests.Slab(structure, 5000, 4000);
            structure.AddElements(new FloorScaffold(floor, DikmeTipi.Ana, 0));
            var dead = structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Single();

            var fe = structure.GetFiniteElementStructure();
            new Solver(fe).SolveLinearStatic(new LoadCase[] { dead }, out _);

            var props = structure.Elements.OfType<SteelColumn>().ToArray();
            Assert.Equal(new[] { 700.0, 2500, 4300 }.SelectMany(x => new[] { 200.0, 2000, 3800 }.Select(y => (x, y))), props.Select(p => (System.Math.Round(p.Start.X, 3), System.Math.Round(p.Start.Y, 3))).OrderBy(p => p));
            Assert.All(props, p => Assert.Equal((44.45f, 3.2f, 0.0, 2800.0), (((CirclePipeSection)p.Section).R, ((CirclePipeSection)p.Section).t, p.Start.Z, p.End.Z)));
            var axial = props.ToDictionary(p => p, p => fe.FindFrame(p.Start * 0.001, p.End * 0.001).GetResult(dead));
            Assert.All(props, p => Assert.Equal(189.4, axial[p].CalculateForceAtRelativeDistance(1)[0] - axial[p].CalculateForceAtRelativeDistance(0)[0], 0.5));
            Assert.All(props, p => Assert.True(axial[p].CalculateForceAtRelativeDistance(0)[0] < -1000));
            foreach (var p in props.Where(p => p.Start.X < 1000))
                Assert.Equal(axial[p].CalculateForceAtRelativeDistance(0)[0], axial[props.Single(q => q.Start.X > 4000 && System.Math.Abs(q.Start.Y - p.Start.Y) < 1)].CalculateForceAtRelativeDistance(0)[0], 1);
            Assert.Equal(101705, fe.Nodes.Where(n => n.Restraint != null).Sum(n => n.GetReactionForces(dead)[2]), 101705 * 1e-4);
        }
    }

    public class CraneMacroJobTests
    {
        // A crane macro on two columns of two 4 m storeys (Y up), 6 m apart, its crane beams IPE
        // 160 (160 deep): they run between the columns' feet lifted by the first level's 4000
        // plus 11 depths, 4000 + 11 · 160 = 5760.
        [Fact]
        public void CraneBeamsStandOverTheFirstLevel()
        {
            SteelColumn[] Line(double x) => new[] {
                new SteelColumn(new Vector3d(x, 4000, 0), new Vector3d(x, 8000, 0), null, null),
                new SteelColumn(new Vector3d(x, 0, 0), new Vector3d(x, 4000, 0), null, null) };
            var section = ZENTEZO.Structures.FrameSections.SectionSelector.IPE_160.Section;

            var macro = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro2(Line(0), Line(6000), 0, section);

            var beam = Assert.Single(macro.BeamLeft);
            Assert.Equal((new Vector3d(0, 5760, 0), new Vector3d(6000, 5760, 0)), (beam.StartPoint, beam.EndPoint));
        }
    }

    public class DomeJobTests
    {
        // A dome's panel from its top (0,0,1.5) down to (7.2,0,0) and the base circle at 18°,
        // repeated 20 times round 360°: 20 panels, the sixth turned 5 · 18 = 90°, its corner
        // (7.2,0,0) at (0,7.2,0).
        [Fact]
        public void DomePanelsGoRoundItsTop()
        {
            var section = new ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection();
            section.Sheeting = new ZENTEZO.Structures.StructureElements.Sheetings.Sheeting(new[] { new Vector3d(0, 0, 1.5), new Vector3d(7.2, 0, 0), new Vector3d(7.2 * System.Math.Cos(System.Math.PI / 10), 7.2 * System.Math.Sin(System.Math.PI / 10), 0) }, section);
            var dome = new ZENTEZO.Structures.StructureGroups.SpaceTrusses.Dome { R = 7.2f, SplitCount = 20, SheetingSection = section };

            var panels = dome.GetSheting();

            Assert.Equal(20, panels.Length);
            Assert.Contains(panels[5].Wires[0].GetPoints(), p => p.DistanceTo(new Vector3d(0, 7.2, 0)) < 1e-6);
        }

        // That dome copied: the copy keeps its sheeting section, so it too gives its 20 panels.
        [Fact]
        public void CopiedDomeKeepsItsPanels()
        {
            var section = new ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection();
            section.Sheeting = new ZENTEZO.Structures.StructureElements.Sheetings.Sheeting(new[] { new Vector3d(0, 0, 1.5), new Vector3d(7.2, 0, 0), new Vector3d(7.2 * System.Math.Cos(System.Math.PI / 10), 7.2 * System.Math.Sin(System.Math.PI / 10), 0) }, section);
            var dome = new ZENTEZO.Structures.StructureGroups.SpaceTrusses.Dome { R = 7.2f, SplitCount = 20, SheetingSection = section };

            var copy = (ZENTEZO.Structures.StructureGroups.SpaceTrusses.Dome)dome.CreateCopy(new ZENTEZO.Structures.CopyOperations.CopyData { Transform = MatrixDG.CreateTranslateMatrix(new Vector3d(0, 0, 0)) });

            Assert.Equal(20, copy.GetSheting().Length);
        }
    }

    public class FrameArrayJobTests
    {
        // Members laid along a chord from (0,0,0) to (9000,0,0) split in 3: 9000 / 3 = 3000 a
        // member, the second from 3000 to 6000.
        [Fact]
        public void ChordIsLaidInEqualMembers()
        {
            var chord = new ZENTEZO.Structures.FrameArray.Chord(new Vector3d(0, 0, 0), new Vector3d(9000, 0, 0)) { SplitInfo = new ZENTEZO.Structures.FrameArray.SplitInfo { N = 3 } };
            var frames = ZENTEZO.Structures.FrameArray.FrameArrayHelper.CreateFrames(chord, null, new FrameSteelMaterial("S235"));
            Assert.Equal(3, frames.Length);
            Assert.Equal((new Vector3d(3000, 0, 0), new Vector3d(6000, 0, 0)), (frames[1].Start, frames[1].End));
        }
    }

    public class WindWallJobTests
    {
        // A wind wall from (0,0,0) to (6000,3000,5000): each truss bar runs from a given corner to
        // the corner with that corner's X and the other's Y and Z: (0,0,0)-(0,3000,5000) and
        // (6000,3000,5000)-(6000,0,0).
        [Fact]
        public void WindWallTrussBarsCrossTheWall()
        {
            var elements = new ZENTEZO.Structures.StructureGroups.WindWall.WindWallCreater().CreateElements(null, null, new Vector3d(0, 0, 0), new Vector3d(6000, 3000, 5000), null, new Vector3d(0, 1, 0));
            var bars = elements.OfType<Bar>().Select(b => (b.Start, b.End));
            Assert.Equal(new[] { (new Vector3d(0, 0, 0), new Vector3d(0, 3000, 5000)), (new Vector3d(6000, 3000, 5000), new Vector3d(6000, 0, 0)) }, bars);
        }

        // A wind wall on a portal frame's gable: columns 6000 high at x 0 and 12000, rafters to the
        // ridge (6000, 0, 7000), its middle point at x 4000, its wall 1000 high: the wind column
        // stands from (4000, 0, 0) up to the rafter, 6000 + 1000 x 4000 / 6000 = 6666.667; the wall
        // runs the 12000 between the columns' feet. A girt group in each bay from a side column to
        // the wind column, 4 panels above the wall: 5 girts, the lowest from (0, 0, 1000) to the
        // wind column at 1000 / 6000 of it, 6666.667 / 6 = 1111.111.
        [Fact]
        public void WindWallStandsItsColumnUnderTheRafterAndItsWallOnTheGround()
        {
            var structure = new Structure(false, true);
            var c1 = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 6000), null, null);
            var c2 = new SteelColumn(new Vector3d(12000, 0, 0), new Vector3d(12000, 0, 6000), null, null);
            structure.AddElements(new StructureBaseElement[] { c1, c2, new SteelBeam(new Vector3d(0, 0, 6000), new Vector3d(6000, 0, 7000), null, null), new SteelBeam(new Vector3d(6000, 0, 7000), new Vector3d(12000, 0, 6000), null, null) });
            var elements = new ZENTEZO.Structures.StructureGroups.WindWall.WindWallCreater { WallHeight = 1000 }.CreateElements(c1, c2, new Vector3d(0, 0, 0), new Vector3d(12000, 0, 6000), new Vector3d(4000, 0, 0), new Vector3d(0, 1, 0));

            var column = Assert.Single(elements.OfType<SteelColumn>());
            Assert.Equal((new Vector3d(4000, 0, 0), 6666.667), (column.StartPoint, System.Math.Round(column.EndPoint.Z, 3)));
            var wall = Assert.Single(elements.OfType<ZENTEZO.Structures.StructureElements.Walls.Wall2PH>());
            Assert.Equal((12000.0, 1000f), ((wall.P2 - wall.P1).Length, wall.H1));
            var girts = elements.OfType<Girt>().First().GetGroupFrames();
            Assert.Equal((5, 0.0, 1000.0, 4000.0, 1111.111), (girts.Length, girts[0].StartPoint.X, System.Math.Round(girts[0].StartPoint.Z, 3), girts[0].EndPoint.X, System.Math.Round(girts[0].EndPoint.Z, 3)));
        }

        // The wall's brace template: a post from z 2700 down 2700 to z 0 and two side posts at
        // x = 600 and -600 from z -450 up 1800 to z 1350, of the project's 100 x 100 x 4 tube.
        [Fact]
        public void WindWallBraceTemplateHoldsThreePosts()
        {
            var posts = new ZENTEZO.Structures.StructureGroups.WindWall.WindWallBraceInfo().BraceBase.ElementList.GetAll<Frame>();
            Assert.Equal(new[] { (2700.0, 0.0), (-450.0, 1350.0), (-450.0, 1350.0) }, posts.Select(f => (System.Math.Round(f.Start.Z, 3), System.Math.Round(f.End.Z, 3))));
            Assert.Equal(new[] { 0.0, 600.0, -600.0 }, posts.Select(f => System.Math.Round(f.End.X, 3)));
            Assert.All(posts, f => Assert.Equal(100, f.Section.GetBound().Height, 3));
        }
    }

    public class StairAnalysisModelTests
    {
        // A stair from (0,0,0) to (4,0,0) rising 3, with its two landings, under a dead load of 4:
        // its analysis model holds its 2 main profiles and the 2 side beams of each landing
        // (2 + 2 + 2 = 6 members), the dead load downward (f2 = -4), and a rigid link where each
        // of the four outer landing beams meets a main profile's end (4 links).
        [Fact]
        public void StairAnalysisModelHoldsItsMembersLoadAndLinks()
        {
            var stair = new ZENTEZO.Structures.StructureGroups.Stairs.Stair(new Vector3d(0, 0, 0), new Vector3d(4, 0, 0), 3) { DeadLoad = 4 };
            stair.SectionSelector = new ZENTEZO.Structures.FrameSections.SectionSelector(new WideFlangeSection(200, 5.6f, 8.5f, 100));
            stair.Structure = new Structure(false, true);
            stair.CreateFiniteElement();
            Assert.Equal(6, stair.FinElements.FiniteElements.Count);
            Assert.Equal(-4f, stair.FinElements.Loads.Single().f2);
            Assert.Equal(4, stair.FinElements.Rigids.Count);
        }

        // The same stair without a section given: its analysis model is built on its default
        // main profiles, UPN 200 (200 deep, 75 wide in the catalogue), with the same 6 members.
        [Fact]
        public void StairAnalysisModelStandsOnItsDefaultProfiles()
        {
            var stair = new ZENTEZO.Structures.StructureGroups.Stairs.Stair(new Vector3d(0, 0, 0), new Vector3d(4, 0, 0), 3) { Structure = new Structure(false, true) };
            stair.CreateFiniteElement();
            Assert.Equal(6, stair.FinElements.FiniteElements.Count);
            Assert.All(stair.Beams, b => Assert.Equal((200, 75), (b.Section.GetBound().Height, b.Section.GetBound().Width)));
        }
    }

    public class FrameGroupExtendTests
    {
        // A beam group's ends reach as far as its main frames stand off a plane: a frame from
        // z 0 to z 3000 off the plane z = 0 gives StartExtend = EndExtend = max(0, 3000) = 3000.
        [Fact]
        public void ExtendReachesTheFarthestMainFramePoint()
        {
            var group = new ZENTEZO.Structures.StructureGroups.BeamGroup.BeamGroup { MainFrames = new Frame[] { new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), null, null) } };
            group.SetExtendAuto(new PlaneD(new Vector3d(0, 0, 0), new Vector3d(0, 0, 1)));
            Assert.Equal((3000f, 3000f), (group.StartExtend, group.EndExtend));
        }

        // A purlin end extended along Y from (1000, -500, 0) to a 6 m IPE160 rafter on the X axis
        // (b 82): the near face of its section stands at y = -82 / 2 = -41, the far one at +41.
        [Fact]
        public void PurlinEndReachesTheRaftersBoundPlanes()
        {
            var rafter = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0), ZENTEZO.Structures.FrameSections.SectionSelector.IPE_160.Section, null);
            var purlin = new Purlin { MainFrames = new Frame[] { rafter } };
            Vector3d End(BeamGroupExtendOption option) => (Vector3d)typeof(FrameGroupBase).GetMethod("FindIntersect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(purlin, new object[] { rafter, new RayD(new Vector3d(1000, -500, 0), new Vector3d(0, 1, 0)), option, 6000.0, new Vector3d(1000, -500, 0) });
            Assert.Equal((new Vector3d(1000, -41, 0), new Vector3d(1000, 41, 0)), (End(BeamGroupExtendOption.NearBoundPlane), End(BeamGroupExtendOption.FarBoundPlane)));
        }

        // Sheeting on a curved roof, the arc (-4000,0,-1000), (0,0,1000), (4000,0,-1000) (centre
        // (0,0,-4000), radius 5000), between main frames on it, (-4000,0,-1000)-(-3000,0,0) and
        // (4000,0,-1000)-(3000,0,0): the rows across meet the arc where they start, so the roof
        // tray runs (-3000,0,0), (-4000,0,-1000), (4000,0,-1000), (3000,0,0): 6000 wide at the
        // top, 8000 at the foot, 1000 high.
        [Fact]
        public void RoofTrayStandsBetweenTheMainFramesOnTheCurve()
        {
            var section = ZENTEZO.Structures.FrameSections.SectionSelector.IPE_160.Section;
            var frame1 = new SteelBeam(new Vector3d(-4000, 0, -1000), new Vector3d(-3000, 0, 0), section, null);
            var frame2 = new SteelBeam(new Vector3d(4000, 0, -1000), new Vector3d(3000, 0, 0), section, null);
            var purlin = new Purlin { MainFrames = new Frame[] { frame1, new SteelBeam(new Vector3d(-3000, 0, 0), new Vector3d(3000, 0, 0), section, null), frame2 },
                MainFrame1 = frame1, MainFrame2 = frame2, RoofCurve = new ZENTEZO.SolidL.Curves.Arc3d(new Vector3d(-4000, 0, -1000), new Vector3d(4000, 0, -1000), new Vector3d(0, 0, 1000)) };
            purlin.Frames.Add(frame1);
            typeof(FrameGroupBase).GetMethod("CreateSheeting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(purlin, new object[] { true, "MainFrames", "Sheeting", new ZENTEZO.Structures.StructureElements.Sheetings.Sheeting() });
            Assert.Equal(new[] { (-3000.0, 0.0), (-4000, -1000), (4000, -1000), (3000, 0) }, frame1.ChildShapes["Roof tray"].Wires[0].GetPoints().Select(p => (System.Math.Round(p.x, 6), System.Math.Round(p.z, 6))));
        }

        // The start grip of a purlin group on two 10 m rafters 6 m apart (5 panels) dragged 0.5 m
        // back along the purlins: all six purlins start at y = -0.5 and are 6 + 0.5 = 6.5 m long.
        [Fact]
        public void DraggedStartGripLengthensThePurlins()
        {
            var purlin = new Purlin();
            purlin.SplitInfo.N = 5;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(10, 0, 3), null, null), new SteelBeam(new Vector3d(0, 6, 3), new Vector3d(10, 6, 3), null, null));
            new FrameGroupExtendManipulation(purlin, true).Move(new ZENTEZO.Structures.CopyOperations.CopyData(0, -0.5, 0));
            Assert.All(purlin.GetGroupFrames(), f => Assert.Equal((-0.5, 6.5), (f.Start.y, System.Math.Round(f.Length, 6))));
        }

        // The same drag, then the group laid again in 2 panels (the editor's update): the 3 new
        // purlins keep the group's StartExtend of 0.5, so they too start at y = -0.5, 6.5 long.
        [Fact]
        public void RebuiltPurlinsKeepTheDraggedStartExtend()
        {
            var purlin = new Purlin();
            purlin.SplitInfo.N = 5;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(10, 0, 3), null, null), new SteelBeam(new Vector3d(0, 6, 3), new Vector3d(10, 6, 3), null, null));
            new FrameGroupExtendManipulation(purlin, true).Move(new ZENTEZO.Structures.CopyOperations.CopyData(0, -0.5, 0));
            purlin.SplitInfo.N = 2;
            purlin.UpdateStructureGroups();
            Assert.Equal(3, purlin.GetGroupFrames().Length);
            Assert.All(purlin.GetGroupFrames(), f => Assert.Equal((-0.5, 6.5), (System.Math.Round(f.Start.y, 6), System.Math.Round(f.Length, 6))));
        }

        // A purlin group laid again (the editor's update) on two IPE160 rafters (b 82) 6000 apart,
        // both ends set to the near bound plane: the purlins stop at the inner flange faces,
        // y = 82 / 2 = 41 to 6000 - 41 = 5959, 5918 long.
        [Fact]
        public void RebuiltPurlinsStopAtTheRaftersNearFaces()
        {
            var section = ZENTEZO.Structures.FrameSections.SectionSelector.IPE_160.Section;
            var r1 = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(10000, 0, 0), section, null);
            var r2 = new SteelBeam(new Vector3d(0, 6000, 0), new Vector3d(10000, 6000, 0), section, null);
            var purlin = new Purlin { MainFrames = new Frame[] { r1, r2 }, MainFrame1 = r1, MainFrame2 = r2, StartExtendOption = BeamGroupExtendOption.NearBoundPlane, EndExtendOption = BeamGroupExtendOption.NearBoundPlane };
            purlin.SplitInfo.N = 2;
            purlin.UpdateStructureGroups();
            Assert.All(purlin.GetGroupFrames(), f => Assert.Equal((41.0, 5918.0), (System.Math.Round(f.Start.y, 6), System.Math.Round(f.Length, 6))));
        }

        // A purlin group laid by CreatePurlin on those two IPE160 rafters (b 82), both ends set
        // to the far bound plane: its main frames take the rafters' sections, so the purlins
        // reach the outer flange faces, y = -82 / 2 = -41 to 6000 + 41 = 6041, 6082 long.
        [Fact]
        public void PurlinsLaidOnRaftersReachTheirFarFaces()
        {
            var section = ZENTEZO.Structures.FrameSections.SectionSelector.IPE_160.Section;
            var purlin = new Purlin { StartExtendOption = BeamGroupExtendOption.FarBoundPlane, EndExtendOption = BeamGroupExtendOption.FarBoundPlane };
            purlin.SplitInfo.N = 2;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(10000, 0, 0), section, null), new SteelBeam(new Vector3d(0, 6000, 0), new Vector3d(10000, 6000, 0), section, null));
            Assert.All(purlin.GetGroupFrames(), f => Assert.Equal((-41.0, 6082.0), (System.Math.Round(f.Start.y, 6), System.Math.Round(f.Length, 6))));
        }

        // A purlin's grip on that group dragged 1 m along X moves the group: purlins at
        // x = 0 + 1, 2 + 1, ..., 10 + 1.
        [Fact]
        public void DraggedPurlinGripMovesTheGroup()
        {
            var purlin = new Purlin();
            purlin.SplitInfo.N = 5;
            purlin.CreatePurlin(new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(10, 0, 3), null, null), new SteelBeam(new Vector3d(0, 6, 3), new Vector3d(10, 6, 3), null, null));
            new FrameGroupPointManipulation(purlin, new Vector3d(0, 0, 3), 0).Move(new ZENTEZO.Structures.CopyOperations.CopyData(1, 0, 0));
            Assert.Equal(new[] { 1.0, 3, 5, 7, 9, 11 }, purlin.GetGroupFrames().Select(f => System.Math.Round(f.Start.x, 6)));
        }
    }

    public class EditSelectedObjectsTests
    {
        // An editor's box edits one value of all the selected objects: a value typed as text is
        // read as the property's type and written to every object.
        [Fact]
        public void TypedValueIsWrittenToEverySelectedBeam()
        {
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var steel = new FrameSteelMaterial("S235");
            var beams = new[] {
                new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, steel),
                new SteelBeam(new Vector3d(0, 5, 3), new Vector3d(6, 5, 3), ipe, steel) };
            ZENTEZO.Structures.Usermakros.MultiValueProperty.setasync = false;
            var cut = new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(Frame.StartPointCut), beams);

            cut.Value = 0.25.ToString(System.Globalization.CultureInfo.CurrentCulture);

            Assert.All(beams, b => Assert.Equal(0.25, b.StartPointCut));
            Assert.False(cut.IsMulti);
        }

        // The selected objects' numbers compare by value whatever their types: 10 and 12L (2 apart,
        // under the tolerance of 4) are the same, 10 and 14.0 are not; 2.5f and 2.5 are the same
        // either way round.
        [Fact]
        public void NumbersOfDifferentTypesCompareByValue()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f), new FrameSteelMaterial("S235"));
            var property = new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(Frame.StartPointCut), beam);
            var same = property.GetType().GetMethod("IsSameobjct", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(object), typeof(object), typeof(bool) }, null);
            bool Same(object a, object b) => (bool)same.Invoke(property, new[] { a, b, true });

            Assert.Equal(new[] { true, false, true, true }, new[] { Same(10, 12L), Same(10, 14.0), Same(2.5f, 2.5), Same(2.5, 2.5f) });
        }

        // A footing 2000 x 1000 at its base, 500 deep, at (1000, 2000), its turn typed as 30° in
        // its editor: its corner (1000, 500) from the middle lies at (1000 cos 30° - 500 sin 30°,
        // 1000 sin 30° + 500 cos 30°) = (616.025, 933.013) from it, and its plan reaches
        // 1000 cos 30° + 500 sin 30° = 1116.025 along X.
        [Fact]
        public void TypedTurnTurnsTheFootingAboutItsColumn()
        {
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(1000, 2000, 0)) { Bx = 2000, By = 1000, h1 = 500 };
            ZENTEZO.Structures.Usermakros.MultiValueProperty.setasync = false;
            new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(footing.Rotation), footing).Value = "30";

            Assert.Equal(System.Math.PI / 6, footing.RotateAngle, 6);
            var corners = new ZENTEZO.SolidL.Solid(Assert.Single(footing.GetBrepSolid(new DrawingSolidOption()))).Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Contains(corners, p => System.Math.Abs(p.X - 1616.025) < 1e-3 && System.Math.Abs(p.Y - 2933.013) < 1e-3 && System.Math.Abs(p.Z) < 1e-6);
            Assert.Equal(2116.025, corners.Max(p => p.X), 3);
            // Moved with a turn of 60° about the vertical through it, it stands turned 90°.
            footing.Move(new ZENTEZO.Structures.CopyOperations.CopyData(0, 0, 0) { refpoint = new Vector3d(1000, 2000, 0), rotaxis = new Vector3d(0, 0, 1), rotangle = System.Math.PI / 3 });
            Assert.Equal((1000.0, 2000.0, 90), (footing.X, footing.Y, footing.Rotation));
        }

        // A footing 2000 x 1000 at its base at (0, 0), turned 90°, its column 500 right of its middle
        // along its X (left edge 1500 from the column, right 500): its corner (-1000, -500) from
        // its middle lies at (-1500, -500) from the column, turned (500, -1500).
        [Fact]
        public void ColumnOffsetShiftsTheFootingUnderIt()
        {
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Bx = 1000, By = 1000, h1 = 500, Rotation = 90 };
            footing.TopOfsetLeft = 1500;

            Assert.Equal((2000f, 500f, 500f), (footing.Bx, footing.UserTopOfsetX, footing.TopOfsetRight));
            var corners = new ZENTEZO.SolidL.Solid(Assert.Single(footing.GetBrepSolid(new DrawingSolidOption()))).Faces.SelectMany(f => f.Bound.Points).ToArray();
            Assert.Contains(corners, p => System.Math.Abs(p.X - 500) < 1e-3 && System.Math.Abs(p.Y + 1500) < 1e-3);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Errors;
    using ZENTEZO.Structures.Grids;
    using ZENTEZO.Structures.StructureGroups.Truses;

    public class StructureRootTests
    {
        // Four 3 m columns at the corners of 6 x 5, two beams on them and an 8-member truss along
        // the other side: 14 elements, numbered 1 to 15 (the truss takes 7 as a group); a column
        // meets the beam at its top node. Removing that column takes it out of the beam's
        // connections and gives up its id.
        [Fact]
        public void ElementsAndGroupsAreAddedConnectedAndRemoved()
        {
            var structure = new Structure(false, true);
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var steel = new FrameSteelMaterial("S235");
            var columns = new[] { (0, 0), (6, 0), (0, 5), (6, 5) }
                .Select(p => new SteelColumn(new Vector3d(p.Item1, p.Item2, 0), new Vector3d(p.Item1, p.Item2, 3), ipe, steel)).ToArray();
            var beam = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, steel);
            var beam2 = new SteelBeam(new Vector3d(0, 5, 3), new Vector3d(6, 5, 3), ipe, steel);
            structure.AddElements(columns.Concat<StructureBaseElement>(new[] { beam, beam2 }).ToArray());
            var truss = TrussManager.GetTruss()[0];
            truss.CreateTruss(new Vector3d(0, 0, 3), new Vector3d(0, 5, 3));
            structure.AddElements(truss);

            Assert.Equal(14, structure.Elements.Count);
            Assert.Equal(Enumerable.Range(1, 15), structure.Elements.Select(e => e.IdNum).Append(truss.IdNum).OrderBy(i => i));
            Assert.Contains(columns[0], beam.GetConnectedElementsAll());
            Assert.Same(columns[0].EndNode, beam.StartNode);

            structure.RemoveElements(columns[0]);

            Assert.Equal(13, structure.Elements.Count);
            Assert.DoesNotContain(columns[0], beam.GetConnectedElementsAll());
            Assert.DoesNotContain(columns[0], beam.StartNode.StructureElements);
            Assert.Equal(-1, columns[0].IdNum);
        }

        // A new structure has its axes, base story and the DEAD and LIVE load cases. Three axes added
        // out of order are sorted and numbered 1, 2, 3 from west to east; two stories are sorted by
        // level. The error check finds the member of zero length (which it deletes) and the one
        // without a section.
        [Fact]
        public void NewStructureDefaultsGridsAndErrorCheck()
        {
            var structure = new Structure();
            Assert.Equal(new[] { "DEAD", "LIVE" }, structure.LoadManager.LoadCases.Select(c => c.Name));
            Assert.Single(structure.AksSystem.Stories);

            var grids = structure.AksSystem;
            grids.ClearAll();
            var axes = new[] { 10.0, 0, 5 }.Select(x => new GridLineX(new Vector2d(x, 0), new Vector2d(x, 8), null)).ToArray();
            grids.AddGrids(axes);
            grids.AddStories(new Story(6f), new Story(3f));
            Assert.Equal(new[] { "1", "2", "3" }, grids.Grids.Select(g => g.Label));
            Assert.Equal(new[] { 0.0, 5, 10 }, grids.Axes.Select(g => g.Location));
            Assert.Equal(new[] { 3f, 6f }, grids.Stories.Select(s => s.StoryHeight));

            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var zero = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(0, 0, 3), ipe, null);
            var nosection = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(5, 0, 3), null, null);
            structure.AddElements(new StructureBaseElement[] { zero, nosection });
            var manager = new ErrorManager();
            manager.Calculate(structure);
            Assert.Equal(new object[] { zero, nosection }, manager.Errors.Select(e => e.ParentObject));

            manager.SolveAll();

            Assert.Equal(new StructureElement[] { nosection }, structure.Elements);
            Assert.Same(nosection, Assert.Single(manager.Errors).ParentObject);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Shapes;
    using ZENTEZO.Structures.StructureGroups.SpaceTrusses;

    public class ModelSystemTests
    {
        // A 3 m square surface with its corner C raised 1 m, each edge in 2: a 3 x 3 grid of nodes,
        // 3 rows x 2 + 3 columns x 2 = 12 beams; the middle node is the corners' mean
        // (1500, 1500, 1000 / 4 = 250), where 4 beams meet. The surface is drawn as its grid's
        // 3 rows and 3 columns.
        [Fact]
        public void SpaceBeamerLaysABeamOnEachGridLineOfItsSurface()
        {
            var p = new[] { new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 3000, 1000), new Vector3d(0, 3000, 0) }.Select(v => new ShapePoint(v)).ToArray();
            var edges = Enumerable.Range(0, 4).Select(i => new EdgeLine(p[i], p[(i + 1) % 4])).ToArray();
            foreach (var edge in edges) { edge.RefreshPosition(); edge.SplitInfo.N = 2; }
            var surface = Surface4Edge.CreateSurface(edges[0], edges[1], edges[2], edges[3], out _, out _);
            var beamer = new SpaceBeamer(surface) { Section = new WideFlangeSection(200, 5.6f, 8.5f, 100) };
            beamer.UpdateStructureGroups();
            surface.CreateEntity();

            Assert.Equal(12, beamer.Frames.Length);
            var middle = new Vector3d(1500, 1500, 250);
            Assert.Equal(4, beamer.Frames.Count(f => f.Start.DistanceTo(middle) < 1e-6 || f.End.DistanceTo(middle) < 1e-6));
            Assert.Equal(6, surface.DrawingEntity.Entities.Count());
        }

        // A space truss on the squares ABCD and BEFC (3 m each, side by side along X) sharing the
        // side BC: its dock has the 6 corners, 4 + 4 - 1 = 7 sides and 2 faces of 4 sides; one
        // sheeting over them, round the sides not shared: A, B, E, F, C, D. Copied 5000 along Y,
        // the copy's dock corners A..F stand at y + 5000, the source's where they were.
        [Fact]
        public void SpaceTrussLaysItsDockOnItsSurfacesAndItsCopyStandsMoved()
        {
            Vector3d a = new Vector3d(0, 0, 0), b = new Vector3d(3000, 0, 0), c = new Vector3d(3000, 3000, 0), d = new Vector3d(0, 3000, 0), e = new Vector3d(6000, 0, 0), f = new Vector3d(6000, 3000, 0);
            var truss = new SpaceTruss(new Surface4Edge(a, b, c, d), new Surface4Edge(b, e, f, c));

            var dock = truss.VerticalDock;
            Assert.Equal((6, 7, 2), (dock.Points.Length, dock.Edges.Count, dock.Faces.Count));
            Assert.All(dock.Faces, face => Assert.Equal(4, face.Edges.Count));
            Assert.Equal(new[] { a, b, e, f, c, d }, Assert.Single(truss.Sheetings).Vertices);

            var copy = (SpaceTruss)truss.Dublicate(MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0)));
            Assert.Equal(new[] { new Vector3d(0, 5000, 0), new Vector3d(3000, 5000, 0), new Vector3d(3000, 8000, 0), new Vector3d(0, 8000, 0), new Vector3d(6000, 5000, 0), new Vector3d(6000, 8000, 0) }, copy.VerticalDock.Points);
            Assert.Equal(a, dock.Points[0]);
        }

        // A space beamer on the 3 x 3 square whose first side is the half circle from (0,0,0)
        // through (1.5,-1.5,0) to (3,0,0), copied 5 along Y: the copy's first side is still that
        // arc, its middle at (1.5, -1.5 + 5, 0) = (1.5, 3.5, 0).
        [Fact]
        public void CopiedSpaceBeamerKeepsItsArcSide()
        {
            ShapePoint P(double x, double y) => new ShapePoint(new Vector3d(x, y, 0));
            var edges = new EdgeBase[] { new EdgeArc3Points(P(0, 0), P(3, 0), P(1.5, -1.5)), new EdgeLine(P(3, 0), P(3, 3)), new EdgeLine(P(3, 3), P(0, 3)), new EdgeLine(P(0, 3), P(0, 0)) };
            foreach (var edge in edges) edge.CreateCurve(null);
            var beamer = new SpaceBeamer(Surface4Edge.CreateSurface(edges[0], edges[1], edges[2], edges[3], out _, out _));

            var arc = Assert.IsType<EdgeArc3Points>(Assert.Single(((SpaceBeamer)beamer.Dublicate(MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5, 0)))).Regions).Edge1_1);
            Assert.True(arc.EdgeCurve.Evaluate(0.5).DistanceTo(new Vector3d(1.5, 3.5, 0)) < 1e-9);
        }

        // An edge line divided in 3, copied, its copy then divided in 5: the source stays in 3.
        [Fact]
        public void CopiedEdgeLineKeepsItsOwnDivision()
        {
            var edge = new EdgeLine(new ShapePoint(new Vector3d(0, 0, 0)), new ShapePoint(new Vector3d(6, 0, 0)));
            edge.Split.N = 3;
            var copy = (EdgeLine)edge.CreateCopy(new ZENTEZO.Structures.CopyOperations.CopyData());
            copy.Split.N = 5;
            Assert.Equal((3, 5), (edge.Split.N, copy.Split.N));
        }

        // A 3 m square surface in a model, carrying a 2 kN/m² surface load, moved 1 m up: its
        // corners stand at z 1 and it still carries the one load of 2.
        [Fact]
        public void MovedSurfaceKeepsItsSurfaceLoad()
        {
            var surface = new Surface4Edge(new Vector3d(0, 0, 0), new Vector3d(3, 0, 0), new Vector3d(3, 3, 0), new Vector3d(0, 3, 0));
            new Structure(false, true).AddShapes(surface);
            surface.Structure.Loads.AddLoad(surface, new ZENTEZO.FiniteElements.Loads.ShellLoads.SurfaceLoad(new LoadCaseStatic("Q"), 2, ZENTEZO.FiniteElements.Loads.LoadAddType.User, ZENTEZO.FiniteElements.Loads.YayılıLoadDirection.Gravity));
            surface.Move(new ZENTEZO.Structures.CopyOperations.CopyData { OffsetVector = new Vector3d(0, 0, 1) });

            Assert.All(surface.GetEdges().SelectMany(e => e.GetEdgePoints()), p => Assert.Equal(1, p.pos.Z));
            Assert.Equal(2, Assert.IsType<ZENTEZO.FiniteElements.Loads.ShellLoads.SurfaceLoad>(Assert.Single(surface.Structure.GetLoadsOfObject(surface))).Load);
        }

        // A 3 m concrete column standing under the middle of a 6 m concrete beam: the fast
        // column-beam connector makes the column's top node, (3000, 0, 3000), a node on the
        // beam's span.
        [Fact]
        public void FastColumnBeamConnectorPutsTheColumnTopOnTheBeam()
        {
            var structure = new Structure(false, true);
            var beam = new ConcreteBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new RectangleSection(300, 500), null);
            var column = new ConcreteColumn(new Vector3d(3000, 0, 0), new Vector3d(3000, 0, 3000), new RectangleSection(400, 400), null);
            structure.AddElements(new StructureBaseElement[] { beam, column });
            new ZENTEZO.Structures.ElementConnectors.ModelConnectors.FastColumnBeamConnectors().Connect(structure);

            Assert.Same(column.EndNode, Assert.Single(beam.MidNodes));
            Assert.Equal(new Vector3d(3000, 0, 3000), column.EndNode.NodeLocation);
        }

        // Beams of 5 m end to end along y = 0 from x = 0 to 15 m, a 6 m beam along y = 6 m and a
        // column under the first joint: grouping the beams gives the 6 m line (longest first),
        // then the 5 + 5 + 5 = 15 m line of three members; the column is left out.
        [Fact]
        public void FrameSystemCreaterGroupsTheBeamsOfEachLine()
        {
            var beams = new[] { 0, 5000, 10000 }.Select(x => new SteelBeam(new Vector3d(x, 0, 3000), new Vector3d(x + 5000, 0, 3000), null, null)).ToList();
            beams.Add(new SteelBeam(new Vector3d(0, 6000, 3000), new Vector3d(6000, 6000, 3000), null, null));
            var column = new SteelColumn(new Vector3d(5000, 0, 0), new Vector3d(5000, 0, 3000), null, null);

            var systems = new ZENTEZO.Structures.FrameSystems.FrameSystemCreater(new ZENTEZO.Structures.FrameSystems.CreationOption())
                .Calculate(beams.Concat(new StructureElement[] { column }).ToArray(), true, new[] { typeof(SteelBeam) });

            Assert.Equal(new[] { (1, 6000.0), (3, 15000.0) }, systems.Select(s => (s.Frames.Length, s.Frames.Sum(f => f.Length))));
        }

        // A 3 m beam ending where a frame group of one 2 m beam starts (on one line): the frame
        // system of the 3 m beam merges it into the group, which then runs 3 + 2 = 5 m.
        [Fact]
        public void FrameSystemMergesABeamIntoTheFrameGroupItMeets()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(3000, 0, 3000), null, null);
            var group = new ZENTEZO.Structures.FrameSystems.FrameGroup();
            group.Add(new SteelBeam(new Vector3d(3000, 0, 3000), new Vector3d(5000, 0, 3000), null, null));
            structure.AddElements(new StructureBaseElement[] { beam, group });

            new ZENTEZO.Structures.FrameSystems.FrameSystemCreater(new ZENTEZO.Structures.FrameSystems.CreationOption()).Calculate(new StructureElement[] { beam });

            Assert.Equal(2, group.Frames.Length);
            Assert.Equal(5000, group.Length, 6);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Connections.ColumnBeam;
    using ZENTEZO.Structures.Updaters;

    public class UpdaterTests
    {
        // Dependency update: the end plate joining an IPE240 beam to its column is laid out again
        // when the beam becomes an IPE300 (150 wide): 20 thick, 300 + 2 x 20 = 340 long.
        [Fact]
        public void ChangedBeamUpdatesItsEndPlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.AddElements(endplate);

            beam.Section = new WideFlangeSection(300, 7.1f, 10.7f, 150);
            Updater.UpdateObjectTree(beam);

            Assert.Equal("PL20x150x340", endplate.EndPlate.GetSectionString());
        }

        // The elements joined to a moved frame are laid again: the beam on a 190 deep column
        // lowered from 3000 to 2500 brings its 20 thick end plate down with it; the plate's
        // centre stays 190 / 2 + 20 / 2 = 105 off the column axis.
        [Fact]
        public void UpdaterElementsLaysAgainTheEndPlateOfAMovedBeam()
        {
            var structure = new Structure(false);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.AddElements(endplate);
            var before = ((ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)endplate.EndPlate).Position;

            beam.Translate(new Vector3d(0, 0, -500));
            var updater = System.Activator.CreateInstance(typeof(Updater).Assembly.GetType("ZENTEZO.Structures.Updaters.UpdaterElements"), new object[] { new StructureBaseElement[] { beam } });
            updater.GetType().GetMethod("Update").Invoke(updater, null);

            Assert.Equal((new Vector3d(105, 0, 3000), new Vector3d(105, 0, 2500)), (before, ((ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)endplate.EndPlate).Position));
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Models;

    public class FrameModelTests
    {
        // A member's model is its section swept along it: an I 200x100 (web 5.6, flanges 8.5)
        // has A = 2 x 100 x 8.5 + (200 - 2 x 8.5) x 5.6 = 2724.8 mm², so a 6000 long beam's
        // solid holds 2724.8 x 6000 = 16 348 800 mm³. Its end cuts (start 100, end 200) shorten
        // it to 5700: 2724.8 x 5700 = 15 531 360 mm³; the model a cut takes 50 past both ends
        // is 5800 long: 2724.8 x 5800 = 15 803 840 mm³.
        [Fact]
        public void MemberModelIsSectionAlongItsCutLength()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235"));

            Assert.Equal(16348800, Volume(beam.GetModel().getsolid(new ModelSolidOption())), 0);
            beam.StartPointCut = 100;
            beam.EndPointCut = 200;
            Assert.Equal(15531360, Volume(beam.GetModel().getsolid(new ModelSolidOption())), 0);
            Assert.Equal(15803840, Volume(beam.GetModel(50).getsolid(new ModelSolidOption())), 0);
        }

        // A beam bent to an arc of radius 5000 over its 6000 chord: half angle α = asin(3000 / 5000)
        // = 0.643501, arc 2 x 5000 x α = 6435.01, rise 5000 - √(5000² - 3000²) = 1000. It is laid
        // in straight pieces turning at most 5° (0.0872665 rad): 2α / 0.0872665 = 14.75, so 15
        // pieces, each the chord 2 x 5000 x sin(2α / 30) = 428.869, together 6433.037; its model
        // is the I 200x100 (A = 2724.8 mm²) along them: 2724.8 x 6433.037 = 17 528 740 mm³. A ray
        // down on its middle meets the top of the middle piece: its chord lies 5000 x cos(2α / 30)
        // = 4995.40 over the arc's centre (z = 3000 - 4000), its top 100 over that: z = 4095.40.
        // Its bounding planes are its pieces' section boxes' 4 sides each: 15 x 4 = 60.
        [Fact]
        public void CurvedBeamModelIsItsSectionAlongStraightPiecesOfItsArc()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235")) { ArcRadius = 5000, ArcDir = ZENTEZO.FiniteElements.Groups.ArcDirection.Vertical };
            var model = (FrameModelCurved)beam.GetModel();
            var shape = model.GetShape();

            Assert.Equal(6435.01, shape.variables.realshape.value1, 2);
            Assert.Equal(4000, shape.variables.keypoints[1].Z, 6);
            Assert.Equal(15, model.CurvedFrameParts.Length);
            Assert.Equal(17528740, Volume(model.getsolid(new ModelSolidOption())), 0);
            Assert.Equal(4095.40, model.IntersectBoundignSurfaceAll(new RayD(new Vector3d(3000, 0, 9000), new Vector3d(0, 0, -1), 10000), out _, 0, out _).Value.Z, 2);
            Assert.Equal(60, model.GetBoundingPlanesAll().Length);
        }

        // A plane end cut takes its half space out of the member's model: the 6000 long I 200x100
        // (A = 2724.8 mm²) cut at its end by the plane through the axis at x = 5700 sloping 45°
        // (normal (1, 0, 1)) keeps at a height z over the axis the length 5700 - z; the section
        // is symmetric about the axis, so the volume is 5700 x A = 15 531 360 mm³.
        [Fact]
        public void PlaneEndCutTakesItsHalfSpaceOutOfTheMemberModel()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(200, 5.6f, 8.5f, 100), new FrameSteelMaterial("S235"));
            new ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameEndGeneral(beam, new PlaneD(new Vector3d(5700, 0, 3000), new Vector3d(1, 0, 1)), false).Create();

            Assert.Equal(15531360, Volume(beam.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 0);
        }

        // A member's model rays: from its start node along it, or from its end node back, for its
        // length plus the extension. A column from (1000, 0, 0) to (1000, 0, 3000) with 200 mm more:
        // 3000 + 200 = 3200 mm, up +Z from (1000, 0, 0), down -Z from (1000, 0, 3000).
        [Fact]
        public void ModelRaysRunAlongTheMemberForItsLengthAndExtension()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(1000, 0, 0), new Vector3d(1000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column });
            var model = column.GetModel(0);

            var up = model.GetModelRays(true, 200).Single();
            var down = model.GetModelRays(column.EndNode, false, 200).Single();

            Assert.Equal((1000d, 0d, 0d, 0d, 0d, 1d, 3200d), (up.Origin.X, up.Origin.Y, up.Origin.Z, up.Direction.X, up.Direction.Y, up.Direction.Z, up.mLength));
            Assert.Equal((1000d, 0d, 3000d, 0d, 0d, -1d, 3200d), (down.Origin.X, down.Origin.Y, down.Origin.Z, down.Direction.X, down.Direction.Y, down.Direction.Z, down.mLength));
        }

        // A member's bounding planes are its section's box swept along it: an IPE240 (240 deep,
        // 120 wide) beam along X from (0, 0, 0) to (3000, 0, 0) is bounded by its top flange at
        // z = 240 / 2 = 120, its side at y = 120 / 2 = 60, its bottom flange at z = -120 and its
        // other side at y = -60, each 3000 long.
        [Fact]
        public void FrameModelIsBoundedByItsSectionBoxAlongIt()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { beam });

            var planes = beam.GetModel(0).GetBoundingPlanesAll();

            Assert.Equal(new[] { (0d, 0d, 1d, 120d, 3000d), (0d, 1d, 0d, 60d, 3000d), (0d, 0d, -1d, 120d, 3000d), (0d, -1d, 0d, 60d, 3000d) },
                planes.Select(p => (p.Normal.X, p.Normal.Y, p.Normal.Z, System.Math.Round(p.Points[0].Dot(p.Normal), 6), p.Points.Max(q => q.X) - p.Points.Min(q => q.X))));
        }

        // A member's B-rep sweeps its section's outline from its start to its end: an IPE240
        // (240 deep, 120 wide, web 6.2, flanges 9.8) 3000 long encloses
        // (2 x 120 x 9.8 + (240 - 2 x 9.8) x 6.2) x 3000 = 3718.48 x 3000 = 11 155 440 mm³.
        [Fact]
        public void FrameModelBrepSweepsTheSectionAlongTheMember()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { beam });

            var brep = ((FrameModel)beam.GetModel(0)).getbrepsolidframe(new ModelSolidOption());

            Assert.Equal(11155440, Volume(new ZENTEZO.SolidL.Solid(brep)), 0);
        }

        // A member's weldable edges run along it from its start to its end: an IPE240 beam 3000
        // long along X has one at its bottom flange's inner tip, y = 120 / 2 = 60,
        // z = -(240 / 2 - 9.8) = -110.2, from x 0 to x 3000.
        [Fact]
        public void FrameModelWeldableEdgesRunAlongTheMember()
        {
            var structure = new Structure(false, true);
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { beam });

            var edges = beam.GetModel(0).GetWeldableEdges(ZENTEZO.Structures.Models.WeldEdgeTip.StartEdge);

            Assert.All(edges, e => Assert.Equal(3000, e.P2.X - e.P1.X, 6));
            Assert.Contains(edges, e => e.P1.DistanceTo(new Vector3d(0, 60, -110.2)) < 1e-4);
        }

        // A member's connection surfaces are its section's faces along it: an IPE240 beam 3000 long
        // along X (flanges 120 x 9.8, web 6.2) has its top flange's outer face at z = 240 / 2 = 120,
        // so a ray down from (1000, 30, 500) meets it at (1000, 30, 120), 380 along. A ray across
        // at the axis height meets no main face (the flange tips span z 110.2 to 120); the full
        // set holds the web's face, y = 6.2 / 2 = 3.1.
        [Fact]
        public void FrameModelConnectionSurfacesAreItsSectionFaces()
        {
            var beam = new SteelBeam(new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            new Structure(false, true).AddElements(new StructureBaseElement[] { beam });
            var model = beam.GetModel(0);
            var down = new RayD(new Vector3d(1000, 30, 500), new Vector3d(0, 0, -1), 1000);
            var across = new RayD(new Vector3d(1000, 500, 0), new Vector3d(0, -1, 0), 1000);

            Assert.Equal(0, model.IntersectConnectionSurface(ref down, out var t, out _).Value.DistanceTo(new Vector3d(1000, 30, 120)), 6);
            Assert.Equal(380, t, 6);
            Assert.Null(model.IntersectConnectionSurface(ref across, out _, out _));
            Assert.Equal(3.1, model.IntersectConnectionSurfaceFull(ref across, out _, out _).Value.Y, 5);
        }

        // A plate's model is its plate: the end plate joining an IPE240 beam (120 wide) to its
        // column is 20 thick, 120 wide and 240 + 2 x 20 = 280 long, so its solid holds
        // 20 x 120 x 280 = 672 000 mm³.
        [Fact]
        public void PlateModelIsItsPlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);

            Assert.Equal(672000, Volume(endplate.EndPlate.GetModel().getsolid(new ModelSolidOption())), 0);
            // Its top and bottom planes moved 5 out along their normals lie 20 + 2 x 5 = 30 apart.
            var moved = endplate.EndPlate.GetModel().GetConectionPlanes(5f);
            Assert.Equal(30, System.Math.Abs((moved[0].Points[0] - moved[9].Points[0]).Dot(moved[0].Normal)), 3);
            // Its six bounding faces all face out: each normal points from the plate's middle to the face.
            var faces = endplate.EndPlate.GetModel().GetBoundingPlanes();
            var middle = faces.SelectMany(f => f.Points).Aggregate((a, b) => a + b) / 24;
            Assert.All(faces, f => Assert.True((f.Points.Aggregate((a, b) => a + b) / 4 - middle).Dot(f.Normal) > 0));
        }

        // A plate's bolt surface stands across it, through its thickness along its length: a plate
        // 200 long along X from (0, 0, 0), 100 wide along Y, 10 thick (faces at z -5 and 5) has its
        // corners 200 / 2 + 10 = 110 either side of its reference point along X, on both faces.
        [Fact]
        public void PlateBoltSurfaceStandsAlongThePlateThroughItsThickness()
        {
            var plate = new ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.Plate(new System.Numerics.Vector3(0, 0, 0), new System.Numerics.Vector3(0, 100, 0), new System.Numerics.Vector3(200, 100, 0), new System.Numerics.Vector3(200, 0, 0), 10);
            var surface = new BoltConnectionSurface(plate);

            Assert.Equal(new[] { (110d, 0d, -5d), (-110d, 0d, -5d), (-110d, 0d, 5d), (110d, 0d, 5d) }, surface.Points.Select(p => (System.Math.Round(p.X, 6), System.Math.Round(p.Y, 6), System.Math.Round(p.Z, 6))));
        }

        // A model cut takes its tool's solid out of the member: the end plate joining an IPE240
        // beam to its column, laid on the beam's end on the column's axis (x -20 to 0, z 2860 to 3140, 120 wide) cutting the column (190 deep
        // along x, web 6.5 on its axis, A = 2 x 200 x 10 + 170 x 6.5 = 5105 mm², up to z 3000)
        // takes 20 x 6.5 x 140 = 18 200 mm³ out of its web: 5105 x 3000 - 18 200 = 15 296 800 mm³.
        [Fact]
        public void ModelCutTakesItsToolOutOfTheMemberModel()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            endplate.EndPlate.OnColumnFace = null;
            endplate.EndPlate.Create();
            new ZENTEZO.Structures.Connections.ConnectionCuts.SolidCutModel(endplate.EndPlate, column) { ParentDetail = endplate }.Create();

            Assert.Equal(15296800, Volume(column.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 0);
        }

        // A plate's model follows its outline: the haunch's gusset under an IPE240 beam is a
        // triangle 240 long and 240 high, 20 thick; its corner cut 30 x 30 (the snipe over the
        // flange's weld) leaves (240 x 240 / 2 - 30 x 30 / 2) x 20 = 567 000 mm³.
        [Fact]
        public void PlateModelFollowsItsCutOutline()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3500), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeamHaunch { Structure = structure };
            joint.CreateConnection(column, beam);
            joint.GussetTriangle.Offset = new Vector2d(30, 30);
            joint.GussetTriangle.Update();

            Assert.Equal(567000, Volume(joint.GussetTriangle.GetModel().getsolid(new ModelSolidOption())), 0);
        }

        // A joint's plane cut reaches the member's model: the fin plate joint of two IPE240 beams in
        // line at x = 6000 closes the main beam's end with its 20 thick end plate (x 6000 to 6020)
        // and cuts the secondary beam 10 off the plate's face, at x = 6030; of its 6000 it keeps
        // 5970: A = 2 x 120 x 9.8 + (240 - 2 x 9.8) x 6.2 = 3718.48 mm², 3718.48 x 5970 =
        // 22 199 325.6 mm³. The joint deleted, on its own or among a selection (the list
        // overload), it leaves the model's connections and the beam is whole again: 3718.48 x
        // 6000 = 22 310 880 mm³.
        [Fact]
        public void JointPlaneCutShortensTheSecondaryBeamsModel()
        {
            foreach (var amongASelection in new[] { false, true })
            {
                var structure = new Structure(false, true);
                var steel = new FrameSteelMaterial("S235");
                var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
                var sub = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
                structure.AddElements(new StructureBaseElement[] { main, sub });
                var joint = new ZENTEZO.Structures.Connections.BeamBeam.BeamBeamFinPlate { Structure = structure };
                joint.CreateConnection(main, sub);
                structure.AddElements(joint);

                Assert.Equal(22199325.6, Volume(sub.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 1);
                if (amongASelection)
                    structure.RemoveElements(new StructureBaseElement[] { joint });
                else
                    structure.RemoveElements(joint);
                Assert.DoesNotContain(joint, structure.Connections);
                Assert.Equal(22310880, Volume(sub.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 1);
            }
        }

        // A stiffened end-plate joint of two IPE240 (A = 3718.48 mm²) in line at x 6000: the main
        // beam's plate (20 thick) closes its end, x 6000 to 6020; the secondary beam's plate lies
        // on it, 6020 to 6040 (plate centres 6010, 6030), and that beam is cut at its face:
        // 3718.48 x (12000 - 6040) = 22 162 140.8 mm³.
        [Fact]
        public void StiffenerEndPlateJointLaysTheSecondaryPlateOnTheMainPlate()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var sub = new SteelBeam(new Vector3d(6000, 0, 3000), new Vector3d(12000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            structure.AddElements(new StructureBaseElement[] { main, sub });
            var joint = new ZENTEZO.Structures.Connections.BeamBeam.BeamBeamStiffenerEndPlate { Structure = structure };
            joint.CreateConnection(main, sub);
            structure.AddElements(joint);

            Assert.Equal((6010d, 6030d), (((ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)joint.EndPlateMainFull).Position.X, ((ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)joint.EndPlate).Position.X));
            Assert.Equal(22162140.8, Volume(sub.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 1);
        }

        // A notch takes the cutting member's section out of the notched one: an IPE240 (A =
        // 3718.48 mm², 6000 long: 22 310 880 mm³) ending on the axis of an IPE240 across it at its
        // level loses, beside the other's web (x 5940 to 5996.9), its flanges' 9.8 x 120 each:
        // 56.9 x 2352 = 133 828.8, and in the other's web (x 5996.9 to 6000) its whole section:
        // 3.1 x 3718.48 = 11 527.288; it keeps 22 165 523.912 mm³. The notch reaches
        // (120 - 6.2) / 2 = 56.9 past the web face, 9.8 deep.
        [Fact]
        public void NotchTakesTheCuttingSectionOutOfTheNotchedMember()
        {
            var steel = new FrameSteelMaterial("S235");
            var main = new SteelBeam(new Vector3d(6000, -3000, 3000), new Vector3d(6000, 3000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var sub = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var notch = new ZENTEZO.Structures.Connections.ConnectionCuts.NotchCut(sub, main, default);
            notch.Create();

            Assert.Equal(22165523.912, Volume(sub.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 1);
            Assert.Equal((56.9f, 9.8f), (notch.KenarOfset, notch.DuseyOfset));
        }

        // A frame-frame end cut stops the member at the other's face: an IPE240 (A = 3718.48 mm²)
        // starting on the axis of a HEA200 column (190 deep along x) is cut 10 off its flange's
        // face, at x = 95 + 10 = 105: 3718.48 x (6000 - 105) = 21 920 439.6 mm³.
        [Fact]
        public void FrameFrameEndCutStopsTheMemberAtTheOthersFace()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 2800), new Vector3d(6000, 0, 2800), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            new ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameFrameEnd(beam, column, default, 10).Create();

            Assert.Equal(21920439.6, Volume(beam.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 1);
        }

        // A member cut against the elements it meets stops at the nearest: an IPE240 (A = 3718.48
        // mm²) starting on the axis of a HEA200 column (190 deep along x), its end offset 5, the
        // column's bound offset 10, and a second column at x = 3000 beyond its start: cut at
        // 95 + 10 + 5 = 110, it keeps 3718.48 x (6000 - 110) = 21 901 847.2 mm³.
        [Fact]
        public void MemberCutAgainstItsBoundsStopsAtTheNearest()
        {
            var steel = new FrameSteelMaterial("S235");
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var far = new SteelColumn(new Vector3d(-3000, 0, 0), new Vector3d(-3000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 2800), new Vector3d(6000, 0, 2800), new WideFlangeSection(240, 6.2f, 9.8f, 120), steel);
            var option = ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.PlaneCutOptionMulti.partialrayparallel;
            new ZENTEZO.Structures.Connections.ConnectionCuts.CutFrameElementPlane(
                new ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.CutFrame(beam, 5, 0, default, option),
                new ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.CutMain(far, 10, option),
                new ZENTEZO.Structures.Connections.ConnectionCuts.CutElements.CutMain(column, 10, option)).Create();

            Assert.Equal(21901847.2, Volume(beam.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 1);
        }

        // A plate along a member closes no end of it: the plate of a steel beam on the face of a
        // 400 x 400 concrete column (SteelBeamConcreteConnection1) leaves the column whole:
        // 400 x 400 x 3000 = 480 000 000 mm³.
        [Fact]
        public void PlateOnAMembersFaceLeavesItWhole()
        {
            var structure = new Structure(false, true);
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var beam = new SteelBeam(new Vector3d(200, 0, 3000), new Vector3d(2200, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column, beam });
            new ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteConnection1 { Structure = structure }.CreateConnection(column, beam);

            Assert.Equal(480000000, Volume(column.GetModel().getsolid(new ModelSolidOption { isuseframeendcut = true })), 0);
        }

        // A 400 x 300 x 20 plate, mid plane at z = 0: its top face at z = 10, bottom at -10; the
        // weld edge TOP2 runs from corner 1 (200, -150) to corner 2 (200, 150) on the top face, the
        // weldable edge BOTTOM3 from (200, 150) to (-200, 150) on the bottom.
        [Fact]
        public void PlateModelGivesItsEdgesForWelds()
        {
            var plate = new ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate { Position = new Vector3d(0, 0, 0), MainDirection = new Vector3d(1, 0, 0), TopDirection = new Vector3d(0, 1, 0), Normal = new Vector3d(0, 0, 1), Thickness = 20 };
            plate.SetPlatePoints(new Vector2d(-200, -150), new Vector2d(200, -150), new Vector2d(200, 150), new Vector2d(-200, 150));
            var model = plate.GetModel();
            var top2 = model.GetWeldSectionInfo().Single(i => i.Tip == ZENTEZO.Structures.Models.WeldEdgeTip.TOP2);
            var bottom3 = model.GetWeldableEdges(ZENTEZO.Structures.Models.WeldEdgeTip.BOTTOM3).Single();

            Assert.Equal(new[] { new Vector3d(200, -150, 10), new Vector3d(200, 150, 10), new Vector3d(200, 150, -10), new Vector3d(-200, 150, -10) }, top2.Points.Concat(new[] { bottom3.P1, bottom3.P2 }));
        }

        // A mat slab laid on a 5 m square whose first side runs along (3, 4, 0) / 5 = (0.6, 0.8, 0):
        // its surface bars run square to that side in its plane, Z x (0.6, 0.8, 0) = (-0.8, 0.6, 0).
        [Fact]
        public void MatSlabBarsRunSquareToItsFirstSide()
        {
            var slab = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500 };
            slab.CreateMatSlab(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, 0), new Vector3d(3000, 4000, 0), new Vector3d(-1000, 7000, 0), new Vector3d(-4000, 3000, 0)));
            slab.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.MatSlapConcreteInfo { Parent = slab };

            var direction = slab.ConcreRebarInfo.GetRebarSurfaceInfo().Direction;
            Assert.Equal((-0.8, 0.6, 0.0), (System.Math.Round(direction.X, 9), System.Math.Round(direction.Y, 9), System.Math.Round(direction.Z, 9)));
        }

        // Choosing a 300 deep I for a channel-on-I section remakes its 200 x 75 channel (tw 6, tf 8)
        // to the I: web 300 - 20 (the gap) = 280 deep, flange 8 + 0.8 x 6 = 12.8 thick, 75 wide.
        [Fact]
        public void ChannelOnWideFlangeFollowsANewWideFlange()
        {
            var group = new ZENTEZO.Structures.FrameSections.GroupSections.SectionChannelWideFlange(new WideFlangeSection(190, 6.5f, 10, 200), new ChannelSection(200, 6, 8, 75));
            group.SetDominantSection(new WideFlangeSection(300, 7.1f, 10.7f, 150), 0);

            var channel = (ChannelSection)group.Parts[1].GeometricSection;
            Assert.Equal((280f, 12.8f, 75f, 6f), (channel.h, channel.tf, channel.b, channel.tw));
        }

        // Choosing the 200 x 75 channel (tw 6, tf 8) after a 300 deep I remakes the channel part to
        // the I as above (280 deep, 12.8 thick) and leaves the I part the I.
        [Fact]
        public void ChannelOnWideFlangeRemakesTheChannelPartForANewChannel()
        {
            var group = new ZENTEZO.Structures.FrameSections.GroupSections.SectionChannelWideFlange(new WideFlangeSection(190, 6.5f, 10, 200), new ChannelSection(200, 6, 8, 75));
            group.SetDominantSection(new WideFlangeSection(300, 7.1f, 10.7f, 150), 0);
            group.SetDominantSection(new ChannelSection(200, 6, 8, 75), 1);

            var channel = (ChannelSection)group.Parts[1].GeometricSection;
            Assert.Equal((280f, 12.8f, 75f, 6f), (channel.h, channel.tf, channel.b, channel.tw));
            Assert.IsType<WideFlangeSection>(group.Parts[0].GeometricSection);
        }

        // A 200 x 75 channel turned flat over a 300 deep I, 20 (the gap) clear of its top flange:
        // its outline runs from 150 + 20 = 170 to 170 + 75 = 245 up, -100 to 100 across.
        [Fact]
        public void DoubleChannelWideFlangeLaysTheChannelOverTheWideFlange()
        {
            var group = new ZENTEZO.Structures.FrameSections.GroupSections.SectionDoubleChannelWideFlange(new WideFlangeSection(300, 7.1f, 10.7f, 150), new ChannelSection(200, 6, 8, 75));

            var b = group.Parts[1].GetSectionGraphicsData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.LowQuality).GetBound();
            Assert.Equal((170, 245, -100, 100), (System.Math.Round(b.Ymin), System.Math.Round(b.Ymax), System.Math.Round(b.Xmin), System.Math.Round(b.Xmax)));
        }

        // One channel given to two groups: the second lays it as the first did (170 to 245 up,
        // -100 to 100 across), the channel left unturned by the first.
        [Fact]
        public void DoubleChannelWideFlangeLeavesTheGivenChannelUnturned()
        {
            var channel = new ChannelSection(200, 6, 8, 75);
            new ZENTEZO.Structures.FrameSections.GroupSections.SectionDoubleChannelWideFlange(new WideFlangeSection(300, 7.1f, 10.7f, 150), channel);
            var group = new ZENTEZO.Structures.FrameSections.GroupSections.SectionDoubleChannelWideFlange(new WideFlangeSection(300, 7.1f, 10.7f, 150), channel);

            var b = group.Parts[1].GetSectionGraphicsData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.LowQuality).GetBound();
            Assert.Equal((170, 245, -100, 100), (System.Math.Round(b.Ymin), System.Math.Round(b.Ymax), System.Math.Round(b.Xmin), System.Math.Round(b.Xmax)));
        }

        // The catalogue of group kinds: its channel-over-wide-flange (4th) holds both sections,
        // the (empty) channel laid the gap, 20, over the (empty) wide flange's top at 0.
        [Fact]
        public void GroupSectionKindsHoldTheChannelOverTheWideFlange()
        {
            var group = ZENTEZO.Structures.FrameSections.GroupSections.SteelGroupSection.GetGroupSections()[3];

            var b = group.Parts[1].GetSectionGraphicsData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.LowQuality).GetBound();
            Assert.Equal((2, 20.0), (group.Parts.Length, System.Math.Round(b.Ymin, 3)));
        }

        // A group's thickest plate over its parts: the I's 10.7 flange (its web 7.1, the
        // channel's web 6 and flanges 8 are thinner).
        [Fact]
        public void GroupSectionThicknessIsItsThickestPartPlate()
        {
            var group = new ZENTEZO.Structures.FrameSections.GroupSections.SectionDoubleChannelWideFlange(new WideFlangeSection(300, 7.1f, 10.7f, 150), new ChannelSection(200, 6, 8, 75));
            Assert.Equal(10.7f, group.GetMaxThicknes(), 3);
        }

        // A height over corner heights 0, 10, 20, 40 at u 0.25, v 0.5: weights 0.375, 0.125,
        // 0.125, 0.375 give 1.25 + 2.5 + 15 = 18.75.
        [Fact]
        public void SurfaceHeightIsBilinearInItsCorners()
        {
            Assert.Equal(18.75, new ZENTEZO.Structures.Shapes.SurfaceCalculater().Calculate(new double[] { 0, 10, 20, 40 }, 0.25, 0.5), 9);
        }

        // A linear graph over (0, 0, 0), (3000, 0, 0), (3000, 4000, 0) is 7000 long: at 7000 it
        // stands on its last point.
        [Fact]
        public void LinearGraphEndsOnItsLastPoint()
        {
            var points = new[] { new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 4000, 0) };
            var graph = new ZENTEZO.Structures.FrameArray.LinearGraph(points[0], points[2], points, null, false);
            Assert.Equal(new Vector3d(3000, 4000, 0), graph.GetPoint(graph.Length));
        }

        // Surface edges joined to the surfaces they meet: a 4 x 3 m slab ABCD and a second slab
        // beside its edge BC, whose edges touch AB at B, BC along it and CD at C, not DA.
        [Fact]
        public void SurfaceEdgesHoldTheSurfacesTheyMeet()
        {
            var slab = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500 };
            slab.CreateMatSlab(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0), new Vector3d(4000, 3000, 0), new Vector3d(0, 3000, 0)));
            var beside = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500 };
            beside.CreateMatSlab(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(4000, 0, 0), new Vector3d(8000, 0, 0), new Vector3d(8000, 3000, 0), new Vector3d(4000, 3000, 0)));

            new ZENTEZO.Structures.ElementConnectors.ModelConnectors.FastSurfaceFrameConnector().ConnectSurfaceEdgeAndFrame(new StructureElement[] { slab, beside });

            // AB, DA, BC, CD by their mid points' y, then x.
            var edges = slab.GetSurfaceEdgeConnectivityModels().OrderBy(e => e.GlobalLine2d.Start.Y + e.GlobalLine2d.End.Y).ThenBy(e => e.GlobalLine2d.Start.X + e.GlobalLine2d.End.X);
            Assert.Equal(new[] { 1, 0, 1, 1 }, edges.Select(e => e.connectedmembers.Count(m => m == beside)));
        }

        // A point edge at (1, 2, 3) copied by the move (10, 0, 0): both its nodes stand at
        // (11, 2, 3).
        [Fact]
        public void PointEdgeMovesWithItsCopy()
        {
            var edge = new ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.EdgePoint(new ZENTEZO.SolidL.Curves.PointCurve(new Vector3d(1, 2, 3)));
            edge.TransForm(new ZENTEZO.Structures.CopyOperations.CopyData { OffsetVector = new Vector3d(10, 0, 0) });
            Assert.Equal(new[] { new Vector3d(11, 2, 3), new Vector3d(11, 2, 3) }, new[] { edge.StartLocation, edge.EndLocation });
        }

        // A cylinder of height 10 on the z axis from the origin has its centre at (0, 0, 5); a copy
        // moved by (50, 0, 0) has it at (50, 0, 5), so its four plan nodes stand at (50, 0, 0).
        [Fact]
        public void CylinderCopyMovesItsPlan()
        {
            var cylinder = new ZENTEZO.Structures.StructureElements.GeneralShapeElements.Predefineshapes.CylinderShape(new Vector3d(0, 0, 0), new Vector3d(0, 0, 20), 1, 10);
            var copy = cylinder.CreateCopy();
            copy.Move(new ZENTEZO.Structures.CopyOperations.CopyData { OffsetVector = new Vector3d(50, 0, 0) });
            Assert.Equal(Enumerable.Repeat(new Vector3d(50, 0, 0), 4), copy.Shape2d.NodeShapes.Select(n => n.MainPoint));
            Assert.False(copy.IsSame(cylinder));
        }

        // A ribbed slab laid in a 2000 x 2000 frame, ribs 100 wide with 400 between them: one rib
        // in the middle of each 500 pitch across the 2000 width, 2000 / 500 = 4 ribs.
        [Fact]
        public void RibbedFloorHasOneRibPerPitch()
        {
            var floor = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, 0), new Vector3d(2000, 0, 0), new Vector3d(2000, 2000, 0), new Vector3d(0, 2000, 0)));
            floor.Frame = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(2000, 2000), new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25"));
            var section = new ZENTEZO.Structures.StructureElements.Floors.FloorSectionDişli { DişGenişliği = 100, DişLerArasıMesafe = 400, ToplamYukseklik = 300 };
            Assert.Equal(4, section.GetBeamPoints(floor, new Vector3d(1, 0, 0)).Length);
        }

        // A 2000 x 1000 plane face with a 200 x 200 hole: its outer wire runs round
        // 2 x (2000 + 1000) = 6000, its one hole wire round 4 x 200 = 800.
        [Fact]
        public void PlaneFaceGivesItsOuterAndHoleWires()
        {
            ZENTEZO.SolidL.Curves.Curves3dBase[] Loop(params Vector3d[] p) => p.Select((q, i) => (ZENTEZO.SolidL.Curves.Curves3dBase)new ZENTEZO.SolidL.Curves.LineCurve(q, p[(i + 1) % p.Length])).ToArray();
            var face = new ZENTEZO.SolidL.SolidFaceBrep(Loop(new Vector3d(0, 0, 0), new Vector3d(2000, 0, 0), new Vector3d(2000, 1000, 0), new Vector3d(0, 1000, 0)));
            face.innerwire.Add(new ZENTEZO.SolidL.WireBrep(Loop(new Vector3d(500, 400, 0), new Vector3d(500, 600, 0), new Vector3d(700, 600, 0), new Vector3d(700, 400, 0))));
            var args = new object[] { face, null };
            var outer = typeof(Structure).Assembly.GetType("ZENTEZO.Structures.StructureElements.GeneralShapeElements.GeneralShapeHelper").GetMethods().Single(m => m.GetParameters().Length == 2).Invoke(null, args);
            double Length(object wire) => ((ZENTEZO.Structures.StructureElements.SurfaceElements.Wire)wire).EdgeList.Sum(e => e.StartLocation.DistanceTo(e.EndLocation));
            Assert.Equal(new[] { 6000.0, 800.0 }, new[] { Length(outer), Length(((System.Array)args[1]).GetValue(0)) });
        }

        // A welded double channel of a 200 x 75 channel (tw 6, tf 8), the channel taken twice: its AISC
        // area is 2 x (2 x 75 x 8 + (200 - 16) x 6) = 2 x 2304 = 4608; its second shop weld runs 2.4 under the top flange's
        // face at 200 / 2 = 100, at 97.6.
        [Fact]
        public void WeldedDoubleChannelGivesItsAiscAreaAndShopWelds()
        {
            var group = new ZENTEZO.Structures.FrameSections.GroupSections.GroupSectionDoubleChannelWelded(new ChannelSection(200, 6, 8, 75));

            var weld = group.GetWeldInfo()[1];
            Assert.Equal((4608, 97.6), (System.Math.Round(group.GetAiscSectionClass(new FrameSteelMaterial("S235")).Area), System.Math.Round(weld.ParentEdge.Points[1].Y, 3)));
        }

        // Volume the solid's outward faces enclose (divergence theorem over their triangles).
        internal static double Volume(ZENTEZO.SolidL.Solid solid) => solid.Faces.Sum(f =>
            Enumerable.Range(0, f.Triangles.Count).Sum(i => f.Triangles.Points[f.Triangles.Indices[3 * i]].Dot(f.Triangles.Points[f.Triangles.Indices[3 * i + 1]].Cross(f.Triangles.Points[f.Triangles.Indices[3 * i + 2]])))) / 6;
    }

    public class SteelPlateTests
    {
        // A spline edge from (0,0,0) through the control point (1,2,0) to (2,0,0): three control
        // points make a quadratic Bezier, whose middle is (0,0,0)/4 + (1,2,0)/2 + (2,0,0)/4 =
        // (1,1,0). The curve bends in the XY plane from rising to falling, so the turn
        // (1,1) x (1,-1) = (0,0,-2) points along -Z: the spline's axis 3 is (0,0,-1).
        [Fact]
        public void SplineEdgeCurvesThroughItsControlPoints()
        {
            var spline = new ZENTEZO.Structures.Shapes.EdgeSpline(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(0, 0, 0)), new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(2, 0, 0)));
            spline.AddPoint(new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(1, 2, 0)));
            var middle = spline.EdgeCurve.Evaluate(0.5);
            Assert.Equal((1, 1, 0, -1), (System.Math.Round(middle.X, 9), System.Math.Round(middle.Y, 9), middle.Z, System.Math.Round(spline.calculateaxis().ZAxis.Z, 9)));
        }

        // A 2 m x 1 m steel plate 0.02 m thick: its drawn body is 2 x 1 x 0.02 = 0.04 m³.
        [Fact]
        public void SteelPlateBodyIsItsOutlineTimesItsThickness()
        {
            var plate = new ZENTEZO.Structures.StructureElements.Sheetings.SteelPlateNew(new[] { new Vector3d(0, 0, 0), new Vector3d(2, 0, 0), new Vector3d(2, 1, 0), new Vector3d(0, 1, 0) }) { Thicknes = 0.02f };
            Assert.Equal(0.04, FrameModelTests.Volume(Assert.Single(plate.GetTechDrawingSolid(new DrawingSolidOption()))), 6);
        }

        // A scaffold deck plank 2 m long, 0.2 wide, 0.1 high: an I section with flanges 3 x 0.1 / 20
        // = 0.015 and a web 0.1 / 20 = 0.005 thick, 2 x 0.2 x 0.015 + (0.1 - 0.03) x 0.005 =
        // 0.00635 m², along 2 m = 0.0127 m³.
        [Fact]
        public void ScaffoldPlankBodyIsItsISectionAlongItsLength()
        {
            var plank = new ZENTEZO.Structures.StructureElements.Sheetings.celikiskelekalası(new Vector3d(0, 0, 0), new Vector3d(2, 0, 0), 0.2f, 0.1f);
            Assert.Equal(0.0127, FrameModelTests.Volume(Assert.Single(plank.GetTechDrawingSolid(new DrawingSolidOption()))), 6);
        }

        // A scaffold plank sloping from (0, 0, 0) up to (2, 0, 1), 0.1 high: its outline stands
        // 0.05 below and above each end, at z -0.05 and 0.05 over its start, 0.95 and 1.05 over its end.
        [Fact]
        public void SlopedScaffoldPlankOutlineFollowsItsEnds()
        {
            var plank = new ZENTEZO.Structures.StructureElements.Sheetings.celikiskelekalası(new Vector3d(0, 0, 0), new Vector3d(2, 0, 1), 0.2f, 0.1f);
            Assert.Equal(new[] { -0.05, 0.95, 1.05, 0.05 }, plank.Wires[0].Points.Select(p => System.Math.Round(p.Z, 6)));
        }

        // A 2000 x 1000 mm steel plate of a 20 mm plate section: its body is 2000 x 1000 x 20 =
        // 4e7 mm³ (the section's thickness read by the plate).
        [Fact]
        public void SteelPlateOfAPlateSectionIsItsOutlineTimesTheSectionThickness()
        {
            var plate = new ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate(new[] { new Vector3d(0, 0, 0), new Vector3d(2000, 0, 0), new Vector3d(2000, 1000, 0), new Vector3d(0, 1000, 0) }, new ZENTEZO.Structures.StructureElements.Sheetings.SteelPlateSection("PL20", 20));
            Assert.Equal(4e7, FrameModelTests.Volume(plate.CreateConnectivityBoundSolidInner(0)), 0);
        }

        // A tie beam held against vertical movement at its first end and against turning about Y
        // at its second: its start restraint fixes uz only, its end restraint ry only.
        [Fact]
        public void TieBeamNodeConstraintsAreItsEndRestraints()
        {
            var beam = new ZENTEZO.Structures.StructureElements.Foundation.TieBeam();
            beam.SetNodeConstraints(NodeConstraintsMode.FirstNodeMoveZ | NodeConstraintsMode.SecondNodeRotateY);
            Assert.Equal(new[] { false, false, true, false, false, false }, beam.Start_Restrain.ToBoolArray());
            Assert.Equal(new[] { false, false, false, false, true, false }, beam.End_Restrain.ToBoolArray());
        }

        // A mat slab wall 3000 long and 2000 high, 250 thick: its drawn body is 3000 x 2000 x 250 =
        // 1.5e9 mm³, and a copy moved 1000 along X has its surface start at x = 1000.
        [Fact]
        public void MatSlabWallBodyIsItsOutlineTimesItsThickness()
        {
            var wall = new ZENTEZO.Structures.StructureElements.Foundation.MatSlabWall { Thickness = 250, TangentSurface = new ZENTEZO.Structures.StructureElements.Foundation.SurfaceLoop(new[] { new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 0, 2000), new Vector3d(0, 0, 2000) }) };
            var copy = (ZENTEZO.Structures.StructureElements.Foundation.MatSlabWall)wall.CreateCopy(new ZENTEZO.Structures.CopyOperations.CopyData { Transform = MatrixDG.CreateTranslateMatrix(new Vector3d(1000, 0, 0)) });
            Assert.Equal(1.5e9, FrameModelTests.Volume(Assert.Single(wall.GetTechDrawingSolid(new DrawingSolidOption()))), 0);
            Assert.Equal(1000, copy.TangentSurface.Points[0].X, 6);
        }

        // The same wall's ends are its surface's first two corners: a copy moved 1000 along X has
        // them at (1000, 0, 0) and (4000, 0, 0); the wall moved 500 along Y at (0, 500, 0) and
        // (3000, 500, 0).
        [Fact]
        public void MatSlabWallEndsFollowItsMovedSurface()
        {
            var wall = new ZENTEZO.Structures.StructureElements.Foundation.MatSlabWall { Thickness = 250, TangentSurface = new ZENTEZO.Structures.StructureElements.Foundation.SurfaceLoop(new[] { new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), new Vector3d(3000, 0, 2000), new Vector3d(0, 0, 2000) }) };
            var copy = (ZENTEZO.Structures.StructureElements.Foundation.MatSlabWall)wall.CreateCopy(new ZENTEZO.Structures.CopyOperations.CopyData { Transform = MatrixDG.CreateTranslateMatrix(new Vector3d(1000, 0, 0)) });
            wall.Move(new ZENTEZO.Structures.CopyOperations.CopyData { Transform = MatrixDG.CreateTranslateMatrix(new Vector3d(0, 500, 0)) });
            Assert.Equal(new[] { new Vector3d(1000, 0, 0), new Vector3d(4000, 0, 0), new Vector3d(0, 500, 0), new Vector3d(3000, 500, 0) }, new[] { copy.P1, copy.P2, wall.P1, wall.P2 });
        }

        // A strip 6000 long, its base 1200 wide and 300 high, its web 400 wide and 500 high on it:
        // 6000 x (1200 x 300 + 400 x 500) = 3.36e9 mm³; a 2000 x 3000 footing 600 high is drawn
        // as 2000 x 3000 x 600 = 3.6e9 mm³.
        [Fact]
        public void StripAndFootingDrawnBodiesAreTheirBlocks()
        {
            var strip = new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0)) { B = 1200, B0 = 400, D2 = 300, D3 = 500 };
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Bx = 2000, By = 3000, h1 = 600 };
            Assert.Equal(3.36e9, strip.GetTechDrawingSolid(new DrawingSolidOption()).Sum(FrameModelTests.Volume), 0);
            Assert.Equal(3.6e9, FrameModelTests.Volume(Assert.Single(footing.GetTechDrawingSolid(new DrawingSolidOption()))), 0);
        }

        // A footing 2000 square and 400 high, sloping 300 up to 1000 square: 2000² x 400 + 300 / 3
        // x (2000² + 1000² + 2000 x 1000) = 1.6e9 + 0.7e9 = 2.3e9 mm³; a strip 1200 x 300 from
        // (0, 0, 0) to (6000, 0, 1000) slopes with its ends: 6000 x 1200 x 300 = 2.16e9 mm³, its
        // top at the end 1000 + 300 = 1300.
        [Fact]
        public void SlopedFootingAndStripBodies()
        {
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0)) { Bx = 2000, By = 2000, h1 = 400, h2 = 300, BxT = 1000, ByT = 1000 };
            var strip = new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 1000)) { B = 1200, D2 = 300 };
            Assert.Equal(2.3e9, footing.GetTechDrawingSolid(new DrawingSolidOption()).Sum(FrameModelTests.Volume), 0);
            var body = Assert.Single(strip.GetTechDrawingSolid(new DrawingSolidOption()));
            Assert.Equal((2.16e9, 1300.0), (System.Math.Round(FrameModelTests.Volume(body)), body.Faces.SelectMany(f => f.Bound.Points).Max(p => p.Z)));
        }

        // Openings go through slab bodies: a 4000 square mat slab 500 thick with a 1000 square
        // opening, (16e6 - 1e6) x 500 = 7.5e9 mm³; a floor of 200 concrete on the same outline,
        // 15e6 x 200 = 3e9 mm³.
        [Fact]
        public void SlabBodiesKeepTheirOpenings()
        {
            ZENTEZO.Structures.StructureElements.SurfaceElements.Wire W(double a, double b) => new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(a, a, 0), new Vector3d(b, a, 0), new Vector3d(b, b, 0), new Vector3d(a, b, 0));
            var slab = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500 };
            slab.CreateMatSlab(W(0, 4000), W(1000, 2000));
            var floor = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(W(0, 4000), W(1000, 2000)) { Section = new ZENTEZO.Structures.StructureElements.Floors.FloorSectionDuz { TConcrete = 200 } };
            Assert.Equal((7.5e9, 3e9), (System.Math.Round(FrameModelTests.Volume(Assert.Single(slab.GetTechDrawingSolid(new DrawingSolidOption())))), System.Math.Round(FrameModelTests.Volume(Assert.Single(floor.GetTechDrawingSolid(new DrawingSolidOption()))))));
        }

        // A strip's analysis section is its outline, base 1200 x 300 and web 400 x 500 on it:
        // A = 360000 + 200000 = 560000 mm²; centroid (360000 x 150 + 200000 x 550) / 560000 = 2050/7
        // up; I = 1200 x 300³/12 + 360000 (150 - 2050/7)² + 400 x 500³/12 + 200000 (550 - 2050/7)²
        // = 2.7e9 + 7.3469e9 + 4.1667e9 + 1.32245e10 = 2.74381e10 mm⁴.
        [Fact]
        public void StripAnalysisSectionIsItsOutline()
        {
            var structure = new Structure(false, true);
            var strip = new ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0)) { B = 1200, B0 = 400, D2 = 300, D3 = 500 };
            structure.AddElements(new StructureBaseElement[] { strip });
            structure.GetFiniteElementStructure();
            Assert.Equal(560000, strip.Section.Area, 0);
            Assert.Equal(2.74381e10, strip.Section.MomentOfInertiaY, 1e5);
        }

        // A 4000 x 3000 mat slab 500 thick, its outline at 0, stands down to -500: 6e9 mm³; a
        // concrete floor of 200 concrete, its outline at 3000, down to 2800: 2.4e9 mm³.
        [Fact]
        public void MatSlabAndFloorBodiesStandUnderTheirOutline()
        {
            ZENTEZO.Structures.StructureElements.SurfaceElements.Wire W(double z) => new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(new Vector3d(0, 0, z), new Vector3d(4000, 0, z), new Vector3d(4000, 3000, z), new Vector3d(0, 3000, z));
            var slab = new ZENTEZO.Structures.StructureElements.Foundation.MatSlab { Thickness = 500 };
            slab.CreateMatSlab(W(0));
            var floor = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(W(3000)) { Section = new ZENTEZO.Structures.StructureElements.Floors.FloorSectionDuz { TConcrete = 200 } };
            foreach (var (body, volume, bottom) in new[] { (Assert.Single(slab.GetBrepSolid(new DrawingSolidOption())), 6e9, -500.0), (Assert.Single(floor.GetBrepSolid(new DrawingSolidOption())), 2.4e9, 2800) })
            {
                var solid = new ZENTEZO.SolidL.Solid(body);
                Assert.Equal((volume, bottom), (System.Math.Round(FrameModelTests.Volume(solid)), solid.Faces.SelectMany(f => f.Bound.Points).Min(p => p.Z)));
            }
        }

        // A trapezoid deck (a1 0.1, h 0.05) over the span (0,0,0)-(1,0,0), normal +Z, raised 0.2:
        // local x runs from the centre (0.5,0,0) along -X, local z = x × normal = +Y; the third top
        // corner at local ((1 - 2 x 0.1) / 2, 0, 0.05 / 2 + 0.2) = (0.4, 0, 0.225) is (0.1, 0.225, 0).
        [Fact]
        public void TrapezDeckTopCornerLiesAtItsRibOffsets()
        {
            var deck = new ZENTEZO.Structures.StructureElements.Floors.DeckSectionTrapez { a1 = 0.1f, a2 = 0.15f, h = 0.05f };
            var top = deck.GetSectionTopPoints(new Vector3f(0, 0, 0), new Vector3f(1, 0, 0), new Vector3f(0, 0, 1), 0.2f)[2];
            Assert.Equal((0.1, 0.225, 0.0), (System.Math.Round(top.x, 6), System.Math.Round(top.y, 6), System.Math.Round(top.z, 6)));
        }

        // The same deck's left top corners lie inside the span too, a2 and a1 in from the half
        // span: local (-0.5 + 0.15, 0, -0.025 + 0.2) = (-0.35, 0, 0.175) is (0.85, 0.175, 0), and
        // (-0.5 + 0.1, 0, 0.2) = (-0.4, 0, 0.2) is (0.9, 0.2, 0).
        [Fact]
        public void TrapezDeckLeftTopCornersLieInsideTheSpan()
        {
            var deck = new ZENTEZO.Structures.StructureElements.Floors.DeckSectionTrapez { a1 = 0.1f, a2 = 0.15f, h = 0.05f };
            var top = deck.GetSectionTopPoints(new Vector3f(0, 0, 0), new Vector3f(1, 0, 0), new Vector3f(0, 0, 1), 0.2f);
            Assert.Equal(new[] { (0.85, 0.175, 0.0), (0.9, 0.2, 0.0) }, top.Take(2).Select(p => (System.Math.Round(p.x, 6), System.Math.Round(p.y, 6), System.Math.Round(p.z, 6))));
        }
    }

    public class SurfaceElementTests
    {
        // A 2 m x 1 m slab at 3 m: its copy hash is the middle of its corners (1000, 500, 3000) mm
        // over the smallest distance told apart, 0.001: (1000000, 500000, 3000000).
        [Fact]
        public void SlabCopyHashIsItsMiddleOverTheSmallestDistance()
        {
            var slab = new ZENTEZO.Structures.StructureElements.Floors.FloorConcrete(new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire(
                new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new Vector3d(2000, 1000, 3000), new Vector3d(0, 1000, 3000)));
            var hash = slab.GetCopyEqualHashVector();
            Assert.Equal(new[] { 1000000L, 500000L, 3000000L }, new[] { hash.X, hash.Y, hash.Z });
        }

        // A shape point at (1, 2, 3) moved by a copy 10 along X stands at (11, 2, 3).
        [Fact]
        public void ShapePointMovesByTheCopyOffset()
        {
            var point = new ZENTEZO.Structures.Shapes.ShapePoint(new Vector3d(1, 2, 3));
            point.Move(new ZENTEZO.Structures.CopyOperations.CopyData(10, 0, 0));
            Assert.Equal(new[] { 11.0, 2.0, 3.0 }, new[] { point.Position.X, point.Position.Y, point.Position.Z });
        }

        // A quarter arc of radius 1000 meshed at 400 a step: its length 1000 π / 2 = 1570.8 takes
        // 4 steps, 5 points on the circle, the middle one at 45°: (707.107, 707.107, 0).
        [Fact]
        public void ArcEdgeIsMeshedAlongItsCircle()
        {
            var arc = new ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.EdgeArc(
                new Vector3d(1000, 0, 0), new Vector3d(0, 1000, 0), new Vector3d(1000 / System.Math.Sqrt(2), 1000 / System.Math.Sqrt(2), 0));
            var points = arc.GetEdgePoints(new FeMesher.MeshCreateInfo { RadLength = 400 });
            Assert.Equal(5, points.Length);
            Assert.Equal(707.107, points[2].X, 3);
            Assert.Equal(707.107, points[2].Y, 3);
        }

        // The same quarter arc reversed runs back along the same circle: 5 points, the middle one
        // at 45° (707.107, 707.107, 0); with both ends then lifted 500 along Z, the arc is lifted
        // with them, its middle point at (707.107, 707.107, 500).
        [Fact]
        public void ArcEdgeKeepsItsCircleWhenReversedAndMoved()
        {
            var arc = new ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.EdgeArc(
                new Vector3d(1000, 0, 0), new Vector3d(0, 1000, 0), new Vector3d(1000 / System.Math.Sqrt(2), 1000 / System.Math.Sqrt(2), 0));
            arc.Invert();
            var points = arc.GetEdgePoints(new FeMesher.MeshCreateInfo { RadLength = 400 });
            Assert.Equal((5, 707.107, 707.107), (points.Length, System.Math.Round(points[2].X, 3), System.Math.Round(points[2].Y, 3)));
            arc.SetStart(new Vector3d(0, 1000, 500));
            arc.SetEnd(new Vector3d(1000, 0, 500));
            points = arc.GetEdgePoints(new FeMesher.MeshCreateInfo { RadLength = 400 });
            Assert.Equal((5, 707.107, 707.107, 500.0), (points.Length, System.Math.Round(points[2].X, 3), System.Math.Round(points[2].Y, 3), System.Math.Round(points[2].Z, 3)));
        }
    }
}

namespace Tests
{
    using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
    using ZENTEZO.Structures.Tools.CadConverters;

    public class CadColumnConverterTests
    {
        // Two CAD lines become two columns, each from its lower end up: the line drawn from
        // (0,0,3000) down to (0,0,0) stands from (0,0,0) to (0,0,3000); taken off the view.
        [Fact]
        public void CadLinesBecomeColumnsFromTheirLowerEnd()
        {
            var structure = new Structure(false, true);
            var down = new LinedEntityCad(new Vector3d(0, 0, 3000), new Vector3d(0, 0, 0));
            new ConverterManager(structure).ConvertColumn(new object[] { down, new LinedEntityCad(new Vector3d(5000, 0, 0), new Vector3d(5000, 0, 2500)) }, true, ConvertType.SagMember);

            var columns = structure.Elements.OfType<SteelColumn>().ToArray();
            Assert.Equal(2, columns.Length);
            Assert.Equal(new Vector3d(0, 0, 0), columns[0].StartPoint);
            Assert.Equal(new Vector3d(0, 0, 3000), columns[0].EndPoint);
            Assert.Equal(2500, columns[1].EndPoint.Z);
            Assert.False(down.Visible);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Connections.ColumnBeam;
    using ZENTEZO.Structures.Connections.Connectors;
    using ZENTEZO.Structures.UndoRedo;

    public class UndoRedoTests
    {
        // An end plate's bolt group moved 50 mm along X in one undoable step: Undo puts it back
        // where the joint laid it, Redo moves it 50 mm again.
        [Fact]
        public void UndoPutsAMovedBoltGroupBack()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.Frames.Add(column);
            structure.Frames.Add(beam);
            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            var bolts = (BoltAnchorBase)endplate.Bolts.Single();
            var place = bolts.Position;

            using (var step = ITransaction.Begin("Move bolts"))
            {
                bolts.Position = place + new Vector3d(50, 0, 0);
                step.Commit();
            }
            UndoRedoManager.CurrentManager.Undo();
            Assert.Equal(place, bolts.Position);
            UndoRedoManager.CurrentManager.Redo();
            Assert.Equal(place.X + 50, bolts.Position.X, 9);
        }
    }
}

namespace Tests
{
    using ZENTEZO.Structures.Connections;
    using ZENTEZO.Structures.Connections.ColumnBeam;
    using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
    using ZENTEZO.Structures.Connections.Foundations;
    using ZENTEZO.Structures.Tools.CopyOperations;
    using ZENTEZO.Structures.UndoRedo;

    public class SmartCopyTests
    {
        // Smart copy with the first of two alike end plate joints (a column's face and a beam,
        // both of I section) as its source: each main joint whose members are of the source's
        // kinds takes the source's genom, one match each; the column base (a column on a
        // concrete block) takes none; all three are rebuilt, each end plate with its one plate.
        [Fact]
        public void SmartCopyFindsTheJointsLikeItsSource()
        {
            var structure = new Structure(false, true);
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea200, new FrameSteelMaterial("S235"));
            var column2 = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), hea200, new FrameSteelMaterial("S235"));
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column, column2, beam });
            var first = new ConnectionColumnToBeam1 { Structure = structure };
            first.CreateConnection(column, beam);
            var second = new ConnectionColumnToBeam1 { Structure = structure };
            second.CreateConnection(column2, beam);
            var columnbase = new ConnectionCF1 { Structure = structure };
            columnbase.SetDefaults();
            columnbase.Anchor = new AnchorFoundBasePlateBox(20, 2, 2);
            columnbase.CreateConnection(new Frame[] { column }, new CuboidConcreteElement { Height = 500 });
            structure.AddElements(new StructureBaseElement[] { first, second, columnbase });

            Assert.Equal(3, new ConnectionIntelligentCopy(new DetailBase[] { first }).Calculate(structure).Length);

            Assert.Single(first.containconnections);
            Assert.Single(second.containconnections);
            Assert.Empty(columnbase.containconnections);
            Assert.Single(second.Parts);
        }

        // Smart copy run twice, each time from a new copier, with the joint itself as its source:
        // the joint holds its one match once, not once per run.
        [Fact]
        public void SmartCopyRunTwiceKeepsOneMatch()
        {
            var structure = new Structure(false, true);
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ConnectionColumnToBeam1 { Structure = structure };
            joint.CreateConnection(column, beam);
            structure.AddElements(new StructureBaseElement[] { joint });

            new ConnectionIntelligentCopy(new DetailBase[] { joint }).Calculate(structure);
            new ConnectionIntelligentCopy(new DetailBase[] { joint }).Calculate(structure);

            Assert.Single(joint.containconnections);
        }
    }

    public class CopyPropertyTests
    {
        // A beam's section (HEA 200: 190 deep, 200 wide) and steel (S355) copied to a second
        // beam of the model, 240 x 120 in S235, 5000 beside it (Edit > Copy properties of the
        // first to the others): the second is 190 x 200 in S355 and keeps its own ends; undone,
        // it is 240 x 120 in S235 again.
        [Fact]
        public void CopyPropertyGivesTheSectionAndSteelToTheOtherBeam()
        {
            var structure = new Structure(false, true);
            var source = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S355"));
            var target = new SteelBeam(new Vector3d(0, 5000, 3000), new Vector3d(6000, 5000, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { source, target });

            ZENTEZO.Editor.StructuralDesignJobs.CopyProperties(new object[] { source, target });

            var bound = target.SectionProfileModel.GetBound();
            Assert.Equal((190.0, 200.0, "S355"), (bound.Height, bound.Width, target.FrameMaterial.Name));
            Assert.Equal((new Vector3d(0, 5000, 3000), new Vector3d(6000, 5000, 3000)), (target.StartPoint, target.EndPoint));
            UndoRedoManager.CurrentManager.Undo();
            Assert.Equal((240.0, 120.0, "S235"), (target.SectionProfileModel.GetBound().Height, target.SectionProfileModel.GetBound().Width, target.FrameMaterial.Name));
        }

        // Two end plate joints (ConnectionColumnToBeam1) on two columns 5000 apart, the first's
        // plate made 25 thick: copied, the second's plate is PL25 x 200 x 230 (its default width
        // 200 and 190 + 2 x 20 long) and it stays on its own column and beam.
        [Fact]
        public void CopyPropertyGivesTheEndPlateToTheOtherJoint()
        {
            var structure = new Structure(false, true);
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" };
            var steel = new FrameSteelMaterial("S235");
            var members = new Frame[] { new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea, steel), new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), hea, steel),
                new SteelColumn(new Vector3d(0, 5000, 0), new Vector3d(0, 5000, 3000), hea, steel), new SteelBeam(new Vector3d(0, 5000, 3000), new Vector3d(6000, 5000, 3000), hea, steel) };
            structure.AddElements(members);
            var first = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            first.CreateConnection(members[0], members[1]);
            var second = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = structure };
            second.CreateConnection(members[2], members[3]);
            first.EndPlate.Thickness = 25;

            ElementpropertyCopier.Copyproperty(first, new object[] { second }, true);

            Assert.Equal("PL25x200x230", second.EndPlate.GetSectionString());
            Assert.Equal((members[2], members[3]), (second.Column, second.Beam));
        }

        // Two purlin groups of IPE 160s, on rafters at y = 0 and 6000 and at y = 10000 and 16000,
        // the first's section made IPE 200: copied, the second's section is IPE 200 and its
        // purlins still run from y = 10000 to 16000.
        [Fact]
        public void CopyPropertyGivesTheSectionToTheOtherPurlinGroup()
        {
            ZENTEZO.Structures.StructureGroups.BeamGroup.Purlin Group(double y)
            {
                var group = new ZENTEZO.Structures.StructureGroups.BeamGroup.Purlin();
                group.CreatePurlin(new SteelBeam(new Vector3d(0, y, 3000), new Vector3d(10000, y, 3000), null, null), new SteelBeam(new Vector3d(0, y + 6000, 3000), new Vector3d(10000, y + 6000, 3000), null, null));
                return group;
            }
            var first = Group(0);
            var second = Group(10000);
            var frames = second.GetGroupFrames();
            first.SectionSelector = ZENTEZO.Structures.FrameSections.SectionSelector.FromCatalogue("Flange", "IPE200");

            ElementpropertyCopier.Copyproperty(first, new object[] { second }, true);

            Assert.Equal("IPE200", second.SectionSelector.Section.Name);
            Assert.Equal(frames, second.GetGroupFrames());
            Assert.All(second.GetGroupFrames(), f => Assert.Equal((10000.0, 16000.0), (f.Start.y, f.End.y)));
        }
    }
}
