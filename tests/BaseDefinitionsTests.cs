/*
 * Checks that MainData settings survive a save and load: values set on one instance are written to
 * a temporary file with SaveFile, read into a new instance with LoadFile, and compared field by
 * field, then through the output of SaveFile called with no path. The second test calls GetOptions
 * with null and checks that the static MainData.mdata is still the same instance and that the
 * column options set beforehand are kept.
 */
using System.IO;
using BaseDefinitions;
using Xunit;

namespace Tests
{
    public class BaseDefinitionsTests
    {
        [Fact]
        public void SettingsFileSavedLoadsBackTheSame()
        {
            var data = new MainData(null);
            data.Code.Seismic = MainData.Codes.SeismicCodes.TDY2018;
            data.Code.DesCodeStl = MainData.Codes.DesignCodesStl.Aisc360;
            // Two carrier flags are combined, so the read-back check covers a multi-flag value and
            // not just a single member.
            data.CarrierSystem = MainData.StructureCarrierTypes.CercX | MainData.StructureCarrierTypes.MerkCapY;
            var seismic = new MainData.SeismicDataTDY2018(data) { ZemGuvArt = 1.5, EC_Ground = 'C', TBDY18_KolonAltiTemelCarp = 0.35f };
            seismic.PeakGroundAcceleration = 0.4;
            data.OptSeismic = seismic;
            // LoadFile sets this one to 70 whatever the file holds.
            data.OptDesign.TS500_MinEgilmeDonatiTekYuzey = 70;
            data.OptDesign.KolonMinPurs = 8;
            data.OptDesign.KolonMaxPurs = 10;
            // Assert.Equal on arrays compares element by element, so both values and their order
            // have to come back.
            data.OptDesign.YDKT_PhiOngerBul = new[] { 0.9f, 0.75f };
            data.OptDesign.EC_Komb_Konut = new MainData.DesignCodeData.EC_KombCarpBil(MainData.DesignCodeData.EC_KombCarpBil.KombTip.Konut) { GammaQ1_STR = 1.5f, Psi0 = 0.7f };

            // GetTempFileName creates an empty file; SaveFile writes over it, and the file is
            // deleted only after LoadFile has read it.
            var file = Path.GetTempFileName();
            data.SaveFile(file);
            var read = new MainData(null);
            read.LoadFile(file, false, null);
            File.Delete(file);

            Assert.Equal(MainData.Codes.SeismicCodes.TDY2018, read.Code.Seismic);
            Assert.Equal(MainData.Codes.DesignCodesStl.Aisc360, read.Code.DesCodeStl);
            Assert.Equal(MainData.StructureCarrierTypes.CercX | MainData.StructureCarrierTypes.MerkCapY, read.CarrierSystem);
            var readSeismic = Assert.IsType<MainData.SeismicDataTDY2018>(read.OptSeismic);
            Assert.Equal(1.5, readSeismic.ZemGuvArt);
            Assert.Equal('C', readSeismic.EC_Ground);
            Assert.Equal(0.35f, readSeismic.TBDY18_KolonAltiTemelCarp);
            Assert.Equal(0.4, readSeismic.PeakGroundAcceleration);
            Assert.Equal(8, read.OptDesign.KolonMinPurs);
            Assert.Equal(10, read.OptDesign.KolonMaxPurs);
            Assert.Equal(new[] { 0.9f, 0.75f }, read.OptDesign.YDKT_PhiOngerBul);
            // The combination's KombTip is given only through its constructor, so reading back
            // Konut shows that it was saved too.
            Assert.Equal(MainData.DesignCodeData.EC_KombCarpBil.KombTip.Konut, read.OptDesign.EC_Komb_Konut.Tip);
            Assert.Equal(1.5f, read.OptDesign.EC_Komb_Konut.GammaQ1_STR);
            Assert.Equal(0.7f, read.OptDesign.EC_Komb_Konut.Psi0);
            // EC_Komb_GecIskele is never set on the saved instance, so an unset combination has to
            // load back as null.
            Assert.Null(read.OptDesign.EC_Komb_GecIskele);
            // Every other value comes back too: the settings read back write the same lines.
            Assert.Equal(data.SaveFile(), read.SaveFile());
        }

        // The general options are taken over from the saved defaults (none saved here): the
        // settings in use keep their own values, and the global settings stay the ones in use.
        [Fact]
        public void GetOptionsWithoutSavedDefaultsKeepsTheSettingsAndTheGlobalOne()
        {
            var data = new MainData(null);
            data.OptDesign.KolonMinPurs = 8;
            data.OptDesign.KolonMaxPurs = 10;
            // The static instance is captured before GetOptions so Assert.Same can show afterwards
            // that it was not replaced.
            var global = MainData.mdata;

            data.GetOptions(null);

            Assert.Same(global, MainData.mdata);
            Assert.IsType<MainData.SeismicDataTDY2007>(data.OptSeismic);
            Assert.Equal(8, data.OptDesign.KolonMinPurs);
            Assert.Equal(10, data.OptDesign.KolonMaxPurs);
        }
    }
}
