using BaseDefinitions;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using Genel;
using ZENTEZO.FiniteElements.Results;
using SectionDesigner;
using nDocument;
using static KesitHesap.DesignMap;
using static KesitHesap.FrameCheck;
using StaticFunc;
using static StaticFunc.Section;
namespace KesitHesap
{
    internal static partial class TDY2018FrameCheck
    {
        const float nrnLimAlta = 1E+4f;
        const float nrnProAlta = 1E-4f;
        /// <summary>
        /// Kare Borular için TDY 7.8 basit Cmm= C_m= 0.6 - 0.4 M_1/M_2
        /// Buradaki nedense AxialDesignRatio kullanılıyor. (bir iki yer hariç)
        /// AxialDesignRatio 1 den büyükse seçilen kesitin TDY 7.5.1.2'deki nrn koşulu sağlanamıyor demek
        /// AxialDesign 0-1 değer alıyor kalıkma dikkate alınıyor
        /// Direkl AxialDesign alınırsa eksenlere göre kalıkından dolayı çerçeve en/boy > 2.1 ise AşırıEsneyeVerst 1e+5 olunca basic yanlış oluyor.
        /// </summary>
        internal static void TDY18MemCheck(MapFrame desfrm, DocBase dbase)
        {
            // The width-to-thickness limits of TBDY 2018 Table 9.3 for the member's section.
            var fcmbs = desfrm.output.LastCombs;
            if (fcmbs == null || !(desfrm.Mat is ZENTEZO.Structures.Materials.FrameSteelMaterial)) return;
            EC3FrameChk.fyEps(desfrm.Frames[0].Frame, out float fy, out _);
            float nrnProRjt = nrnProAlta, nrnLimRjt = nrnLimAlta, nrnProAck = nrnProAlta, nrnLimAck = nrnLimAlta;
            var NmaxCa = new Vec2f();
            byte kod = KesitNarinlikLimitHesap(desfrm.Frames[0].Frame.Section, YuksekSunek(desfrm), desfrm, fcmbs, (float)(YDKTAkis.E / 1000 / fy), ref nrnProRjt, ref nrnLimRjt, ref nrnProAck, ref nrnLimAck, ref NmaxCa);
            var en = desfrm.output.Sonuclar.newTDY07Enkesit();
            if (kod == TdyC.NarinlikHesap.ND_118YOK) return;
            en.NarinOr1 = nrnProAck;
            en.Sinir1 = nrnLimAck;
            en.NarinOr2 = nrnProRjt;
            en.Sinir2 = nrnLimRjt;
            dbase?.Add(Localize("TBDY 2018 Tablo 9.3: başlık {0:0.##} (sınır {1:0.##}), gövde {2:0.##} (sınır {3:0.##}), Ca = {4:0.###}", "TBDY 2018 Table 9.3: flange {0:0.##} (limit {1:0.##}), web {2:0.##} (limit {3:0.##}), Ca = {4:0.###}", nrnProAck, nrnLimAck, nrnProRjt, nrnLimRjt, NmaxCa.y)
                + (KesitNarinlikLimitUygun(nrnProRjt, nrnLimRjt, nrnProAck, nrnLimAck) ? "" : Localize(" - uygun değil", " - not met")));
        }
        /// <summary>
        /// Burası her sınıf için ayrı yazılabilir
        /// Çapraz olarak tasarımı yapılmalı
        /// </summary>
        static void CaprazOzel(MapFrame desfrm, DocBase dbase, FrameTasarSabit fcmbs)
        {
        }
        /// <summary>
        /// Kolon kırış tasarımı burada yapılacak
        /// Kolon tasarımı -!!!---- kolon mesnet olan kiriş hesap ya mesnet kiriş olarak atanmasın
        /// kiriş olarak atanacak. Kat kolon olarak mesnet durumunda olanları bul ve buradaki kiriş olarak tasarımlarında
        /// mesnete konnektör ekle.
        /// </summary>
        static void KolonOzel(MapFrame ColumnDesFrm, DocBase dbase, FrameTasarSabit fcmbs)
        {
        }
        static void KirisOzel(MapFrame desfrm, DocBase dbase, FrameTasarSabit fcmbs)
        {
        }

