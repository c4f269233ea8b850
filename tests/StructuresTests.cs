using System.Linq;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Metraj;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class StructureWeightTests
    {
        // Steel weight take-off: sum of section area x member length over the steel members,
        // times the structure's steel density; concrete members are not counted.
        [Fact]
        public void SteelFrameWeightIsAreaTimesLengthTimesDensity()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f) { Area = 0.00285f };
            var hea = new WideFlangeSection(0.19f, 0.0065f, 0.01f, 0.2f) { Area = 0.00538f };
            structure.Frames.Add(new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, steel));
            structure.Frames.Add(new SteelBeam(new Vector3d(0, 5, 3), new Vector3d(3, 9, 3), ipe, steel)); // 5 long
            structure.Frames.Add(new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3), hea, steel));
            structure.Frames.Add(new ConcreteBeam(new Vector3d(0, 0, 0), new Vector3d(4, 0, 0), ipe, new FrameConcreteMaterial()));

            var weight = new StructureWeightCalculater(structure).CalculateSteelFrameWeight();

            double expected = (0.00285 * 6 + 0.00285 * 5 + 0.00538 * 3) * 7850;
            // The section areas are single precision, so the weight is compared to the gram.
            Assert.Equal(expected, weight, 3);

        }
    }

    public class IdenticalPartsTests
    {
        // Identical parts: two 6 m IPE 200 beams are one part and take one mark (PA1, the prefix
        // and first number); an 8 m beam of the same section is another part (PA2).
        [Fact]
        public void SameBeamsShareAMarkALongerBeamTakesTheNext()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var ipe = new WideFlangeSection(0.2f, 0.0056f, 0.0085f, 0.1f);
            var a = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), ipe, steel);
            var b = new SteelBeam(new Vector3d(0, 2, 3), new Vector3d(6, 2, 3), ipe, steel);
            var c = new SteelBeam(new Vector3d(0, 4, 3), new Vector3d(8, 4, 3), ipe, steel);
            structure.AddElements(new StructureBaseElement[] { a, b, c });

            new CongruentManager(structure).CalculateAll(0, 100);

            Assert.Equal(new[] { "PA1", "PA1", "PA2" }, new[] { a, b, c }.Select(f => f.Naming.GetName()));
        }
    }
}
