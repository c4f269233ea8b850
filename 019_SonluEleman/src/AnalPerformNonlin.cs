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
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal YapiHasari YapiHasariBul()
        {
            return YapiHasari.HemenKullanim;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void HasarBagliliklariKur()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AdimiDegerlendir(AnalDeprem deprem, AnalPush.PushStepInfo adim)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool PerformansNoktasiBul()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Cizim(DrawingBase drw)
        { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string YapiHasariStr(YapiHasari has)
        { return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string YapiHasariStr(YapiHasari has, bool kisa)
        { return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        { return null; }
        public bool PerfNokBulundu
        { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }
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
            { return null; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalPerformNonlin(string Name, AnalPush APush, double Ao)
        { }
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
