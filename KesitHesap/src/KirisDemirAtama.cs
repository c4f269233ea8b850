using System;
using System.Linq;
using Metraj;
using static GenelKesit.Betonarme;
using Demir = Metraj.Demir;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap
{
    /// <summary>
    /// Beam reinforcement result. Each bar list below lines up name for name with a member of
    /// KesitDemiri.Tipler other than None: eleven lists for eleven types.
    /// </summary>
    public class KirisDemirAtama : DemirAtama
    {
        public NoktaTasar[] NokTasar;
        public List<KesitDemiri> DemirDuzD;
        public List<KesitDemiri> DemirDuzT;
        public List<KesitDemiri> DemirMontD;
        public List<KesitDemiri> DemirMontT;
        public List<KesitDemiri> DemirGovde;
        public List<KesitDemiri> DemirPilD;
        public List<KesitDemiri> DemirPilT;
        public List<KesitDemiri> DemirUstIlave;
        public List<KesitDemiri> DemirAltIlave;
        public List<KesitDemiri> DemirTemelDagitma;
        public List<KesitDemiri> DemirAmpartman;
        public List<AcikDemir> Acikliklar;
        public double KirBrutYuks;
        public double KirFaydYuks;
        public double FaydaliAlan;
        public double RhoDenge;
        public double BoyDemirYayUz;
        public double AlanMinMesnetCekme;
        public double MinPursTS500;
        bool terskiris;
        internal int DemirAtamaHata;
        public bool CiftEtriye;

        private double[] DonYerDuzKes;
        private double[] DonYerTersKes;
        /// <summary>
        /// Excluded from serialization by the attribute. SaveIdTemel beside it is a plain int and
        /// is not excluded.
        /// </summary>
        [NonSerialized] public ZENTEZO.Structures.StructureElements.Foundation.FoundationContinuous Temel;
        private int SaveIdTemel;

        private List<double> SaveDuzKesit;
        private List<double> SaveTersKes;

        /// <summary>
        /// The TS 500 bars a rectangular beam needs at each of its design points, under the
        /// combinations of its last check (desfrm.output.LastCombs), in kN and m: fcd = fck /
        /// γmc, fyd = fyk / γms (Dayanimlar; S420 unless the beam's rebar info names its steel), the bars'
        /// axis at the cover from the faces; then the bars laid out for them (DemirCapAdetBelirle)
        /// under the beam rules of the design settings where tasbil is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal KirisDemirAtama(
            IList<Vec2> KolonBirlesBolge, TS500TemelCheck.NoktaSonuc[] FrmYerAbs, double MaxDemUz, List<Demir> DemirKullanDuz, List<Demir> DemirKullanEtriye,
            DesignMap.MapFrame desfrm, bool TersKiris, bool KolonSeridiMomentiIhmal, double kZemin, BaseDefinitions.MainData.DesignCodeData.BetonarmeKirisTasarimBilgisi tasbil)
        {
            terskiris = TersKiris;
            var kes = (ZENTEZO.Structures.FrameSections.SingleSections.RectangleSection)desfrm.Frames[0].Frame.Section;
            Dayanimlar(desfrm, out double fcd, out double fyd, out double fctd, out double Es, out double c);
            double s = DesignMap.desmap.Yapi.LengthScale, B = kes.B * s, H = kes.H * s;
            KirBrutYuks = H;
            KirFaydYuks = H - c;
            FaydaliAlan = B * KirFaydYuks;
            RhoDenge = DikdortgenKesitDengeliDonatiOrani(0.003, fyd / Es, fcd, fyd);
            MinPursTS500 = 0.8 * fctd / fyd;
            var duz = new KesitMekBil(new List<Vec2> { new Vec2(0, 0), new Vec2(B, 0), new Vec2(B, H), new Vec2(0, H) });
            var ters = duz.Reverse();
            var fcmbs = desfrm.output.LastCombs;
            NokTasar = fcmbs.Noktalar.Select(n =>
            {
                var nt = new NoktaTasar(n.Pnt.StrtGpUzak);
                nt.AsignComb(n.Cmbs.Select(cb => cb.T).ToList());
                nt.DemirGerekAlanBelirle(MinPursTS500, duz, c, ters, c - H, fcd, fyd);
                return nt;
            }).ToArray();
            EtriyeKontrol(tasbil, desfrm, DemirKullanEtriye);
            DemirCapAdetBelirle(DemirKullanDuz ?? BoyunaCaplar, DemirKullanEtriye, tasbil ?? BaseDefinitions.MainData.mdata.OptDesign.BetonarmeKirisTasarimBilgi, kZemin, FrmYerAbs, null, c, fcd, fyd);
        }

        /// <summary>
        /// The diameters (mm) of the ribbed bars laid out where the beam names none.
        /// </summary>
        internal static readonly List<Demir> BoyunaCaplar = Demir.Arr(12, 14, 16, 18, 20, 22, 25, 28, 32);

        /// <summary>
        /// The stirrup diameters (mm) where the beam names none, and the least spacing (m) that
        /// takes a thicker stirrup.
        /// </summary>
        internal static readonly List<Demir> EtriyeCaplar = Demir.Arr(8, 10, 12);
        const double EnAzEtriyeAralik = 0.05;

        /// <summary>
        /// The beam's design strengths in kN/m² (fcd = fck / γmc, fyd = fyk / γms, fctd = 0.35
        /// √fck / γmc, the safety factors of the settings' BetonarmeMalzemeBilgi; the bars S420
        /// unless its rebar info names their steel), Es and the bars' cover to their axis.
        /// </summary>
        static void Dayanimlar(DesignMap.MapFrame desfrm, out double fcd, out double fyd, out double fctd, out double Es, out double c)
        {
            var beton = (ZENTEZO.Structures.Materials.FrameConcreteMaterial)desfrm.Mat;
            var info = (desfrm.Frames[0].Frame as ConcreteBeam)?.ConcreRebarInfo;
            var rebar = ZENTEZO.Structures.DataBases.RebarMaterialDataBase.s420;
            var malz = BaseDefinitions.MainData.mdata.OptDesign.BetonarmeMalzemeBilgi;
            fyd = (info?.Material != null ? info.Material.fy : rebar.fyk) / malz.CELIKGUVENLIKFAKTORU * 1000;
            Es = (info?.Material != null ? info.Material.E : rebar.E) * 1000;
            fcd = malz.Fcd(beton.fck) * 1000;
            fctd = malz.Fctd(beton.fck) * 1000;
            c = (info?.PasPayı ?? 0) * DesignMap.desmap.Yapi.LengthScale;
        }

        /// <summary>
        /// The most tension bars TS 500 7.3 lets the beam have: ρ ≤ 0.85 ρb and ρ ≤ 0.02.
        /// </summary>
        public double AlanMaxCekme => Math.Min(0.02, 0.85 * RhoDenge) * FaydaliAlan;

        /// <summary>
        /// The most bars allowed over the most any point needs, top or bottom (0 where the
        /// concrete can't carry the moment with tension bars alone), or VrMax over the largest
        /// shear, whichever is less.
        /// </summary>
        public float GuvenKats => (float)Math.Min(AlanMaxCekme / NokTasar.Select(n => Math.Max(n.AlanAlt, n.AlanUst)).DefaultIfEmpty(0).Max(),
            VrMax / NokTasar.Select(n => n.Vd).DefaultIfEmpty(0).Max());

        public bool TersKiris { [MethodImpl(MethodImplOptions.NoInlining)] get { return terskiris; } }

        public BaseDefinitions.MainData.DesignCodeData.BetonarmeMalzemeBilgisi Malzeme
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return BaseDefinitions.MainData.mdata.OptDesign.BetonarmeMalzemeBilgi; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CombHolder BATasarComb() { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSaving() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectSaved() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StaTemelDemirAta() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TasarimTesirBul(DesignMap.MapFrame desfrm, List<CombEk> OutComb) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EtriyeKontrol(
            BaseDefinitions.MainData.DesignCodeData.BetonarmeKirisTasarimBilgisi tasbil, DesignMap.MapFrame desfrm, List<Demir> DemirKullanEtriye)
        {
            // The stirrups are of the bars' steel.
            Dayanimlar(desfrm, out double fcd, out double fyd, out double fctd, out _, out _);
            EtriyeTasarimi(tasbil, desfrm, DemirKullanEtriye, 0.003, fcd, fctd, fyd, null, true, desfrm.output.LastCombs.Combs);
        }

        /// <summary>
        /// TS 500 8.1: the shear Vd of each design point against Vmax = 0.22 fcd bw d (VrMax); the
        /// stirrups (Asw/s, m²/m) carry Vd - 0.8 Vcr where Vd exceeds Vcr = 0.65 fctd bw d, at
        /// least 0.3 fctd / fywd bw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EtriyeTasarimi(
            BaseDefinitions.MainData.DesignCodeData.BetonarmeKirisTasarimBilgisi tasbil, DesignMap.MapFrame desfrm, List<Demir> DemirKullanEtriye,
            double EpsCU, double Fcd, double Fctd, double Fywd, Vec2[] PeklesmeliModel, bool Tasarim, List<CombEk> OutComb)
        {
            double d = KirFaydYuks, bw = FaydaliAlan / d, Vcr = 0.65 * Fctd * bw * d;
            VrMax = 0.22 * Fcd * bw * d;
            foreach (var n in NokTasar)
                n.AswS = Math.Max(0.3 * Fctd / Fywd * bw, n.Vd > Vcr ? (n.Vd - 0.8 * Vcr) / (Fywd * d) : 0);
        }

        /// <summary>
        /// The most shear the beam's section may carry (TS 500 8.1.5).
        /// </summary>
        public double VrMax;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DemirGerekAlanBelirle(KesitMekBil DuzKesit, KesitMekBil TersKes, double DuzKesAltDonYer, double TersKesUstDonYer, double Fcd, double Fyd) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetBars(Demir dem) { }

        /// <summary>
        /// Lays the bars out from the areas the design points need (m², along the beam in m):
        /// straight bottom bars over the whole length for the most any point needs, straight top
        /// bars for the share of the most top bars that runs on over the span
        /// (MesUstDonAcikDevamEtOr), at least two of each; extra top bars over each run of points
        /// that needs more, anchored lb = 0.12 fyd / fctd Ø (at least Lb1DemCap Ø) beyond it (TS
        /// 500 9.1); web bars on both faces of a deep beam (GovdeDonatiMinAlan). Each takes the
        /// diameter of DemirKullanOrj that gives the least area (KesitDemiri.DemirBul), a larger
        /// one where the bars of a face don't fit across the beam at the least spacing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DemirCapAdetBelirle(List<Demir> DemirKullanOrj, List<Demir> DemirKullanEtriye,
            BaseDefinitions.MainData.DesignCodeData.BetonarmeKirisTasarimBilgisi tasbil,
            double kZemin, TS500TemelCheck.NoktaSonuc[] FrmYerAbs, List<CombEk> OutComb, double PasPayi, double Fcd, double Fyd)
        {
            double L = NokTasar.Length == 0 ? 0 : NokTasar[NokTasar.Length - 1].DemNok, fctd = 0.35 * Math.Sqrt(Fcd * 1.5 / 1000) / 1.5 * 1000;
            // The bars of a face must lie at least MinBoyDemirAra1 and MinBoyDemirAra2Cap
            // diameters apart across the width between the bars' axes at the cover.
            double b = FaydaliAlan / KirFaydYuks;
            bool Sigmaz(IEnumerable<KesitDemiri> yuz)
            {
                var d = yuz.Where(k => k.Demir != null).ToList();
                int n = d.Sum(k => k.DemirSa);
                if (n < 2) return false;
                double cap = d.Max(k => k.Demir.DemCapM);
                return (b - 2 * PasPayi) / (n - 1) - cap < Math.Max(tasbil.MinBoyDemirAra1, tasbil.MinBoyDemirAra2Cap * cap);
            }
            void Ata(KesitDemiri d, double alan, int MinAd, IEnumerable<KesitDemiri> yuz)
            {
                var caplar = DemirKullanOrj;
                while (d.DemirAta(alan, caplar, MinAd) && yuz != null && Sigmaz(yuz.Concat(new[] { d })) && caplar.Any(c => c.DemCap > d.Demir.DemCap))
                    caplar = caplar.Where(c => c.DemCap > d.Demir.DemCap).ToList();
            }
            KesitDemiri Boy(KesitDemiri.Tipler tip, double alan, int MinAd, IEnumerable<KesitDemiri> yuz)
            {
                var d = new KesitDemiri(tip, null, 0, L, 0, L);
                Ata(d, alan, MinAd, yuz);
                return d;
            }
            var alt = Boy(KesitDemiri.Tipler.DuzD, NokTasar.Select(n => n.AlanAlt).DefaultIfEmpty(0).Max(), 2, new KesitDemiri[0]);
            var ust = Boy(KesitDemiri.Tipler.DuzT, tasbil.MesUstDonAcikDevamEtOr * NokTasar.Select(n => n.AlanUst).DefaultIfEmpty(0).Max(), 2, new KesitDemiri[0]);
            DemirDuzD = new List<KesitDemiri> { alt };
            DemirDuzT = new List<KesitDemiri> { ust };
            DemirUstIlave = new List<KesitDemiri>();
            double mevcut = ust.MevcutAlan();
            for (int i = 0; i < NokTasar.Length; i++)
            {
                if (NokTasar[i].AlanUst <= mevcut) continue;
                int j = i;
                while (j + 1 < NokTasar.Length && NokTasar[j + 1].AlanUst > mevcut) j++;
                var ek = new KesitDemiri(KesitDemiri.Tipler.UstIlave, null, 0, 0, NokTasar[i].DemNok, NokTasar[j].DemNok);
                Ata(ek, NokTasar.Skip(i).Take(j - i + 1).Max(n => n.AlanUst) - mevcut, 1, DemirDuzT);
                double lb = ek.Demir == null ? 0 : Math.Max(tasbil.Lb1DemCap, 0.12 * Fyd / fctd) * ek.Demir.DemCapM;
                ek.BasBitFiz = new Vec2(Math.Max(0, ek.BasBitCalis.X - lb), Math.Min(L, ek.BasBitCalis.Y + lb));
                DemirUstIlave.Add(ek);
                i = j;
            }
            DemirGovde = new List<KesitDemiri>();
            int govdeSa = tasbil.GovdeDonatiMinSayiIkiYuzToplam(KirBrutYuks);
            if (govdeSa > 0) DemirGovde.Add(Boy(KesitDemiri.Tipler.Govde, tasbil.GovdeDonatiMinAlan(KirBrutYuks, FaydaliAlan, L, 0), govdeSa, null));
            DemirMontD = new List<KesitDemiri>();
            DemirMontT = new List<KesitDemiri>();
            DemirPilD = new List<KesitDemiri>();
            DemirPilT = new List<KesitDemiri>();
            DemirAltIlave = new List<KesitDemiri>();
            DemirTemelDagitma = new List<KesitDemiri>();
            DemirAmpartman = new List<KesitDemiri>();
            // The stirrups of the span: two legs of the thinnest bar of DemirKullanEtriye that
            // keeps the confined zones' spacing at EnAzEtriyeAralik or more, for the most Asw/s
            // in each part; spacings in whole cm.
            var acik = new AcikDemir(0, L, 0, 0, 0, 0, NokTasar, false, default(Vec2));
            var boy = DemirDuzD.Concat(DemirDuzT).Where(k => k.Demir != null).Select(k => k.Demir).OrderBy(d => d.DemCap).FirstOrDefault();
            if (boy != null)
            {
                var etr = new EtriyeBilgisi(acik.LTemiz, KirBrutYuks, boy, tasbil);
                double z = Math.Min(etr.SarBolUz, L / 2), sar = etr.SarilmaAralik, ara = Math.Min(etr.AciklikAralik, KirFaydYuks / 2);
                double AswUc = NokTasar.Where(n => n.DemNok <= z || n.DemNok >= L - z).Select(n => n.AswS).DefaultIfEmpty(0).Max();
                double AswOrta = NokTasar.Where(n => n.DemNok > z && n.DemNok < L - z).Select(n => n.AswS).DefaultIfEmpty(0).Max();
                foreach (var d in (DemirKullanEtriye ?? EtriyeCaplar).OrderBy(d => d.DemCap))
                {
                    etr.Demir = d;
                    double Ab = 2 * d.Area * 1e-6;
                    etr.SarilmaAralik = Math.Floor(Math.Min(sar, AswUc > 0 ? Ab / AswUc : sar) * 100 + 1e-9) / 100;
                    etr.AciklikAralik = Math.Floor(Math.Min(ara, AswOrta > 0 ? Ab / AswOrta : ara) * 100 + 1e-9) / 100;
                    if (etr.SarilmaAralik >= EnAzEtriyeAralik) break;
                }
                etr.Uygula(acik);
            }
            Acikliklar = new List<AcikDemir> { acik };
            DemirAraligiAz = Sigmaz(DemirDuzD) || Sigmaz(DemirDuzT.Concat(DemirUstIlave));
        }

        /// <summary>
        /// The bars of a face don't fit across the beam at the least spacing.
        /// </summary>
        public bool DemirAraligiAz;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DuzMonGovDemAta(List<Vec4> DemBitBas, double KirBas, double KirBit,
            double MaxDemUz, double IlkSonAcikGonyeFark, Demir MinBoyuna,
            KesitDemiri.Tipler AtaTip, List<KesitDemiri> Ata)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DemirDizilimiBelirle(IList<Vec2> KolonBirlesBolge, List<Demir> DemirKullan, double MaxDemUz,
            bool KolonSeridiMomentiIhmal, double Paspayi, BaseDefinitions.MainData.DesignCodeData.BetonarmeKirisTasarimBilgisi tasbil,
            DesignMap.MapFrame desfrm)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double[] MevDemirAlanUstOrtaAlt(double Yer) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UstOrtAlt MevDemirUstOrtaAlt(double TasarimNoktasiYeri, AcikDemir ToleransAyar, bool SifirSayiliDemirYolla) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<KesitDemiri> DemirHepsi() => new[] { DemirDuzD, DemirDuzT, DemirMontD, DemirMontT, DemirGovde, DemirPilD, DemirPilT, DemirUstIlave, DemirAltIlave, DemirTemelDagitma, DemirAmpartman }
            .Where(l => l != null).SelectMany(l => l).ToList();

        /// <summary>
        /// Some point needs more tension bars than TS 500 7.3 allows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DesignMap.MapFrame.DesignOut.FrmYetersizlik Yetersizlikler(List<string> acikla)
        {
            var y = DesignMap.MapFrame.DesignOut.FrmYetersizlik.None;
            if (NokTasar.Any(n => Math.Max(n.AlanAlt, n.AlanUst) > AlanMaxCekme))
            {
                acikla?.Add(DesignMap.Localize("Gereken çekme donatısı en çok donatıyı aşıyor", "The tension bars needed exceed the maximum"));
                y |= DesignMap.MapFrame.DesignOut.FrmYetersizlik.CekmeDonMaxAlanOran;
            }
            if (NokTasar.Any(n => n.Vd > VrMax))
            {
                acikla?.Add(DesignMap.Localize("Kesme kuvveti en çok kesme dayanımını aşıyor", "The shear exceeds the section's most"));
                y |= DesignMap.MapFrame.DesignOut.FrmYetersizlik.VrMaxGecildi;
            }
            if (DemirAraligiAz)
            {
                acikla?.Add(DesignMap.Localize("Donatılar kiriş genişliğine sığmıyor", "The bars don't fit across the beam"));
                y |= DesignMap.MapFrame.DesignOut.FrmYetersizlik.DemirAralikAz;
            }
            return y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AralikYetersiz(AcikDemir acik, int SolOrSag, int UstOrtaAlt) { return true; }

        /// <summary>
        /// Ust, Ort and Alt have no initializer, so each is null until assigned.
        /// </summary>
        public class UstOrtAlt
        {
            public List<KesitDemiri> Ust, Ort, Alt;
            internal bool Hesapsiz { [MethodImpl(MethodImplOptions.NoInlining)]get { return true; } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal UstOrtAlt() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double[] MevDemirAlanUstOrtaAlt() { return null; }
        }

        public class EtriyeBilgisi : Savable
        {
            /// <summary>
            /// Public static and not readonly, so an assignment anywhere changes the value for
            /// every instance.
            /// </summary>
            public static double TUMKIRISSARILMA = 1e10;
            /// <summary>
            /// The 20.0 literal keeps the division in double: 20.0 / 180 × π ≈ 0.3491 radians.
            /// Written as 20 / 180, integer division would give 0.
            /// </summary>
            public static double AcilimDondurme = 20.0 / 180 * Math.PI;
            public double SarBolUz;
            public double SarilmaAralik;
            public double AciklikAralik;
            public List<AcikDemir> BagliOlanKirisler;

            public bool EtriyeTasarimiBaskaKiriste { [MethodImpl(MethodImplOptions.NoInlining)]get { return true; } }

            /// <summary>
            /// The stirrups' bar (two legs).
            /// </summary>
            public Demir Demir;

            /// <summary>
            /// The confined zones at the span's ends (SarilBolHes) and the most spacing there
            /// (tasbil.EtriyeSarBolMaxAra, EnKucukDemir the thinnest longitudinal bar); in the span
            /// at most half the depth (TS 500 8.1.5).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public EtriyeBilgisi(double TemizAc, double KirYuks, Demir EnKucukDemir, BaseDefinitions.MainData.DesignCodeData.BetonarmeKirisTasarimBilgisi tasbil)
                : this(SarilBolHes(TemizAc, KirYuks, tasbil), EnKucukDemir)
            {
                SarilmaAralik = tasbil.EtriyeSarBolMaxAra(KirYuks, EnKucukDemir.DemCapM);
                AciklikAralik = KirYuks / 2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private EtriyeBilgisi(double SarBolUz, Demir EnKucukDemir) { this.SarBolUz = SarBolUz; }

            /// <summary>
            /// EtriyeKirSarBolKirOr times the depth from each end; TUMKIRISSARILMA where the two
            /// zones meet over the clear span.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double SarilBolHes(double TemizAc, double KirYuks, BaseDefinitions.MainData.DesignCodeData.BetonarmeKirisTasarimBilgisi tasbil)
            {
                double uz = tasbil.EtriyeKirSarBolKirOr * KirYuks;
                return 2 * uz >= TemizAc ? TUMKIRISSARILMA : uz;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitDemir2 DemirCizim(KirisDemirAtama demata, AcikDemir acik, double paspay, out double kayd, out List<Vec2> cizAcik) { kayd = 0; cizAcik = null; return null; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            /// <summary>
            /// The stirrups in the left confined zone, the span between and the right zone.
            /// </summary>
            public int[] AcikSarilEtrSayi(AcikDemir acik)
            {
                double z = Math.Min(SarBolUz, acik.LTemiz / 2);
                int n = (int)Math.Ceiling(z / SarilmaAralik - 1e-9);
                return new[] { n, (int)Math.Ceiling((acik.LTemiz - 2 * z) / AciklikAralik - 1e-9), n };
            }

            /// <summary>
            /// The bar and the spacings in cm, confined zone then span: Ø8/9/22.
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return string.Format("{0}/{1:0.#}/{2:0.#}", Demir, SarilmaAralik * 100, AciklikAralik * 100);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() { return Name; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Uygula(AcikDemir acik) { acik.EtriyeBil = this; }
        }

        public class KesitDemiri : Savable
        {
            /// <summary>
            /// MinTwo and Double occupy separate bits, so both can be set together, giving value 3.
            /// None is 0, and HasFlag(None) is true for every value, so test for None with equality
            /// instead.
            /// </summary>
            [Flags]
            public enum DemirKisitlari
            {
                None = 0,
                MinTwo = 1,
                Double = 2,
            }

            /// <summary>
            /// Members take consecutive values from 0 in declaration order, so None is 0 and is
            /// also the default. Inserting or reordering members shifts every value after that
            /// point, which changes the meaning of any value stored as a number.
            /// </summary>
            public enum Tipler
            {
                None,
                DuzD,
                DuzT,
                MontajD,
                MontajT,
                Govde,
                PilyeD,
                PilyeT,
                UstIlave,
                AltIlave,
                TemelDagitma,
                TemelAmpartman,
            }

            public Tipler Tip;
            /// <summary>
            /// Bar count held as a byte, 0 to 255. DemirBul yields the count as an int, so storing
            /// it here needs a cast, and counts above 255 do not fit.
            /// </summary>
            public byte DemirSa;

            public Demir Demir;
            /// <summary>
            /// Where the bars start and end along the beam (m from its start), and where they are
            /// needed.
            /// </summary>
            public Vec2 BasBitFiz, BasBitCalis;

            /// <summary>
            /// Straight and erection bars stand at least two, at the corners; web bars in pairs,
            /// one on each face.
            /// </summary>
            public DemirKisitlari DemirKisit { [MethodImpl(MethodImplOptions.NoInlining)]get { return Tip == Tipler.Govde ? DemirKisitlari.MinTwo | DemirKisitlari.Double
                : Tip == Tipler.DuzD || Tip == Tipler.DuzT || Tip == Tipler.MontajD || Tip == Tipler.MontajT ? DemirKisitlari.MinTwo : DemirKisitlari.None; } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KesitDemiri(Tipler Tip, Demir Demir, double BasBitFizX, double BasBitFizY, double BasBitCalisX, double BasBitCalisY)
                : this(Tip, Demir, new Vec2(BasBitFizX, BasBitFizY), new Vec2(BasBitCalisX, BasBitCalisY)) { }

            /// <summary>
            /// Same inputs as the four-double constructor, with each X/Y pair packed into a Vec2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KesitDemiri(Tipler Tip, Demir Demir, Vec2 BasBitFiz, Vec2 BasBitCalis)
            {
                this.Tip = Tip;
                this.Demir = Demir;
                this.BasBitFiz = BasBitFiz;
                this.BasBitCalis = BasBitCalis;
            }

            /// <summary>
            /// How many bars of Demir give GerekliAlan (m²); Demir.Area is in mm².
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int DemirSayisi(double GerekliAlan, Demir Demir) { return (int)Math.Min(int.MaxValue, Math.Max(0, Math.Ceiling(GerekliAlan * 1e6 / Demir.Area - 1e-9))); }

            /// <summary>
            /// Because overloads take both List&lt;Demir&gt; and Demir, a call with a literal null
            /// second argument is ambiguous. Cast the null to choose one.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool DemirAta(double GerekliAlan, List<Demir> DemirKullan, int MinAd)
            {
                DemirBul(GerekliAlan, DemirKullan, MinAd, out Demir d, out int n);
                Demir = d;
                DemirSa = (byte)n;
                return d != null;
            }

            /// <summary>
            /// The diameter of DemirKullan whose bars give GerekliAlan with the least area, at
            /// least MinAd of them (two where DemirKisit says so, an even count for bars in
            /// pairs), the fewer bars where two diameters give the same; none where no diameter
            /// does it with 255 bars.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DemirBul(double GerekliAlan, List<Demir> DemirKullan, int MinAd, out Demir DemirOut, out int DemirSaOut)
            {
                DemirOut = null; DemirSaOut = 0;
                if (DemirKisit.HasFlag(DemirKisitlari.MinTwo)) MinAd = Math.Max(MinAd, 2);
                foreach (var d in DemirKullan)
                {
                    int n = Math.Max(MinAd, DemirSayisi(GerekliAlan, d));
                    if (DemirKisit.HasFlag(DemirKisitlari.Double) && n % 2 == 1) n++;
                    if (n > byte.MaxValue) continue;
                    double fark = n * d.Area - DemirSaOut * (DemirOut?.Area ?? 0);
                    // Demir.Area is rounded to 0.001 mm².
                    if (DemirOut == null || fark < -0.01 || fark <= 0.01 && n < DemirSaOut) { DemirOut = d; DemirSaOut = n; }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool DemirAta(double GerekliAlan, Demir DemirKullan, int MinAd) { return DemirAta(GerekliAlan, new List<Demir> { DemirKullan }, MinAd); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DemirAta(KesitDemiri kopya) { Demir = kopya.Demir; DemirSa = kopya.DemirSa; }

            /// <summary>
            /// The bars' area, m².
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double MevcutAlan() { return Demir == null ? 0 : DemirSa * Demir.Area * 1e-6; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitDemir2 DemirCizim(KirisDemirAtama kir, out Vec2 TemStaRef, out byte IlkSonAcikDemKir, out int PilyeIlkKirNokNo)
            { TemStaRef = default(Vec2); IlkSonAcikDemKir = 0; PilyeIlkKirNokNo = 0; return null; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() { return DemirSa + (Demir?.ToString() ?? ""); }

            public string MenuName { [MethodImpl(MethodImplOptions.NoInlining)]get { return Tip + " " + this; } }
        }

        public class AcikDemir : Savable
        {
            /// <summary>
            /// These three arrays are excluded from serialization. The nine private Save lists
            /// below are not excluded: three each for Sol, Acik and Sag, with suffixes 0 to 2.
            /// </summary>
            [NonSerialized] public List<KesitDemiri>[] SolUstOrtaAlt;
            [NonSerialized] public List<KesitDemiri>[] AcikUstOrtaAlt;
            [NonSerialized] public List<KesitDemiri>[] SagUstOrtaAlt;
            internal List<KesitDemiri> PilyeAciklik;

            /// <summary>
            /// LSolKol and LSagKol share names with constructor parameters. Inside that constructor
            /// the bare names mean the parameters, and this. is needed to reach the fields.
            /// </summary>
            internal double LTemiz, LUzat, LSolKol, LSagKol;
            public EtriyeBilgisi EtriyeBil;

            private List<KesitDemiri> SaveSol0;
            private List<KesitDemiri> SaveSol1;
            private List<KesitDemiri> SaveSol2;
            private List<KesitDemiri> SaveAcik0;
            private List<KesitDemiri> SaveAcik1;
            private List<KesitDemiri> SaveAcik2;
            private List<KesitDemiri> SaveSag0;
            private List<KesitDemiri> SaveSag1;
            private List<KesitDemiri> SaveSag2;

            public bool KolSol { [MethodImpl(MethodImplOptions.NoInlining)]get { return LSolKol > 0; } }
            public bool KolSag { [MethodImpl(MethodImplOptions.NoInlining)]get { return LSagKol > 0; } }
            internal bool EtriyeTasarimYapma { [MethodImpl(MethodImplOptions.NoInlining)]get { return true; } }

            public double Uzun { [MethodImpl(MethodImplOptions.NoInlining)]get { return LSolKol + LTemiz + LSagKol; } }

            /// <summary>
            /// The span from Bas to Bit along the beam, LSolKol and LSagKol of it inside the
            /// columns at its ends.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal AcikDemir(double Bas, double Bit, double LSolKol, double LSagKol, double LbAcik, double LUzatMin, NoktaTasar[] NokTasar, bool KolonSeridiMomentiIhmal, Vec2 PilyeKirNok)
            {
                this.LSolKol = LSolKol;
                this.LSagKol = LSagKol;
                LTemiz = Bit - Bas - LSolKol - LSagKol;
                LUzat = Math.Max(LUzatMin, LbAcik);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void OnSaving() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override void CreateInnerdata() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public double DemirAlanMevcut(int SolOrtaSag, int UstOrtaAlt) { return 0; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 DemirAlanGerMev(int SolOrtaSag, int UstOrtaAlt) { return default(Vec2); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal List<KesitDemiri>[] SolOrtaSagDem(int SolOrtaSag) { return null; }

            internal List<KesitDemiri>[][] ButunDemirler { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double MaxDemCapMetre() { return 0; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() { return null; }
        }

        /// <summary>
        /// A design point of the beam (DemNok from its start): the combinations that give the
        /// largest moments stretching its top and its bottom, those moments (kNm) and the bars
        /// (m²) they need.
        /// </summary>
        public class NoktaTasar : Savable
        {
            public int BATasarCmbUst;
            public int BATasarCmbAlt;
            public double DemNok;
            public double MUst, MAlt, AlanUst, AlanAlt;
            /// <summary>
            /// The largest shear at the point (kN) and the stirrups it needs (Asw/s, m²/m).
            /// </summary>
            public double Vd, AswS;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NoktaTasar(double DemNok) { this.DemNok = DemNok; }

            /// <summary>
            /// The bars under MAlt and MUst (Betonarme.DemirAlanGerekli: the compressed block
            /// 0.85 fcd against bars at fyd), at least MinPursTS500 b d where a moment stretches
            /// that face (TS 500 7.3); DemirAlanHatali where the block can't carry it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DemirGerekAlanBelirle(double MinPursTS500, KesitMekBil DuzKesit, double DuzKesAltDonYer,
                KesitMekBil TersKes, double TersKesUstDonYer, double Fcd, double Fyd)
            {
                double Alan(KesitMekBil k, double yer, double m) => m <= 0 ? 0 : Math.Max(DemirAlanGerekli(k, yer, m, Fcd, Fyd), MinPursTS500 * k.Genislik(yer) * (k.USTNOK - yer));
                AlanAlt = Alan(DuzKesit, DuzKesAltDonYer, MAlt);
                AlanUst = Alan(TersKes, TersKesUstDonYer, MUst);
            }

            /// <summary>
            /// The combinations' forces at the point, in the order of the combinations: M2
            /// positive stretches the bottom; V3 goes with M2.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void AsignComb(List<Tesir> OutComb)
            {
                for (int i = 0; i < OutComb.Count; i++)
                {
                    if (OutComb[i].M2 > MAlt) { MAlt = OutComb[i].M2; BATasarCmbAlt = i; }
                    if (-OutComb[i].M2 > MUst) { MUst = -OutComb[i].M2; BATasarCmbUst = i; }
                    Vd = Math.Max(Vd, Math.Abs(OutComb[i].V3));
                }
            }
        }
    } // DemirAtama
}
