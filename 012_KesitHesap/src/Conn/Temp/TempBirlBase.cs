using Genel;
using nDocument;

namespace KesitHesap.Conn.Temp
{
    /// <summary>
    /// Base of the connection part calculations (welds, bolts, plates of one connection).
    /// </summary>
    internal abstract class TempBirlBase
    {
        /// <summary>
        /// The main values of a part calculation, written as one row of a report table.
        /// </summary>
        internal abstract class OnemliBilgiler
        {
            internal abstract string[] GovdeBuff(Bir b);
        }
    }

    /// <summary>
    /// The strength data of a bolt under a design code.
    /// </summary>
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

    /// <summary>
    /// The strength data of a plate under a design code.
    /// </summary>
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

    /// <summary>
    /// The strength data of a weld under a design code.
    /// </summary>
    internal abstract class KaynakGerilmeDayanim
    {
        /// <summary>
        /// The material and thickness of a plate a weld joins.
        /// </summary>
        internal class MalzVeKalinlik
        {
        }

        internal abstract bool Ayni(KaynakGerilmeDayanim diger);
        internal abstract double GK_KoseKaynak(CombEkYonetmelik cmb, double ThoPar, double ThoDik_LevhaYuzey);
        internal abstract float GK_ThoPar(CombEkYonetmelik cmb, float ThoPar);
        internal abstract double GK_ThoPar(CombEkYonetmelik cmb, double ThoPar);
        internal abstract float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float SigDik);
        internal abstract double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double SigDik);
        internal abstract float GK_Birl(CombEkYonetmelik cmb, float ThoPar, float ThoDik, float SigDik);
        internal abstract double GK_Birl(CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik);
        internal virtual void CiktiOlus(Bir b, DocBase dbase, CombEkYonetmelik cmb, double ThoPar, double ThoDik, double SigDik) { }
        internal virtual void Hesap(Bir gid, DocBase dok, CombEkYonetmelik ec, double nedeni, double nn_ser, double nkaynak_gi) { }
    }

    /// <summary>
    /// Web plate of a connection.
    /// </summary>
    internal class GovdeLevhasi
    {
        internal class OnemliBilgiler { }
        /// <summary>
        /// A force the web plate passes on to a connected part.
        /// </summary>
        internal class BagliAktarim { }
    }

    /// <summary>
    /// Strength of a general weld group.
    /// </summary>
    internal class KayGenMukavemet
    {
        internal class OnemliBilgiler { }
    }

    /// <summary>
    /// End plate weld, the older calculation.
    /// </summary>
    internal class deprecated_AlinKaynak
    {
        internal class OnemliBilgiler { }
    }

    /// <summary>
    /// End plate bolts in two rows.
    /// </summary>
    internal class AlinBulon2B
    {
        internal class OnemliBilgiler { }
        internal class BulonDizilim { }
    }

    /// <summary>
    /// End plate bolts.
    /// </summary>
    internal class AlinBulon
    {
        internal class Bulon { }
    }

    /// <summary>
    /// Weld calculation of a connection part.
    /// </summary>
    internal class TempKaynakHes
    {
        internal class OnemliBilgiler { }
    }

    /// <summary>
    /// General strength of an end plate weld.
    /// </summary>
    internal class AlinKaynakGenMuk
    {
        internal class OnemliBilgiler { }
    }

    /// <summary>
    /// Unit forces of a weld group.
    /// </summary>
    internal class KaynakBirimKuvvetHesap { }

    /// <summary>
    /// Torsion of a weld group.
    /// </summary>
    internal class KaynakBurulHes
    {
        internal class Kaynak { }
    }

    /// <summary>
    /// Torsion of a bolt group.
    /// </summary>
    internal class BulonBurulmaHesap { }

    /// <summary>
    /// Mechanical values of a weld.
    /// </summary>
    internal class WeldMechanics { }

    /// <summary>
    /// Passes forces from a frame to a connection part.
    /// </summary>
    internal abstract class ForceTrans { }

    /// <summary>
    /// Geometry of a bolt group calculation.
    /// </summary>
    internal abstract class TempBulonHesGeom { }
}