        /// <summary>
        /// The four limits and NmaxCa are passed by ref, so the caller's variables are updated in
        /// place. The returned byte is a TdyC.NarinlikHesap code.
        /// </summary>
        static byte KesitNarinlikLimitHesap(GeometricSection kes, bool YukSun, MapFrame desfrm, FrameTasarSabit fcmbs, float E_Fy, ref float nrnProRjt, ref float nrnLimRjt, ref float nrnProAck, ref float nrnLimAck, ref Vec2f NmaxCa)
        {
            var wf = (kes as ZENTEZO.Structures.FrameSections.SingleSections.IWideFlange)?.GetWideFlange();
            if (wf == null) return TdyC.NarinlikHesap.ND_118YOK;
            return ICNarin(wf.b, wf.tf, wf.h - 2 * wf.tf - 2 * wf.r1, wf.tw, E_Fy, desfrm, fcmbs, YukSun, ref nrnProRjt, ref nrnLimRjt, ref nrnProAck, ref nrnLimAck, ref NmaxCa);
        }
        static bool BirlNarinKolKir(FrameDesignType desType)
        {
            return true;
        }
        static byte KutuNarin(float b, float tf, float h, float tw, bool YukSun, bool YapmaKes, FrameDesignType desType, float E_Fy, ref float nrnProRjt, ref float nrnLimRjt)
        {
            return 0;
        }
        /// <summary>
        /// Same ref contract as KesitNarinlikLimitHesap: the limits and NmaxCa are written back
        /// into the caller's variables.
        /// I section: the flange outstand b/2tf (unstiffened, Ack) against 0.30 √(E/Fy) for high
        /// and 0.38 √(E/Fy) for moderate ductility, the web h/tw (stiffened, Rjt) against the
        /// limit of Ca = Nd / (φc Fy A), φc = 0.9: Ca ≤ 0.114 gives 2.57 √(E/Fy) (1 - 1.04 Ca),
        /// resp. 3.96 √(E/Fy) (1 - 3.04 Ca), else 0.88 √(E/Fy) (2.68 - Ca), resp. 1.29 √(E/Fy)
        /// (2.12 - Ca), at least 1.57 √(E/Fy). NmaxCa gets the largest compression and its Ca.
        /// </summary>
        static byte ICNarin(float b, float tf, float h, float tw, float E_Fy, MapFrame desfrm, FrameTasarSabit fcmbs, bool YukSun, ref float nrnProRjt, ref float nrnLimRjt, ref float nrnProAck, ref float nrnLimAck, ref Vec2f NmaxCa)
        {
            float k = (float)Math.Sqrt(E_Fy), A = (float)(desfrm.Frames[0].Frame.Section.Area * Math.Pow(DesignMap.desmap.Yapi.LengthScale, 2));
            EC3FrameChk.fyEps(desfrm.Frames[0].Frame, out float fy, out _);
            float Nmax = Math.Max(0, fcmbs.Hepsi.Select(c => -c.T.N).DefaultIfEmpty(0).Max());
            float Ca = Nmax / (0.9f * fy * 1000 * A);
            NmaxCa = new Vec2f(Nmax, Ca);
            nrnProAck = b / 2 / tf;
            nrnLimAck = (YukSun ? 0.30f : 0.38f) * k;
            nrnProRjt = h / tw;
            nrnLimRjt = Ca <= 0.114f ? (YukSun ? 2.57f * k * (1 - 1.04f * Ca) : 3.96f * k * (1 - 3.04f * Ca))
                : Math.Max(1.57f * k, YukSun ? 0.88f * k * (2.68f - Ca) : 1.29f * k * (2.12f - Ca));
            return TdyC.NarinlikHesap.IKesit;
        }
        /// <summary>
        /// Kolon için kesit limitlerinin uygunluğu kolon&amp;kiriş=
        /// </summary>
        static bool KesitNarinlikLimitUygun(float nrnProRjt, float nrnLimRjt, float nrnProAck, float nrnLimAck)
        {
            return nrnProRjt <= nrnLimRjt && nrnProAck <= nrnLimAck;
        }

        /// <summary>
        /// Sadece frammap sınıfı değiştiği taktirde re gen olur. 
        /// </summary>
        static void Ortak(MapFrame desfrm, DocBase dbase, FrameTasarSabit fcmbs)
        {
        }



        /// <summary>
        /// RyFy normalde sadece SteelBeam için geçrli. Bazı çapraz elemanlar kiriş şeklide tasarlanıyor. Bu nedafi deprem I/C kontrollerinde bu metodun kullanılmasını istiyorum.
        /// SteelBeam theta dan hesap yapıyor. Bunu tdyfram için hesap etmek çok mantıklı değil
        /// </summary>
        internal static float RyX1e6(Frame frm)
        {
            return 0;
        }
        internal static float RyFy(Frame frm)
        {
            return 0;
        }
        internal static float RtFu(Frame frm)
        {
            return 0;
        }

        internal static string Localize(string tr) => DesignMap.Localize(tr);
        internal static string Localize(string tr, string en) => DesignMap.Localize(tr, en);
        internal static string Localize(string tr, string en, object v) => DesignMap.Localize(tr, en, v);
        internal static string Localize(string tr, string en, object v, object v0) => DesignMap.Localize(tr, en, v, v0);
        internal static string Localize(string tr, string en, params object[] v) => DesignMap.Localize(tr, en, v);

