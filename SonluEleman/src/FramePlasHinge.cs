/*
 * Describes a point at a relative position along a frame, tied to a design and a combination of
 * type flags. Reset lowers-bounds and rewrites the axial force of the slice forces from half the
 * end-joint reactions, picking the ends by the effect t. Location and ToString resolve the point
 * to an end joint or a position on the frame, and KesisimListesi classifies a capacity surface's
 * edge vectors against its normal.
 */
using Genel;
using nDrawing;
using System;
using System.Collections.Generic;

namespace SonluEleman
{
  /// @brief Belirtilen özle göre yarı rijit çubuk aralığı oluşturması için kırılan ve ya akan noktalar
  [Serializable]
  public partial class FramePlasHinge : IReset, INamed
  {
    /// @brief	Plastik mafsalın hangi tür olacağını saklar
    public HingeTypes HingeType;
    /// @brief 0.0<=YerRelatif=<1.0
    public double RelatifYer;
    /// @brief Hangi tasarım özelliğinin ait olduğunu tutar
    public DesignBase TasKst;
    [Flags]
    public enum HingeTypes
    {
      M3 = 1 << 0,
      NM3 = 1 << 1,
      NM2M3 = 1 << 2,
      TM3 = 1 << 3,
      N = 1 << 4,
      M2 = 1 << 5,
      KirTyp = M3 | TM3,
      KolTyp = NM3 | NM2M3
    }
    /// @brief 1'e kadar Aktif kolon efektininkapasiteye kaçıncı sınıra göre dahil edileceğini belirleen değeri barındırır
    public byte[] KolAkYuzNor;
    public int AnalNo;

    public void Reset(FEModel fem)
    {
      if (fem != null)
      {
        // MaxEtki updates both ends, Basinc only the first and Cekme only the second.
        if (t == Frame.Tesir.Basinc || t == Frame.Tesir.MaxEtki)
        {
          // A J1 reaction of 10 and a current N of 3 give 0.5·10 − 3 = 2; a negative result
          // becomes 0.
          double n = 0.5 * Frame.J1.Reaction1 - Dilim.Kuvvet.N;
          if (n < 0)
            n = 0;
          var d = Dilim.Kuvvet;
          d.N = n;
        }
        if (t == Frame.Tesir.Cekme || t == Frame.Tesir.MaxEtki)
        {
          double n = 0.5 * Frame.J2.Reaction1 - Dilim.Kuvvet2.N;
          if (n < 0)
            n = 0;
          var d = Dilim.Kuvvet2;
          d.N = n;
        }
      }
    }

    /// <summary>
    /// Only the exact combined values KolTyp and KirTyp need distinct end joints; any other value,
    /// such as M3 alone, counts as active.
    /// </summary>
    internal bool Active => (HingeType == HingeTypes.KolTyp || HingeType == HingeTypes.KirTyp) ? Frame.J1 != Frame.J2 : true;

    internal Frame.Tesir t;
    public Frame Frame;

    public string Name { get; set; }

    public FramePlasHinge(Frame Frame, double RelatifYer, DesignBase TasKst, HingeTypes HingeType) => (this.Frame, this.RelatifYer, this.TasKst, this.HingeType) = (Frame, RelatifYer, TasKst, HingeType);

    /// <summary>
    /// Exact end positions 0 and 1 are named after J1 or J2; any other position uses the frame
    /// name.
    /// </summary>
    public override string ToString()
    {
      if (RelatifYer == 0) return $"J{Frame.J1.Name}_Mafs";
      if (RelatifYer == 1) return $"J{Frame.J2.Name}_Mafs";
      return $"{Frame.Name}_Mafs";
    }
    /// <summary>
    /// Linear frames mix J1 and J2 by RelatifYer, NURBS frames evaluate their curve at it, and
    /// other types give Vec3.Sifir.
    /// </summary>
    public Vec3 Location()
    {
      switch (Frame.Type)
      {
        case FrameType.LINEAR:
          return Vec3.Mix((Vec3)Frame.J1, (Vec3)Frame.J2, RelatifYer);
        case FrameType.NURBS:
          return ((FrameNurbs)Frame).EvalSkl(RelatifYer);
        default:
          return Vec3.Sifir;
      }
    }

    public static byte N_CEKME = 1, N_BASINC = 2, M_ALTCEKME = 1, M_ALTBASINC = 2;

    internal class KapYuzOut
    {
      internal int j, k;
      internal double LengthSquare;
      internal KapYuzOut(DesignBase.KapasYuz yuzey, int j, int k)
      {
        this.j = j;
        this.k = k;
      }
    }
    /// <summary>
    /// Each edge vector can add up to three entries: (0,0) when its WrtX1 direction has cosine
    /// above 0.75 with the normal, (0,2) with the reversed normal, and another (0,2) when its
    /// cosine with the normal is below 0.75 while the first edge points toward the normal; each
    /// needs a nonzero cross product.
    /// </summary>
    internal List<KapYuzOut> KesisimListesi(DesignBase.KapasYuz yuzey)
    {
      var list = new List<KapYuzOut>(4);
      var npen0 = yuzey.Pen[0];
      for (int i = 0; i < yuzey.Pen.Length; i++)
      {
        var item = yuzey.Pen[i];
        if (item.WrtX1().CosAngle(yuzey.Nor) > 0.75)
        {
          var inter = Vec3.Cross(item, yuzey.Nor);
          if (inter != Vec3.Sifir)
            list.Add(new KapYuzOut(yuzey, 0, 0));
        }
        if (item.WrtX1().CosAngle(-yuzey.Nor) > 0.75)
        {
          var inter = Vec3.Cross(item, yuzey.Nor);
          if (inter != Vec3.Sifir)
            list.Add(new KapYuzOut(yuzey, 0, 2));
        }
        if (Vec3.CosAngle(item, yuzey.Nor) < 0.75)
        {
          if (Vec3.CosAngle(npen0, yuzey.Nor) > 0)
          {
            var inter = Vec3.Cross(item, npen0);
            if (inter != Vec3.Sifir)
              list.Add(new KapYuzOut(yuzey, 0, 2));
          }
        }
      }
      return list;
    }
    internal List<KapYuzOut> UcuncuKesisimListesi()
    {
      return new List<KapYuzOut>(4);
    }
  }
}
