/// @file DesignBase.cs
/// @brief Contains SonluEleman.DesignBase class

using System;
using System.Collections.Generic;
using Genel;

namespace SonluEleman
{
  [Serializable]
  /// @brief Base tasarım özelliklerinin saklanıldığı sınıftır

  public partial class DesignBase : IReset, IBetonarmeKesit, IEtriyeli, IDonatili, ISectioned, INamed
  {
    /// @brief ark yay boyunca dilim sayısı, minimum 1
    public int DilimSa;
    /// @brief Üst (basınç) akma eğrisi
    public double EgrilikV3UstAkma;
    /// @brief Alt (çekme) akma eğrisi
    public double EgrilikV3AltAkma;
    /// @brief Donatı, basınç bölgesinde beton gerilmesini azaltıyor
    public static bool SabitBetonGer = false;
    public object tag = null;
    public MaterialSTL DonatiMalz;
    /// @brief Bağlı olduğu çubuk

    public FrameSection DsgnSect { get; set; }

    /// @brief Normal kuvvet ile çubuk başlangıcında M2-M3 eğilme momenti taşıyan özellik

    public DesignNM2M3 ToNM => this as DesignNM2M3;
    /// @brief Çubuk başlangıcında M3 eğilme momenti taşıyan özellik

    public DesignM3T ToTM => this as DesignM3T;

    /// @brief Normal kuvvet taşıyan özellik

    public DesignBasCek ToN => this as DesignBasCek;

    /// @brief Tüm sınıflarda yer alan Etriye sınıfına erişim
    public EtriyeOz Etriye { get; set; } = null;
    public double[] DonatiAlan { get; set; }
    public Vec2[] DonatiYer { get; set; }

    public string Name { get; set; }

    /// @brief SonluEleman.DesignBase sınıfının oluşturucusu
    public DesignBase(MaterialSTL DonatiMalz) => this.DonatiMalz = DonatiMalz;

    /// @brief Donatı çapı.

    public double DonatiDia(int no) => Math.Sqrt(4 * DonatiAlan[no] / Math.PI);

    /// <summary>
    /// Equivalent diameter of a round bar with the given area: d = sqrt(4A/π), so an area of 314.16
    /// gives a diameter of 20 in the same length unit.
    /// </summary>
    public static double DonatiDia(double DemAlan) => Math.Sqrt(4.0 * DemAlan / Math.PI);

    internal void DonatiAlanGuncelle(IList<Vec2> ilk, IList<Vec2> son)
    {
      // Every bar area is rescaled in place by fyd() / (son[i].X + ilk[i].Y), so both lists must
      // hold at least as many points as DonatiAlan. A zero denominator gives infinity or NaN, and
      // calling this twice scales the areas twice.
      for (int i = 0; i < DonatiAlan.Length; i++) DonatiAlan[i] = DonatiMalz.fyd() * DonatiAlan[i] / (son[i].X + ilk[i].Y);
    }

    /// @brief Karşılaştırma yapar. Ortak bir özellik varsa "karsi" parametreli karşılaştırma kullanılır
    public virtual bool Ayni(DesignBase karsi) => true;

    public double PlastMafBoy(Vec2 Yon) => 0;

    public virtual void GenDrawing(nDrawing.DrawingBase dbase)
    {
    }

    public virtual void Reset(FEModel fem)
    {
    }

    public abstract class EtriyeOz
    {
      /// @brief Etriye tipi için ilk harf "_" olduğunda etri boyutlarının hesap yapılmadığını gösterir
      public const string TipNull = "_";
      /// @brief Etriye tiplerini belirler. D = Dikdörtgen
      public const string TipDikd = "D";
      /// @brief Etriye tiplerini belirler. R = Dairesel
      public const string TipDair = "R";
      public MaterialSTL Malzeme;
      private float CubukKesit;
      private byte ozellik;

      /// @brief Etriye kancesi 90 derece ise true
      public bool EtriyeKancesi90DereceKapali { get; set; } = true;

      protected EtriyeOz() { }

      protected void NewFromArea(float CubukKesit, MaterialSTL Malzeme)
      {
        this.CubukKesit = CubukKesit;
        this.Malzeme = Malzeme;
      }

      /// <summary>
      /// Converts a diameter in millimetres to a bar area of π·d²/4 in square metres, so a 10 mm bar
      /// is stored as about 78.54e-6 m².
      /// </summary>
      protected void NewFromDiameter(byte DiaMM, MaterialSTL Malzeme) => NewFromArea((float)(Math.PI * 0.25 * DiaMM * DiaMM * 1E-6), Malzeme);

