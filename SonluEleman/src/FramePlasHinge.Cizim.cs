using Genel;

namespace SonluEleman
{
  public partial class FramePlasHinge
  {
    /// @brief Mafsallı çubuğun çizim noktaları, I ucundan J ucuna sıralı: her nokta yer değiştirmiş
    /// konumu ve çubuk üzerindeki göreli yeriyle. MafsalDahil ise mafsal noktası da eklenir; ara
    /// noktaların yer değiştirmesi uçlardakinden doğrusal ara değerle bulunur.
    public List<Tuple<Vec3, double>> CreateListWithCCurve(double[] DispI, double[] DispJ, double JointDispOran, bool MafsalDahil)
    {
      Vec3 dI = new Vec3(DispI[0], DispI[1], DispI[2]) * JointDispOran, dJ = new Vec3(DispJ[0], DispJ[1], DispJ[2]) * JointDispOran;
      var list = new List<Tuple<Vec3, double>> { Tuple.Create((Vec3)Frame.J1 + dI, 0.0) };
      if (MafsalDahil && RelatifYer > 0 && RelatifYer < 1)
        list.Add(Tuple.Create(Location() + Vec3.Mix(dI, dJ, RelatifYer), RelatifYer));
      list.Add(Tuple.Create((Vec3)Frame.J2 + dJ, 1.0));
      return list;
    }
  }

  /// <summary>
  /// Plastik mafsallı çubuk çizim hesapları.
  /// </summary>
  public static class PlasticHingeFrameCalculator
  {
    /// <summary>
    /// Mafsalın (plastik sınırın) çubuk uçlarını birleştiren doğrudan uzaklığı: doğrusal çubukta
    /// sıfır, eğri eksenli çubukta eğrinin o noktadaki sapması.
    /// </summary>
    public static double PlascisSiniriMaxSapma(FramePlasHinge fp)
    {
      Vec3 a = (Vec3)fp.Frame.J1, b = (Vec3)fp.Frame.J2, p = fp.Location();
      var ab = b - a;
      if (ab.Length == 0) return (p - a).Length;
      return Vec3.Cross(p - a, ab).Length / ab.Length;
    }
  }
}
