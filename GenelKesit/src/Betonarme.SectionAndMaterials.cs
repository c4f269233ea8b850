/*
 * Holds the building blocks of the section calculations. Demir is a point with a steel area, and
 * Malzeme pairs a steel curve with either a concrete curve or a fixed EpsCu and fcd. KesitMekBil
 * keeps a polygon with its cached area, centroid level, lowest and highest corner and sorted
 * corner levels. MalzBeton and MalzCelik are stress–strain curves under ParametrikMalz.
 * KesitMekBil answers how much area lies above a level and where its centroid sits, and its block
 * methods turn a neutral axis level into a concrete force and the level it acts at. The routines
 * in Betonarme.cs bring a section into this form through KesitCevir before asking.
 */
#region using

using System;
using System.Linq;
using Genel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#endregion

namespace GenelKesit
{
    public static partial class Betonarme
    {
        #region DEMIR Agirlikli Ground Struct Collection
        /// <summary>
        /// A value type, so copies are independent and X, Y, Alan stay open to change. Each
        /// constructor ends in the first one. Alan is a steel area, either looked up in Fi for a
        /// byte diameter or computed for an int one.
        /// </summary>
        public struct Demir
        {
            #region Fileds
            public double X, Y;
            public float Alan;
            #endregion

            #region Cons - Op
            /// <summary>
            /// Multiplies the squared diameter in the int constructor. Example: 16 gives 256 ×
            /// 7.853982e-7 ≈ 2.0106e-4.
            /// </summary>
            const float PIb4e6 = 0.0000007853982f;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(double X, double Y, float Alan) { this.X = X; this.Y = Y; this.Alan = Alan; }
            /// <summary>
            /// Takes Fi[diameter]. The table has indexes 0 to 40, so a larger byte throws
            /// IndexOutOfRangeException. An int literal such as 16 binds to the int overload
            /// instead, so this one runs only for a byte-typed argument.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(double X, double Y, byte Cap_Diameter_MM) : this(X, Y, Fi[Cap_Diameter_MM]) { }
            /// <summary>
            /// Computes the area in float from d² times PIb4e6 instead of a table lookup, so any
            /// diameter is accepted.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(double X, double Y, int Cap_Diameter_MM) : this(X, Y, Cap_Diameter_MM * Cap_Diameter_MM * PIb4e6) { }
            /// <summary>
            /// Goes through the int overload, so the area is computed, not looked up.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Demir(Vec2 p, int Cap_Diameter_MM) : this(p.X, p.Y, Cap_Diameter_MM) { }
            [MethodImpl(MethodImplOptions.NoInlining)]
            /// <summary>
            /// Dot product of the bar's place with the vector (its distance along a unit one).
            /// </summary>
            static public double operator %(Demir Vec1, Vec2 Vec2) { return Vec1.X * Vec2.X + Vec1.Y * Vec2.Y; }
            /// <summary>
            /// The same product with the operands swapped, so both orders compile.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static public double operator %(Vec2 Vec1, Demir Vec2) { return Vec2 % Vec1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() { return "(" + X + ", " + Y + ") A=" + Alan; }
            /// <summary>
            /// Splits the bars into two parallel arrays of the same length and order, the form the
            /// KesitKap overloads take. Alan is widened to double.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ToVecDblArr(IList<Demir> Donati, out Vec2[] DonatiYer, out double[] DonatiAlan)
            {
                DonatiYer = Donati.Select(d => new Vec2(d.X, d.Y)).ToArray();
                DonatiAlan = Donati.Select(d => (double)d.Alan).ToArray();
            }
            #endregion

