using System.IO;
using System.Linq;
using TalmeBex;
using Tekla.Structures.Model;
using Beam = Tekla.Structures.Model.Beam;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Tests
{
    public class TeklaExportTests
    {
        // A portal frame (HEA200 columns 3 m, IPE240 beam 6 m, in mm) with an end plate at each
        // end of the beam: made into the exchange model, written to the exchange file and read
        // back the same, then put into the (stand-in) Tekla model through ITeklaExport's switches.
        [Fact]
        public void PortalFrameGoesThroughTheExchangeFileIntoTheModel()
        {
            var structure = new Structure(false, true);
            var steel = new FrameSteelMaterial("S235");
            var hea200 = new WideFlangeSection(190, 6.5f, 10, 200) { SectionName = "HEA200" };
            var ipe240 = new WideFlangeSection(240, 6.2f, 9.8f, 120) { SectionName = "IPE240" };
            var left = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), hea200, steel);
            var right = new SteelColumn(new Vector3d(6000, 0, 0), new Vector3d(6000, 0, 3000), hea200, steel);
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe240, steel);
            structure.Frames.Add(left);
            structure.Frames.Add(right);
            structure.Frames.Add(beam);
            foreach (var column in new[] { left, right })
            {
                var endplate = new ConnectionColumnToBeam1 { Structure = structure };
                endplate.CreateConnection(column, beam);
                structure.Connections.Add(endplate);
            }

            var yapi = new ZENTEZO.Structures.Export.TeklaExport(structure).CreateData();
            Assert.Equal(new[] { "C1", "C2", "B3" }, yapi.elemanlar.OfType<BeamData>().Select(b => b.Name));
            var b3 = yapi.elemanlar.OfType<BeamData>().Last();
            Assert.Equal((BeamType.Beam, "IPE240", "S235", 6000.0, 3000.0), (b3.BeamType, b3.Profile, b3.Material, b3.End.X, b3.End.Z));
            // Each end plate: 20 thick, 120 wide, 240 + 2 x 20 = 280 long, on the column's face
            // (190 / 2 = 95, its mid plane at 105); welded to the beam, which is cut at its outer face
            // (115, and 6000 - 115 at the right column).
            var plates = yapi.elemanlar.OfType<PlateData>().ToList();
            Assert.Equal(2, plates.Count);
            Assert.Equal("PL20", plates[0].Profile);
            Assert.Equal(new[] { 105.0 }, plates[0].PlatePoints.Select(p => p.X).Distinct());
            Assert.Equal(280, plates[0].PlatePoints.Max(p => p.Z) - plates[0].PlatePoints.Min(p => p.Z), 6);
            Assert.Equal(120, plates[0].PlatePoints.Max(p => p.Y) - plates[0].PlatePoints.Min(p => p.Y), 6);
            Assert.All(yapi.welds, w => Assert.Same(b3, w.Main[0]));
            Assert.Equal(new[] { 115.0, 5885.0 }, yapi.planecuts.Select(c => c.Origin.X).OrderBy(x => x));
            // Each bolt group ties its column to its plate: 2 x 2 M20, 55 long (the plate and the
            // column's flange, 20 + 10 + 25), rows 2 x 115.1 apart, columns 2 x 30 apart.
            var bolt = yapi.bolts[0];
            Assert.Equal(new PartData[] { yapi.elemanlar[0], plates[0] }, bolt.ConnectedElements);
            Assert.Equal((20.0, 55.0), (bolt.BoltSize, bolt.CutLenght.Value));
            Assert.Equal(new[] { 0, 230.2 }, bolt.XDistances.Select(d => System.Math.Round(d, 3)));
            Assert.Equal(new[] { 0, 60.0 }, bolt.YDistances.Select(d => System.Math.Round(d, 3)));

            string file = Path.GetTempFileName();
            try
            {
                yapi.Save(file);
                var okunan = Yapı.ReadFile(file);

                Assert.Equal(yapi.elemanlar.Select(p => p.Name), okunan.elemanlar.Select(p => p.Name));
                // The bolts, welds and fittings refer to the parts read back, not to copies.
                Assert.Same(okunan.elemanlar[0], okunan.bolts[0].ConnectedElements[0]);
                Assert.Same(okunan.elemanlar[2], okunan.welds[1].Main[0]);
                Assert.Same(okunan.elemanlar[2], okunan.planecuts[0].Parent);
                Assert.Equal(230.2, okunan.bolts[0].XDistances[1], 6);

                Model.Clear();
                new TeklaExport2018.TeklaExporter().Export(okunan);
                var model = new Model().Objects;
                Assert.Equal(3, model.OfType<Beam>().Count());
                Assert.Equal(2, model.OfType<ContourPlate>().Count());
                Assert.Equal(2, model.OfType<Bolt>().Count());
                Assert.Equal(2, model.OfType<Weld>().Count());
                Assert.Equal("C1", model.OfType<Bolt>().First().PartToBoltTo.Name);
            }
            finally
            {
                File.Delete(file);
            }

            // Without plates the plates' bolts, welds and fittings stay out too.
            Model.Clear();
            TeklaExportBase.ITeklaExport export = new TeklaExport2018.TeklaExporter { IsExportPlate = false };
            export.SetData(structure);
            export.Export();
            Assert.Equal((3, 0, 0), (new Model().Objects.OfType<Beam>().Count(), new Model().Objects.OfType<ContourPlate>().Count(), new Model().Objects.OfType<Bolt>().Count()));

            // A pipe splice on two pipes of 200 x 6 in the same steel meeting at x 3000: its round
            // end plates, 20 thick and 2 x (100 + 2 x 1.5 x (20 + 2)) = 332 across, at x 3010 and
            // 2990, and its two plates laid on them (x 3030 and 2970), each PL20 in S235.
            var pipes = new[] { 0d, 3000d }.Select(x => new SteelBeam(new Vector3d(x, 5000, 3000), new Vector3d(x + 3000, 5000, 3000), new CirclePipeSection(100, 6), steel)).ToArray();
            structure.AddElements(pipes);
            structure.AddElements(new ZENTEZO.Structures.StructureBaseElement[] { ZENTEZO.Structures.Connections.ConnectionCreateHelper.CreateWithElements(typeof(ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBoltPipe), structure, pipes) });
            Assert.Equal(new[] { ("PL20", "S235", 3010d, 332d), ("PL20", "S235", 2990d, 332d), ("PL20", "S235", 3030d, 332d), ("PL20", "S235", 2970d, 332d) }, new ZENTEZO.Structures.Export.TeklaExport(structure).CreateData().elemanlar.OfType<PlateData>().Skip(2).Select(p => (p.Profile, p.Material, System.Math.Round(p.PlatePoints.Average(c => c.X), 3), System.Math.Round(p.PlatePoints.Max(c => c.Y) - p.PlatePoints.Min(c => c.Y), 3))));
        }
    }
}
