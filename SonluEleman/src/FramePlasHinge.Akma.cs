using Genel;

namespace SonluEleman
{
  public partial class FramePlasHinge
  {
    /// @brief Mafsal yerindeki kesit kuvvetleri (N, M2, M3): verilen çözüm sonucundan, N çekmede pozitif
    internal Vec3 Kuvvet(FESolver2.LCaseRes res) => new Vec3(Frame.CalcReact(res, Frame.CubYon.F11_N, RelatifYer),
      Frame.CalcReact(res, Frame.CubYon.M12_M2, RelatifYer), Frame.CalcReact(res, Frame.CubYon.M13_M3_KRS, RelatifYer));

    /// @brief Kuvvetler F + oran·dF olarak arttıkça mafsalın akmaya ulaştığı en küçük oran (>= 0);
    /// ulaşmıyorsa sonsuz. M3, M2 ve N mafsalları Kap[0] (pozitif) ve Kap[1] (negatif) kapasitesine,
    /// N-M mafsalları kapasite yüzeyine (Kap.Yuzey, N-M2-M3) göre; NM3'te M2 yok sayılır.
    internal double AkmaOrani(Vec3 F, Vec3 dF)
    {
      var kap = TasKst.Kap;
      if ((HingeType & HingeTypes.KolTyp) != 0 && kap.Yuzey == null && kap.KapaAkmaNokParam != null)
        (TasKst as DesignNM2M3)?.KapasiteEgriHesap();
      if ((HingeType & HingeTypes.KolTyp) == 0 || kap.Yuzey == null)
      {
        bool n = HingeType == HingeTypes.N, m2 = HingeType == HingeTypes.M2;
        double f = n ? F.X : m2 ? F.Y : F.Z, df = n ? dF.X : m2 ? dF.Y : dF.Z;
        if (df == 0)
          return double.PositiveInfinity;
        var k = kap[df > 0 ? 0 : 1];
        double sinir = n ? k.N : m2 ? k.M2 : k.M3;
        return System.Math.Max(0, (sinir - f) / df);
      }
      if (HingeType == HingeTypes.NM3)
      {
        F = new Vec3(F.X, 0, F.Z);
        dF = new Vec3(dF.X, 0, dF.Z);
      }
      // Yüzün iki üçgeniyle ışın kesişimi (Möller-Trumbore).
      double enKucuk = double.PositiveInfinity;
      foreach (var satir in kap.Yuzey)
        foreach (var yuz in satir)
          for (int u = 1; u < 3; u++)
          {
            Vec3 e1 = yuz.Kose[u] - yuz.Kose[0], e2 = yuz.Kose[u + 1] - yuz.Kose[0], p = Vec3.Cross(dF, e2);
            double det = Vec3.DotPr(e1, p);
            if (System.Math.Abs(det) < 1e-30)
              continue;
            var s = F - yuz.Kose[0];
            double a = Vec3.DotPr(s, p) / det, q = Vec3.DotPr(dF, Vec3.Cross(s, e1)) / det;
            double t = Vec3.DotPr(e2, Vec3.Cross(s, e1)) / det;
            if (a >= 0 && q >= 0 && a + q <= 1 && t >= 0 && t < enKucuk)
              enKucuk = t;
          }
      return enKucuk;
    }

    /// @brief Mafsal akınca çubuğun o ucu M3'te (M2 mafsalında M2'de) da serbest bırakılır; ara yerdeki mafsal serbest bırakılamaz (false)
    internal bool Serbestle()
    {
      var yon = HingeType == HingeTypes.M2 ? Frame.CubYon.M12_M2 : Frame.CubYon.M13_M3_KRS;
      if (RelatifYer == 0)
        Frame.MafI |= yon;
      else if (RelatifYer == 1)
        Frame.MafJ |= yon;
      else
        return false;
      return true;
    }
  }
}
