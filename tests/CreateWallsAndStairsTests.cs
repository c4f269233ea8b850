using System.Linq;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.Tools.CadConverters;

namespace Tests
{
    /// <summary>
    /// The Create menu's walls, doors, stairs, handrails and storeys, each through the calls its
    /// menu item makes (StructuralDesignMainWindow.Jobs.cs) on a File > New model (mm) the window
    /// holds, on CAD lines as "DXF open..." lists them; each object is listed for the window to
    /// select (and open its editor) and comes back from File > Save and Open.
    /// </summary>
    public class CreateWallsAndStairsTests : WindowModelTests
    {


        /// <summary>
        /// The objects of the type the window lists to be selected.
        /// </summary>
        T[] Listed<T>() => StructuralDesignJobs.ModelObjects(structure, new LinedEntityCad[0]).OfType<T>().ToArray();

        // Walls on the CAD lines (0,0)-(4000,0) and (4000,0)-(4000,3000), 3000 high at their
        // start and 2500 at their end, 200 thick: the first's outline runs 100 past its ends,
        // (-100,0,0), (4100,0,0), (4100,0,2500), (-100,0,3000); a door 2100 high on the CAD line
        // (1000,0)-(2000,0) is its opening: 4200 x (3000 + 2500) / 2 x 200 - 1000 x 2100 x 200 =
        // 2.31e9 - 4.2e8 = 1.89e9 mm³.
        [Fact]
        public void WallsAndDoorStandOnTheirCadLines()
        {
            var walls = StructuralDesignJobs.AddWalls(new[] { Cad(0, 0, 0, 4000, 0, 0), Cad(4000, 0, 0, 4000, 3000, 0) }, 3000, 2500, 200);
            var door = StructuralDesignJobs.AddDoor(new[] { Cad(1000, 0, 0, 2000, 0, 0) }, 2100);

            Assert.Equal(new[] { (-100.0, 0.0, 0.0), (4100.0, 0.0, 0.0), (4100.0, 0.0, 2500.0), (-100.0, 0.0, 3000.0) }, walls[0].Wires[0].GetPoints().Select(P));
            Assert.Equal(new[] { (1000.0, 0.0, 0.0), (2000.0, 0.0, 0.0), (2000.0, 0.0, 2100.0), (1000.0, 0.0, 2100.0) }, door.Wires[0].GetPoints().Select(P));
            Assert.Equal(1.89e9, FrameModelTests.Volume(Assert.Single(walls[0].GetTechDrawingSolid(new DrawingSolidOption()))), 0);
            Assert.Equal(walls, Listed<Wall2PH>());
            Assert.Equal(new[] { door }, Listed<Door>());

            var opened = ModelSavingTests.SavedAndOpened(structure);
            Assert.Equal(new[] { ((0.0, 0.0, 0.0), (4000.0, 0.0, 0.0), 3000f, 2500f, 200f), ((4000.0, 0.0, 0.0), (4000.0, 3000.0, 0.0), 3000f, 2500f, 200f) }, opened.Elements.OfType<Wall2PH>().Select(w => (P(w.P1), P(w.P2), w.H1, w.H2, w.Thickness)));
            var door2 = Assert.Single(opened.Elements.OfType<Door>());
            Assert.Equal(((1000.0, 0.0, 0.0), (2000.0, 0.0, 0.0), 2100f), (P(door2.P1), P(door2.P2), door2.H));
        }

        // A handrail along two beams made by "CAD lines to beams", (0,5000)-(3000,5000) and
        // (3000,5000)-(3000,7000) at z 3000 (the catalogue's first I, IPE 80, A = 764.5 mm², of
        // the default S235, 78.5 kN/m³), held at their three ends: posts 1100 high (its 1.1 m in
        // mm) at the frames' ends from the first one's start and rails between their heads, of
        // the 100 x 100 x 4 tube, A = 100² - 92² - 4 (1 - π/4) (8² - 4²) = 1494.8 mm². Linear
        // static: the supports carry DEAD = (764.5 x 5 + 1494.8 x (3 x 1.1 + 3 + 2)) 1e-6 x 78500
        // = 300.1 + 973.9 = 1274 N. A stair along the CAD line (0,0)-(3000,0) rising 2400, its
        // sizes in mm: main profiles at y ±650 (1.3 m wide) from (0,y,0) to (3000,y,2400),
        // √(3000² + 2400²) = 3841.87 long, 2400 / 160 = 15 rises so 14 steps 1300 long on them,
        // (3000 - 200 - 200) / 15 = 173.333 apart from 200 after the foot to 200 before the head,
        // on the profiles' slope 2400 / 3000: step 1 at x 373.333, z 298.667, step 14 at x
        // 2626.667, z 2101.333; landings 3000 long before its foot and 4000 after its head: 20
        // members. Held at the landings' outer ends, its steps on its profiles, its DEAD adds
        // (21683.75 x 3218.697 + 14 x 1300 x 480.381) x 1e-9 x 78500 = 6165.1 N (UPN200, L50X5).
        [Fact]
        public void StairAndHandrailTakeTheModelsUnits()
        {
            new ConverterManager(structure).ConvertBeams(new object[] { Cad(0, 5000, 3000, 3000, 5000, 3000), Cad(3000, 5000, 3000, 3000, 7000, 3000) }, true, default);
            var beams = structure.Elements.OfType<SteelBeam>().ToArray();
            var held = new NodeRestraint(true, true, true, true, true, true);
            (beams[0].Start_Restrain, beams[0].End_Restrain, beams[1].End_Restrain) = (held, held, held);
            var railing = StructuralDesignJobs.AddHandRailling(beams);

            Assert.Equal(new[] { (0.0, 5000.0, 3000.0), (3000.0, 5000.0, 3000.0), (3000.0, 7000.0, 3000.0) }, railing.GetVerticals().Select(f => P(f.StartPoint)));
            Assert.All(railing.GetVerticals(), f => Assert.Equal(1100, f.Length, 6));
            Assert.Equal(new[] { 3000.0, 2000.0 }, railing.ElementList.GetAll<Frame>().Except(railing.GetVerticals()).Select(f => System.Math.Round(f.Length, 6)));
            var cases = StructuralDesignJobs.Cases<LoadCaseStatic>(structure);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);
            var dead = cases.Single(c => c.Name == "DEAD");
            Assert.Equal(1274, new[] { beams[0].Start, beams[0].End, beams[1].End }.Sum(p => structure.LastFEyapı.FindNode(p * 0.001).GetReactionForces(dead)[2]), 0);

