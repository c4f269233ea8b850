using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseDefinitions;
using KesitHesap;
using KesitHesapForm;
using Xunit;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using static KesitHesap.DesignMap.MapFrame.DesignOut.HesapSonuc;

namespace Tests
{
    public class KesitHesapTests
    {
        // A pinned HEA 200 column of S235, 4 m long, designed to EN 1993-1-1. h/b = 0.95 ≤ 1.2 and
        // tf ≤ 100 mm give curve b about y-y and c about z-z (α = 0.49); c/tf = 7.9 ≤ 9 and
        // c/tw = 20.6 ≤ 33 give class 1. λ1 = π √(210000 / 235) = 93.91, iz = √(1336 / 53.8) =
        // 4.983 cm, λz = 400 / 4.983 / 93.91 = 0.8547, Φ = 0.5 (1 + 0.49 (0.8547 - 0.2) +
        // 0.8547²) = 1.0257, χz = 1 / (Φ + √(Φ² - λz²)) = 0.6279, Nb,Rd = χz A fy = 793.8 kN.
        [Fact]
        public void SteelColumnIsDesignedToEc3ShownAndReported()
        {
            var kod = MainData.mdata.Code.DesCodeStl;
            MainData.mdata.Code.DesCodeStl = MainData.Codes.DesignCodesStl.EN199X;
            try
            {
                var yapi = new Structure(false, true);
                var hea = new WideFlangeSection(0.19f, 0.0065f, 0.01f, 0.2f)
                {
                    r1 = 0.018f, SectionName = "HEA200", Area = 0.00538f, MomentOfInertiaY = 3.692e-5f, MomentOfInertiaZ = 1.336e-5f,
                    PlasticModulusY = 4.298e-4f, PlasticModulusZ = 2.04e-4f, ElasticModulusY = 3.886e-4f, ElasticModulusZ = 1.336e-4f,
                };
                yapi.Frames.Add(new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4), hea, new FrameSteelMaterial("S235") { fy = 235 }) { Name = "C1" });

                TasarYonet.TasarimKomut(TasarYonet.Komutlar.YeniTasarim, yapi);
                TasarYonet.Yonet().RunDesign();

                var ort = DesignMap.desmap.Frames.Single().output.Sonuclar.EC3TasOrtak();
                Assert.Equal(EC3TasOrtak.SectionClass.Class1, ort.sclass);
                Assert.Equal(EC3TasOrtak.BucklingTypes.CurveBY | EC3TasOrtak.BucklingTypes.CurveCZ, ort.BuckCurve);
                Assert.Equal(0.8547, ort.Lam.Y, 3);
                Assert.Equal(0.6279, ort.XX.Y, 3);
                Assert.Equal(793.8, ort.NbRd, 1);
                Assert.Equal(1264.3, ort.NcRd, 0);

                using (var form = new FCiktilar())
                {
                    form.Show();
                    Application.DoEvents();
                    var rtf = Path.GetTempFileName();
                    form.Rapor.GenerateRTFDoc(rtf, false);
                    string text = File.ReadAllText(rtf);
                    File.Delete(rtf);
                    // The member's details and its row in the buckling table.
                    Assert.Contains("C1", text);
                    Assert.Contains("0.628", text);
                    Assert.Contains("Nb,Rd = 793.8 kN", text);
                }
            }
            finally
            {
                MainData.mdata.Code.DesCodeStl = kod;
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }
    }
}
