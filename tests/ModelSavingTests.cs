using System.IO;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using Xunit;

namespace Tests
{
    public class ModelSavingTests
    {
        // A column and a beam on one HEA200 section and one S235 material, joined by an end plate
        // (as in ConnectionsTests: 20 thick, the beam's width 200 wide, its height 190 plus 2 x 20
        // long, so PL20x200x230; four bolts 2 x 10 + 25 = 45 long) and one load case, saved
        // to a file and opened again: the ends, the section's name and area, the material's name,
        // the plate, bolts and load case come back, and both members still share the one section
        // and the one material.
        [Fact]
        public void StructureSavedToFileOpensWithItsValuesAndSharedSectionAndMaterial()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), hea, steel);
            structure.AddElements(new StructureBaseElement[] { column, beam });
            var endplate = new ConnectionColumnToBeam1 { Structure = structure };
            endplate.CreateConnection(column, beam);
            structure.Connections.Add(endplate);
            structure.LoadManager.Add(new LoadCaseStatic("G"));

            var path = Path.GetTempFileName();
            using (var file = File.Create(path))
                new Serializer().Save(file, structure);
            Structure opened;
            using (var file = File.OpenRead(path))
                opened = new Serializer().Open<Structure>(file);
            File.Delete(path);

            var column2 = opened.Frames.OfType<SteelColumn>().Single();
            var beam2 = opened.Frames.OfType<SteelBeam>().Single();
            Assert.Equal(new Vector3d(6000, 0, 3000), beam2.DrawEnd);
            Assert.Equal("HEA200", beam2.Section.SectionName);
            Assert.Equal(5380, beam2.Section.Area);
            Assert.Equal("S235", beam2.FrameMaterial.Name);
            Assert.Same(column2.Section, beam2.Section);
            Assert.Same(column2.FrameMaterial, beam2.FrameMaterial);
            var endplate2 = Assert.IsType<ConnectionColumnToBeam1>(Assert.Single(opened.Connections));
            Assert.Equal("PL20x200x230", endplate2.EndPlate.GetSectionString());
            var bolts = ((BoltFrameEndPlate)Assert.Single(endplate2.Bolts)).AllBolts;
            Assert.Equal(4, bolts.Count);
            Assert.All(bolts, b => Assert.Equal(45, b.Length));
            Assert.Equal("G", Assert.Single(opened.LoadManager.LoadCases).Name);
        }

        // A cut element saved and opened: its values come back (bound offset 10, angle 30, the
        // cut option), while the main elements, which CutMain marks ExcludeFromAutoSaveV, are
        // not written and open empty.
        [Fact]
        public void CutElementOpensWithoutTheMembersExcludedFromSaving()
        {
            var hea = new WideFlangeSection(190, 6.5f, 10, 200) { Area = 5380, SectionName = "HEA200" };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), hea, new FrameSteelMaterial("S235"));
            var cut = new CutMain(beam, 10, PlaneCutOptionMulti.partialrayparallel) { IntersectAngle = 30 };

            var stream = new MemoryStream();
            new Serializer().Save(stream, cut);
            stream.Position = 0;
            var opened = new Serializer().Open<CutMain>(stream);

            Assert.Equal(10, opened.BoundOfset);
            Assert.Equal(30, opened.IntersectAngle);
            Assert.Equal(PlaneCutOptionMulti.partialrayparallel, opened.ElementPlaneCutOption);
            Assert.Null(opened.MainElement);
        }

        // The part savers write materials and blocks as text and read them back: two steels and a
        // concrete with their names and strengths (each reader takes its own type's records), and
        // the blocks with their ids.
        [Fact]
        public void PartSaversReadBackTheMaterialsAndBlocksTheyWrote()
        {
            var stream = new MemoryStream();
            FrameMaterialSaving.SaveMaterials(new FrameMaterial[] { new FrameSteelMaterial("S235") { fy = 235 }, new FrameConcreteMaterial { Name = "C30" }, new FrameSteelMaterial("S355") { fy = 355, fu = 470 } }, stream);
            var text = System.Text.Encoding.UTF8.GetString(stream.ToArray());

            var materials = FrameMaterialSaving.ReadMaterials(new[] { text, text, text });

            Assert.Equal(new[] { "S235", "S355", "C30" }, materials.Select(m => m.Name));
            Assert.Equal(new[] { 235f, 355f }, materials.OfType<FrameSteelMaterial>().Select(m => m.fy));
            Assert.Equal(470f, materials.OfType<FrameSteelMaterial>().Last().fu);

            stream = new MemoryStream();
            BlockSaver.SaveBlocks(null, null, new[] { new BuildingBlock { Id = 1 }, new BuildingBlock { Id = 2 } }, stream);
            var blocks = BlockSaver.ReadBlocks(null, new[] { System.Text.Encoding.UTF8.GetString(stream.ToArray()) }, out _);
            Assert.Equal(new[] { 1, 2 }, blocks.Select(b => b.Id));
        }
    }
}
