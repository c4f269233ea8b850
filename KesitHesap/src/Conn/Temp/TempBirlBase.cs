using System.Collections.Generic;
using Genel;
using nDocument;
using static Genel.MyM.PoligonChecks;

namespace KesitHesap.Conn.Temp
{
    /// <summary>
    /// Base of the connection part calculations (bolts, welds, plates): each keeps what its check
    /// found in an OnemliBilgiler, written as one row of the connection's result table.
    /// </summary>
    internal abstract class TempBirlBase
    {
        internal abstract class OnemliBilgiler
        {
            protected OnemliBilgiler() { }

            /// <summary>Made from the calculation whose findings it keeps.</summary>
            protected OnemliBilgiler(TempBirlBase hesap) { }

            /// <summary>Cells of the result table's row for this check.</summary>
            internal abstract string[] GovdeBuff(Bir b);
        }
    }

    /// <summary>Bolt resistances of a design code, per bolt.</summary>
    internal abstract class BulonDayanim
    {
        public abstract float ShowTensionArea();
        internal abstract bool Ayni(BulonDayanim diger);
        internal abstract float GuvTension(CombEkYonetmelik cmb, float F_TekBulon_ABS);
        internal abstract float KesmeKap();
        internal abstract float GuvShear(CombEkYonetmelik cmb, float V_TekBulon_ABS);
        internal abstract float GuvShearOnlyBold(CombEkYonetmelik cmb, float V_TekBulon_ABS);
        internal abstract float GuvShearOnlyPlate(CombEkYonetmelik cmb, float V_TekBulon_ABS);
        internal abstract float GuvTensionShear(CombEkYonetmelik cmb, float F_TekBulon_ABS, float V_TekBulon_ABS);
        internal abstract void CiktiOlus(Bir b, DocBase dbase, float F_TekBulon_ABS = 0f, float V_TekBulon_ABS = 0f, float ShowGK = 0f);
    }

    /// <summary>Plate stress resistances of a design code.</summary>
    internal abstract class LevhaDayanim
    {
        internal abstract bool Ayni(LevhaDayanim diger);
        internal abstract float CheckBearingStress(CombEkYonetmelik cmb, float Sig_ABS);
        internal abstract float GK_BasCokEks(CombEkYonetmelik cmb, float SigCokEksenli_ABS);
        internal abstract float CheckShearStress(CombEkYonetmelik cmb, float Tho_ABS);
        internal abstract float CheckBearingAndShear(CombEkYonetmelik cmb, float Sig_ABS, float Tho_ABS);
        internal abstract float GK_BasTho(CombEkYonetmelik cmb, float SigX, float SigY, float Tho);
        internal abstract float GK_BasThoKARE(CombEkYonetmelik cmb, float Sig_KARE, float Tho_KARE);
        internal abstract void CiktiOlustur(DocBase dbase, Bir b, CombEk cmb, float SigMax, float ThoMax, string PreInfo = "");
    }

    /// <summary>Weld stress resistances of a design code.</summary>
    internal abstract class KaynakGerilmeDayanim
    {
        /// <summary>Material and thickness of a part a weld joins.</summary>
        internal class MalzVeKalinlik
        {
            internal float Fy, Fu, Kalinlik;
        }

