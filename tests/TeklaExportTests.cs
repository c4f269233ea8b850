using System.Collections.Generic;
using System.IO;
using System.Linq;
using TalmeBex;
using Tekla.Structures.Model;
using Xunit;

namespace Tests
{
    public class TeklaExportTests
    {
        // A portal frame with two end-plate connections in the exchange model: written to the
        // exchange file and read back the same, then put into the (stand-in) Tekla model.
        [Fact]
        public void ExchangeFileRoundTripsAndExportsIntoTheModel()
        {
            BeamData Uye(string name, BeamType type, double x0, double z0, double x1, double z1) =>
                new BeamData { Name = name, Profile = type == BeamType.Column ? "HEA200" : "IPE200", Material = "S235", BeamType = type,
                    PartNumber = new Numbering { Prefix = name, Number = 1 }, Start = new Points3d(x0, 0, z0), End = new Points3d(x1, 0, z1) };
            PlateData Levha(string name, double x) => new PlateData { Name = name, Profile = "PL20", Material = "S235", IsConnectionElement = true,
                PlatePoints = new[] { new Points3d(x, -50, 3800), new Points3d(x, 50, 3800), new Points3d(x, 50, 4000), new Points3d(x, -50, 4000) } };
            var k1 = Uye("K1", BeamType.Column, 0, 0, 0, 4000);
            var k2 = Uye("K2", BeamType.Column, 6000, 0, 6000, 4000);
            var b1 = Uye("B1", BeamType.Beam, 0, 4000, 6000, 4000);
            var p1 = Levha("P1", 100);
            var p2 = Levha("P2", 5900);
            var yapi = new Yapı
            {
                Grid = new GridData { LabelX = "A B", CoordinateX = "0 6000", LabelY = "1", CoordinateY = "0" },
                elemanlar = new List<PartData> { k1, k2, b1, p1, p2 },
                bolts = new[] { (k1, p1), (k2, p2) }.Select(c => new BoltPart
                {
                    ConnectedElements = new PartData[] { c.Item1, c.Item2 }, BoltSize = 20, BoltStandard = "8.8", Bolt = true, Nut1 = true,
                    RotateType = RotationEnum.FRONT, FirstPosition = c.Item2.PlatePoints[0], SecondPosition = c.Item2.PlatePoints[3],
                    XDistances = { 100 }, YDistances = { 60 }
                }).ToList(),
                welds = new[] { p1, p2 }.Select(p => new WeldPart { Main = new PartData[] { b1 }, Secondary = new PartData[] { p }, SizeAbove = 6, ShopWeld = true }).ToList(),
                planecuts = new List<TalmeBex.Fitting>(),
                booleancuts = new List<BooleanCutData>()
            };

            string file = Path.GetTempFileName();
            try
            {
                yapi.Save(file);
                var okunan = Yapı.ReadFile(file);

                Assert.Equal(new[] { "K1", "K2", "B1", "P1", "P2" }, okunan.elemanlar.Select(p => p.Name));
                var b = (BeamData)okunan.elemanlar[2];
                Assert.Equal((BeamType.Beam, "IPE200", "S235", "B1", 1), (b.BeamType, b.Profile, b.Material, b.PartNumber.Prefix, b.PartNumber.Number));
                Assert.Equal((6000.0, 4000.0), (b.End.X, b.End.Z));
                Assert.Equal(100, ((PlateData)okunan.elemanlar[3]).PlatePoints[0].X);
                // The bolts and welds refer to the parts read back, not to copies.
                Assert.Same(okunan.elemanlar[0], okunan.bolts[0].ConnectedElements[0]);
                Assert.Same(okunan.elemanlar[4], okunan.bolts[1].ConnectedElements[1]);
                Assert.Equal((20.0, "8.8", true, false, 60.0), (okunan.bolts[0].BoltSize, okunan.bolts[0].BoltStandard, okunan.bolts[0].Nut1, okunan.bolts[0].Nut2, okunan.bolts[0].YDistances[0]));
                Assert.Same(okunan.elemanlar[2], okunan.welds[1].Main[0]);
                Assert.Equal("0 6000", okunan.Grid.CoordinateX);
                Assert.Null(okunan.Grid.LabelZ);

                Model.Clear();
                new TeklaExport2018.TeklaExporter().Export(okunan);
                var model = new Model().Objects;
                Assert.Equal(3, model.OfType<Beam>().Count());
                Assert.Equal(2, model.OfType<ContourPlate>().Count());
                Assert.Equal(2, model.OfType<Bolt>().Count());
                Assert.Equal(2, model.OfType<Weld>().Count());
                Assert.Equal("K1", model.OfType<Bolt>().First().PartToBoltTo.Name);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