            var stair = StructuralDesignJobs.AddStair(new[] { Cad(0, 0, 0, 3000, 0, 0) }, 2400);

            Assert.Equal(new[] { ((0.0, 650.0, 0.0), (3000.0, 650.0, 2400.0)), ((0.0, -650.0, 0.0), (3000.0, -650.0, 2400.0)) }, stair.Beams.Select(f => (P(f.StartPoint), P(f.EndPoint))));
            var steps = stair.ElementList.GetAll<Frame>().Where(f => f.StartPoint.Z == f.EndPoint.Z && f.StartPoint.X == f.EndPoint.X).ToArray();
            Assert.Equal(Enumerable.Repeat(1300.0, 14), steps.Select(f => System.Math.Round(f.Length, 6)));
            Assert.Equal(new[] { (373.333, 298.667), (2626.667, 2101.333) }, new[] { steps[0], steps[13] }.Select(f => (P(f.StartPoint).Item1, P(f.StartPoint).Item3)));
            Assert.Equal(new[] { (-3000.0, 0.0, 0.0), (-3000.0, 0.0, 0.0), (3000.0, 7000.0, 2400.0), (3000.0, 7000.0, 2400.0) }, stair.Sahanlık1.Concat(stair.Sahanlık2).Select(f => (P(f.StartPoint).Item1, P(f.EndPoint).Item1, P(f.StartPoint).Item3)));
            Assert.Equal(new object[] { railing, stair }, Listed<ZENTEZO.Structures.StructureGroups.StructureGroup>());
            foreach (var landing in stair.Sahanlık1)
                landing.Start_Restrain = held;
            foreach (var landing in stair.Sahanlık2)
                landing.End_Restrain = held;
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);
            Assert.Equal(1274 + 6165.1, structure.LastFEyapı.Nodes.Sum(n => n.GetReactionForces(dead)[2]), 0);

            var opened = ModelSavingTests.SavedAndOpened(structure);
            Assert.Equal(stair.ElementList.GetAll<Frame>().Select(f => (P(f.StartPoint), P(f.EndPoint))), Assert.Single(opened.StructureGroups.OfType<Stair>()).ElementList.GetAll<Frame>().Select(f => (P(f.StartPoint), P(f.EndPoint))));
            Assert.Equal(railing.ElementList.GetAll<Frame>().Select(f => (P(f.StartPoint), P(f.EndPoint))), Assert.Single(opened.StructureGroups.OfType<HandRailling>()).ElementList.GetAll<Frame>().Select(f => (P(f.StartPoint), P(f.EndPoint))));
        }

        // File > New has the grids 1 and A and the base storey at 0; Create > Storey at a level
        // typed 3000 adds a storey there. The window lists both grids and both storeys (so
        // that selecting one opens its LineGridEditor or StoryEditor), and they come back from
        // File > Save and Open.
        [Fact]
        public void StoreysAndGridsAreListed()
        {
            structure.AksSystem.AddStories(new Story(3000));

            Assert.Equal(new[] { "1", "A" }, Listed<GridLine>().Select(g => g.Label));
            Assert.Equal(new[] { 0f, 3000f }, Listed<Story>().Select(s => s.StoryHeight));

            var opened = ModelSavingTests.SavedAndOpened(structure);
            Assert.Equal(new[] { "1", "A" }, opened.AksSystem.Axes.Select(g => g.Label));
            Assert.Equal(new[] { 0f, 3000f }, opened.AksSystem.Stories.Select(s => s.StoryHeight));
        }
    }
}