        /// <summary>
        /// The member is designed for high ductility when the settings ask a ductile design in
        /// either direction; without seismic settings their default, a ductile design, holds.
        /// </summary>
        internal static bool YuksekSunek(MapFrame frame)
        {
            var s = MainData.mdata.OptSeismic;
            return s == null || s.TDY_DuctileDesignX || s.TDY_DuctileDesignY;
        }
        internal static bool YuksekSunek(Frame frame)
        {
            return true;
        }

        internal static byte YuksekSunekTip(Vector3d Axis1)
        {
            return 0;
        }
        /// <summary>
        /// TDY18'de 8 y ile başlayan sınıflandırma kullanılmıyor.
        /// </summary>
        internal static int YuksekSunekRakam()
        {
            return 0;
        }
        internal static int YuksekSunekRakam(Ea2018BuildType ea2018BuildType)
        {
            return 0;
        }
        internal static byte YuksekSunekTip(Ea2018BuildType ea2018BuildType)
        {
            return TdyC.YuksekSunekTipleri.MerkezKolonKirisYandan;
        }

        internal static Ea2018BuildType YapiTip(Vector3d ElemanYon)
        {
            return default(Ea2018BuildType);
        }



        /// <summary>
        /// Takviye sistemleri kiriş tasarımı yapılan taraftaki elemanların zayıf eksenlerinden de partial destekliyorsa true
        /// cosd(30.0)=0.866
        /// cosd(60)=0.5
        /// Partial kiriş arası durumunda da çalışması için rebarpf de ki ray_partial kullandım.
        /// Zayıf eksende kontrol için true dönüyor analizde
        /// Ayrıca tasarlanan kirişin zayıf eksenlerinden bağlı kirişler
        /// </summary>
        internal static bool AkstaCaprazVar(Frame beam)
        {
            return true;
        }

        internal partial class KolKirBolge
        {
            /// <summary>
            /// Kolon burada düğüm noktasındaki Mpb/Mpc nin MIN degerini bulunacak.
            /// Alttaki bu min ile kargılaştırya bakmadan buna sağlanıyorsa alttaki için 0, Gerçekçi değil
            /// Temel gerekli çünkü TDY 2018 Tüm elemanlar için min'i bakıyorsa 1.jpg
            /// bu bir alt satıra gerekli hale geldi. Diğeri ilki sağlanmıyorsa ikcisini bakmak üzere. 2.jpg
            /// Alttaki Binaopt aşırı riskli tabii ki 3.jpg
            /// </summary>
            internal List<BeamDat> Beams;
            /// TDYde uygulanabilir mi tadla Alttakinin BinaOpt
            internal double UstKabul, AltKabul;
            internal ColDat[] ColAltUst;
            internal float TOP_Mpc, TOP_Mpb, KesKuvEksant, KolTakLevKal, dbMax;
            internal float KayBolCev;
            internal bool KolGovKalCift, AltKolonCerceve, KaymaBolKontrolAtla;
            /// <summary>
            /// 9.3.10 için kutu enkesitinde
            /// </summary>
            internal float VUp, Tdy07Vp4343;
            internal bool YanalDestekli;
            /// <summary>
            /// ikinci kat ya çatılar için kolon üst var, üst kiriş yok
            /// BASFT-159
            /// </summary>
            internal bool UstBirlesim;
            /// <summary>
            /// TDY 2018 Levha tasarım denklemleri: T= Pc max(s1, s2, s3), T = P/(8 b tp) + Mc/(8 hc tp)+ Mk/(10*tıs hc tp)
            /// </summary>
            internal bool KolonGovdesiVeKirisAyniDuzlem { get { return true; } }
            /// <summary>
            /// Kurşun TDY 7.4.(125-131). Alttaki hata
            /// </summary>
            internal bool GucKolUygun(bool YapiGKKontrol)
            {
                return true;
            }
            /// <summary>
            /// Kesiliyor mu?
            /// </summary>
            internal static bool BagliKirisKesilir(DetailBase conn, Frame beam)
            {
                return true;
            }

