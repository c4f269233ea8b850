using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseDefinitions;
using KesitHesap;
using KesitHesapForm;
using Xunit;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using static KesitHesap.DesignMap.MapFrame.DesignOut.HesapSonuc;
using MapFrameSonuclar = KesitHesap.DesignMap.MapFrame.DesignOut.SonucYonet;

namespace Tests
{
    public class KesitHesapTests
    {
        // A pinned HEA 200 column of S235, 4 m long, designed to EN 1993-1-1. h/b = 0.95 ≤ 1.2 and
        // tf ≤ 100 mm give curve b about y-y and c about z-z (α = 0.49); c/tf = 7.9 ≤ 9 and
        // c/tw = 20.6 ≤ 33 give class 1. λ1 = π √(210000 / 235) = 93.91, iz = √(1336 / 53.8) =
        // 4.983 cm, λz = 400 / 4.983 / 93.91 = 0.8547, Φ = 0.5 (1 + 0.49 (0.8547 - 0.2) +
        // 0.8547²) = 1.0257, χz = 1 / (Φ + √(Φ² - λz²)) = 0.6279, Nb,Rd = χz A fy = 793.8 kN
        // (with its table It = 20.98 cm⁴, Ncr,T = 3.3 MN keeps torsional buckling above it).
        [Fact]
        public void SteelColumnIsDesignedToEc3ShownAndReported()
        {
            var kod = MainData.mdata.Code.DesCodeStl;
            MainData.mdata.Code.DesCodeStl = MainData.Codes.DesignCodesStl.EN199X;
            try
            {
                var yapi = new Structure(false, true);
                var hea = new WideFlangeSection(190, 6.5f, 10, 200)
                {
                    r1 = 18, SectionName = "HEA200", Area = 5380, MomentOfInertiaY = 3.692e7f, MomentOfInertiaZ = 1.336e7f,
                    PlasticModulusY = 4.298e5f, PlasticModulusZ = 2.04e5f, ElasticModulusY = 3.886e5f, ElasticModulusZ = 1.336e5f, TorsionConstant = 2.098e5f,
                };
                yapi.Frames.Add(new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 4000), hea, new FrameSteelMaterial("S235") { fy = 235 }) { Name = "C1" });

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

