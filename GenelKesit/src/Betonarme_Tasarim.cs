/*
 * Declares the column reinforcement design state. KolonDemirTasarim keeps the bar lines (Cizgi,
 * each with a DemirDizilim), the design forces (Kuvvet), and the spacing and steel ratio limits as
 * open fields. OptimGecmis is built from a KolonDemirTasarim and a Kuvvet, and its DemirUygula and
 * Ayni take a KolonDemirTasarim again. As written, the constructors and methods leave fields at
 * their defaults and return 0, null, true or default values. ParalelSiraCapAyni starts as false,
 * and DaireKolonTasarim reads true.
 */
#region using

using Genel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#endregion

namespace GenelKesit
{
    public static partial class Betonarme
    {
        public class KolonDemirTasarim
        {
            #region Demir Tasarım  - Kesit Donatı Hesapları
            /// <summary>
            /// Public list fields with no initializer, so they are null until a caller fills them.
            /// </summary>
            public List<Cizgi> DemirSira;
            public List<Kuvvet> Kuvvetler;
            public double MinDemirAra;
            public double MaxDemirAra;
            public double MinPurs;
            public double MaxPurs;
            private double PasPayi;
            private double DaireKolonDemirUzak;
            private double DaireKolonYariCap;
            public bool SimetrikTasarim;
            /// <summary>
            /// The only field given an explicit start value; every other field starts at its type
            /// default.
            /// </summary>
            public bool ParalelSiraCapAyni = false;
            private List<double> DemirAlanKullan;
            public int DaireKolonDemSa;
            public double DaireKolonTekDemirAlan;
            private List<DemirDizilim> FarkliDizilim;
            private double _HesapAlan;
            private double _DaireDemirYerlesimCevre;
            private int _DaireMinDemirSa;
            #endregion

            #region KolonDemirTasarim Adım Adım Demir bul PostProcess
            public bool DaireKolonTasarim { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double DonatiPursantaj() { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double DonatiPursantaj(double KesitAlan) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DonatiYerAlan(out List<Vec2> DonatiYer, out List<double> DonatiAlan) { DonatiYer = null; DonatiAlan = null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void IlkDemirSecimi() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public double[] DemirTasarla() { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void KuvvetEnOlumsuzYukle() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            Kuvvet EnOlumsuzBul() { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MalzemeModeliKur(double EpsY, double EpsSu, double fy, double EpsCu, double fcd) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 KuvvetNoktasi() { return default(Vec2); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ResetPrev() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 NoktaHazirla(Vec2 Nok) { return default(Vec2); }
            #endregion

            #region Kesit Tasarımı Init - Otomatik ve Elde Donati Öntanımlar
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Cizgi CizgiEkle(Vec2 p0, Vec2 p1, List<double> DemirKullan) { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OtomatikDemirCizgi() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<Vec2> CEVRE() { return null; }
            /// <summary>
            /// Two overloads: diameters in mm as params, or areas already given as a list.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PoligonKol(List<Vec2> Cevre, double paspayi, bool DemirCizgiOlustur, params int[] CaplarMM) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void PoligonKol(List<Vec2> Cevre, double paspayi, bool DemirCizgiOlustur, List<double> DemirAlanKullan) { }
            /// <summary>
            /// Same pair of forms for a round column given by its diameter.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DaireKol(double Cap, double paspayi, params int[] CaplarMM) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DaireKol(double Cap, double paspayi, List<double> DemirAlanKullan) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OrtakBilgi(double paspayi, List<double> DemirAlanKullan) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KolonDemirTasarim() { }

            #region Cizgi
            public class Cizgi
            {
                public DemirDizilim DemDiz;
                bool ters;
                public bool Ters { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Cizgi(Vec2 J0, Vec2 J1) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                void TersAyar() { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }
            }
            #endregion

            #region Demir Dizilim Karlaştırılma
            public class DemirDizilim
            {
                internal DemirCapSec DemCap;
                public bool BasDem;
                public bool SonDem;
                public double Len;
                public List<double> DemirSecYer;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal DemirDizilim(double Len) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void GeriYukle(double DemirSec, List<double> DemirSecYer) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal int AyniDemirKullanilabilir(DemirDizilim diger) { return 0; }
                /// <summary>
                /// A literal such as 3 binds to the int overload (number of gaps) and 3.0 to this
                /// double one (largest spacing).
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void DemirYerAta(double MaxDemirAra) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void DemirYerAta(int AralikSa) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public void DemirYerAta(int AralikSa, out double DemirAra) { DemirAra = 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool AlanArttir(double MinDemirAra, double MaxDemirAra) { return true; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }
                internal class DemirCapSec
                {
                    public List<double> DemirKullan;
                    public double DemirSec;
                    public double EnBuyuk { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } }
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal DemirCapSec(List<double> DemirKullan) { }
                }
            }
            #endregion

            #region Kuvvet
            /// <summary>
            /// Kolon için çeşitli tasarlama kuvvetleri
            /// </summary>
            public class Kuvvet
            {
                /// <summary>
                /// GuvKatsHeps, GuvKatsKuv and Pursantaj are public and also written through
                /// KuvSonucAta, whose parameter order is GuvKatsPurs, GuvKatsKuv, Pursantaj.
                /// </summary>
                public double GuvKatsHeps;
                public double GuvKatsKuv;
                public double Pursantaj;
                /// <summary>
                /// Each force holds its own KesitMekBil reference.
                /// </summary>
                internal Betonarme.KesitMekBil MekBil;
                /// <summary>
                /// Untyped slot for the caller's own data.
                /// </summary>
                public object Tag;
                /// <summary>
                /// Two forms, M and N given apart or packed in one Vec2; both also take a normal
                /// direction and a minimum eccentricity.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Kuvvet(Vec2 YonNORMAL, double M, double N, double MinEks) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public Kuvvet(Vec2 YonNORMAL, Vec2 MN, double MinEks) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void KuvSonucAta(double GuvKatsPurs, double GuvKatsKuv, double Pursantaj) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }
                /// <summary>
                /// Static helpers that need no instance: one takes the largest section height, the
                /// other an outline.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static double MinEksTS500(double KesitHMax) { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static double HBelirle(List<Vec2> Cevre) { return 0; }
            }
            #endregion

            #region Kesit Tasarım Hesapları için Gecmis Kuvvet Takip Objesi
            internal class OptimGecmis
            {
                internal double GuvKatsHeps;
                internal double GuvKatsKuv, Pursantaj;
                internal double[] DemirSec;
                internal List<double>[] DemirSecYer;
                /// <summary>
                /// Same names and types as the KolonDemirTasarim fields, kept private here.
                /// </summary>
                private int DaireKolonDemSa;
                private double DaireKolonTekDemirAlan;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal OptimGecmis(KolonDemirTasarim yedekle, Kuvvet k) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void DemirUygula(KolonDemirTasarim kolonDemirTasarim) { }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal bool Ayni(KolonDemirTasarim kolonDemirTasarim) { return true; }
            }
            #endregion
            #endregion
        }
    }
}