            internal float GK_GucKolUKirKolStab(BeamDat Check)
            {
                return 0;
            }
            internal bool u180Uygun { get { return true; } }
            /// <summary>
            /// Eğilme Eşitsizliği DevamEtmeyen Uyum
            /// </summary>
            internal bool KaymaBolUygun { get { return true; } }
            /// <summary>
            /// Only UstKabul and AltKabul are taken from the arguments.
            /// </summary>
            internal KolKirBolge(BeamDat bm1, NodeSt nd1, Vec2 YonPlan, double UstKabul, double AltKabul)
            {
                // KolTakLevKal and TOP_Mpc start at -1 instead of the default 0, so a value that
                // was never filled in can be told apart from a computed zero.
                this.KolTakLevKal = -1;
                this.TOP_Mpc = -1;
                this.UstKabul = UstKabul;
                this.AltKabul = AltKabul;
            }
            /// <summary>
            /// Çok katları kolonları aşağıdaki ZijNonLinearIterative çok uygunsuzluk verebiliyor. 15 kolonun biri altta merkez düşey eksendeki
            /// Tüm kutu seçildiğinde aşırı sorun oluyor 35 katlı
            /// Şuan PINNED yapmadım. Nontorsional için araştırmak lazım.
            /// Kısa çözüm (DevamEtmeyenBirlesimKAbulu = 1) için== ZijNonLinearIterativeYapiliyor
            /// </summary>
            /// <param name="DevamEtmeyenBirlesimKAbulu">1 verilince otomatik ayarlanıyor, 0 veya direk 2,3,4 veirince bir değişim yok</param>
            internal void DugumlerOlustu(double DevamEtmeyenBirlesimKAbulu)
            {

            }
            public override string ToString()
            {
                return null;
            }
            internal void AssgnCols(List<MapFrame> KendiVeUst, Dictionary<SteelBeam, FrameResult[]> BeamRes, Dictionary<Frame, KesitParcalari[]> YonKontrol, MapFrame AnaMap)
            {
            }

            internal partial class BeamDat
            {
                /// <summary>
                /// Kutu Lsm 7*10+2*6+2*6+2*6=110. Kesit hasarı etkileşiminde Ip, Iv ve 2. Yönder kesit hasarı farklılıkları var. Ip ve Iv de loglama farklı.
                /// 1 değer(?) IP değeri döndürürken ikinci hesaplanan değer Iv'yi döndürüyor.
                /// </summary>
                internal SteelBeam Beam;

                /// <summary>
                /// The beam at a column; the slab holds it when both its ends are nodes of a floor
                /// of the structure.
                /// </summary>
                internal BeamDat(SteelBeam Beam, MapFrame ColumnDesFrm, List<NodeSt> NodeCheck)
                {
                    this.Beam = Beam;
                    DosemeTutar = Beam.Structure?.Elements.OfType<ZENTEZO.Structures.StructureElements.Floors.Floor>()
                        .Any(f => f.Nodes != null && f.Nodes.Contains(Beam.StartNode) && f.Nodes.Contains(Beam.EndNode)) ?? false;
                }
                /// <summary>
                /// Boyuna donatı betonarme üç yükleme durumu için elde edilen ve kiriş boyunca eksenden uzaklaştıkça doğrusal olarak azalan kiriş eksenel kuvvetinden hesaplanmış TERS ÇEKME KUVVETİ olarak alınabilir.
                /// </summary>
                internal bool DosemeTutar;
                internal float BeamDepth;
                internal float FlangeThickness;
                internal float[] VKiris;
                internal float VMaxKir;
                internal float MuvKir;
                internal float MpbKir;
                internal float MplastikKir;
                internal KirisBagSekil KirisUcuKolonaBagli;
                internal bool KirisZayifEksen;
                internal double AltBaslikKot;
                internal Frame YandanTutan9_3_6;
                private static int UniqueNo = 1;
                /// <summary>
                /// V TDY-08Jul17-Ek1-cc
                /// </summary>
                internal bool MafsalliBaglanti { get { return true; } }
                /// <summary>
                /// KontrolEdilmedi is not the first member, so it is not the default. A new
                /// BeamDat's KirisUcuKolonaBagli reads as Baslangic (0) until it is set.
                /// </summary>
                internal enum KirisBagSekil
                {
                    Baslangic,
                    Bitis, KolonUstuKiris, KontrolEdilmedi
                }


                internal void KuvvHes(Dictionary<SteelBeam, FrameResult[]> BeamRes, List<NodeSt> Nodes, ref Vector3d KolAx1)
                {
                }

                public override string ToString()
                {
                    return null;
                }
            }

            internal class ColDat
            {
                internal float NDesgn, P_Ag, Fy, Mpc;
                /// <summary>
                /// cm
                /// </summary>
                internal float dc, bcf;
                internal double HAcik;
                /// <summary>
                /// KolKirBolge-Maps
                /// </summary>
                internal MapFrame MpFrm;
                internal MapFrame.Assambly Assm;
                /// <summary>
                /// Eksenine göre KOL-KIRIş => KOLON
                /// </summary>
                internal bool KolAx3;

                internal float[] N;
                internal Frame Frame
                {
                    get
                    {
                        return null;
                    }
                }
            }
        }
    }
}