      public string Tanim
      {
        get
        {
          switch (this)
          {
            // The description is built from type letter, bar area, 1000·fyk(), E and the
            // dimensions times 1000. Two stirrups with the same text have the same stored values
            // up to the printed rounding.
            case EtriyeOzDikd dikd: return $"{TipDikd}{CubukKesit:F2}-{1000 * Malzeme.fyk():F0}-{Malzeme.E:F0}-{dikd.EtrAra * 1000}x{1000 * dikd.b0}x{1000 * dikd.h0}";
            case EtriyeOzDaire dair: return $"{TipDair}{CubukKesit:F2}-{1000 * Malzeme.fyk():F0}-{Malzeme.E:F0}-{dair.EtrAra * 1000}x{1000 * dair.D}";
            // Any subclass other than rectangular or circular breaks into the debugger and yields
            // null, so callers must handle a null description.
            default: System.Diagnostics.Debugger.Break(); return null;
          }
        }
      }

      public float EtriyeCubukAlani() => CubukKesit;

      public virtual bool Ayni(EtriyeOz diger) => true;

      /// <summary>
      /// Writes only the bar area and material name. Read expects the type letter before this token
      /// and the spacing and dimensions after it, and the material name must not contain '_'.
      /// </summary>
      public string SaveString() => $"{CubukKesit}_{Malzeme.Name}";

      /// <summary>
      /// Reads tokens from par starting at yer and advances yer past every token it consumes. A
      /// type letter of "_" consumes one token and returns null, and an unknown letter consumes two
      /// tokens and returns null.
      /// </summary>
      public static EtriyeOz Read(string[] par, ref int yer, IList<Material> AllMat)
      {
        EtriyeOz etriye = null;
        var tip = par[yer++][0];
        if (tip == TipNull[0])
          return null;
        var par2 = par[yer++].Split('_');
        var CubukKesit = float.Parse(par2[0]);
        // Yields null when the name is missing or the material is not steel. The stirrup is still
        // built with a null material, and Tanim would then fail.
        var Malzeme = AllMat.GetFromName(par2[1]) as MaterialSTL;
        if (tip == TipDikd[0])
        {
          etriye = new EtriyeOzDikd();
          EtriyeOzDikd dikd = etriye as EtriyeOzDikd;
          dikd.NewFromArea(CubukKesit, Malzeme);
          dikd.EtrAra = float.Parse(par[yer++]);
          dikd.b0 = float.Parse(par[yer++]);
          dikd.h0 = float.Parse(par[yer++]);
          dikd.CubSaV2 = short.Parse(par[yer++]);
          dikd.CubSaV3 = short.Parse(par[yer++]);
          dikd.ozellik = byte.Parse(par[yer++]);
          // Sets the two high bits (64 and 128) on every read, whatever was stored, so the bar
          // counts loaded from file are not tested again.
          dikd.ozellik |= 192; //CubSaV2,3 test yapılmamalı
        }
        else if (tip == TipDair[0])
        {
          etriye = new EtriyeOzDaire();
          EtriyeOzDaire daire = etriye as EtriyeOzDaire;
          daire.NewFromArea(CubukKesit, Malzeme);
          daire.EtrAra = float.Parse(par[yer++]);
          daire.D = float.Parse(par[yer++]);
          daire.ozellik = byte.Parse(par[yer++]);
        }
        return etriye;
      }

      internal virtual float ToplamEtriyeAlani() => 0;
    }

    public class EtriyeOzDikd : EtriyeOz
    {
      /// @brief Çubuğun etriye bulunmadığı değer 32767
      public const short NotCalculated = 32767;
      public float EtrAra;
      public float b0, h0;
      public short CubSaV2, CubSaV3;
      internal EtriyeOzDikd() { }
      public EtriyeOzDikd(byte CapMM, MaterialSTL Malzeme) => NewFromDiameter(CapMM, Malzeme);
      public EtriyeOzDikd(MaterialSTL Malzeme, float EtriyeCubukAlan, float b, float h, float EtrAra, float paspay)
      {
        NewFromArea(EtriyeCubukAlan, Malzeme);
        this.EtrAra = EtrAra;
        // The core size is the section size minus cover on both sides. For example, b = 0.40 and
        // paspay = 0.03 give b0 = 0.34.
        b0 = b - 2 * paspay;
        h0 = h - 2 * paspay;
        // Legs across each direction are spaced at EtrAra: for example, h0 = 0.54 and EtrAra =
        // 0.10 give floor(5.4) + 1 = 6. EtrAra must be non-zero.
        CubSaV2 = (short)(Math.Floor(h0 / EtrAra) + 1);
        CubSaV3 = (short)(Math.Floor(b0 / EtrAra) + 1);
      }
      public EtriyeOzDikd(byte CapMM, MaterialSTL Malzeme, float b, float h, float EtrAra, float paspay) : this(Malzeme, (float)(Math.PI * 0.25 * CapMM * CapMM * 1E-6), b, h, EtrAra, paspay) { }
      public EtriyeOzDikd(byte CapMM, MaterialSTL Malzeme, SectRect dikd, float EtrAra, float paspay) : this(Malzeme, (float)(Math.PI * 0.25 * CapMM * CapMM * 1E-6), dikd.b, dikd.h, EtrAra, paspay) { }

      public short CubSaV2ForCalc(bool zero) => zero ? (short)0 : CubSaV2;
      public short CubSaV3ForCalc(bool zero) => zero ? (short)0 : CubSaV3;

