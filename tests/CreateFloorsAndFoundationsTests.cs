using System.Linq;
using Xunit;
using ZENTEZO.Editor;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.Tools.CadConverters;
using ZENTEZO.Structures.Usermakros;

namespace Tests
{
    /// <summary>
    /// The Create menu's floors, plates and sheeting, and foundations, each through the calls its
    /// item makes (StructuralDesignJobs) on the selection, in a model of File > New (the window's
    /// current one) whose members come from CAD lines.
    /// </summary>
    public class CreateFloorsAndFoundationsTests : WindowModelTests
    {
        static Vector3d M(Vector3d mm) => mm * 0.001;

        /// <summary>
        /// The CAD lines round the corners, the second and third drawn the other way.
        /// </summary>
        static object[] Lines(params Vector3d[] c) => new object[] { new LinedEntityCad(c[0], c[1]), new LinedEntityCad(c[2], c[1]), new LinedEntityCad(c[3], c[2]), new LinedEntityCad(c[3], c[0]) };

        static Vector3d[] Square(double x, double z, double size) => new[] { new Vector3d(x, 0, z), new Vector3d(x + size, 0, z), new Vector3d(x + size, size, z), new Vector3d(x, size, z) };


        // Inside 4 x 4 m of CAD lines at 3 m on four columns from CAD lines (fixed at their feet):
        // a concrete floor 200 thick of the default C concrete (25 kN/m³) weighs 0.2 × 16 × 25 =
        // 80 kN, 20 kN on each column's head by symmetry; a mat slab 500 thick inside 4 x 4 m of
        // lines on the ground at x 10 m sinks evenly on the soil (k 7500 kN/m³ by default) by
        // γ t / k = 25 × 0.5 / 7500 = 1.6667 mm; a composite floor on the deck database's first
        // section (Trapez, typed 0) keeps its outline and a copy of its deck.
        [Fact]
        public void FloorsAreLaidInsideTheSelectedCadLines()
        {
            var floorlines = Lines(Square(0, 3000, 4000));
            new ConverterManager(structure).ConvertColumn(Square(0, 0, 4000).Select(p => (object)new LinedEntityCad(p, p + new Vector3d(0, 0, 3000))).ToArray(), true, default);
            var columns = structure.Elements.OfType<Column>().ToArray();
            foreach (var column in columns)
                column.Start_Restrain = new NodeRestraint(true, true, true, true, true, true);

            var floor = StructuralDesignJobs.AddFloor(floorlines, 200);
            var slab = StructuralDesignJobs.AddMatSlab(Lines(Square(10000, 0, 4000)), 500);
            var composite = StructuralDesignJobs.AddCompositeFloor(Lines(Square(0, 6000, 4000)), DeckSection.DatabaseSections[0]);
            StructuralDesignJobs.UpdateStructuralObjects();

            Assert.Equal(Square(0, 3000, 4000), floor.Bound.GetPoints());
            Assert.Equal(200f, floor.GetFloorConcreteHeight());
            Assert.Equal(Square(10000, 0, 4000), slab.Bound.GetPoints());
            Assert.Equal(500f, slab.Thickness);
            Assert.Equal(Square(0, 6000, 4000), composite.Bound.GetPoints());
            Assert.Equal("Trapez", composite.Section.SectionName);

            var cases = StructuralDesignJobs.Cases<LoadCaseStatic>(structure);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);
            var fe = structure.LastFEyapı;
            var dead = cases.Single(c => c.Name == "DEAD");
            Assert.All(columns, c => Assert.Equal(-20000, fe.FindFrame(M(c.Start), M(c.End)).GetResult(dead).CalculateForceAtRelativeDistance(1)[0], 0));
            Assert.All(fe.Nodes.Where(n => n.Position.x > 9.999), n => Assert.Equal(-25000 * 0.5 / 7.5e6, n.GetDisplacement(dead)[2], 9));

