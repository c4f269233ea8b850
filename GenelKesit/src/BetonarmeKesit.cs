/*
 * Declares the reinforced-concrete section types: KesitBeton with a MalzBeton, KesitCelik with
 * Demir bars and a MalzCelik, and DemirSecim with its AlanKars candidates. BetonarmeKesit groups
 * arrays of concrete and steel parts and carries the nested MomentEgrBilgi and MekanikBilgi types.
 * As written, the constructors leave every field at its default, and the properties and methods
 * return 0, null or default values. The only state is therefore what callers put into the public
 * fields, plus the shared statics TolP and TEKaydir.
 */
#region using

using Genel;
using Genel.MyM;
using nDocument;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#endregion

namespace GenelKesit
{
    public static partial class Betonarme
    {
        #region KESİT BETON - CELİK
        #region Beton
        public class KesitBeton
        {
            #region Fields
            internal MalzBeton Malz;
            internal double Fcd085neg;
            double alan;
            #endregion

            #region Readonly Properties
            public double Alan { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; } }
            public Vec2 AgirlikMerk { [MethodImpl(MethodImplOptions.NoInlining)]get { return default(Vec2); } }
            #endregion

            #region Constructor
            /// <summary>
            /// Unless given, εcc defaults to 0.0020 and εcu to 0.0035.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitBeton(double Fcd, double εcc = 0.0020, double εcu = 0.0035) { }
            #endregion

            #region Methods
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RecalcSystem() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() { return null; }
            #endregion
        }
        #endregion

        #region Celik
        public class KesitCelik
        {
            #region Public
            /// <summary>
            /// Public fields, so callers can replace the bar array or the material directly.
            /// </summary>
            public Demir[] Demirler;
            public MalzCelik Malz;
            #endregion

            #region Constructor
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitCelik(MalzCelik malz) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitCelik(double EpsY, double EpsSu, double fy) { }
            #endregion
        }
        #endregion
        #endregion

        #region Demir Kategorilere Göre Ayır ve Karşılaştır
        public class DemirSecim
        {
            int mxadt;
            int[] caplar;

            public AlanKars[] Hepsi;
            public int[] CapKullanMM { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
            public int MaxAdet { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; }[MethodImpl(MethodImplOptions.NoInlining)] set { } }

            #region Constructor
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DemirSecim() { }
            #endregion

            #region Methods
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void RecalcAlan() { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AlanKars DemirSec(double AlanGerekli, out int No) { No = 0; return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int[] DemirSec2(double AlanGerekli, out int No) { No = 0; return null; }
            #endregion

            #region Classes - Karsilastir
            /// <summary>
            /// Implements IKarsilastir through Kars. Alan, Cap and Adet are internal, so only code
            /// inside the assembly can write them.
            /// </summary>
            public class AlanKars : IKarsilastir
            {
                internal double Alan;
                internal int Cap;
                internal int Adet;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal AlanKars(int Cap, int Adet) { }
                public double Kars { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; } }
                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString() { return null; }
            }
            #endregion
        }
        #endregion

        #region Kesit Betonarme MomentEgrilik Dayanım
        public class BetonarmeKesit
        {
            /// <summary>
            /// Static, so every BetonarmeKesit shares one value of each. Writing them from anywhere
            /// in the assembly affects all sections at once.
            /// </summary>
            internal static double TolP = 1e-05, TEKaydir = 0.005;

            #region KESİT
            public bool BetonModelKullan;
            public KesitBeton[] BetonKesitler;
            public KesitCelik[] CelikKesitler;
            #endregion
            double alan;

            #region Readonnly Property
            /// <summary>
            /// Kesitin alanı
            /// </summary>
            public double Alan
            { [MethodImpl(MethodImplOptions.NoInlining)]get{return 0;} }
            public Vec2 AgirlikMerk
            { [MethodImpl(MethodImplOptions.NoInlining)]get{return default(Vec2);} }
            #endregion

            #region Metodlar
            #region Moment Egrilik
            /// <summary>
            /// HedefN defaults to 0 and doc to null. All three out values are assigned 0 before the
            /// list is returned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<MomentEgrBilgi> MomentEgrilik(Vec2 BasincYon, out double AkmEgr, out double GocmeEgr, out double My, double HedefN = 0, DocBase doc = null) { AkmEgr = GocmeEgr = My = 0; return null; }
            #endregion
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RecalcSystem() { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() { return null; }
            #endregion

            #region Cons
            [MethodImpl(MethodImplOptions.NoInlining)]
            public BetonarmeKesit() { }
            #endregion

            #region Moment Egr Bilgi
            /// <summary>
            /// Open double fields with no checks; a new instance holds zeros.
            /// </summary>
            public class MomentEgrBilgi
            {
                public double Mom;
                public double Norm;
                public double Egr;
                public double AgMer2TE;
                [MethodImpl(MethodImplOptions.NoInlining)]
                public MomentEgrBilgi() { }
            }
            #endregion

            #region Mekanik Bilgi
            /// <summary>
            /// Built from a section and a compression direction. The other methods take the section
            /// again as a parameter instead of keeping it.
            /// </summary>
            public class MekanikBilgi
            {
                internal double[] ZCrit;
                internal DemBil[][] CelAlanY;
                internal double CelikMinY;
                internal double BetonMaxY;
                internal double AgMerkY;
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal MekanikBilgi(BetonarmeKesit ba, Vec2 BasincYon) { }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void KapasiteCikti(BetonarmeKesit bk,
                    DocBase doc) { }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal double BasincDayHesapla(BetonarmeKesit ba) { return 0; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal double CekmeDayHesapla(BetonarmeKesit ba) { return 0; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal List<Vec4> KapasiteEgrMN(BetonarmeKesit ba) { return null; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal double HedefMomentBul(BetonarmeKesit ba,
                    double NormHedef, out double KesAgMer2TE, out double Egr) { KesAgMer2TE = 0; Egr = 0; return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal double EgrilikBul(BetonarmeKesit ba,
                   double KesAgMer2TE) { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal double NBul(BetonarmeKesit ba, double ε) { return 0; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void MNBul(BetonarmeKesit ba, double KesAgMer2TE, double egr,
                    out double M, out double N) { M = 0; N = 0; }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void CiktiOlus(DocBase doc, double RotatePicInRad = 0,
                    BetonarmeKesit ba = null, double KesAgMer2TE = 0, double egr = 0) { }
                /// <summary>
                /// A level and an area per bar. KuvvBul takes two doubles together with the
                /// KesitCelik whose material applies.
                /// </summary>
                internal struct DemBil
                {
                    internal double Y;
                    internal double Alan;
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    internal double KuvvBul(double agMer2TE, double egr, KesitCelik cel) { return 0; }
                }
            }
            #endregion
        }
        #endregion
    }
}