      public override bool Ayni(EtriyeOz diger)
      {
        var dikd = diger as EtriyeOzDikd;
        if (dikd == null)
          return false;
        // Spacing and core sizes are compared with a summed tolerance of 1E-4, while the leg
        // counts must match exactly.
        float a = Math.Abs(EtrAra - dikd.EtrAra) + Math.Abs(b0 - dikd.b0) + Math.Abs(h0 - dikd.h0);
        return a < 1E-4 && CubSaV2 == dikd.CubSaV2 && CubSaV3 == dikd.CubSaV3;
      }

      public Vec2f RhoSH()
      {
        // Estimated total stirrup area is (h0/s + 1)(b0/s + 1)·A without flooring. It is passed on
        // with the height and width swapped (b0 as height, h0 as width).
        float Tdemir_Ast = (h0 / EtrAra + 1) * (b0 / EtrAra + 1) * EtriyeCubukAlani();
        float hgt = b0, wd = h0;
        RectangularSectionParameters sp = new RectangularSectionParameters(hgt, wd, 4, hgt, 4, wd, 1, 1, Tdemir_Ast);
        stfunc.SectionParameters(out float area, out float y0, out float y1, out float z0, out float z1, out float i2, out float i3, out float rho_2, out float rho_3, sp);
        // Takes the two returned ratios in the order (rho_3, rho_2).
        var RhoSH = new Vec2f(rho_3, rho_2);
        return RhoSH;
      }

      public float TBDY2018_AlfaSE()
      {
        // Deducts half of CubSaV2 times 0.0254 from the spacing to get the clear distance used in
        // the factor below.
        float w = EtrAra - 0.5f * CubSaV2 * 0.0254f;
        // Product of the four reduction terms. For example, with b0 = h0 = 0.5, s = 0.1 and
        // CubSaV2 = 4, w = 0.0492 and the result is about 0.95·0.95·0.9·0.9 ≈ 0.73.
        float a = (1 - w / (2 * b0)) * (1 - w / (2 * h0)) * (1 - EtrAra / (2 * b0)) * (1 - EtrAra / (2 * h0));
        return a;
      }

      /// @brief Etkili beton kesit oranını verir
      public float TBDY2018_ke(IList<double> BoyunaDonatiAlan)
      {
        // Longitudinal ratio in percent, using the larger of bars 0 and 1 plus the larger of bars
        // 2 and 3 over the core area. At least four areas are required.
        float ro = (float)(100.0 * (Math.Max(BoyunaDonatiAlan[0], BoyunaDonatiAlan[1]) + Math.Max(BoyunaDonatiAlan[2], BoyunaDonatiAlan[3])) / (b0 * h0));
        float a = TBDY2018_AlfaSE();
        // The result is capped at 0.7.
        return Math.Min(a * (1 - ro / 100), 0.7f);
      }

      /// <summary>
      /// Uses the larger of the two leg counts, so the total area of one stirrup set is A times
      /// max(CubSaV2, CubSaV3).
      /// </summary>
      internal override float ToplamEtriyeAlani() => EtriyeCubukAlani() * Math.Max(CubSaV2ForCalc(false), CubSaV3ForCalc(false));
    }

    public class EtriyeOzDaire : EtriyeOz
    {
      public float EtrAra;
      public float D;
      internal byte ozellik;
      public bool Spiral { get; set; }

      internal EtriyeOzDaire() { }

      public EtriyeOzDaire(byte CapMM, MaterialSTL Malzeme) => NewFromDiameter(CapMM, Malzeme);

      public override bool Ayni(EtriyeOz diger)
      {
        var dair = diger as EtriyeOzDaire;
        if (dair == null)
          return false;
        float a = Math.Abs(EtrAra - dair.EtrAra) + Math.Abs(D - dair.D);
        return a < 1E-4 && Spiral == dair.Spiral;
      }

      /// <summary>
      /// Volumetric ratio of a circular hoop is 4A/(s·D). For example, A = 78.5e-6, s = 0.1 and D =
      /// 0.4 give about 0.00785.
      /// </summary>
      public float RhoSH() => (float)(4.0 * EtriyeCubukAlani() / (EtrAra * D));

      public float TBDY2018_AlfaSE() => 1.0f - EtrAra / (2.0f * D);

      public float TBDY2018_ke(IList<double> BoyunaDonatiAlan)
      {
        // Assumes all bar areas equal element 0 and reads element 0 even for a list of length 1,
        // so an empty list throws.
        float ro = 0.25f * BoyunaDonatiAlan.Count * (float)BoyunaDonatiAlan[0]; //Donatı alanları eşit
        float ke = 1.4f * TBDY2018_AlfaSE() * (1.0f - ro / (D * D));
        // 1.25 times ke is capped at 1.0.
        return Math.Min(1.25f * ke, 1.0f);
      }

      internal override float ToplamEtriyeAlani() => EtriyeCubukAlani();
    }
  }
}