            var opened = ModelSavingTests.SavedAndOpened(structure);
            var (floor2, slab2, composite2) = (opened.Elements.OfType<FloorConcrete>().Single(), opened.Elements.OfType<MatSlab>().Single(), opened.Elements.OfType<FloorKompozit>().Single());
            Assert.Equal(Square(0, 3000, 4000), floor2.Bound.GetPoints());
            Assert.Equal(200f, floor2.GetFloorConcreteHeight());
            Assert.Equal(Square(10000, 0, 4000), slab2.Bound.GetPoints());
            Assert.Equal(500f, slab2.Thickness);
            Assert.Equal(Square(0, 6000, 4000), composite2.Bound.GetPoints());
            Assert.Equal("Trapez", composite2.Section.SectionName);
        }

        // On the corners of 1000 x 1000 of CAD lines a steel plate 20 thick (section PL20) and at
        // 4 m a sheeting of 0.1 kN/m² keep their corners and section; a girt on two 4 m columns
        // 6 m apart, its Create Sheeting box ticked as made, lays its sheeting from column to
        // column, (0, 0, 0) up to (0, 0, 4000), across to (6000, 0, 4000) and down, switched off
        // takes it away, and ticked again in its editor, as the window hands the change on to
        // StructuralDesignJobs.UpdateChangedObjects, lays it there again.
        [Fact]
        public void PlatesAndSheetingLieOnTheCornersOfTheSelection()
        {
            var plate = StructuralDesignJobs.AddSteelPlate(Lines(Square(0, 0, 1000)), 20);
            var sheeting = StructuralDesignJobs.AddSheeting(Lines(Square(0, 4000, 1000)), 0.1f);
            new ConverterManager(structure).ConvertColumn(new object[] { new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000)), new LinedEntityCad(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 4000)) }, true, default);
            var girt = new Girt(structure.Elements.OfType<Frame>().ToArray());
            StructuralDesignJobs.AddStructuralObjects(girt);

            Assert.Equal(Square(0, 0, 1000), plate.SteelPlateWireBounds.Corners());
            Assert.Equal((20f, "PL20", (float?)20), (plate.Thickness, plate.Section.Name, plate.Section.Thickness));
            Assert.Equal(Square(0, 4000, 1000), sheeting.Vertices);
            Assert.Equal(0.1f, sheeting.Section.UnitAreaWeight);

            StructuralDesignJobs.UpdateStructuralObjects();
            var laid = structure.Elements.OfType<Sheeting>().Single(s => s.ParentGroup == girt);
            Assert.Equal(new[] { new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), new Vector3d(6000, 0, 4000), new Vector3d(6000, 0, 0) }, laid.Vertices);

            var opened = ModelSavingTests.SavedAndOpened(structure);
            var plate2 = opened.Elements.OfType<SteelPlate>().Single();
            Assert.Equal(Square(0, 0, 1000), plate2.SteelPlateWireBounds.Corners());
            Assert.Equal((20f, "PL20"), (plate2.Thickness, plate2.Section.Name));
            var sheeting2 = opened.Elements.OfType<Sheeting>().Single(s => s.Section != null);
            Assert.Equal(Square(0, 4000, 1000), sheeting2.Vertices);
            Assert.Equal(0.1f, sheeting2.Section.UnitAreaWeight);

            // The girt's editor: its Create Sheeting box switched off, then its button.
            girt.IsCreateSheeting = false;
            StructuralDesignJobs.UpdateStructuralObjects();
            Assert.Empty(structure.Elements.OfType<Sheeting>().Where(s => s.ParentGroup == girt));
            MultiValueProperty.setasync = false;
            MultiValueProperty.PropertyChangedFinish += StructuralDesignJobs.UpdateChangedObjects;
            try
            {
                new MultiValueProperty(nameof(Girt.IsCreateSheeting), new object[] { girt }).Value = true; // the editor's box
            }
            finally
            {
                MultiValueProperty.PropertyChangedFinish -= StructuralDesignJobs.UpdateChangedObjects;
            }
            Assert.Equal(laid.Vertices, structure.Elements.OfType<Sheeting>().Single(s => s.ParentGroup == girt).Vertices);
        }

        // Two 3 m columns from CAD lines at x 0 and 5000: a 2000 x 1500 footing 600 high under
        // each foot, a 300 x 500 tie beam from the first footing (0, 0, 0) to the second
        // (5000, 0, 0), and along a CAD line (0, 6000)-(8000, 6000) a strip footing 1000 wide
        // and 500 deep of C25/30 (24.525 kN/m³), which on the default soil (k 7500 kN/m³) sinks
        // evenly under its weight by γ D / k = 24.525 × 0.5 / 7500 = 1.635 mm. The footings carry
        // DEAD the columns (IPE 80, A 764.4662 mm², 78.5 kN/m³) and the tie beam (C25/30):
        // 2 × 3 × 764.4662e-6 × 78500 + 0.3 × 0.5 × 5 × 24525 = 360.06 + 18393.75 = 18753.8 N.
        [Fact]
        public void FootingsStandUnderTheColumnsAndAlongTheLines()
        {
            new ConverterManager(structure).ConvertColumn(new object[] { new LinedEntityCad(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000)), new LinedEntityCad(new Vector3d(5000, 0, 0), new Vector3d(5000, 0, 3000)) }, true, default);

            var footings = StructuralDesignJobs.AddFootings(structure.Elements.ToArray(), 2000, 1500, 600);
            var tiebeam = StructuralDesignJobs.AddTieBeam(footings, 300, 500);
            var strip = Assert.Single(StructuralDesignJobs.AddStripFootings(new object[] { new LinedEntityCad(new Vector3d(0, 6000, 0), new Vector3d(8000, 6000, 0)) }, 1000, 500));
            StructuralDesignJobs.UpdateStructuralObjects();

            Assert.Equal(new[] { (0.0, 0.0, 0.0, 2000f, 1500f, 600f), (5000, 0, 0, 2000, 1500, 600) }, footings.Select(f => (f.X, f.Y, f.Z, f.Bx, f.By, f.H)));
            Assert.Equal((new Vector3d(0, 0, 0), new Vector3d(5000, 0, 0), 300f, 500f), (tiebeam.Start, tiebeam.End, tiebeam.B, tiebeam.H));
            Assert.Equal((new Vector3d(0, 6000, 0), new Vector3d(8000, 6000, 0), 1000f, 500f), (strip.Start, strip.End, strip.B, strip.D));

            var cases = StructuralDesignJobs.Cases<LoadCaseStatic>(structure);
            new Solver(structure.GetFiniteElementStructure()).SolveLinearStatic(cases, out _);
            var dead = cases.Single(c => c.Name == "DEAD");
            Assert.All(structure.LastFEyapı.Nodes.Where(n => n.Position.y > 5.999), n => Assert.Equal(-24.525e3 * 0.5 / 7.5e6, n.GetDisplacement(dead)[2], 9));
            Assert.Equal(18753.8, footings.Sum(f => structure.LastFEyapı.FindNode(M(f.Node.NodeLocation)).GetReactionForces(dead)[2]), 1);

            var opened = ModelSavingTests.SavedAndOpened(structure);
            Assert.Equal(new[] { (0.0, 2000f, 600f), (5000, 2000, 600) }, opened.Elements.OfType<FoundationSingle>().Select(f => (f.X, f.Bx, f.H)).OrderBy(f => f.Item1));
            var tiebeam2 = opened.Elements.OfType<TieBeam>().Single();
            Assert.Equal((new Vector3d(0, 0, 0), new Vector3d(5000, 0, 0), 300f, 500f), (tiebeam2.Start, tiebeam2.End, tiebeam2.B, tiebeam2.H));
            var strip2 = opened.Elements.OfType<FoundationContinuous>().Single();
            Assert.Equal((new Vector3d(0, 6000, 0), new Vector3d(8000, 6000, 0), 1000f, 500f), (strip2.Start, strip2.End, strip2.B, strip2.D));
        }
    }
}