            #region Donati Ekleme
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static List<Demir> DikdKirisDemir(double B, double H, double PasPay, int UstDemSa, float UstDemAlan, int AltDemSa, float AltDemAlan)
            {
                // Bars of a B×H beam (origin at its lower left corner), in a top and a bottom row
                // PasPay in from the faces, spread evenly between the side covers.
                List<Demir> ret = new List<Demir>();
                // Adds n bars at level y. A single bar goes at mid-width B/2; otherwise bars run
                // evenly from PasPay to B − PasPay with a step of (B − 2·PasPay)/(n − 1). Example:
                // B = 0.3, PasPay = 0.03, n = 3 gives x = 0.03, 0.15, 0.27. n ≤ 0 adds nothing.
                void Sira(int n, float alan, double y)
                {
                    for (int i = 0; i < n; i++)
                        ret.Add(new Demir(n == 1 ? B / 2 : PasPay + (B - 2 * PasPay) * i / (n - 1), y, alan));
                }
                // The top row goes first, so the list holds the top bars before the bottom ones.
                Sira(UstDemSa, UstDemAlan, H - PasPay);
                Sira(AltDemSa, AltDemAlan, PasPay);
                return ret;
            }
            #endregion
        }
        #endregion

        #region Malzeme
        public partial class Malzeme
        {
            /// <summary>
            /// Set by the EpsCu/fcd constructor. While true, KapasEgri2D and TesirEgrilik use the
            /// rectangular block with Fcd and EpsCu even if BetonModel exists.
            /// </summary>
            public bool SabitBetonGer;
            #region Read Only
            public double EpsCu { [MethodImpl(MethodImplOptions.NoInlining)] get { return epsCu; } }
            public double Fcd { [MethodImpl(MethodImplOptions.NoInlining)] get { return fcd; } }
            #endregion

            #region Cons
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Malzeme(IList<Vec2> CelikModel, IList<Vec2> BetonModel)
            {
                this.CelikModel = CelikModel;
                this.BetonModel = BetonModel;
                // Both lists are kept as references, not copies. epsCu and fcd are the largest
                // strain and the largest stress over all model points, taken separately, so they
                // can come from different points. An empty BetonModel makes Max throw
                // InvalidOperationException.
                epsCu = BetonModel.Max(v => v.X);
                fcd = BetonModel.Max(v => v.Y);
            }
            /// <summary>
            /// No concrete curve here: EpsCu and fcd are stored as given and SabitBetonGer is set,
            /// so callers take the constant stress path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Malzeme(IList<Vec2> CelikModel, double EpsCu, double fcd)
            {
                this.CelikModel = CelikModel;
                epsCu = EpsCu;
                this.fcd = fcd;
                SabitBetonGer = true;
            }
            #endregion
        }
        #endregion

