using System.Linq;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Loads.SnowLoads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.Tools.CadConverters;
using ZENTEZO.Structures.Usermakros;
using Wire = ZENTEZO.Structures.StructureElements.SurfaceElements.Wire;

namespace Tests
{
    /// <summary>
    /// Loads kept in the model for surfaces, groups and members reaching Analysis > Linear static
    /// as the window runs it (its StructuralDesignJobs.Cases, GetFiniteElementStructure and
    /// Solver.SolveLinearStatic), read as the sum of the vertical reactions of each case (N).
    /// </summary>
    public class LoadsToAnalysisTests : System.IDisposable
    {
        public void Dispose() => Global.DegiskenlikMerkezi.CurrentContainer.Structure = null;

        static NodeRestraint Fixed() => new NodeRestraint(true, true, true, true, true, true);

        // Analysis > Linear static: the vertical base reaction of each case named, as the report's
        // table sums it over the held nodes (N).
        internal static double[] Solve(Structure structure, params string[] names)
        {
            var cases = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseStatic>(structure);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);
            return names.Select(name => new Doc.Tables.LoadcaseReactions(structure.LastFEyapı, cases.Single(c => c.Name == name)).Fz).ToArray();
        }

        // The members' editor's automatic supports box ticked (FrameNodeRestarintEditor's, the
        // column restraint editor's): Linear static holds a column at its foot, a beam at an end
        // that stands on nothing.
        internal static Frame[] Held(Frame[] members)
        {
            MultiValueProperty.setasync = false;
            new MultiValueProperty(nameof(FrameRestraint_Automatic.Enabled), members.Select(m => m.Automatic_Restrain).ToArray()).Value = true;
            return members;
        }

        // The window's model (File > New) with the groups made from its menu added as it adds them.
        static Structure Window(Structure structure, params StructureBaseElement[] objects)
        {
            Global.DegiskenlikMerkezi.CurrentContainer.Structure = structure;
            ZENTEZO.Editor.StructuralDesignJobs.AddStructuralObjects(objects);
            ZENTEZO.Editor.StructuralDesignJobs.UpdateStructuralObjects();
            return structure;
        }