        internal abstract bool Ayni(KaynakGerilmeDayanim diger);
        internal abstract double GK_KoseKaynak(CombEkYonetmelik cmb, double ThoPar, double ThoDik_LevhaYuzey);
        internal abstract float GK_ThoPar(CombEkYonetmelik cmb, float ThoPar);
        internal abstract double GK_ThoPar(CombEkYonetmelik cmb, double ThoPar);
        internal abstract float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float SigDik);
        internal abstract double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double SigDik);
        internal abstract float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float ThoDik, float SigDik);
        internal abstract double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik);
        internal abstract void CiktiOlus(Bir b, DocBase dbase, CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik);
    }

    /// <summary>Bolt layout of a bolted plate (rows and their bolts), kept apart from its check.</summary>
    internal abstract class TempBulonHesGeom : TempBirlBase
    {
    }

    /// <summary>Moves end forces of a frame into the axes of a connection part.</summary>
    internal abstract class ForceTrans
    {
    }

    /// <summary>End plate bolts: the bolt positions of the plate.</summary>
    internal class AlinBulon
    {
        internal class Bulon
        {
            internal Vec2 Yer;
        }
    }

    /// <summary>
    /// End plate bolts in two rows each side of the web (or on two legs, one each side): a
    /// joint that takes no moment shares its N in tension and its V in shear evenly among them
    /// (EN 1993-1-8 Table 3.4, the two together by its last row).
    /// </summary>
    internal class AlinBulon2B : TempBirlBase
    {
        internal class BulonDizilim
        {
            internal List<Vec2> Yerler;
        }

        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            internal string Komb;
            internal float Ft, Fv, GKBulon;

            internal OnemliBilgiler(AlinBulon2B hesap) : base(hesap) { }

            internal static string[] BaslikBuff() => new[] { DesignMap.Localize("Kombinasyon", "Combination"), "Ft (kN)", "Fv (kN)", DesignMap.Localize("Bulon", "Bolt") };

            internal override string[] GovdeBuff(Bir b) => new[] { Komb, Ft.ToString("0.##"), Fv.ToString("0.##"), GKBulon.ToString("0.###") };
        }

        readonly BulonDayanim BulDay;
        readonly int n;

        internal AlinBulon2B(BulonDayanim BulDay, BulonDizilim Dizilim)
        {
            this.BulDay = BulDay;
            n = Dizilim.Yerler.Count;
        }

        /// <summary>The bolts under N and V (kN) of the combination.</summary>
        internal OnemliBilgiler RunChecks(CombEkYonetmelik cmb, double N, double V, DocBase dbase)
        {
            var ob = new OnemliBilgiler(this) { Komb = cmb.ToString(), Ft = (float)(System.Math.Abs(N) / n), Fv = (float)(System.Math.Abs(V) / n) };
            ob.GKBulon = BulDay.GuvTensionShear(cmb, ob.Ft, ob.Fv);
            if (dbase != null) BulDay.CiktiOlus(null, dbase, ob.Ft, ob.Fv, ob.GKBulon);
            return ob;
        }
    }

    /// <summary>Butt weld group strength of a welded end.</summary>
    internal class AlinKaynakGenMuk : TempBirlBase
    {
    }

    /// <summary>
    /// Fillet welds of parts on a member taken together (EN 1993-1-8 4.5.3.3, the simplified
    /// method): each its throat a along its length l (m), the force on the group (kN) shared over
    /// their throat area A = Σ a l, τ = F / A against fvw,d = fu / (√3 βw γM2).
    /// </summary>
    internal class TempKaynakHes : TempBirlBase
    {
        internal class OnemliBilgiler : TempBirlBase.OnemliBilgiler
        {
            internal string Komb;
            internal float F, Tho, GKKaynak;

            internal OnemliBilgiler(TempKaynakHes hesap) : base(hesap) { }

            internal static string[] BaslikBuff() => new[] { DesignMap.Localize("Kaynak kombinasyonu", "Weld combination"), "F (kN)", "τ (MPa)", DesignMap.Localize("Kaynak", "Weld") };

            internal override string[] GovdeBuff(Bir b) => new[] { Komb, F.ToString("0.##"), (Tho / 1000).ToString("0.##"), GKKaynak.ToString("0.###") };
        }

        internal readonly double A;
        readonly KaynakGerilmeDayanim KayDay;

        internal TempKaynakHes(IEnumerable<(double a, double l)> Kaynaklar, KaynakGerilmeDayanim KayDay)
        {
            foreach (var k in Kaynaklar) A += k.a * k.l;
            this.KayDay = KayDay;
        }

        /// <summary>The welds under the force F (kN) of the combination.</summary>
        internal OnemliBilgiler RunChecks(CombEkYonetmelik cmb, double F, DocBase dbase)
        {
            var ob = new OnemliBilgiler(this) { Komb = cmb.ToString(), F = (float)F, Tho = (float)(F / A) };
            ob.GKKaynak = KayDay.GK_ThoPar(cmb, ob.Tho);
            if (dbase != null)
            {
                dbase.Add(DesignMap.Localize("Kaynaklar: Aw = {0:0.#} mm², F = {1:0.##} kN", "Welds: Aw = {0:0.#} mm², F = {1:0.##} kN", A * 1e6, F));
                KayDay.CiktiOlus(null, dbase, cmb, ob.Tho, 0, 0);
            }
            return ob;
        }
    }

    /// <summary>Welds of a group about their centre under torsion.</summary>
    internal class KaynakBurulHes
    {
        internal class Kaynak
        {
            internal Vec2 YerI, YerJ;
            internal double Kalinlik;
        }
    }

    /// <summary>Bolts of a group about their centre under torsion.</summary>
    internal class BulonBurulmaHesap
    {
    }

    /// <summary>Unit forces of a weld group.</summary>
    internal class KaynakBirimKuvvetHesap
    {
    }

    /// <summary>The welds and their mechanical values (area, inertias) of a welded frame end.</summary>
    internal class WeldMechanics
    {
    }
}

namespace KesitHesap.Conn
{
    /// <summary>
    /// A connection whose check may be shared with others of the same design (one AyniTasarimBase
    /// for the group).
    /// </summary>
    internal interface IConnectionAyniTasar
    {
        AyniTasarimBase tasar { get; set; }
    }

    /// <summary>Older end weld check, kept for the connections saved with it.</summary>
    internal class deprecated_AlinKaynak : Temp.TempBirlBase
    {
    }
}

namespace KesitHesap.Conn.Temp
{
    internal partial class ForceTransFrame
    {
        internal partial class KaynakTrans
        {
            /// <summary>A weld's cross-section: its two ends, length and throat.</summary>
            internal partial struct WeldSection
            {
                internal Genel.Vec2 x, z;
                internal double l, tw;
            }
        }
    }
}
