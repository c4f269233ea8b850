using System.IO;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using Xunit;

namespace Tests
{
    public class ModelSavingTests
    {
        // A column and a beam on one HEA200 section and one S235 material, saved to a file and
        // opened again: the ends, the section's name and area and the material's name come back,
        // and both members still share the one section and the one material.
        [Fact]
        public void StructureSavedToFileOpensWithItsValuesAndSharedSectionAndMaterial()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea = new WideFlangeSection(0.19f, 0.0065f, 0.01f, 0.2f) { Area = 0.00538f, SectionName = "HEA200" };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3), hea, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3), new Vector3d(6, 0, 3), hea, steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });

            var path = Path.GetTempFileName();
            using (var file = File.Create(path))
                new Serializer().Save(file, structure);
            Structure opened;
            using (var file = File.OpenRead(path))
                opened = new Serializer().Open<Structure>(file);
            File.Delete(path);

            Assert.Equal(2, opened.Frames.Count);
            var column2 = opened.Frames.OfType<SteelColumn>().Single();
            var beam2 = opened.Frames.OfType<SteelBeam>().Single();
            Assert.Equal(new Vector3d(6, 0, 3), beam2.DrawEnd);
            Assert.Equal("HEA200", beam2.Section.SectionName);
            Assert.Equal(0.00538f, beam2.Section.Area);
            Assert.Equal("S235", beam2.FrameMaterial.Name);
            Assert.Same(column2.Section, beam2.Section);
            Assert.Same(column2.FrameMaterial, beam2.FrameMaterial);
        }
    }
}