        // File > New with an EN snow case (sk 1.0 kN/m², the menu's AddAutomaticCase), four
        // weightless IPE 300 beams on the edges of a 4 x 4 m square at z 3000 that cross at its
        // corners and run 1 m past them to pinned ends, and on the square, each alone, a surface
        // given 5 kN/m² (its surface load entry, in LIVE, the first live case): LIVE 5 x 16 = 80
        // kN; snow, with its box ticked, μ1 Ce Ct sk = 0.8 kN/m² on the flat square, 12.8 kN; DEAD
        // its own weight: a composite floor on a deck of 0.1 m of concrete over 1 mm of the default
        // steel (78.5 kN/m³) (25 x 0.1 + 78.5 x 0.001) x 16 = 41.256 kN, a 10 mm steel plate of the
        // default steel 78.5 x 0.01 x 16 = 12.56 kN, a sheeting none. The scaffold made on a 6 m
        // line, in a model in metres (its sizes' unit): 2 m bays, 0.7 wide, two lifts, load class 4
        // (3 kN/m²), 0.75 kN/m² on the top deck, 0.2 kN/m² of deck weight, its members given a
        // weightless steel section in metres (as the members' editor gives one): its decks, 3 x 2 x
        // 0.7 = 4.2 m² a lift, as plates and as two steel planks a bay, carry LIVE 4.2 x 3 + 4.2 x
        // 0.75 = 15.75 kN and DEAD 8.4 x 0.2 = 1.68 kN.
        [Fact]
        public void SurfaceLoadsReachTheMembersUnderThem()
        {
            var c = new[] { new Vector3d(0, 0, 3000), new Vector3d(4000, 0, 3000), new Vector3d(4000, 4000, 3000), new Vector3d(0, 4000, 3000) };
            var surfaces = new (StructureElement, double)[]
            {
                (new FloorKompozit(new Wire(c), new DeckSectionTrapez { TConcrete = 0.1f }) { IsSnowLoad = true }, 41256),
                (new SteelPlate(c, new SteelPlateSection("PL10", 10)), 12560),
                (new Sheeting(c), 0),
            };
            foreach (var (surface, dead) in surfaces)
            {
                var structure = new Structure();
                ZENTEZO.Editor.StructuralDesignJobs.AddAutomaticCase(structure, "S", LoadCaseType.Snow, new AutomaticSnowLoadEN(1));
                var ipe = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE300");
                var weightless = new FrameSteelMaterial("S0") { E = 210000, PoissonRatio = 0.3f };
                var pinned = new NodeRestraint(true, true, true, false, false, false);
                structure.AddElements(new[] { 0, 4000 }.SelectMany(a => new StructureBaseElement[]
                {
                    new SteelBeam(new Vector3d(a, -1000, 3000), new Vector3d(a, 5000, 3000), ipe, weightless) { Start_Restrain = pinned, End_Restrain = pinned },
                    new SteelBeam(new Vector3d(-1000, a, 3000), new Vector3d(5000, a, 3000), ipe, weightless) { Start_Restrain = pinned, End_Restrain = pinned },
                }).Append(surface).ToArray());
                ZENTEZO.Editor.StructuralDesignJobs.AddSurfaceLoad(structure, new object[] { surface }, 5);

                var sums = Solve(structure, "DEAD", "LIVE", "S");

                Assert.Equal(new[] { dead, 80000, 12800 }, sums.Select(s => System.Math.Round(s, 1)));
            }
            foreach (int planks in new[] { 0, 2 })
            {
                var line = new EdgeLine(new ShapePoint(new Vector3d(0, 0, 0)), new ShapePoint(new Vector3d(6, 0, 0)));
                var scaffold = new ScaffoldH(new EdgeBase[] { line }) { StepLength = 2, B = 0.7f, WorkingStoryCount = 2, LoadType = ScaffoldLoadType.Load4, topliveload = 0.75, SteelPlateDeadLoad = 0.2f, SteelDeckVerticalCount = planks };
                var structure = Window(new Structure { LengthUnit = "M" }, scaffold);
                foreach (var member in scaffold.GetChildren().OfType<Frame>())
                {
                    member.Section = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f) { Area = 0.00285f, MomentOfInertiaY = 1.943e-5f, MomentOfInertiaZ = 1.42e-6f, TorsionConstant = 6.98e-8f };
                    member.Material = new FrameSteelMaterial("S0") { E = 210000, PoissonRatio = 0.3f };
                }

                var sums = Solve(structure, "DEAD", "LIVE");

                Assert.Equal(new[] { 1680, 15750.0 }, sums.Select(s => System.Math.Round(s, 1)));
            }
        }

        // File > New: a stair from (0,0,0) to (3000,0,0) rising 2000, its landings and steps
        // (its sizes in metres) left out, DeadLoad 2 and LiveLoad 3 kN/m, its two UPN 200 flights
        // (A 3218.697 mm²) of the default steel (78.5 kN/m³), each √(3² + 2²) = 3.605551 m long,
        // fixed at their ends: DEAD 2 x 3.605551 x (2 + 78.5 x 0.003218697) = 16.24422 kN, LIVE
        // 2 x 3.605551 x 3 = 21.6333 kN.
        [Fact]
        public void StairLoadsReachItsFlights()
        {
            var stair = new Stair(new Vector3d(0, 0, 0), new Vector3d(3000, 0, 0), 2000) { L1Visible = false, L2Visible = false, StepHeight = float.MaxValue, DeadLoad = 2, LiveLoad = 3 };
            var structure = Window(new Structure(), stair);
            foreach (var flight in stair.Beams)
            {
                flight.Start_Restrain = Fixed();
                flight.End_Restrain = Fixed();
            }

            Assert.Equal(new[] { 16244.2, 21633.3 }, Solve(structure, "DEAD", "LIVE").Select(s => System.Math.Round(s, 1)));
        }

        // File > New (mm): CAD lines to beams (IPE 80, 764.466 mm² of 78.5 kN/m³: 60.011 N/m) along
        // (0,0,0)-(4000,0,0) and round a 4 x 4 m square at z 3000, fixed at their ends; walls along
        // the first line, 3000 and 2500 high, 200 thick (laid 4200 long, to the far faces of the
        // walls it may meet), a 1000 x 2100 door in them, weigh (4.2 x 2.75 - 2.1) x 0.2 = 1.89 m³
        // x 25 kN/m³ = 47.25 kN on its beam; sheeting of 0.1 kN/m² on the square 1.6 kN on its
        // beams: DEAD 20 x 60.011 + 47250 + 1600 = 50050.2 N, a stair along (0,10000)-(3000,10000)
        // rising 2400, free as made, holding nothing. Its bottom and top panels ticked Dx, Dy, Dz
        // (pinned), the stair carries its 6165.1 N to its landings' outer ends (UPN 200 of 3218.697
        // mm², 2 x 3841.9 of flights and 2 x (3000 + 4000) of landings, 14 L50x5 steps of 480.381
        // mm² 1300 long, x 78.5e-6): DEAD 56215 N, the same when it is run again. Two IPE 300
        // columns 4 m high at x 0 and 6000 (CAD lines to columns), a beam at z 4000 and a tie at 0
        // between their faces, x 150 to 5850 (CAD lines to beams, IPE 300 given), 10 and 4 kN/m of
        // LIVE on them, every member's automatic supports box ticked: the beam and the tie stand on
        // the columns, each foot carrying (10 + 4) x 5.7 / 2 = 39.9 kN. The columns with a beam
        // seated on their tops (its axis at z 4150, x 0 to 6000, its bottom flange on them) and
        // 10 kN/m, the boxes ticked, Analysis > Supports: each foot 10 x 6 / 2 = 30 kN, and the same
        // with an IPE 330 seated at 4165, deeper than the columns are wide (the columns' tops within
        // its reach, its ends 165 above them beyond theirs), and that IPE 330 running 150 (the
        // columns' reach) past their tops, x -150 to 6150: each foot 10 x 6.3 / 2 = 31.5 kN; a beam at
        // 4000 from face to face drawn alone, its box ticked, Supports (its ends pinned), then the
        // columns drawn, their boxes ticked, Supports again: the beam gives up its pins and frames
        // into the columns, each foot 10 x 5.7 / 2 = 28.5 kN.
        [Fact]
        public void WallSheetingAndStairWeighOnWhatHoldsThem()
        {
            var structure = Window(new Structure());
            var c = new[] { new Vector3d(0, 0, 3000), new Vector3d(4000, 0, 3000), new Vector3d(4000, 4000, 3000), new Vector3d(0, 4000, 3000) };
            var lines = c.Select((p, i) => new LinedEntityCad(p, c[(i + 1) % 4])).Prepend(new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0))).ToArray();
            new ConverterManager(structure).ConvertBeams(lines, true, default);
            foreach (var beam in structure.Elements.OfType<Frame>())
                (beam.Start_Restrain, beam.End_Restrain) = (Fixed(), Fixed());
            ZENTEZO.Editor.StructuralDesignJobs.AddWalls(lines.Take(1).ToArray(), 3000, 2500, 200);
            ZENTEZO.Editor.StructuralDesignJobs.AddDoor(new[] { new LinedEntityCad(new Vector3d(1000, 0, 0), new Vector3d(2000, 0, 0)) }, 2100);
            ZENTEZO.Editor.StructuralDesignJobs.AddSheeting(lines.Skip(1).ToArray(), 0.1f);
            var stair = ZENTEZO.Editor.StructuralDesignJobs.AddStair(new[] { new LinedEntityCad(new Vector3d(0, 10000, 0), new Vector3d(3000, 10000, 0)) }, 2400);
            Assert.Equal(50050.2, Solve(structure, "DEAD")[0], 1);
            MultiValueProperty.setasync = false;
            foreach (var panel in new[] { stair.BottomRestraint, stair.TopRestraint })
                foreach (var direction in new[] { "Dx", "Dy", "Dz" })
                    new MultiValueProperty(direction, panel).Value = true;

            Assert.All(new[] { Solve(structure, "DEAD")[0], Solve(structure, "DEAD")[0] }, dead => Assert.Equal(56215, dead, 0));
            var portal = Window(new Structure());
            new ConverterManager(portal).ConvertColumn(new[] { 0, 6000 }.Select(x => new LinedEntityCad(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000))).ToArray(), true, default);
            new ConverterManager(portal).ConvertBeams(new[] { 4000, 0 }.Select(z => new LinedEntityCad(new Vector3d(150, 0, z), new Vector3d(5850, 0, z))).ToArray(), true, default);
            foreach (var member in Held(portal.Elements.OfType<Frame>().ToArray()))
                member.Section = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE300");
            foreach (var (z, load) in new[] { (4000, 10.0), (0, 4.0) })
                ZENTEZO.Editor.StructuralDesignJobs.AddDistributedLoad(portal, portal.Elements.OfType<Beam>().Where(b => b.Start.z == z).ToArray<object>(), load);
            Solve(portal, "LIVE");
            var live = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseStatic>(portal).Single(c => c.Name == "LIVE");
            Assert.Equal(new[] { 39900.0, 39900 }, new[] { 0, 6 }.Select(x => System.Math.Round(portal.LastFEyapı.FindNode(new Vector3d(x, 0, 0)).GetReactionForces(live)[2], 1)));
            var ipe300 = ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE300");
            void draw(Structure model, bool columns, double from, double z, ZENTEZO.Structures.DataBases.ArcelorSection section = null)
            {
                if (columns)
                    new ConverterManager(model).ConvertColumn(new[] { 0, 6000 }.Select(x => new LinedEntityCad(new Vector3d(x, 0, 0), new Vector3d(x, 0, 4000))).ToArray(), true, default);
                else
                    new ConverterManager(model).ConvertBeams(new[] { new LinedEntityCad(new Vector3d(from, 0, z), new Vector3d(6000 - from, 0, z)) }, true, default);
                foreach (var member in Held(model.Elements.OfType<Frame>().Where(f => f is Column == columns).ToArray()))
                    member.Section = section ?? ipe300;
                ZENTEZO.Structures.FeStructures.AutoRestraint.Calculate(model.Elements.ToArray(), model.Details);
            }
            double[] feet(Structure model)
            {
                ZENTEZO.Editor.StructuralDesignJobs.AddDistributedLoad(model, model.Elements.OfType<Beam>().ToArray<object>(), 10);
                Solve(model, "LIVE");
                var modellive = ZENTEZO.Editor.StructuralDesignJobs.Cases<LoadCaseStatic>(model).Single(c => c.Name == "LIVE");
                return new[] { 0, 6 }.Select(x => System.Math.Round(model.LastFEyapı.FindNode(new Vector3d(x, 0, 0)).GetReactionForces(modellive)[2], 1)).ToArray();
            }
            var seated = Window(new Structure());
            draw(seated, true, 0, 0);
            draw(seated, false, 0, 4150);
            Assert.Equal(new[] { 30000.0, 30000 }, feet(seated));
            var deeper = Window(new Structure());
            draw(deeper, true, 0, 0);
            draw(deeper, false, 0, 4165, ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE330"));
            Assert.Equal(new[] { 30000.0, 30000 }, feet(deeper));
            var overhanging = Window(new Structure());
            draw(overhanging, true, 0, 0);
            draw(overhanging, false, -150, 4165, ZENTEZO.Structures.DataBases.SectionDataBase.Getsection<ZENTEZO.Structures.DataBases.ArcelorSection>("Flange", "IPE330"));
            Assert.Equal(new[] { 31500.0, 31500 }, feet(overhanging));
            var later = Window(new Structure());
            draw(later, false, 150, 4000);
            draw(later, true, 0, 0);
            Assert.Equal(new[] { 28500.0, 28500 }, feet(later));
        }

        // The beam (240.04 N), wall and door of the test above selected and Edit > Copy 10000
        // along Y as the window runs it (the copier, AddStructuralObjects, UpdateStructuralObjects):
        // the copied beam is fixed as its source, the copied wall laid with the copied door 2100
        // high in it; after File > Save and Open DEAD is 2 x (240.04 + 47250) = 94980.1 N.
        [Fact]
        public void CopiedWallWeighsOnItsCopiedBeamAfterSaveAndOpen()
        {
            var structure = Window(new Structure());
            var line = new[] { new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(4000, 0, 0)) };
            new ConverterManager(structure).ConvertBeams(line, true, default);
            foreach (var beam in structure.Elements.OfType<Frame>())
                (beam.Start_Restrain, beam.End_Restrain) = (Fixed(), Fixed());
            ZENTEZO.Editor.StructuralDesignJobs.AddWalls(line, 3000, 2500, 200);
            ZENTEZO.Editor.StructuralDesignJobs.AddDoor(new[] { new LinedEntityCad(new Vector3d(1000, 0, 0), new Vector3d(2000, 0, 0)) }, 2100);

            var copies = new ZENTEZO.Structures.CopyOperations.Copyer(structure, structure.Elements.ToArray(), new ZENTEZO.Structures.StructureGroups.StructureGroup[0], new ZENTEZO.Structures.Connections.DetailBase[0],
                new ZENTEZO.Structures.Grids.Grid[0], new ZENTEZO.Structures.Grids.Story[0], new ShapeBase[0], MatrixDG.CreateTranslateMatrix(new Vector3d(0, 10000, 0))).CreateCopy();
            ZENTEZO.Editor.StructuralDesignJobs.AddStructuralObjects(copies.CopyiedElements.Concat<StructureBaseElement>(copies.CopyiedGroups).ToArray());
            ZENTEZO.Editor.StructuralDesignJobs.UpdateStructuralObjects();

            Assert.Equal(94980.1, Solve(Window(ModelSavingTests.SavedAndOpened(structure)), "DEAD")[0], 1);
        }
    }
}