        // An IPE 200 beam of S235, simply supported over 6 m under G = 2 kN/m, and an IPE 200
        // column pinned at both ends, 4 m, under G = 50 kN, solved for the design and designed by
        // the window's "Older design checks".
        static void BeamAndColumnDesigned(MainData.Codes.DesignCodesStl kod)
        {
            MainData.mdata.Code.DesCodeStl = kod;
            var yapi = new Structure(false, true);
            WideFlangeSection ipe() => new WideFlangeSection(200, 5.6f, 8.5f, 100)
            {
                r1 = 12, SectionName = "IPE200", Area = 2850, MomentOfInertiaY = 1.943e7f, MomentOfInertiaZ = 1.424e6f, TorsionConstant = 6.98e4f, WarpingConstant = 1.299e10f,
                PlasticModulusY = 2.206e5f, PlasticModulusZ = 4.461e4f, ElasticModulusY = 1.943e5f, ElasticModulusZ = 2.847e4f, ShearAreaY = 0, ShearAreaZ = 0,
            };
            FrameSteelMaterial s235() => new FrameSteelMaterial("S235") { fy = 235, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), ipe(), s235())
            {
                Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, true, false, false), End_Restrain = new NodeRestraint(false, true, true, false, false, false),
            };
            var column = new SteelColumn(new Vector3d(10000, 0, 0), new Vector3d(10000, 0, 4000), ipe(), s235())
            {
                Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, false, false, true), End_Restrain = new NodeRestraint(true, true, false, false, false, false),
            };
            yapi.AddElements(new StructureBaseElement[] { beam, column });
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 2, LoadValue2 = 2, LoadDistance2 = 1 });
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 50, LoadDistance = 1 });

            ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);
        }

        static MapFrameSonuclar Sonuc(string ad) => DesignMap.desmap.Frames.Single(f => f.Name == ad).output.Sonuclar;

        // An HEA 200 built from its sizes alone (190 x 200, tw 6.5, tf 10, no roots), simply
        // supported over 2 m, to YDKT: its outline's plastic modulus Zx = 200 · 10 · 180 + 6.5 ·
        // 170² / 4 = 406962.5 mm³; compact (b / 2tf = 10 ≤ 0.38 √(E / Fy) = 11.09), Lb = 2 m under
        // Lp = 1.76 ry √(E / Fy) = 2.62 m (ry = 51.1 mm): φMn = 0.9 Fy Zx = 86.07 kNm.
        [Fact]
        public void SectionBuiltFromItsSizesBendsWithItsPlasticModulus()
        {
            var kod = MainData.mdata.Code.DesCodeStl;
            MainData.mdata.Code.DesCodeStl = MainData.Codes.DesignCodesStl.YDKT;
            try
            {
                var yapi = new Structure(false, true);
                var beam = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), new FrameSteelMaterial("S235") { fy = 235, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 })
                {
                    Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, true, false, false), End_Restrain = new NodeRestraint(false, true, true, false, false, false),
                };
                yapi.AddElements(beam);
                var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
                yapi.LoadManager.Add(dead);
                beam.AddLoad(new YayılıLoadsFrame(dead, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = 2, LoadValue2 = 2, LoadDistance2 = 1 });

                ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);

                Assert.Equal(86.07, Sonuc("B1").EgilBurkBasit().Mc.X, 2);
            }
            finally
            {
                MainData.mdata.Code.DesCodeStl = kod;
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // The Turkish steel code's YDKT (E = 200000 MPa) under 1.4G. Beam: Mu = 1.4 · 2 · 6² / 8 =
        // 12.6 kNm, Vu = 8.4 kN; Cb = 12.5 / (2.5 + 3 · 0.75 + 4 + 3 · 0.75) = 1.136; rts =
        // √(√(Iz Cw) / Sx) = 2.646 cm, Lr = 4.31 m < Lb = 6 m, so Fcr = Cb π² E / (Lb/rts)² √(1 +
        // 0.078 J/(Sx ho) (Lb/rts)²) = 127.3 MPa, φMn = 0.9 Fcr Sx = 22.27 kNm (19.60 kNm with Cb =
        // 1), safety 1.767; h/tw = 28.4 ≤ 2.24 √(E/Fy) gives φVn = 0.6 Fy d tw = 157.9 kN, safety
        // 18.8. Column: Lc/iz = 400 / 2.235 = 178.9, Fe = 61.64 MPa, Fy/Fe > 2.25 so Fcr = 0.877
        // Fe, φPn = 0.9 Fcr A = 138.7 kN against 70 kN, safety 1.981.
        [Fact]
        public void SteelBeamAndColumnAreDesignedToYdkt()
        {
            var kod = MainData.mdata.Code.DesCodeStl;
            try
            {
                BeamAndColumnDesigned(MainData.Codes.DesignCodesStl.YDKT);
                var b = Sonuc("B1");
                Assert.Equal(19.60, b.EgilBurkBasit().Mc.X, 2);
                Assert.Equal(1.767, b.EgilBurkBasit().GuvKats, 3);
                Assert.Equal(18.8, b.Kesme().GKTho, 2);
                var c = Sonuc("C1");
                Assert.Equal(70, c.BasincDay().NBas, 2);
                Assert.Equal(1.981, c.BasincDay().GuvKats, 3);
                Assert.Equal(1.981, c.EgilBurkBasit().GuvKats, 3);

                // The design-output form shows the interaction and shear tables.
                using (var form = new FCiktilar())
                {
                    form.Show();
                    Application.DoEvents();
                    var rtf = Path.GetTempFileName();
                    form.Rapor.GenerateRTFDoc(rtf, false);
                    string text = File.ReadAllText(rtf);
                    File.Delete(rtf);
                    Assert.Contains("19.597", text);
                    Assert.Contains("18.8", text);
                }
            }
            finally
            {
                MainData.mdata.Code.DesCodeStl = kod;
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // TS 648 allowable stresses under G (E = 2.1e6 kg/cm²). Column: λ = 178.9 > Cc = √(2 π² E
        // / σa) = 132.8, σbem = π² E / (2.5 λ²) = 25.89 MPa against 50 / 28.5 = 17.54 MPa, safety
        // 1.476. Beam, Cb = 1 (the largest moment inside the span): 840000 Cb / (s d / Fb) = 0.4 E ·
        // 10 · 0.85 / (600 · 20) = 59.5 MPa is more than the compression flange's 1.2e7 Cb / λT²
        // (λT = 227.8), so σB = 59.5 MPa against 9 kNm / 194.3 cm³ = 46.32 MPa, safety 1.285.
        [Fact]
        public void SteelBeamAndColumnAreCheckedToTs648()
        {
            var kod = MainData.mdata.Code.DesCodeStl;
            try
            {
                BeamAndColumnDesigned(MainData.Codes.DesignCodesStl.TS648Esk);
                Assert.Equal(46.32, Sonuc("B1").TS648Egilme().SigD / 1000, 2);
                Assert.Equal(1.285, Sonuc("B1").TS648Egilme().GuvenlikKatsMek(), 3);
                Assert.Equal(1.476, Sonuc("C1").BasincDay().GuvKats, 3);
            }
            finally
            {
                MainData.mdata.Code.DesCodeStl = kod;
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // TS 500's 1.4G + 1.6Q, C25 (fcd = 16.667 MPa), S420 (fyd = 365.22 MPa), bars' axis 50 mm in.
        // Column 400 x 400 mm, 3 m, held at both ends, G = 1500 kN and Q = 562.5 kN at its head: Nd =
        // 3000 kN, no end moments, so Md = Nd (15 + 0.03 · 400) mm = 81 kNm and M1/M2 = 1; ℓk/i = 3 /
        // 0.12 = 25 > 34 - 12 = 22, slender: EI = 0.4 · 30250 MPa · 0.4⁴/12 / (1 + 2100/3000) =
        // 15184.3 kNm², Nk = π² EI / 9 = 16651.5 kN, β = 1 / (1 - 1.3 · 3000 / Nk) = 1.3058, Md =
        // 105.77 kNm about either axis. Bars As/2 at 50 mm and 350 mm, the block 0.85 fcd over 0.85 x,
        // εcu = 0.003: Nd and Md meet at x = 0.4324 m (the far bars at 114.3 MPa) with As = 3825.3
        // mm², safety 6400 / 3825.3 = 1.673. No shear: the least stirrups 0.3 fctd / fywd b = 383.3
        // mm²/m. Beam 300 x 500 mm simply supported over 6 m, G = 40 kN and Q = 27.5 kN at midspan: Md
        // = 100 · 6 / 4 = 150 kNm, a = 0.45 - √(0.45² - 2 · 150 / (0.85 fcd b)) = 0.0868 m, As = 0.85
        // fcd b a / fyd = 1010.1 mm²; ρb = 0.85 · 0.85 fcd / fyd · 0.003 / (0.003 + fyd / Es) =
        // 0.020496, As,max = 0.85 ρb b d = 2351.9 mm², safety 2.328; of the diameters 12 to 32 mm,
        // 9Ø12 and 4Ø18 give the least area over it (1017.9 mm²), the fewer bars laid (48.7 mm apart),
        // and 2Ø12 on top. Its shear Vd = 50 kN is under Vcr = 0.65 fctd b d = 102.4 kN (fctd = 0.35
        // √25 / 1.5 = 1.1667 MPa): the least stirrups, Asw/s = 0.3 fctd / fywd b = 287.5 mm²/m; two
        // legs of Ø8 (100.5 mm²) may stand 350 mm apart, so 2 h = 1 m from each end at most min(h / 4,
        // 8 · 12 mm, 150 mm) = 96 mm, 9 cm, and in the span d / 2 = 225 mm, 22 cm.
        // A circular column Ø500, 3 m, under G = 500 kN: ℓk/i = 3 / 0.125 = 24 > 22, EI = 0.4 · 30250
        // MPa · π 0.5⁴/64 / 2 = 18561 kNm², β = 1 / (1 - 1.3 · 700 / 20355) = 1.0468 on Nd · 30 mm =
        // 21 kNm, which the concrete carries alone: the least bars, 1 % of π 0.25² = 1963.5 mm².
        [Fact]
        public void ConcreteColumnAndBeamBarsByTs500()
        {
            try
            {
                var yapi = new Structure(false, true);
                var beton = new FrameConcreteMaterial((float)(3250 * System.Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25");
                var kolon = new ConcreteColumn(new Vector3d(10000, 0, 0), new Vector3d(10000, 0, 3000), new RectangleSection(400, 400), beton)
                {
                    Name = "K1", Start_Restrain = new NodeRestraint(true, true, true, false, false, true), End_Restrain = new NodeRestraint(true, true, false, false, false, false),
                };
                kolon.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.ColumnConcreteInfo(kolon) { PasPayı = 50 };
                var kiris = new ConcreteBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new RectangleSection(300, 500), beton)
                {
                    Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, true, false, false), End_Restrain = new NodeRestraint(false, true, true, false, false, false),
                };
                kiris.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.BeamConcreteInfo(kiris) { PasPayı = 50 };
                var daire = new ConcreteColumn(new Vector3d(20000, 0, 0), new Vector3d(20000, 0, 3000), new CircleSection(250), beton)
                {
                    Name = "K2", Start_Restrain = kolon.Start_Restrain, End_Restrain = kolon.End_Restrain,
                };
                daire.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.ColumnConcreteInfo(daire) { PasPayı = 50 };
                yapi.AddElements(new StructureBaseElement[] { kolon, kiris, daire });
                var G = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
                var Q = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
                yapi.LoadManager.Add(G, Q);
                TekilLoadsFrame yuk(LoadCaseStatic c, float P, float yer) => new TekilLoadsFrame(c, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = P, LoadDistance = yer };
                kolon.AddLoad(yuk(G, 1500, 1));
                kolon.AddLoad(yuk(Q, 562.5f, 1));
                daire.AddLoad(yuk(G, 500, 1));
                kiris.AddLoad(yuk(G, 40, 0.5f));
                kiris.AddLoad(yuk(Q, 27.5f, 0.5f));

                ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);

                var k = DesignMap.desmap.Frames.Single(f => f.Name == "K1").output;
                Assert.Equal(1.3058, k.ToConc.demata.ToKol.Beta2, 4);
                Assert.Equal(3825.3, k.ToConc.demata.ToKol.DonatiAlan.Sum() * 1e6, 0.5);
                Assert.Equal(1.673, k.GuvenlikKatsMek, 3);
                Assert.Equal(383.3, k.ToConc.demata.ToKol.AswS3 * 1e6, 0.1);
                var k2 = DesignMap.desmap.Frames.Single(f => f.Name == "K2").output.ToConc.demata.ToKol;
                Assert.Equal(1.0468, k2.Beta2, 4);
                Assert.Equal(1963.5, k2.DonatiAlan.Sum() * 1e6, 0.1);
                var b = DesignMap.desmap.Frames.Single(f => f.Name == "B1").output;
                var orta = b.ToConc.demata.ToKir.NokTasar.OrderBy(n => n.MAlt).Last();
                Assert.Equal(150, orta.MAlt, 2);
                Assert.Equal(1010.1, orta.AlanAlt * 1e6, 0.1);
                Assert.Equal("4Ø18", b.ToConc.demata.ToKir.DemirDuzD.Single().ToString());
                Assert.Equal("2Ø12", b.ToConc.demata.ToKir.DemirDuzT.Single().ToString());
                Assert.Equal(2.328, b.GuvenlikKatsMek, 3);
                var mesnet = b.ToConc.demata.ToKir.NokTasar.First();
                Assert.Equal(50, mesnet.Vd, 2);
                Assert.Equal(287.5, mesnet.AswS * 1e6, 1);
                Assert.Equal("Ø8/9/22", b.ToConc.demata.ToKir.Acikliklar.Single().EtriyeBil.Name);
                Assert.Equal(DesignMap.MapFrame.DesignOut.FrmYetersizlik.None, k.Yetersiz | b.Yetersiz);
                using (var form = new FCiktilar())
                {
                    form.Show();
                    Application.DoEvents();
                    var rtf = Path.GetTempFileName();
                    form.Rapor.GenerateRTFDoc(rtf, false);
                    string text = File.ReadAllText(rtf);
                    File.Delete(rtf);
                    Assert.Contains("1.4G+1.6Q", text);
                    Assert.Contains("3825.3", text);
                    Assert.Contains("1010.1", text);
                }
            }
            finally
            {
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // The beam of the test above on its own, with the steel's safety factor of the settings
        // (BetonarmeMalzemeBilgi) set to γms = 1: Md = 150 kNm at midspan still needs the block
        // a = 86.80 mm (0.85 fcd b a (d - a/2) = Md, fcd = 25 / 1.5 MPa), now carried by bars at
        // fyd = 420 MPa: As = 0.85 · 16.667 · 300 · 86.80 / 420 = 878.4 mm² (1010.1 at γms = 1.15).
        [Fact]
        public void ConcreteBeamBarsTakeTheSafetyFactorsOfTheSettings()
        {
            var malz = MainData.mdata.OptDesign.BetonarmeMalzemeBilgi;
            try
            {
                malz.CELIKGUVENLIKFAKTORU = 1;
                var yapi = new Structure(false, true);
                var beton = new FrameConcreteMaterial((float)(3250 * System.Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25");
                var kiris = new ConcreteBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new RectangleSection(300, 500), beton)
                {
                    Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, true, false, false), End_Restrain = new NodeRestraint(false, true, true, false, false, false),
                };
                kiris.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.BeamConcreteInfo(kiris) { PasPayı = 50 };
                yapi.AddElements(new StructureBaseElement[] { kiris });
                var G = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
                var Q = new LoadCaseStatic("Q") { CaseType = LoadCaseType.Live, ExternalCase = false };
                yapi.LoadManager.Add(G, Q);
                kiris.AddLoad(new TekilLoadsFrame(G, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 40, LoadDistance = 0.5f });
                kiris.AddLoad(new TekilLoadsFrame(Q, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 27.5, LoadDistance = 0.5f });
                ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);

                var orta = DesignMap.desmap.Frames.Single().output.ToConc.demata.ToKir.NokTasar.OrderBy(n => n.MAlt).Last();
                Assert.Equal(150, orta.MAlt, 2);
                Assert.Equal(878.4, orta.AlanAlt * 1e6, 0.1);
            }
            finally
            {
                malz.CELIKGUVENLIKFAKTORU = 1.15;
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // Two C25 cantilevers 400 x 400, 3 m, one storey, each pushed along X by G = 20 kN at its
        // top, the first also carrying G = 2000 kN; under 1.4G: Δ = 28 · 3³ / (3 · 30250 MPa · 0.4⁴/12)
        // = 3.905 mm each, ϕ = ΣNd Δ / (Vf h) = 2800 · 3.905 / (56 · 3000) = 0.065 > 0.05: the
        // storey sways along X (the columns' axis 3, their M2) but not along Y. ℓk/i = 3 / 0.1155 =
        // 26 > 22, Nk = π² 0.4 Ec Ic / (1 + Rm) / ℓk² = 14154 kN (Rm = 1) and 28308 kN (the unloaded
        // one), βs = 1 / (1 - 1.3 · 2800 / 42461) = 1.0938; along Y the column alone: β = 1 / (1 -
        // 1.3 · 2800 / 14154) = 1.3462.
        [Fact]
        public void SwayingStoreyMagnifiesItsColumnsByTs500()
        {
            try
            {
                var yapi = new Structure(false, true);
                var beton = new FrameConcreteMaterial((float)(3250 * System.Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25");
                var G = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
                yapi.LoadManager.Add(G);
                foreach (var (ad, x, P) in new[] { ("K1", 0, 2000f), ("K2", 5000, 0f) })
                {
                    var kolon = new ConcreteColumn(new Vector3d(x, 0, 0), new Vector3d(x, 0, 3000), new RectangleSection(400, 400), beton)
                    {
                        Name = ad, Start_Restrain = new NodeRestraint(true, true, true, true, true, true), End_Restrain = new NodeRestraint(false, false, false, false, false, false),
                    };
                    kolon.ConcreRebarInfo = new ZENTEZO.Structures.ConcreteRebar.ConcreteInfos.ColumnConcreteInfo(kolon) { PasPayı = 50 };
                    yapi.AddElements(new StructureBaseElement[] { kolon });
                    kolon.AddLoad(new TekilLoadsFrame(G, LoadType.Force, FramePointLoadDirection.X, LoadAddType.User) { LoadValue = 20, LoadDistance = 1 });
                    if (P > 0) kolon.AddLoad(new TekilLoadsFrame(G, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = P, LoadDistance = 1 });
                }
                ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);

                var k1 = DesignMap.desmap.Frames.Single(f => f.Name == "K1");
                Assert.Equal(new[] { false, true }, k1.SwayPreventedColumnLocal(out _));
                Assert.Equal(1.0938, k1.output.ToConc.demata.ToKol.Beta2, 3);
                Assert.Equal(1.3462, k1.output.ToConc.demata.ToKol.Beta3, 3);
            }
            finally
            {
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // A C25 column 200 x 200 mm, 5 m, held at both ends, under G = 200 kN: ℓk/i = 5 / 0.06 = 83.3
        // (≤ 100), Rm = 1, EI = 0.4 · 30250 MPa · 0.2⁴/12 / 2 = 806.7 kNm², Nk = π² EI / 25 = 318.5 kN;
        // under 1.4G, 1.3 Nd = 364 kN reaches Nk: the column buckles and the structure is marked.
        [Fact]
        public void SlenderConcreteColumnBucklesByTs500()
        {
            try
            {
                var yapi = new Structure(false, true);
                var beton = new FrameConcreteMaterial((float)(3250 * System.Math.Sqrt(25) + 14000), 0.2f, 25, 1e-5f, "C25");
                var kolon = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 5000), new RectangleSection(200, 200), beton)
                {
                    Name = "K1", Start_Restrain = new NodeRestraint(true, true, true, false, false, true), End_Restrain = new NodeRestraint(true, true, false, false, false, false),
                };
                yapi.AddElements(new StructureBaseElement[] { kolon });
                var G = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
                yapi.LoadManager.Add(G);
                kolon.AddLoad(new TekilLoadsFrame(G, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 200, LoadDistance = 1 });
                ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);

                Assert.True(DesignMap.desmap.Frames.Single().output.Yetersiz.HasFlag(DesignMap.MapFrame.DesignOut.FrmYetersizlik.EksenelNarinlik));
                Assert.Equal(TS500StrucCheck.ErrorTS500.Nd_Nk_TS500_7_27_045, TasarYonet.Yonet().TasarResults.ToTS500.Results.Errors);
            }
            finally
            {
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // The seismic section limits of the column (√(E/Fy) = 29.17, Nd = 70 kN, h/tw = 159 / 5.6 =
        // 28.39). TBDY 2018 Table 9.3, high ductility: Ca = 70 / (0.9 · 235 · 28.5 / 10) = 0.1161 >
        // 0.114, so the web limit is 0.88 √(E/Fy) (2.68 - Ca) = 65.82 (≥ 1.57 √(E/Fy)); the flange
        // limit 0.30 √(E/Fy) = 8.752. TDY 2007 Table 4.3: Nd/Ny = 0.1045 ≤ 0.125 gives 3.14
        // √(Es/Fy) (1 - 1.54 Nd/Ny) = 76.86.
        [Fact]
        public void SeismicSectionLimitsOfTheColumn()
        {
            var kod = MainData.mdata.Code.DesCodeStl;
            var deprem = MainData.mdata.Code.Seismic;
            try
            {
                MainData.mdata.Code.Seismic = MainData.Codes.SeismicCodes.TDY2018;
                BeamAndColumnDesigned(MainData.Codes.DesignCodesStl.YDKT);
                var en = Sonuc("C1").TDY07Enkesit();
                Assert.Equal(28.39, en.NarinOr2, 2);
                Assert.Equal(65.82, en.Sinir2, 2);
                Assert.Equal(8.752, en.Sinir1, 3);
                Assert.True(en.KonstriktifUygun);
                MainData.mdata.Code.Seismic = MainData.Codes.SeismicCodes.TDY2007;
                BeamAndColumnDesigned(MainData.Codes.DesignCodesStl.YDKT);
                Assert.Equal(76.86, Sonuc("C1").TDY07Enkesit().Sinir2, 2);
            }
            finally
            {
                MainData.mdata.Code.DesCodeStl = kod;
                MainData.mdata.Code.Seismic = deprem;
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // A beam joined to a column by the shear plate the joint makes (100 x 200 x 15, S235; a
        // line of two M20 8.8 bolts 134 apart across the beam, 33 from the plate's edges, at its
        // middle, 50 from the weld on the column's flange, at its head: two bolts 100 - 2 x 33 =
        // 34 apart along it would stand closer than 2.4 d0), P = 60 kN at mid-span. The
        // connection checks (EN 1990) take 1.35G: V = 40.5 kN, M = V e = 2.025 kNm about the
        // bolts' centre (Σr² = 2 x 67² = 8978 mm²), each bolt √((M 67/Σr²)² + (V/2)²) = 25.27 kN.
        // EN 1993-1-8 Table 3.4, d0 = 22: on the 6.2 web (e1 = 110.2 - 67 = 43.2 to the flange:
        // αb = 43.2 / 66 = 0.6545; e2 = 50 to the beam's end: k1 = min(2.8 · 50 / 22 - 1.7, 2.5)
        // = 2.5) Fb,Rd = k1 αb fu d t / γM2 = 58.44 kN, below Fv,Rd = 0.6 · 800 · 314.2 / 1.25 =
        // 120.6 kN (the shank in the shear plane): 2.313. The welds, a = 0.7 tf = 7 both sides
        // along 200: τ∥ = 14.46, σ⊥ = τ⊥ = 15.34 MPa, fu / (βw γM2) = 360 / 39.61 = 9.088; the
        // plate there: σ = 20.25, τ = 13.5 MPa, 235 / 30.93 = 7.597; its block tearing (3.10.2,
        // eccentric: the bolt line to the free edge, Ant = 15 (50 - 0.5 · 22), Anv = 15 (167 -
        // 1.5 · 22)) 0.5 · 360 · 585 / 1.25 + 235 · 2010 / √3 = 356.95 kN.
        [Fact]
        public void ShearPlateConnectionIsCheckedAndReported()
        {
            try
            {
                var yapi = new Structure(false, true);
                var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
                var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
                { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
                var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6095, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
                { Name = "B1", End_Restrain = new NodeRestraint(false, true, true, false, false, false) };
                yapi.AddElements(new StructureBaseElement[] { column, beam });
                var joint = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeamShear { Structure = yapi };
                joint.CreateConnection(column, beam);
                yapi.AddElements(joint);
                var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
                yapi.LoadManager.Add(dead);
                beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 60, LoadDistance = 0.5f });

                ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);

                var conn = Assert.Single(DesignMap.desmap.Conns);
                Assert.Equal(2.313, conn.GuvenlikKatsMek, 3);
                Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.None, conn.yet);

                // The outputs show its table.
                using (var form = new FCiktilar())
                {
                    form.Show();
                    Application.DoEvents();
                    var rtf = Path.GetTempFileName();
                    form.Rapor.GenerateRTFDoc(rtf, false);
                    string text = File.ReadAllText(rtf);
                    File.Delete(rtf);
                    Assert.Contains("Column To Beam Shear", text);
                    Assert.Contains("25.27", text);
                    Assert.Contains("9.088", text);
                    Assert.Contains("7.597", text);
                    Assert.Contains("356.95", text);
                }
            }
            finally
            {
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }

        // A 3 m HEA 200 (190 x 200, tw 6.5, tf 10) cantilever of S235 on a ConnectionCF1 base:
        // plate 322 x 332 x 20 (along the section's height by its width), 2 x 2 M20 anchors at
        // ±128, ±133, on C25 (E 30250 MPa, fck 25) in a 400 x 400 block; 8 kN along its height
        // at its top, G: 1.35 G gives M = 32.4 kNm, N = 0, V = 10.8 kN at its foot. The plate
        // bears linearly over x from its pressed edge, the two pulled anchors (z = 161 + 128 =
        // 289, As 244.8 mm², n = 210000 / 30250 = 6.942) balance it: 0.5 · 0.332 x² = 2 · 244.8e-6
        // · 6.942 (0.289 - x), x = 67.37 mm; C = T = 32.4 / (0.289 - x / 3) = 121.56 kN, σc = 2 C
        // / (0.332 x) = 10.87 MPa against fjd = 2/3 · 25 / 1.5 · √(0.16 / 0.1069) = 13.59 MPa
        // (EN 1993-1-8 6.2.5): 1.250; each anchor 60.78 kN against 0.9 · 800 · 244.8 / 1.25 =
        // 141.0 kN: 2.320; the plate beyond the flange (c = 66 mm) 10.87 · 66² / 2 = 23.67
        // kNm/m against 235 · 20² / 4 = 23.5: 0.993. The anchors' bond (TS 500 9.1.2, their
        // default L = 20 Ø = 400): fyd = 640 / 1.15 = 556.5, fctd = 0.35 √25 / 1.5 = 1.167 MPa,
        // lb = 0.12 · 556.5 / 1.167 · 20 = 1144.8 mm, Nb = 314.16 · 556.5 · 400 / 1144.8 =
        // 61.09 kN against 60.78: 1.005.
        [Fact]
        public void ColumnBaseIsCheckedOnItsAnchorsPlateAndConcrete()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
            { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            yapi.AddElements(new StructureBaseElement[] { column });
            var columnbase = new ZENTEZO.Structures.Connections.Foundations.ConnectionCF1 { Structure = yapi };
            columnbase.SetDefaults();
            columnbase.Anchor = new ZENTEZO.Structures.Connections.Foundations.AnchorFoundBasePlateBox(20, 2, 2);
            columnbase.CreateConnection(new Frame[] { column }, new ZENTEZO.Structures.Connections.Foundations.CuboidConcreteElement { Height = 500, Material = new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25") });
            yapi.AddElements(columnbase);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.X, LoadAddType.User) { LoadValue = 8, LoadDistance = 1 });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(0.993, conn.GuvenlikKatsMek, 3);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.Levha, conn.yet);
            Assert.Contains("10.87", text);
            Assert.Contains("13.59", text);
            Assert.Contains("Ft = 60.78", text);
            Assert.Matches("(güvenlik|safety) 2.32", text);
            Assert.Matches("MPa, (güvenlik|safety) 1.25", text);
            Assert.Matches("lb = 1144.8 mm, Nb = 61.09 kN, (güvenlik|safety) 1.005", text);
        }

        // The column base above under 300 kN down its axis alone, G: 1.35 G gives N = 405 kN. The
        // plate's equivalent T-stubs in compression (EN 1993-1-8 6.2.5): c = 20 √(235 / (3 ·
        // 13.593)) = 48.01 mm, each flange's min(200 + 2c, 332) (10 + 2c) = 296.02 · 106.02 = 31385
        // mm², the web's (170 - 2c) (6.5 + 2c) = 7584 mm²; Nc,Rd = 13.593 · 70354 mm² = 956.34
        // kN, a flange's Fc,fl,Rd = 426.62 kN against N / 2 = 202.5: 2.107 (the plate wholly
        // pressed, σ = 405 / (0.322 · 0.332) = 3.788 MPa, bends 3.788 · 66² / 2 = 8.25 kNm/m:
        // 2.848).
        [Fact]
        public void ColumnBaseInCompressionTakesItsTStubs()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
            { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            yapi.AddElements(new StructureBaseElement[] { column });
            var columnbase = new ZENTEZO.Structures.Connections.Foundations.ConnectionCF1 { Structure = yapi };
            columnbase.SetDefaults();
            columnbase.Anchor = new ZENTEZO.Structures.Connections.Foundations.AnchorFoundBasePlateBox(20, 2, 2);
            columnbase.CreateConnection(new Frame[] { column }, new ZENTEZO.Structures.Connections.Foundations.CuboidConcreteElement { Height = 500, Material = new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25") });
            yapi.AddElements(columnbase);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            column.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 300, LoadDistance = 1 });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(2.107, conn.GuvenlikKatsMek, 3);
            Assert.Contains("Fc,fl,Rd = 426.62 kN, Nc,Rd = 956.34 kN", text);
        }

        // A 2 m IPE-like cantilever (240 x 120, tw 6.2, tf 9.8) of S235 on a HEA 200 column by a
        // ConnectionColumnToBeam1 end plate (280 x 120 x 20, 2 x 2 M20 at ±115.1 about the beam's
        // axis), 20 kN at its tip, G: 1.35 G gives M = 54 kNm, V = 27 kN. The plate bears on the
        // column's flange linearly (n = 1) over x from its pressed edge, the two pulled bolts (z =
        // 140 + 115.1 = 255.1 mm) balance it: 0.06 x² = 2 · 244.8e-6 (0.2551 - x), x = 41.73 mm;
        // T = 54 / (0.2551 - x / 3) = 223.89 kN, 111.94 kN a bolt against Ft,Rd = 141.0 kN: 1.260
        // (with Fv = 6.75 kN: 6.75 / 120.64 + 111.94 / (1.4 · 141.0) = 0.623); σ = 2 T / (0.12 x)
        // = 89.43 MPa; the welds (a = 0.7 · 9.8 on the flanges, 0.7 · 6.2 on the web), Iu = 5041
        // cm⁴, at the outer flange σ = 54 · 0.12 / Iu = 128.5 MPa, σ⊥ = τ⊥ = 90.9, 360 / 181.8 =
        // 1.98. Components (EN 1993-1-8 6.2, bolts at v = ±30): the pulled row's end plate T-stub
        // m = 30 - 3.1 = 26.9, e = 30, leff = min(2π m, 4 m + 1.25 e = 145.1), mode 2 (2 · 0.1451 ·
        // 23.5 + 0.03 · 282.0) / 0.0569 = 268.54 kN: 1.199; the column flange's m = 26.75, e = 70,
        // leff = 2π m = 168.08, mode 1 4 · 0.16808 · 5.875 / 0.02675 = 147.65 kN; its web (Avc =
        // 1170 mm²) in compression beff = 9.8 + 5 · 10 + 2 · 20 = 99.8, λp = 0.625, ω = 0.8453:
        // 0.8453 · 99.8 · 6.5 · 235 = 128.86 kN against 223.89: 0.576. By the component method
        // (6.2.7.2) the row's min(268.54, 147.65, web in tension 175.77) is held to the web's
        // 128.86 kN, hr = 120 - 4.9 + 115.1 = 230.2 mm: Mj,Rd = 29.66 kNm against 54: 0.549. Its
        // stiffness (6.3, mm): k5 = 0.9 · 145.1 · 20³ / 26.9³ = 53.67, k4 = 0.9 · 168.08 · 10³ /
        // 26.75³ = 7.903, k3 = 0.7 · 168.08 · 6.5 / 170 = 4.498, k10 = 1.6 · 244.8 / (20 + 10 +
        // (12.5 + 18) / 2) = 8.656, keq = 2.0704; k1 = 0.38 · 1170 / 230.2 = 1.9314, k2 = 0.7 ·
        // 99.8 · 6.5 / 170 = 2.6711: Sj,ini = 210000 · 230.2² / (1 / k1 + 1 / k2 + 1 / keq) =
        // 8092.5 kNm/rad.
        [Fact]
        public void ColumnToBeamEndPlateIsCheckedOnItsBoltsPlateAndWelds()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
            { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(2095, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235) { Name = "B1" };
            yapi.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = yapi };
            joint.CreateConnection(column, beam);
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 20, LoadDistance = 1 });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(0.549, conn.GuvenlikKatsMek, 3);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.Levha, conn.yet);
            Assert.Contains("Mj,Rd = 29.66 kNm", text);
            Assert.Contains("Sj,ini = 8092.5 kNm/rad", text);
            Assert.Contains("Fv = 6.75 kN, Ft = 111.94", text);
            Assert.Contains("σ = 89.427", text);
            Assert.Matches("(güvenlik|safety) 1.199", text);
            Assert.Matches("FT,Rd = 268.54 kN; .* 147.65 kN", text);
            Assert.Contains("128.86", text);
            Assert.Matches("(güvenlik|safety) 1.98", text);
        }

        // The column-to-beam end plate above with its bolts 30 nearer the beam's axis (u = ±85.1,
        // under the flanges' inner faces at 110.2): each row is the first under its flange (Table
        // 6.6), leff,nc = α m of Figure 6.11, m = 26.9, e = 30, m2 = 110.2 - 85.1 = 25.1 mm: λ1 =
        // 26.9 / 56.9 = 0.4728, λ2 = 25.1 / 56.9 = 0.4411; between the curves (λ2 0.4: 6.7 at λ1
        // 0.4, 6.1 at 0.5; λ2 0.5: 6.2, 5.75) α = 6.1027, leff = min(2π m = 169.02, 164.16) mm.
        // 30 kN at the tip: the column's top N = -40.5 kN, M2 = 40.5 · 2.095 = 84.85 kNm (A =
        // 5105 mm², Iy = 3509.45 cm⁴, z = 95 - 10 = 85 mm), σcom,Ed = 7.93 + 205.5 = 213.44 MPa >
        // 0.7 · 235, kwc = 1.7 - 213.44 / 235 = 0.792 (6.2.6.2 (2)), Fc,wc,Rd = 0.792 · 128.86 =
        // 102.02 kN. The beam's flange in compression (6.2.6.7, class 1: 56.9 / 9.8 ≤ 10, 220.4 /
        // 6.2 ≤ 83): Wpl = 120 · 9.8 · 230.2 + 6.2 · 220.4² / 4 = 346.0 cm³, Mc,Rd = 81.31 kNm,
        // Fc,fb,Rd = 81.31 / 0.2302 = 353.22 kN. A second row 60 further in on each side (u =
        // ±25.1) makes each side a group (6.2.7.2 (6), Table 6.6 as part of a group, p = 60): the
        // first row π m + p = 144.51, 0.5 p + α m - (2 m + 0.625 e) = 121.61; the end row π m + p,
        // 2 m + 0.625 e + 0.5 p = 102.55; leff = min(289.02, 224.16) mm, mode 2 (2 · 0.22416 ·
        // 23.5 + 0.03 · 4 · 141.0) / 0.0569 = 482.53 kN (mode 1 783.32, mode 3 564.02).
        [Fact]
        public void EndPlateRowsUnderTheFlangeTakeAlphaAndGroupsAgainstTheColumnWebKwc()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
            { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(2095, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235) { Name = "B1" };
            yapi.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.ColumnBeam.ConnectionColumnToBeam1 { Structure = yapi };
            joint.CreateConnection(column, beam);
            foreach (var b in joint.BoltEndPlate.AllBolts.ToList())
            {
                b.Point += new Vector3d(0, 0, -30 * System.Math.Sign(b.Point.Z - 3000));
                var ic = (ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltLinear)b.CreateCopy();
                ic.Point = b.Point + new Vector3d(0, 0, -60 * System.Math.Sign(b.Point.Z - 3000));
                joint.BoltEndPlate.AllBolts.Add(ic);
            }
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 30, LoadDistance = 1 });

            BirlesimTasarla(yapi, out string text);
            Assert.Contains("m = 26.9 mm, leff = 164.16 mm", text);
            Assert.Contains("σcom,Ed = 213.44 MPa, kwc = 0.792, Fc,wc,Rd = 102.02 kN", text);
            Assert.Contains("Fc,fb,Rd = 353.22 kN", text);
            Assert.Contains("p = 60 mm): leff = 224.16 mm, FT,Rd = 482.5", text);
        }

        // Two 2 m cantilevers (240 x 120, tf 9.8) of S235 either side of a main beam's end (300 x
        // 150), joined by a BeamBeamDoubleFinMoment: 20 kN at each tip, G: 1.35 G gives M = 54 kNm
        // at each. The top plate (120 x 10, 175 over each beam) takes T = M / (240 + 10 / 2 - 9.8
        // / 2) = 54 / 0.2401 = 224.91 kN against 1200 · 235 = 282 kN: 1.254; its two welds on each
        // beam (a = 0.7 · 9.8 = 6.86 mm) Aw = 2 · 6.86 · 175 = 2401 mm², τ∥ = 93.67 MPa against
        // 360 / √3: 2.219. The fin plates take V alone (M with it would be taken twice).
        [Fact]
        public void DoubleFinMomentJointTakesTheMomentOnItsTopPlate()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var main = new SteelBeam(new Vector3d(0, -2000, 3000), new Vector3d(0, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), s235)
            { Name = "M1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true), End_Restrain = new NodeRestraint(true, true, true, false, false, false) };
            var sub1 = new SteelBeam(new Vector3d(-2000, 0, 3000), new Vector3d(0, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235) { Name = "B1" };
            var sub2 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235) { Name = "B2" };
            yapi.AddElements(new StructureBaseElement[] { main, sub1, sub2 });
            var joint = new ZENTEZO.Structures.Connections.BeamBeam.BeamBeamDoubleFinMoment { Structure = yapi };
            joint.CreateConnection(main, sub1, sub2);
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            sub1.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 20, LoadDistance = 0 });
            sub2.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 20, LoadDistance = 1 });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.None, conn.yet & ~KesitHesap.Conn.ConnectionGeneral.Yetersiz.Konst);
            Assert.Contains("M = 1.35 kNm", text);
            Assert.Matches("T = 224.91 kN .* (güvenlik|safety) 1.254; .* Aw = 2401 mm², (güvenlik|safety) 2.219", text);
        }

        // A HEA 200 column (190 x 200, tw 6.5, tf 10) between two 6 m beams (240 x 120, tw 6.2) of
        // S235 on a ConnectionAngelAngel, each beam's angles (L 100 x 100 x 8, the catalogue's
        // thinnest holding their 95 leg) 200 high with 2 M20 (8.8) through its web and 2 on each
        // angle's leg on the column (the 95 leg holds one line: 95 - 2 x 30 < 2.4 d0), e1 = e2 =
        // 30, p1 = 140 mm, d0 = 22. 60 kN at each beam's middle, G: 1.35 G gives V = 40.5 kN at
        // each beam's end, M = V e = 40.5 · 0.03 = 1.215 kNm on the web bolts (Σr² = 2 · 70² =
        // 9800 mm²): each bolt √((1.215 · 70 / 9800)² + (40.5 / 2)²) = 22.03 kN against bearing on
        // the web αb = 30 / 66, k1 = 2.8 · 30 / 22 - 1.7 = 2.118, Fb,Rd = 2.118 · 0.4545 · 360 · 20
        // · 6.2 / 1.25 = 34.38 kN: 1.561 (Fv,Rd = 0.6 · 800 · 314.16 / 1.25 = 120.64 kN a plane does
        // not govern; the two angles, 2 x 8 thick, bear more than the web); the 4 on the column's
        // flange 10.13 kN each bearing on the 8 thick angle (thinner than the 10 flange) 34.38 · 8
        // / 6.2 = 44.37 kN: 4.382; the angles' legs τ = 40.5 / (2 · 200 · 8) = 12.66 MPa against
        // 235 / √3 = 135.7: 10.72; their blocks Anv = 8 (170 - 1.5 · 22) = 1096, Ant = 8 (30 - 11)
        // = 152 mm², 2 (0.5 · 360 · 152 / 1.25 + 235 · 1096 / √3) = 341.18 kN.
        [Fact]
        public void DoubleBeamColumnAnglesTakeTheBeamsShearOnTheirBolts()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
            { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var beam1 = new SteelBeam(new Vector3d(-6095, 0, 3000), new Vector3d(-95, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
            { Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, false, false, false) };
            var beam2 = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6095, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
            { Name = "B2", End_Restrain = new NodeRestraint(true, true, true, false, false, false) };
            yapi.AddElements(new StructureBaseElement[] { column, beam1, beam2 });
            var joint = new ZENTEZO.Structures.Connections.DoubleBeamColumn.ConnectionAngelAngel { Structure = yapi };
            joint.CreateConnection(column, beam1, beam2);
            joint.SetParts();
            foreach (var bolts in new[] { joint.bolt_gövde1, joint.bolt_gövde2, joint.bolt_gövde_ana1, joint.bolt_gövde_ana2 }) bolts.Diameter = 20;
            foreach (var angle in new[] { joint.angel1left, joint.angel1right, joint.angel2left, joint.angel2right }) angle.Height = 200;
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            foreach (var beam in new[] { beam1, beam2 })
                beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 60, LoadDistance = 0.5f });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(1.561, conn.GuvenlikKatsMek, 3);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.None, conn.yet);
            Assert.Contains("Fv,Rd = 120.64 kN, Fb,Rd = 34.38 kN", text);
            Assert.Matches("Fv = 22.03 kN, Ft = 0 kN, (güvenlik|safety) 1.561", text);
            Assert.Matches("Fv = 10.13 kN, Ft = 0 kN, (güvenlik|safety) 4.382", text);
            Assert.Matches("τ = 12.7 MPa, .* (güvenlik|safety) 10.72", text);
            Assert.Contains("Veff,Rd = 341.18 kN", text);
        }

        // A 6 m beam (240 x 120, tw 6.2) of S235, pinned at both ends, on a HEA 200 column's flange
        // (tf 10) by a ConnectionAngel: angles L 90 x 90 x 10, 200 high, 3 M20 (8.8) through the
        // web and 3 on each angle on the column, e1 = e2 = 30, p1 = 70 mm, d0 = 22 (the parts set
        // here: ZENTEZO.Structures makes none yet). 60 kN at its middle, G: 1.35 G gives V = 40.5 kN at its end,
        // M = V e = 1.215 kNm on the web bolts (Σr² = 2 · 70² mm²): the end bolt √((1.215 · 70 /
        // 9800)² + 13.5²) = 16.05 kN against Fb,Rd = 34.38 kN on the web: 2.142; the 6 on the
        // column 6.75 kN each against 55.46 kN: 8.216; the two angles' blocks (EN 1993-1-8
        // 3.10.2) Anv = 10 (170 - 2.5 · 22) = 1150, Ant = 10 (30 - 11) = 190 mm², 2 (0.5 · 360 ·
        // 190 / 1.25 + 235 · 1150 / √3) = 366.78 kN.
        [Fact]
        public void ClipAnglesOnTheColumnTakeTheBeamsShearOffItsBolts()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var column = new SteelColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
            { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(95, 0, 3000), new Vector3d(6095, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
            { Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, false, false, false), End_Restrain = new NodeRestraint(true, true, true, false, false, false) };
            yapi.AddElements(new StructureBaseElement[] { column, beam });
            var angle = new ZENTEZO.Structures.Connections.ConnectionParts.Angles.PartClipAngle { Height = 200, EdgeDistance1 = 30, EdgeDistance2 = 30 };
            angle.PartFrame.Section = new AnglesSection(90, 90, 10);
            ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameAngel bolts() => new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameAngel { N1 = 3, N2 = 1, Diameter = 20 };
            var joint = new ZENTEZO.Structures.Connections.BeamColumnMids.ConnectionAngel
            { Structure = yapi, ParentColumn = column, ParentBeams = new Frame[] { beam }, LeftAngle = angle, BoltWeb = bolts(), BoltLeft = bolts() };
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 60, LoadDistance = 0.5f });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(2.142, conn.GuvenlikKatsMek, 3);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.None, conn.yet);
            Assert.Matches("Fv = 16.05 kN, Ft = 0 kN, (güvenlik|safety) 2.142", text);
            Assert.Matches("Fv = 6.75 kN, Ft = 0 kN, (güvenlik|safety) 8.216", text);
            Assert.Contains("Veff,Rd = 366.78 kN", text);
        }

        // Two 2 m cantilevers (240 x 120, tw 6.2, tf 9.8) of S235 either side of a fixed main
        // beam's end, joined by a BeamBeamDoubleEndPlate: each beam's end plate of the defaults
        // (280 x 120 x 20) bolted to the other's by 2 x 2 M20 at ±115.1 about the axis. 10 kN at
        // each tip, G: 1.35 G gives M = 27 kNm, V = 13.5 kN at each beam's end. Each plate bears
        // on the other linearly (n = 1) over x from its pressed edge, the two pulled bolts (z =
        // 255.1 mm) balance it: 0.06 x² = 2 · 244.8e-6 (0.2551 - x), x = 41.73 mm; T = 27 /
        // (0.2551 - x / 3) = 111.94 kN, 55.97 kN a bolt against Ft,Rd = 141.0 kN: 2.519; σ = 2 T /
        // (0.12 x) = 44.71 MPa; the pulled row's end plate T-stub (mode 2, as on the column-to-beam
        // end plate) 268.54 kN: 2.399; by the component method (6.2.7.2) its 268.54 kN at hr = 120
        // - 4.9 + 115.1 = 230.2 mm: Mj,Rd = 61.82 kNm against 27: 2.29.
        [Fact]
        public void DoubleEndPlateSpliceTakesTheMomentOnItsBolts()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var main = new SteelBeam(new Vector3d(2000, -2000, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(300, 7.1f, 10.7f, 150), s235)
            { Name = "M1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var sub1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235) { Name = "B1" };
            var sub2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235) { Name = "B2" };
            yapi.AddElements(new StructureBaseElement[] { main, sub1, sub2 });
            var joint = new ZENTEZO.Structures.Connections.BeamBeam.BeamBeamDoubleEndPlate { Structure = yapi };
            joint.CreateConnection(main, sub1, sub2);
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            sub1.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 10, LoadDistance = 0 });
            sub2.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 10, LoadDistance = 1 });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(2.29, conn.GuvenlikKatsMek, 3);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.None, conn.yet);
            Assert.Contains("Ft = 55.97", text);
            Assert.Contains("σ = 44.71", text);
            Assert.Contains("Mj,Rd = 61.82 kNm", text);
        }

        // A splice (BeamBeamSpliceEndPlateBolt) of the same two beams in line, the first fixed at
        // its start, 10 kN at the second's tip: the same 27 kNm and 13.5 kN on the same default
        // plates and bolts, so the same hand result as DoubleEndPlateSplice... above (2.29).
        [Fact]
        public void SpliceEndPlatesAreMadeAndBoltedBackToBack()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var b1 = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(2000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
            { Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var b2 = new SteelBeam(new Vector3d(2000, 0, 3000), new Vector3d(4000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235) { Name = "B2" };
            yapi.AddElements(new StructureBaseElement[] { b1, b2 });
            var joint = new ZENTEZO.Structures.Connections.BeamSplices.BeamBeamSpliceEndPlateBolt { Structure = yapi };
            joint.CreateConnection(b1, b2);
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            b2.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 10, LoadDistance = 1 });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(2.29, conn.GuvenlikKatsMek, 3);
            Assert.Contains("Ft = 55.97", text);
        }

        // A 2 m cantilever (240 x 120, tw 6.2, tf 9.8) of S235 off a C25 column's face (E 30250,
        // fck 25) by a SteelBeamConcreteConnection1: its end plate, and behind it the plate on the
        // concrete 372 x 252 x 20 (the section and 2 · 33 a side) held by 2 x 2 M20 anchors at
        // ±153, ±93. 10 kN at its tip, G: 1.35 G gives M = 27 kNm, V = 13.5 kN. The plate bears
        // linearly over x, the two pulled anchors (z = 186 + 153 = 339 mm, n = 6.942) balance it:
        // 0.5 · 0.252 x² = 2 · 244.8e-6 · 6.942 (0.339 - x), x = 83.09 mm; T = 27 / (0.339 - x /
        // 3) = 86.73 kN, 43.37 kN an anchor (141.0 / 43.37 = 3.251; bond Nb = 61.09 kN as the
        // column base's: 1.409); σc = 2 T / (0.252 x) = 8.285 MPa against fjd = 2/3 · 25 / 1.5
        // = 11.111 (no block given, α = 1): 1.341; the plate 66 beyond the section 8.285 · 66² / 2
        // = 18.04 kNm/m against 23.5: 1.302, which governs.
        [Fact]
        public void SteelBeamOnConcreteIsCheckedOnItsAnchoredPlate()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var c25 = new FrameConcreteMaterial(30250, 0.2f, 0, 0, "C25");
            var column = new ConcreteColumn(new Vector3d(0, 0, 0), new Vector3d(0, 0, 3000), new RectangleSection(400, 400), c25)
            { Name = "C1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var beam = new SteelBeam(new Vector3d(200, 0, 3000), new Vector3d(2200, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
            { Name = "B1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            yapi.AddElements(new StructureBaseElement[] { column, beam });
            var joint = new ZENTEZO.Structures.Connections.SteelConcreteConnections.SteelBeamConcreteConnection1 { Structure = yapi };
            joint.CreateConnection(column, beam);
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            beam.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Gravity, LoadAddType.User) { LoadValue = 10, LoadDistance = 1 });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(1.302, conn.GuvenlikKatsMek, 3);
            Assert.Contains("Ft = 43.37", text);
            Assert.Contains("σc = 8.285 MPa, fjd = 11.111", text);
        }

        // An IPE 120-like purlin (120 x 64, tw 4.4, tf 6.3) of S235, 5 m along y, held at both
        // ends, ending on an IPE 240 rafter's axis by a PurlinConnectionAngle: two L 150 x 100 x 15
        // angles (150 long) welded on the rafter (a = 6: the first on one side, the second on
        // both), an M22 (8.8) bolt through the web on its axis, 50 from the purlin's end. 20 kN
        // along the purlin at its middle, G: 1.35 G gives N = 13.5 kN at its end. The bolt in one
        // shear plane: Fv,Rd = 0.6 · 800 · 380.13 / 1.25 = 145.97 kN; bearing on the web (e1 = 60
        // to its face over the depth, e2 = 50, d0 = 24) k1 = 2.5, αb = 60 / 72 = 0.8333, Fb,Rd =
        // 2.5 · 0.8333 · 360 · 22 · 4.4 / 1.25 = 58.08 kN: 4.302. The welds Aw = 3 · 6 · 150 = 2700 mm², τ = 13.5 / 2700 = 5 MPa against 360 /
        // (√3 · 0.8 · 1.25) = 207.85 MPa: 41.57.
        [Fact]
        public void PurlinAngleJointIsCheckedOnItsBoltAndWelds()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
            { Name = "R1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var purlin = new SteelBeam(new Vector3d(3000, 5000, 3000), new Vector3d(3000, 0, 3000), new WideFlangeSection(120, 4.4f, 6.3f, 64), s235)
            { Name = "P1", Start_Restrain = new NodeRestraint(true, true, true, true, false, false), End_Restrain = new NodeRestraint(true, true, true, false, false, false) };
            yapi.AddElements(new StructureBaseElement[] { rafter, purlin });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngle { Structure = yapi };
            joint.CreateConnection(rafter, purlin);
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            purlin.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Y, LoadAddType.User) { LoadValue = 20, LoadDistance = 0.5f });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(4.302, conn.GuvenlikKatsMek, 3);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.None, conn.yet);
            Assert.Contains("Fv,Rd = 145.97 kN, Fb,Rd = 58.08 kN", text);
            Assert.Matches("τ∥ = 5 MPa.* (güvenlik|safety) 41.569", text);
        }

        // The purlin joint above as a PurlinConnectionAngleBolt on a 190 deep purlin (tw 6.5):
        // its two angles on both sides of the web, welded on both sides (a = 6, as long as the
        // purlin is deep: Aw = 4 · 6 · 190 = 4560 mm²), two M20 (8.8) rows 20 under its top and 40
        // lower, 50 from its end, d0 = 22: e1 = 20 < 1.2 d0 = 26.4 (Table 3.3, Konst). N = 13.5
        // kN, 6.75 kN a bolt; bearing on the web αb = 20 / 66, k1 = 2.5: Fb,Rd = 2.5 · 0.303 · 360
        // · 20 · 6.5 / 1.25 = 28.36 kN: 4.202.
        [Fact]
        public void PurlinAngleBoltJointIsCheckedOnItsBoltRows()
        {
            var yapi = new Structure(false, true);
            var s235 = new FrameSteelMaterial("S235") { fy = 235, fu = 360, E = 210000, PoissonRatio = 0.3f, BirimHacimAgırlık = 0 };
            var rafter = new SteelBeam(new Vector3d(0, 0, 3000), new Vector3d(6000, 0, 3000), new WideFlangeSection(240, 6.2f, 9.8f, 120), s235)
            { Name = "R1", Start_Restrain = new NodeRestraint(true, true, true, true, true, true) };
            var purlin = new SteelBeam(new Vector3d(3000, 5000, 3000), new Vector3d(3000, 0, 3000), new WideFlangeSection(190, 6.5f, 10, 200), s235)
            { Name = "P1", Start_Restrain = new NodeRestraint(true, true, true, true, false, false), End_Restrain = new NodeRestraint(true, true, true, false, false, false) };
            yapi.AddElements(new StructureBaseElement[] { rafter, purlin });
            var joint = new ZENTEZO.Structures.Connections.PurlinConnections.PurlinConnectionAngleBolt { Structure = yapi };
            joint.CreateConnection(rafter, purlin);
            yapi.AddElements(joint);
            var dead = new LoadCaseStatic("G") { CaseType = LoadCaseType.Dead, ExternalCase = false };
            yapi.LoadManager.Add(dead);
            purlin.AddLoad(new TekilLoadsFrame(dead, LoadType.Force, FramePointLoadDirection.Y, LoadAddType.User) { LoadValue = 20, LoadDistance = 0.5f });

            var conn = BirlesimTasarla(yapi, out string text);
            Assert.Equal(4.202, conn.GuvenlikKatsMek, 3);
            Assert.Equal(KesitHesap.Conn.ConnectionGeneral.Yetersiz.Konst, conn.yet);
            Assert.Contains("Fb,Rd = 28.36 kN", text);
            Assert.Contains("Aw = 4560 mm²", text);
        }

        // Designs the structure by the older line's checks (its forces, then RunDesign) and gives
        // its one connection's check and the details the check writes.
        static KesitHesap.Conn.ConnectionGeneral BirlesimTasarla(Structure yapi, out string text)
        {
            try
            {
                ZENTEZO.Editor.StructuralDesignJobs.OlderDesignChecks(yapi);
                var conn = Assert.Single(DesignMap.desmap.Conns);
                var doc = new nDocument.DocBase();
                conn.ShowRes(doc);
                string file = Path.GetTempFileName();
                Assert.True(doc.GenerateExcelCSVDoc(file, new[] { ";" }, false, false));
                text = File.ReadAllText(file);
                File.Delete(file);
                return conn;
            }
            finally
            {
                TasarYonet.TasarimKomut(TasarYonet.Komutlar.TasarimKapat);
            }
        }
    }
}
