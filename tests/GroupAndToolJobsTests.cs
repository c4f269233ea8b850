using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Tools.CadConverters;
using ZENTEZO.Structures.Updaters;
using ZENTEZO.Structures.Usermakros;
using static Tests.WindowModelTests;

namespace Tests
{
    /// <summary>
    /// The Trusses, Create, Tools and Edit menu items of the main window, each through the calls
    /// its menu item makes (StructuralDesignMainWindow.Jobs.cs), on a steel frame: two HEA 200
    /// columns 4000 high and 6000 apart in a mm model the window holds (its current container's).
    /// </summary>
    public class GroupAndToolJobsTests : System.IDisposable
    {
        readonly Structure structure = new Structure(false, true);
        readonly SteelColumn c1, c2;

        public GroupAndToolJobsTests()
        {
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            var hea = new WideFlangeSection(190, 6.5f, 10, 200);
            c1 = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), hea, new FrameSteelMaterial("S235"));
            c2 = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 4000), hea, new FrameSteelMaterial("S235"));
            structure.AddElements(new StructureBaseElement[] { c1, c2 });
        }

        public void Dispose() => Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;

        // The menu's AddTruss on the two columns.
        Truss AddTruss(Truss template) => ZENTEZO.Editor.StructuralDesignJobs.AddTruss(template, new Column[] { c1, c2 });

        // Gable, Warren and Pratt on the columns: the bottom chord flat from head to head,
        // (0,0,4000)-(6000,0,4000), the top chord 400 above its ends rising to 1000 above mid-span,
        // (3000,0,5000); 2 top chord members, 1 bottom chord and the 4 panels' web: Gable's 5
        // verticals (8 members), Warren's and Pratt's 4 diagonals (7), none twice.
        [Fact]
        public void TrussTemplatesStandOnAFlatBottomChord()
        {
            var templates = TrussManager.GetTruss();
            foreach (var (name, count) in new[] { ("Gable", 8), ("Warren", 7), ("Pratt", 7) })
            {
                var truss = AddTruss(templates.Single(t => t.GroupName == name));

                var chord = Assert.Single(truss.BottomChordBeams);
                Assert.Equal(((0.0, 0.0, 4000.0), (6000.0, 0.0, 4000.0)), (P(chord.Start), P(chord.End)));
                Assert.Equal(new[] { ((0.0, 0.0, 4400.0), (3000.0, 0.0, 5000.0)), ((3000.0, 0.0, 5000.0), (6000.0, 0.0, 4400.0)) }, truss.TopChordBeams.Select(f => (P(f.Start), P(f.End))));
                var frames = truss.GetAllFrames();
                Assert.Equal(count, frames.Length);
                Assert.Equal(count, frames.Select(f => string.Join(" ", new[] { P(f.Start), P(f.End) }.OrderBy(p => p))).Distinct().Count());
            }
        }

        // The first template on the columns, its inner chord's middle point raised from 1 to
        // 1.5 m and updated: the top chord runs (0,0,4400)-(3000,0,5500)-(6000,0,4400) and the
        // middle vertical is 1500 long; the menu's template keeps its 1 m.
        [Fact]
        public void TrussHeightChangeIsBuiltOnUpdate()
        {
            var template = TrussManager.GetTruss()[0];
            var truss = AddTruss(template);

            truss.InnerChord.ChordPoints[1].Height = 1.5f;
            ZENTEZO.Editor.StructuralDesignJobs.UpdateStructuralObjects();

            Assert.Equal(new[] { ((0.0, 0.0, 4400.0), (3000.0, 0.0, 5500.0)), ((3000.0, 0.0, 5500.0), (6000.0, 0.0, 4400.0)) }, truss.TopChordBeams.Select(f => (P(f.Start), P(f.End))));
            Assert.Contains(1500.0, truss.PosVerticalFrames.Concat(truss.NegVerticalFrames).Select(f => System.Math.Round(f.Length, 3)));
            Assert.Equal(1f, template.InnerChord.ChordPoints[1].Height);
        }

        // The first template's verticals given the catalogue's second I section and updated: its
        // 5 verticals (at x 0, 1500, 3000, 4500, 6000) are IPE100, its 3 chord members stay IPE80.
        [Fact]
        public void TrussVerticalsTakeTheVerticalSection()
        {
            var truss = AddTruss(TrussManager.GetTruss()[0]);

            truss.SectionVertical = new ZENTEZO.Structures.StructureGroups.Truses.Sections.VerticalDiagonalSection(WideFlangeSectionStd.WideFlangeSectionD(1));
            ZENTEZO.Editor.StructuralDesignJobs.UpdateStructuralObjects();

            var verticals = truss.GetAllFrames().Except(truss.TopChordBeams).Except(truss.BottomChordBeams).ToArray();
            Assert.Equal(new[] { 0.0, 1500, 3000, 4500, 6000 }, verticals.Select(f => System.Math.Round(f.Start.x, 3)).OrderBy(x => x));
            Assert.All(verticals, f => Assert.Equal("IPE100", f.Section.SectionName));
            Assert.All(truss.TopChordBeams.Concat(truss.BottomChordBeams), f => Assert.Equal("IPE80", f.Section.SectionName));
        }

        // The girt between the two columns: its girts are IPE 160 in the program's default steel,
        // the first of the material table, S235 (fy 235); its rods 16 mm round bars (radius 8) in
        // S235.
        [Fact]
        public void GirtAndRodMembersTakeTheDefaultSteel()
        {
            var girt = new Girt(new Frame[] { c1, c2 });
            structure.AddElements(girt);

            var girts = girt.GetGroupFrames();
            var rods = girt.ElementList.GetAll<Frame>().Except(girts).ToArray();
            Assert.NotEmpty(rods);
            Assert.All(girts, f => Assert.Equal(("IPE160", "S235", 235f), (f.Section.SectionName, f.FrameMaterial.Name, ((FrameSteelMaterial)f.FrameMaterial).fy)));
            Assert.All(rods, f => Assert.Equal((8f, "S235"), (((CircleSection)f.Section).R, f.FrameMaterial.Name)));
        }

        // The shear wall between the columns: its section's 300 thick, from foot to foot (6000)
        // and 4000 high: a solid of 300 x 6000 x 4000 = 7.2e9 mm³.
        [Fact]
        public void ShearWallBetweenColumnsHasItsSolid()
        {
            var wall = ZENTEZO.Structures.StructureElements.ShearWalls.ShearWall2PH.CreateBetweenColumns(c1, c2);
            structure.AddElements(wall);

            Assert.Equal(300f, wall.Thickness);
            var solid = new ZENTEZO.SolidL.Solid(Assert.Single(wall.GetBrepSolid(new ZENTEZO.Structures.Namings.DrawingSolidOption())));
            Assert.Equal(7.2e9, FrameModelTests.Volume(solid), 7.2e9 * 1e-6);
        }

        // The first column of the shed's wall (AutoConnectionTests.Wall) on a 1500 x 1500 x 500
        // footing, then Create auto connections and Find errors: the column's base plate joint
        // welds the column to its plate with the joint's 6 mm leg, a weld with a size, so no
        // error says it has none.
        [Fact]
        public void FindErrorsTakesTheBaseWeldsLegAsItsSize()
        {
            var (structure, _) = AutoConnectionTests.Wall();
            var footing = new ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle(new Vector3d(0, 0, 0));
            footing.ShapeX.BT = 1500;
            footing.ShapeY.BT = 1500;
            footing.h1 = 500;
            structure.AddElements(footing);
            new ZENTEZO.Structures.AutoConnections.AutoConnectionManager(structure).CreateAutoConnections(structure, true);
            var errors = new ZENTEZO.Structures.Errors.ErrorManager();
            errors.Calculate(structure);

            var weld = structure.Connections.OfType<ZENTEZO.Structures.Connections.Foundations.ConnectionCFBase>().SelectMany(j => j.GetAllElements()).OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().First();
            Assert.Equal(6, weld.FilletSizeValue);
            Assert.DoesNotContain(errors.Errors, e => e.ParentObject == weld);
        }

        // A shed of two frames 5 m apart: the wall's HEA 200 columns (AutoConnectionTests.Wall)
        // and two more 6 m high at x 10000, two IPE 300 rafters each meeting at the ridge (5000,
        // 6500), one of them drawn from the ridge down. Create auto connections gives each knee an
        // end plate 20 thick on the column's flange (95 off its axis), the rafter cut at the
        // plate's inner face (95 + 20 = 115 off the axis); then Clash check finds no column and
        // no end plate running into a rafter.
        [Fact]
        public void ClashCheckTakesTheRaftersCutAtTheirKneePlates()
        {
            var (structure, columns) = AutoConnectionTests.Wall();
            var hea = columns[0].Section;
            var ipe = new WideFlangeSection(300, 7.1f, 10.7f, 150) { SectionName = "IPE300", Area = 5380 };
            foreach (var y in new[] { 0.0, 5000 })
                structure.AddElements(new Frame[] { new SteelColumn(new Vector3d(10000, y, 0), new Vector3d(10000, y, 6000), hea, new FrameSteelMaterial("S235")),
                    new SteelBeam(new Vector3d(0, y, 6000), new Vector3d(5000, y, 6500), ipe, new FrameSteelMaterial("S235")),
                    new SteelBeam(new Vector3d(5000, y, 6500), new Vector3d(10000, y, 6000), ipe, new FrameSteelMaterial("S235")) });
            new ZENTEZO.Structures.AutoConnections.AutoConnectionManager(structure).CreateAutoConnections(structure, true);
            var clash = new ZENTEZO.Structures.Tools.ClashCheckManager(structure);
            clash.Run();

            Assert.Equal(4, structure.Connections.Count(j => j.GetType().Name == "ConnectionColumnToBeam1"));
            Assert.DoesNotContain(clash.Results, r => r.Obje1 is SteelColumn || r.Obje2 is SteelColumn || r.Obje1 is ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle || r.Obje2 is ZENTEZO.Structures.Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle);
        }

        // Clash check run twice on two IPE 300 beams 1 m apart: the second run, like the first,
        // finds no clash (each member is tested once, not against another copy of itself).
        [Fact]
        public void ClashCheckRunTwiceFindsNoMemberClashingWithItself()
        {
            var structure = new Structure(false, true);
            var ipe = new WideFlangeSection(300, 7.1f, 10.7f, 150);
            structure.AddElements(new Frame[] { new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(5000, 0, 3000), ipe, new FrameSteelMaterial("S235")),
                new SteelBeam(new Vector3d(0, 1000, 3000), new Vector3d(5000, 1000, 3000), ipe, new FrameSteelMaterial("S235")) });
            var clash = new ZENTEZO.Structures.Tools.ClashCheckManager(structure);
            clash.Run();
            clash.Run();

            Assert.Empty(clash.Results);
        }

        // CAD lines to grids in a new model (its axes 1 at x = 0 and A at y = 0): a line at
        // x = 6000 and one at y = 4000 become axes 2 and B; 1 and A keep their names.
        [Fact]
        public void CadLinesToGridsNumberOneWayAndLetterTheOther()
        {
            var model = new Structure();
            new ConverterManager(model).ConvertGrids(new object[] { new LinedEntityCad(new Vector3d(6000, 0, 0), new Vector3d(6000, 8000, 0)), new LinedEntityCad(new Vector3d(0, 4000, 0), new Vector3d(10000, 4000, 0)) }, true);

            Assert.Equal(new[] { ("1", 0.0), ("2", 6000) }, model.AksSystem.Axes.OfType<GridLineX>().Select(g => (g.Label, g.Location)));
            Assert.Equal(new[] { ("A", 0.0), ("B", 4000) }, model.AksSystem.Axes.OfType<GridLineY>().Select(g => (g.Label, g.Location)));
        }

        // CAD lines to grids beside the kept axes 1 (x 0), 2 (x 6000) and A (y 0): the automatic
        // lines take the names no kept axis holds, in order of place: x -3000, 3000, 9000 become
        // 3, 4, 5 and y -4000, 4000 become B, C.
        [Fact]
        public void CadLinesToGridsTakeNamesNotInUse()
        {
            var model = new Structure();
            model.AksSystem.AddGrids(new GridLineX(new Vector2d(6000, 0), new Vector2d(6000, 8000), "2"));
            LinedEntityCad X(double x) => new LinedEntityCad(new Vector3d(x, 0, 0), new Vector3d(x, 8000, 0));
            LinedEntityCad Y(double y) => new LinedEntityCad(new Vector3d(0, y, 0), new Vector3d(10000, y, 0));

            new ConverterManager(model).ConvertGrids(new object[] { X(3000), X(9000), X(-3000), Y(-4000), Y(4000) }, true);

            Assert.Equal(new[] { ("3", -3000.0), ("1", 0), ("4", 3000), ("2", 6000), ("5", 9000) }, model.AksSystem.Axes.OfType<GridLineX>().Select(g => (g.Label, g.Location)).OrderBy(g => g.Item2));
            Assert.Equal(new[] { ("B", -4000.0), ("A", 0), ("C", 4000) }, model.AksSystem.Axes.OfType<GridLineY>().Select(g => (g.Label, g.Location)).OrderBy(g => g.Item2));
        }

        // CAD lines to beams and to columns: each member the catalogue's default I section, its
        // first row IPE80 (h 80, b 46), a copy of its own, in the default steel S235.
        [Fact]
        public void CadLinesBecomeMembersOfTheDefaultSectionAndSteel()
        {
            var model = new Structure(false, true);
            var converter = new ConverterManager(model);
            converter.ConvertBeams(new object[] { new LinedEntityCad(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000)), new LinedEntityCad(new Vector3d(0, 5000, 3000), new Vector3d(6000, 5000, 3000)) }, true, default);
            converter.ConvertColumn(new object[] { new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000)) }, true, default);

            var members = model.Elements.OfType<Frame>().ToArray();
            Assert.Equal(3, members.Length);
            Assert.All(members, f => Assert.Equal(("IPE80", 80f, 46f, "S235"), (f.Section.SectionName, ((WideFlangeSection)f.Section).h, ((WideFlangeSection)f.Section).b, f.FrameMaterial.Name)));
            Assert.NotSame(members[0].Section, members[1].Section);
        }

        // A beam's HEA 200 (190 x 200) in S355 copied to two beams: each holds a section of its
        // own, 190 x 200; the source made an IPE 300 (300 x 150) and copied again: both are
        // 300 x 150.
        [Fact]
        public void CopyPropertiesGivesEachTargetItsOwnCopy()
        {
            SteelBeam Beam(double y, WideFlangeSection section, string steel) => new SteelBeam(new Vector3d(0, y, 4000), new Vector3d(6000, y, 4000), section, new FrameSteelMaterial(steel));
            var source = Beam(0, new WideFlangeSection(190, 6.5f, 10, 200), "S355");
            var targets = new[] { Beam(3000, new WideFlangeSection(240, 6.2f, 9.8f, 120), "S235"), Beam(6000, new WideFlangeSection(240, 6.2f, 9.8f, 120), "S235") };
            structure.AddElements(new StructureBaseElement[] { source, targets[0], targets[1] });
            void Copy() => ZENTEZO.Editor.StructuralDesignJobs.CopyProperties(new object[] { source, targets[0], targets[1] });

            Copy();
            Assert.NotSame(targets[0].Section, targets[1].Section);
            Assert.All(targets, t => Assert.Equal((190.0, 200.0, "S355"), (t.SectionProfileModel.GetBound().Height, t.SectionProfileModel.GetBound().Width, t.FrameMaterial.Name)));
            source.Section = new WideFlangeSection(300, 7.1f, 10.7f, 150);
            Copy();
            Assert.All(targets, t => Assert.Equal((300.0, 150.0), (t.SectionProfileModel.GetBound().Height, t.SectionProfileModel.GetBound().Width)));
        }

        // A girt (4 panels) and the first truss template laid on the two columns, the second
        // column moved 1000 along X and updated: the 5 girts at 0, 1000, ..., 4000 run
        // 7000 long to it, the truss's bottom chord from (0,0,4000) to its head (7000,0,4000).
        [Fact]
        public void GroupsLaidOnAColumnFollowIt()
        {
            var girt = new Girt(new Frame[] { c1, c2 });
            structure.AddElements(girt);
            var truss = AddTruss(TrussManager.GetTruss()[0]);

            c2.Translate(new Vector3d(1000, 0, 0));
            Updater.UpdateObjectTree(new object[] { c2 });

            Assert.Equal(new[] { 0.0, 1000, 2000, 3000, 4000 }, girt.GetGroupFrames().Select(f => System.Math.Round(f.Start.z, 3)).OrderBy(z => z));
            Assert.All(girt.GetGroupFrames(), f => Assert.Equal(7000, f.Length, 3));
            var chord = Assert.Single(truss.BottomChordBeams);
            Assert.Equal(((0.0, 0.0, 4000.0), (7000.0, 0.0, 4000.0)), (P(chord.Start), P(chord.End)));
            Assert.Subset(structure.Elements.ToHashSet(), girt.GetGroupFrames().Cast<StructureElement>().ToHashSet());
        }

        // The corners of 4 x 4 m at 4 m from (x, y), and the CAD lines round them.
        static Vector3d[] Square(double x, double y) => new[] { new Vector3d(x, y, 4000), new Vector3d(x + 4000, y, 4000), new Vector3d(x + 4000, y + 4000, 4000), new Vector3d(x, y + 4000, 4000) };

        static object[] Lines(Vector3d[] c) => c.Select((p, i) => (object)new LinedEntityCad(p, c[(i + 1) % c.Length])).ToArray();

        // Two composite floors from the Create menu on the deck database's first section (typed
        // 0), 150 typed in the first one's concrete thickness box: the second floor's deck and the
        // database's keep the thickness they had.
        [Fact]
        public void CompositeFloorsHoldTheirOwnDecks()
        {
            var database = ZENTEZO.Structures.StructureElements.Floors.DeckSection.DatabaseSections[0];
            var thickness = database.TConcrete;
            var floors = new[] { 0, 5000 }.Select(x => ZENTEZO.Editor.StructuralDesignJobs.AddCompositeFloor(Lines(Square(x, 0)), database)).ToArray();

            floors[0].Section.TConcrete = 150;

            Assert.Equal((150f, thickness, thickness), (floors[0].Section.TConcrete, floors[1].Section.TConcrete, database.TConcrete));
        }

        // Edit > Copy 5000 along Y (the window's Copyer, AddStructuralObjects and
        // UpdateStructuralObjects) of a beam on the columns' heads under 5 kN/m and, from the
        // Create menu, a 200 thick concrete floor under 2 kN/m², a 2000 x 1500 footing under the
        // first column and a 1000 x 500 strip: the floor's copy stands on the corners moved, 200
        // thick, under 2 kN/m² of its own, the footing's at (0, 5000), the strip's from (0, 5000)
        // 1000 x 500; 2 kN/m typed in the copy's load panel (P1 and P2) leaves the beam's 5 kN/m.
        [Fact]
        public void CopyStandsMovedWithLoadsOfItsOwn()
        {
            var live = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("L") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Live };
            var beam = new SteelBeam(c1.End, c2.End, new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235"));
            structure.AddElements(beam);
            var floor = ZENTEZO.Editor.StructuralDesignJobs.AddFloor(Lines(Square(0, 0)), 200);
            var footing = ZENTEZO.Editor.StructuralDesignJobs.AddFootings(new object[] { c1 }, 2000, 1500, 600)[0];
            var strip = ZENTEZO.Editor.StructuralDesignJobs.AddStripFootings(new object[] { new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(6000, 0, 0)) }, 1000, 500)[0];
            ZENTEZO.Editor.StructuralDesignJobs.AddDistributedLoad(structure, new object[] { live, beam }, 5);
            ZENTEZO.Editor.StructuralDesignJobs.AddSurfaceLoad(structure, new object[] { live, floor }, 2);

            var copies = new ZENTEZO.Structures.CopyOperations.Copyer(structure, new StructureElement[] { beam, floor, footing, strip }, new StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[0],
                new Grid[0], new Story[0], new ZENTEZO.Structures.Shapes.ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 5000, 0))).CreateCopy();
            ZENTEZO.Editor.StructuralDesignJobs.AddStructuralObjects(copies.CopyiedElements.Concat<StructureBaseElement>(copies.CopyiedGroups).ToArray());
            ZENTEZO.Editor.StructuralDesignJobs.UpdateStructuralObjects();
            var loads = copies.CopyiedElements.OfType<SteelBeam>().Single().AppliedLoads.OfType<ZENTEZO.FiniteElements.Loads.FrameLoads.YayılıLoadsFrame>().ToArray();
            MultiValueProperty.setasync = false;
            new MultiValueProperty("LoadValue1", loads).Value = "2";
            new MultiValueProperty("LoadValue2", loads).Value = "2";

            var copy = copies.CopyiedElements.OfType<ZENTEZO.Structures.StructureElements.Floors.FloorConcrete>().Single();
            Assert.Equal(Square(0, 5000), copy.Bound.GetPoints());
            Assert.Equal(200f, copy.GetFloorConcreteHeight());
            Assert.Equal((0.0, 5000.0, 2000f), copies.CopyiedElements.OfType<ZENTEZO.Structures.StructureElements.Foundation.FoundationSingle>().Select(f => (f.X, f.Y, f.Bx)).Single());
            Assert.Equal((new Vector3d(0, 5000, 0), 1000f, 500f), copies.CopyiedElements.OfType<ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous>().Select(f => (f.Start, f.B, f.D2)).Single());
            var surface = Assert.IsType<ZENTEZO.FiniteElements.Loads.ShellLoads.SurfaceLoad>(Assert.Single(copy.AppliedLoads));
            Assert.Equal((2f, live), (surface.Load, surface.LoadPattern));
            Assert.NotSame(Assert.Single(floor.AppliedLoads), surface);
            Assert.Equal((2.0, 2.0, 5.0), (loads[0].LoadValue1, loads[0].LoadValue2, ((ZENTEZO.FiniteElements.Loads.FrameLoads.YayılıLoadsFrame)Assert.Single(beam.AppliedLoads)).LoadValue1));
        }
    }
}
