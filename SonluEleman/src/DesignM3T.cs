/*
 * Keeps a moment and torsion capacity pair for a member end and writes it into Kap[0] and Kap[1]
 * with opposite signs. Reset records the largest squared demand-to-capacity ratio from the model,
 * then restores the stored capacities.
 */
using System;

namespace SonluEleman
{
  //Çubuk düğüm noktalarında moment-tork özelliği
  [Serializable]
  public partial class DesignM3T : DesignBase
  {
    private CalisTip tip;
    public double KapNeg_Mp;
    public double KapPos_Tp;
    public double MinBurOran;

    private enum CalisTip
    {
      Betonarme = 1,
      CelikA = 2,
      CelikB = 3
    }

    public void EgilBurulKapHes()
    {
      // Kap[0] gets the larger value and Kap[1] the negated smaller, so 5 and 3 give 5 and -3.
      Kap[0].M3 = Math.Max(KapNeg_Mp, KapPos_Tp);
      Kap[1].M3 = -Math.Min(KapNeg_Mp, KapPos_Tp);
      if (tip == CalisTip.CelikA)
      {
        // For CelikA both directions get the same magnitude, the smaller of the two stored values.
        Kap[0].M3 = Math.Min(KapPos_Tp, KapNeg_Mp);
        Kap[1].M3 = -Kap[0].M3;
      }
    }

    public override void Reset(FEModel fem)
    {
      if (fem != null)
      {
        double m = Math.Abs(fem.Moment3[DsgnSect.j, DsgnSect.Key]);
        double t = Math.Abs(fem.Torsion1[DsgnSect.j, DsgnSect.Key]);
        double mrd = Math.Abs(Kap[0].M3);
        double trd = Math.Abs(Kap[0].T1);
        double moran = m / mrd, toran = t / trd;
        // MinBurOran keeps the largest sum of squared ratios seen, so ratios 0.6 and 0.8 give 1.0;
        // a zero capacity gives infinity or NaN, and a null fem clears it to 0.
        if (MinBurOran < (moran * moran + toran * toran))
          MinBurOran = (moran * moran + toran * toran);
      }
      else
        MinBurOran = 0;

      Kap[0].T1 = KapPos_Tp;
      Kap[1].T1 = -KapPos_Tp;
      Kap[0].M3 = KapNeg_Mp;
      Kap[1].M3 = -KapNeg_Mp;
    }
  }
}
