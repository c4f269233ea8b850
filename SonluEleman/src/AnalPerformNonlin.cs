using System;
using System.Collections.Generic;
using Genel;
using nDrawing;

namespace SonluEleman
{
    [Serializable]
    public partial class AnalPerformNonlin : AnalCase
    {
        public PerformansAciklama PerfRapor;
        public class PerformansAciklama
        {
            public List<string> Aciklama;
            public double[,] KirisHasarOr;
            public double[,] KolonHasarOr;
            public double[] KolUstAltBelHasOr;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PerformansAciklama()
            { }
        }
        public YapiHasari YapiHasar;
        /// <summary>
        /// The first four members take the implicit values 0 to 3 in order of increasing damage;
        /// PerformansNoktasiYok is pinned to 4 so that adding a member above it cannot shift its
        /// value.
        /// </summary>
        public enum YapiHasari
        {
            /// <summary>
            /// IO
            /// </summary>
            HemenKullanim,
            /// <summary>
            /// LS
            /// </summary>
            CanGuvenligi,
            /// <summary>
            /// CP
            /// </summary>
            GocmeOncesi,
            Gocme,
            /// <summary>
            /// Kept last and explicit so comparisons such as "damage &gt;= Gocme" also catch the
            /// case with no performance point; code that orders levels numerically must allow for
            /// this.
            /// </summary>
            PerformansNoktasiYok = 4
        }
        public AnalPush APush;
        public class HasarBaglilik
        {
            public FramePlasHinge Hedef;
            public List<FramePlasHinge> Bagli;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HasarBaglilik(FramePlasHinge Hedef, FramePlasHinge ilkBagli)
            { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static HasarSinir.HasarSinirlari PlasHnHasarBagli(AnalPerformNonlin AnPerf, FramePlasHinge hng, bool BagliElemBak)
            { return HasarSinir.HasarSinirlari.Hesaplanmamis; }
        }
        public List<HasarBaglilik> HasarBag;
        public class HasarSinir
        {
            /// <summary>
            /// Higher numbers mean less damage, from 5 (PerformansDisi) down to 1 (Gocme); 0 is
            /// reserved for a hinge not yet evaluated and is also the default of an unassigned
            /// field.
            /// </summary>
            public enum HasarSinirlari
            {
                PerformansDisi = 5,
                MinimumHasar = 4,
                BelirginHasar = 3,
                IleriHasar = 2,
                Gocme = 1,
                /// <summary>
                /// Being zero, this is what a freshly created HasarSinir or array slot holds before
                /// grading.
                /// </summary>
                Hesaplanmamis = 0,
            }
            public string Name;
            public string Saglanan;
            /// <summary>
            /// Göçme  Bölgesi
            /// </summary>
            public static string GocmeName = "Göçme  Bölgesi";
            public double EpsCU;
            public double EpsSU;
            /// <summary>
            /// These two are shared static instances, so any change to their fields is seen by
            /// every hinge that refers to them.
            /// </summary>
            internal static HasarSinir Hesaplanmamis = new HasarSinir(HasarSinirlari.Hesaplanmamis);
            internal static HasarSinir Gocme = new HasarSinir(HasarSinirlari.Gocme);
            public HasarSinirlari Sinir;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HasarSinir(HasarSinirlari hs)
            { }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }
        }
        public HasarSinir[] Sinirlar;
        public double Ao;
        public double d_ep_max;
        public int PerfNokSagItmeNo;
        public double PerfNokSagCarpan;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Hesapla()
        {
            PerformansNoktasiBul();
            YapiHasar = YapiHasariBul();
        }
        /// <summary>
        /// Performans noktasındaki yapı hasarı: noktanın düştüğü itme adımından önceki adımın sonunda
        /// (nokta adımın sonunda ya da mekanizma platosundaysa o adımın sonunda) akmış mafsallar
        /// AdimiDegerlendir ile değerlendirilir; akma öncesi nokta hasarsızdır.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal YapiHasari YapiHasariBul()
        {
            if (!PerfNokBulundu)
                return YapiHasari.PerformansNoktasiYok;
            int s = PerfNokSagCarpan < 1 ? PerfNokSagItmeNo - 1 : PerfNokSagItmeNo;
            if (s < 0)
                return YapiHasari.HemenKullanim;
            var adim = (AnalPush.PushStepInfo)APush.Solved.Steps[s].Tag;
            AdimiDegerlendir(APush.ADepIncrmnt, adim);
            return adim.YapiHasari;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void HasarBagliliklariKur()
        {
        }
        /// <summary>
        /// Adımın yapı hasarı, itmenin kaydettiği mafsal durumlarından (TDY 2007 7.7.2): kolonlarda
        /// hiç, kirişlerde en çok %10 akmış mafsal varsa Hemen Kullanım, yoksa Can Güvenliği. Akmış
        /// mafsal Minimum Hasar sınırını geçmiş sayılır; ileri hasar ve göçme bölgeleri mafsal şekil
        /// değiştirmesi ister, itme onu kaydetmez. Düşeyle eğik çubuk kolondur.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AdimiDegerlendir(AnalDeprem deprem, AnalPush.PushStepInfo adim)
        {
            var mafsallar = APush.MyMod.PlasHinges.Where(h => h.TasKst != null).ToList();
            int kiris = 0, kirisAkan = 0, kolonAkan = 0;
            for (int i = 0; i < mafsallar.Count; i++)
            {
                var e = (Vec3)mafsallar[i].Frame.J2 - (Vec3)mafsallar[i].Frame.J1;
                bool kolon = Math.Abs(e.Z) > Math.Sqrt(e.X * e.X + e.Y * e.Y);
                kiris += kolon ? 0 : 1;
                if (adim.HingeSolv[i].Active == 1)
                    _ = kolon ? kolonAkan++ : kirisAkan++;
            }
            adim.YapiHasari = kolonAkan == 0 && kirisAkan <= 0.1 * kiris ? YapiHasari.HemenKullanim : YapiHasari.CanGuvenligi;
        }
        /// <summary>
        /// TDY 2007 7.6.6 ile performans noktası: itilen modun kapasite diyagramı (APush.YerdIvmeSdSaN,
        /// Sd - Sa) ve elastik spektral yer değiştirme Sde = Sae/ω₁², Sae = Ao·SpektrumCarpani·Spect(T₁)
        /// (itmenin deprem analizinden). T₁ ≥ TB'de Sdi = Sde (eşit yer değiştirme); T₁ &lt; TB'de
        /// Sdi = CR₁·Sde, CR₁ = (1 + (Ry₁ - 1)·TB/T₁)/Ry₁, Ry₁ = Sae/ay₁ (en az 1), ay₁ diyagramın
        /// Sdi'ye dek eşit alanla ω₁² eğimli iki doğruya indirgenmesinden; en çok MaxKapNokIterSa kez
        /// yinelenir. Nokta Sdi'nin düştüğü itme adımı (PerfNokSagItmeNo) ve adım içindeki oranıdır
        /// (PerfNokSagCarpan); mekanizmayla biten itmede son adımdan sonra sabit kuvvetle sürer (oran &gt; 1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool PerformansNoktasiBul()
        {
            PerfNokSagItmeNo = -1;
            var egri = APush.YerdIvmeSdSaN().FirstOrDefault();
            if (egri == null || egri.Count == 0)
                return false;
            var mod = APush.Solved.Mod;
            var deprem = APush.ADepIncrmnt;
            double w2 = mod.Eigen, T = mod.Period, TB = deprem.Spect.TB;
            double Sae = Ao * deprem.SpektrumCarpani * deprem.Spect.Value(T), Sde = Sae / w2, Sdi = Sde;
            for (int i = 0; i < MaxKapNokIterSa && T < TB; i++)
            {
                // Eşit alan: ay·d - ay²/(2ω²) = diyagramın 0 - d arasındaki alanı.
                double A = 0, x = 0, y = 0;
                foreach (var p in egri.Append(new Vec2(double.MaxValue, egri.Last().Y)))
                {
                    double x2 = Math.Min(p.X, Sdi), y2 = p.X > x ? y + (p.Y - y) * (x2 - x) / (p.X - x) : p.Y;
                    A += x2 > x ? (y + y2) / 2 * (x2 - x) : 0;
                    (x, y) = (Math.Max(x, x2), y2);
                }
                double ay = w2 * (Sdi - Math.Sqrt(Math.Max(0, Sdi * Sdi - 2 * A / w2)));
                double Ry = Math.Max(1, Sae / ay), yeni = Sde * (1 + (Ry - 1) * TB / T) / Ry;
                bool bitti = Math.Abs(yeni - Sdi) <= SifirTol * Sde;
                Sdi = yeni;
                if (bitti)
                    break;
            }
            d_ep_max = Sdi;
            int n = egri.FindIndex(p => p.X >= Sdi);
            if (n < 0 && APush.Solved.Result == FEModel.cl("Mekanizma oluştu", "Mechanism formed"))
                n = egri.Count - 1;
            if (n < 0)
                return false;
            double onceki = n > 0 ? egri[n - 1].X : 0;
            PerfNokSagItmeNo = n;
            PerfNokSagCarpan = egri[n].X > onceki ? (Sdi - onceki) / (egri[n].X - onceki) : 1;
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Cizim(DrawingBase drw)
        { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string YapiHasariStr(YapiHasari has)
        { return YapiHasariStr(has, false); }
        /// <summary>Hasar düzeyinin adı; kısa ise IO, LS, CP, C (performans noktası yoksa -).</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string YapiHasariStr(YapiHasari has, bool kisa)
        { return kisa ? new[] { "IO", "LS", "CP", "C", "-" }[(int)has] : new[] { FEModel.cl("Hemen Kullanım", "Immediate occupancy"), FEModel.cl("Can Güvenliği", "Life safety"), FEModel.cl("Göçme Öncesi", "Collapse prevention"), FEModel.cl("Göçme", "Collapse"), FEModel.cl("Performans noktası yok", "No performance point") }[(int)has]; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        { return Name; }
        public bool PerfNokBulundu
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return PerfNokSagItmeNo >= 0; } }
        public override Types Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return Types.PerformNonlin; }
        }
        public override INamed[] DependsOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return new INamed[] { APush }; }
        }
        /// <summary>İtmenin performans analizi: itme (modal itme olmalı) bunu APerf'inde tutar ve çözülünce hesaplatır.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalPerformNonlin(string Name, AnalPush APush, double Ao)
        {
            this.Name = Name;
            this.APush = APush;
            this.Ao = Ao;
            APush.APerf = this;
            PerfNokSagItmeNo = -1;
        }
        /// <summary>
        /// Static and shared by every performance case in the process; the static constructor sets
        /// it to 15 iterations before first use.
        /// </summary>
        public static int MaxKapNokIterSa;
        public double SifirTol;
        /// <summary>
        /// Runs once per type load, so the 15 is restored only on restart, not on Reset.
        /// </summary>
        static AnalPerformNonlin()
        {
            MaxKapNokIterSa = 15;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void Reset()
        {
        }
        public double[,] dEMax_dEPMax_uEP;
    }
}
