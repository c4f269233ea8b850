/*
 * Stores a design's maximum compression and tension values and compares designs by them.
 */
using System;

namespace SonluEleman
{
  [Serializable]
  public partial class DesignBasCek : DesignBase
  {
    public double MaxBas, MaxCek;

    public override bool Ayni(DesignBase karsi)
    {
      var ds = karsi.ToN;
      if (ds == null)
        return false;
      // Either value differing by more than 0.01 makes the designs unequal, and a design of
      // another type gives false.
      if (Math.Abs(MaxBas - ds.MaxBas) > 0.01 || Math.Abs(MaxCek - ds.MaxCek) > 0.01)
        return false;
      return true;
    }

    public override void Reset(FEModel fem)
    {
    }
  }
}