        #region Kesit Mekaniği
        public partial class KesitMekBil
        {
            /// <summary>
            /// Distinct corner levels in ascending order, compared by exact double equality.
            /// YBolumEkle can add further levels and keeps the list sorted.
            /// </summary>
            public List<double> YKesim;
            internal double KesitAlan;
            /// <summary>
            /// Level of the centroid, Sx/A of the polygon, or 0 when the area is not above zero.
            /// </summary>
            internal double KesitAgMer;
            internal double KesitYuk;
            internal double AltNok;
            internal double UstNok;
            public double ALTNOK { [MethodImpl(MethodImplOptions.NoInlining)] get { return AltNok; } }
            public double USTNOK { [MethodImpl(MethodImplOptions.NoInlining)] get { return UstNok; } }
            /// <summary>
            /// Kesitin Alanı
            /// </summary>
            public double ALAN { [MethodImpl(MethodImplOptions.NoInlining)] get { return KesitAlan; } }
            /// <summary>
            /// Kesit Max Yüksekliği
            /// </summary>
            public double YUKSEKLIK { [MethodImpl(MethodImplOptions.NoInlining)] get { return KesitYuk; } }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil(KesitMekBil kopya)
            {
                // New lists, so changing the copy's corners or levels leaves kopya untouched. The
                // cached values are recomputed rather than copied.
                Kesit = new List<Vec2>(kopya.Kesit);
                YKesim = new List<double>(kopya.YKesim);
                DigerDegiskenAta();
            }
            #region Cons
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil(List<double> KayitBil)
            {
                // The record is the corners, x and y after each other.
                Kesit = new List<Vec2>();
                // Reads (x, y) pairs, and a trailing odd value is ignored. Example: [0, 0, 0.3, 0,
                // 0.3, 0.5] gives three corners. KayitBil() writes the same layout back.
                for (int i = 0; i + 1 < KayitBil.Count; i += 2) Kesit.Add(new Vec2(KayitBil[i], KayitBil[i + 1]));
                YKesim = Kesit.Select(v => v.Y).Distinct().OrderBy(y => y).ToList();
                DigerDegiskenAta();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil(IList<Vec2> Kesit)
            {
                // The corners are copied. Levels that differ only by rounding stay separate
                // entries in YKesim.
                this.Kesit = new List<Vec2>(Kesit);
                YKesim = Kesit.Select(v => v.Y).Distinct().OrderBy(y => y).ToList();
                DigerDegiskenAta();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private KesitMekBil(List<Vec2> KesimUstAlt, List<double> YKesim)
            {
                // Takes both lists as they are, without copying, so the caller must not change
                // them afterwards.
                Kesit = KesimUstAlt;
                this.YKesim = YKesim;
                DigerDegiskenAta();
            }
            #endregion
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<double> KayitBil() { return Kesit.SelectMany(v => new[] { v.X, v.Y }).ToList(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public double Genislik(double YVal) { return Mukavemet.KesitGenislik(new[] { (IList<Vec2>)Kesit }, YVal); }
            /// <summary>
            /// Fills the cached area, centroid level, lowest and highest corner and height from
            /// Kesit. Every constructor calls it after setting Kesit, and nothing else in this
            /// class refreshes these values. An empty polygon leaves them all at 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            void DigerDegiskenAta()
            {
                Mukavemet.AlanInteg a = Mukavemet.AlanInteg.Of(Kesit);
                KesitAlan = a.A;
                KesitAgMer = a.A > 0 ? a.Sx / a.A : 0;
                AltNok = Kesit.Count > 0 ? Kesit.Min(v => v.Y) : 0;
                UstNok = Kesit.Count > 0 ? Kesit.Max(v => v.Y) : 0;
                KesitYuk = UstNok - AltNok;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil Reverse(double[] YeniYeriHesaplanacakNoktalar)
            {
                // Turned upside down (y to -y); the given levels are turned with it.
                for (int i = 0; i < YeniYeriHesaplanacakNoktalar.Length; i++) YeniYeriHesaplanacakNoktalar[i] = -YeniYeriHesaplanacakNoktalar[i];
                // The array passed in has already been negated in place, so the caller sees the
                // mirrored levels; only the mirrored section is returned.
                return Reverse();
            }
            /// <summary>
            /// Mirroring y reverses the winding of the corners, and Reverse() puts the original
            /// winding back. The levels are rebuilt from the new corners, so levels added by
            /// YBolumEkle are not carried over.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public KesitMekBil Reverse() { return new KesitMekBil(Kesit.Select(v => new Vec2(v.X, -v.Y)).Reverse().ToList()); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void YBolumEkle(double YeniY)
            {
                // Uses an exact equality test. A new level is appended and the whole list
                // re-sorted, keeping YKesim ascending. The cached area values do not depend on
                // YKesim, so they stay valid.
                if (!YKesim.Contains(YeniY)) { YKesim.Add(YeniY); YKesim.Sort(); }
            }
            #region Basit Kesit
            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<Vec2> BasitlestirilmisKesit(IList<Vec2> Kesit) { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<Vec2> KesitParcala(List<Vec2> Kesit, List<double> SortedYVal, out bool SaatYonu) { SaatYonu = false; return null; }
            #endregion
            [MethodImpl(MethodImplOptions.NoInlining)]
            static List<Vec2> EsdegerAlanUstAltKesim(IList<Vec2> ArtiYYonuBasincKesit, out List<double> Ykesim) { Ykesim = null; return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerModel(double TEYer, double Egrilik, IList<Vec2> BetonModel)
            {
                // The compressed part above the neutral axis in thin slices, each with the stress
                // of the model at its middle strain: the force and where it acts.
                const int n = 50;
                double F = 0, My = 0, h = UstNok - TEYer;
                // With the neutral axis at or above the top there is no compressed part: the force
                // is 0, placed at the top level.
                if (h <= 0) return new Vec2(0, UstNok);
                for (int i = 0; i < n; i++)
                {
                    double y0 = TEYer + h * i / n, y1 = TEYer + h * (i + 1) / n, ym = (y0 + y1) / 2;
                    // Alan(y) is the area above y, so the difference is the slice between y0 and
                    // y1. Each step cuts the polygon twice, 100 cuts per call.
                    double A = Alan(y0) - Alan(y1);
                    // Strain grows linearly from 0 at the neutral axis. Example: TEYer = 0.2,
                    // UstNok = 0.5 gives slices 0.006 thick, and the top slice is centred at 0.497
                    // with strain Egrilik·0.297.
                    double sig = ModelGerilme(BetonModel, Egrilik * (ym - TEYer));
                    F += sig * A;
                    My += sig * A * ym;
                }
                // The level is the force-weighted mean of the slice centres. With no force it
                // falls back to the top.
                return new Vec2(F, F == 0 ? UstNok : My / F);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerElastik(double TEYer, double Egrilik, double BetonElast)
            {
                // Stress E·κ·(y − TE) above the neutral axis (triangular block).
                Mukavemet.AlanInteg a = Mukavemet.AlanInteg.Of(Mukavemet.YariDuzlemKes(Kesit, new Vec2(0, TEYer), new Vec2(1, 0)));
                // With k = E·κ, F = k·(Sx − TE·A) and M = k·(Ixx − TE·Sx) over the part above TE,
                // and M/F is the level the force acts at. This matches ∫E·κ·(y − TE)dA when Sx is
                // ∫y dA, as the centroid level Sx/A elsewhere implies. The stress is not capped at
                // fcd.
                double k = BetonElast * Egrilik, F = k * (a.Sx - TEYer * a.A), M = k * (a.Ixx - TEYer * a.Sx);
                return new Vec2(F, F == 0 ? UstNok : M / F);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Vec2 BetonBlokKuvvetAgMerGerBelli(List<double> YKesim, double TEYer, double[] SigBeton, List<Vec2> KesimUstAlt) { return default(Vec2); }
            /// <summary>
            /// Example: UstNok = 0.5, TEYer = 0.1 gives an axis depth of 0.4, so the block runs
            /// from 0.5 − 0.85·0.4 = 0.16 up to the top. Both 0.85 factors are shared static
            /// fields, so changing them changes every block.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerLimitA(double TEYer, double fcd)
            {
                // Equivalent rectangular block: BetonOrtGerCar·fcd down to a depth of
                // BetonBasincKisimCalisan times the neutral axis depth.
                return BetonBlokKuvvetAgMerLimitB(UstNok - BetonBasincKisimCalisan * (UstNok - TEYer), fcd);
            }
            /// <summary>
            /// The force is BetonOrtGerCar·fcd times the area above BetonCalisYer, acting at that
            /// area's centroid. DemirAlanGerekli bisects on this method.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Vec2 BetonBlokKuvvetAgMerLimitB(double BetonCalisYer, double fcd)
            {
                Vec2 a = AlanAgMer(BetonCalisYer);
                return new Vec2(BetonOrtGerCar * fcd * a.X, a.Y);
            }
            /// <summary>
            /// Cuts the polygon with the half-plane through (0, KesimAltKotu) along the x axis,
            /// which the code uses as the part above the level. An empty part returns the level
            /// itself as its centroid, so no division by zero happens here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 AlanAgMer(double KesimAltKotu)
            {
                Mukavemet.AlanInteg a = Mukavemet.AlanInteg.Of(Mukavemet.YariDuzlemKes(Kesit, new Vec2(0, KesimAltKotu), new Vec2(1, 0)));
                return new Vec2(a.A, a.A == 0 ? KesimAltKotu : a.Sx / a.A);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public double Alan(double KesimAltKotu) { return AlanAgMer(KesimAltKotu).X; }
        }
        #endregion

        #region Malzeme Modelleri
        #region STRESS STRAIN PARAMETRIC MODEL BASE CLASS
        /// <summary>
        /// Base for the stress–strain curves: any strain gives 0 unless a subclass overrides
        /// StressBackBone. The protected constructor lets only subclasses build one.
        /// </summary>
        public abstract class ParametrikMalz
        {
            #region STRESS STRAIN PARAMETRIC MODEL BASE CLASS
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual double StressBackBone(double ε) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected ParametrikMalz() { }
            #endregion
        }
        #endregion

        #region Konfine Parametrik Beton Malzemesi
        public class MalzBeton : ParametrikMalz
        {
            #region Public
            public double fcc;
            public double εcu, εcc, Ec, Esec;
            public double r;
            #endregion

            #region Private/Internal
            internal double εccNEG, εcuNEG, fccNEG;
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MalzBeton(double fcc, double εcc, double εcu)
            {
                this.fcc = fcc; this.εcc = εcc; this.εcu = εcu;
                // Esec is the secant to the peak and Ec is twice it, so r = 2Esec/Esec is always 2
                // as built. r, Ec and Esec are public and can be changed later, but the NEG copies
                // are not updated with them. εcc must not be zero.
                Esec = fcc / εcc;
                Ec = 2 * Esec;
                r = Ec / (Ec - Esec);
                εccNEG = -εcc; εcuNEG = -εcu; fccNEG = -fcc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double StressBackBone(double εc)
            {
                // Compression positive: fcc·x·r/(r − 1 + x^r), x = εc/εcc, up to εcu; no tension.
                if (εc <= 0 || εc > εcu) return 0;
                // With r = 2, x = 1 gives fcc (the peak at εcc), and x = 0.5 gives fcc·0.5·2/(1 +
                // 0.25) = 0.8·fcc.
                double x = εc / εcc;
                return fcc * x * r / (r - 1 + Math.Pow(x, r));
            }
        }
        #endregion

        #region Celik Model
        public partial class MalzCelik : ParametrikMalz
        {
            #region Read Only
            /// <summary>
            /// Largest stress and largest strain over the kept points; an empty Model gives 0.
            /// </summary>
            public double Fu { [MethodImpl(MethodImplOptions.NoInlining)] get { return Model.Count == 0 ? 0 : Model.Max(v => v.Y); } }
            public double EpsSu { [MethodImpl(MethodImplOptions.NoInlining)] get { return Model.Count == 0 ? 0 : Model.Max(v => v.X); } }
            #endregion

            #region Constructor
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MalzCelik(double EpsY, double EpsSu, double fy) { CelModAyarla(CelikModel2D(EpsY, EpsSu, fy)); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MalzCelik(bool s420, double GK = 1.1)
            {
                // S420 or S220 (kN/m²), the yield stress divided by the material factor GK,
                // Es = 2·10⁸ kN/m², limit strain 0.01.
                double fy = (s420 ? 420000 : 220000) / GK;
                // Example: S420 with GK = 1.1 gives fy ≈ 381818 and EpsY ≈ 0.001909, so Model
                // becomes (0, 0), (0.001909, 381818), (0.01, 381818).
                CelModAyarla(CelikModel2D(fy / 2e8, 0.01, fy));
            }

            /// <summary>
            /// Keeps only points of zero or positive strain, sorted by strain. The compression half
            /// built by CelikModel2D is dropped, and the list starts at (0, 0).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            void CelModAyarla(IList<Vec2> GerSD) { Model = GerSD.Where(v => v.X >= 0).OrderBy(v => v.X).ToList(); }
            #endregion

            #region Override Method
            /// <summary>
            /// Reads the curve through ModelGerilme, the same lookup the concrete slices use.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double StressBackBone(double ε) { return ModelGerilme(Model, ε); }
            #endregion
        }
        #endregion
        #endregion
    }
}
