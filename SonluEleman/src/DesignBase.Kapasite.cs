using Genel;

namespace SonluEleman
{
  public partial class DesignBase
  {
    /// @brief Kesit kuvvetleri: normal kuvvet, M2 ve M3 eğilme ve T1 burulma momenti
    [Serializable]
    public class Kuvvet
    {
      public double N, M2, M3, T1;

      public override string ToString() => $"N={N} M2={M2} M3={M3} T1={T1}";
    }

    /// @brief Kesitin kapasitesi: pozitif [0] ve negatif [1] yöndeki kapasite kuvvetleri, akma
    /// noktalarından kurulan N-M2-M3 kapasite yüzeyi
    [Serializable]
    public class Kapasite
    {
      private readonly Kuvvet[] yon = { new Kuvvet(), new Kuvvet() };

      /// @brief 0 pozitif, 1 negatif yön kapasitesi
      public Kuvvet this[int no] => yon[no];

      /// @brief Akma noktaları (N, M2, M3): satırlar eğri dilimleri, sütunlar dilim boyunca noktalar
      public Vec3[,] KapaAkmaNokParam;
      /// @brief Akma noktalarına karşılık gelen şekil değiştirmeler, KapaAkmaNokParam ile aynı düzende
      public Vec3[,] SekilAkmaNok;
      /// @brief Akma noktalarından kurulan kapasite yüzeyi, satır satır yüzler
      public List<List<KapasYuz>> Yuzey;
      /// @brief Donatı değiştiğinde çağrılır
      public ScndFunc<string, FrameSection, int, double, int, double, double> MyChgBar;

      /// @brief Akma noktalarının bileşen bileşen en büyüğü ve en küçüğü; [0] kapasite, [1] şekil değiştirme
      public Vec3[] Max => UcDeger(Math.Max);
      public Vec3[] Min => UcDeger(Math.Min);

      private Vec3[] UcDeger(Func<double, double, double> sec)
      {
        var sonuc = new Vec3[2];
        var noktalar = new[] { KapaAkmaNokParam, SekilAkmaNok };
        for (int i = 0; i < 2; i++)
        {
          var nok = noktalar[i];
          if (nok == null || nok.Length == 0) continue;
          var u = nok[0, 0];
          foreach (var v in nok)
            u = new Vec3(sec(u.X, v.X), sec(u.Y, v.Y), sec(u.Z, v.Z));
          sonuc[i] = u;
        }
        return sonuc;
      }
    }

    /// @brief Kapasite yüzeyinin dört köşeli bir yüzü: köşelerdeki kapasite noktaları ve şekil
    /// değiştirmeleri, yüzün normali ve kenar vektörleri
    [Serializable]
    public class KapasYuz
    {
      /// @brief Köşeler, sırayla
      public Vec3[] Kose;
      /// @brief Köşelerdeki şekil değiştirmeler
      public Vec3[] Sekil;
      /// @brief Birim normal, köşegenlerin vektörel çarpımı yönünde
      public Vec3 Nor;
      /// @brief Kenar vektörleri: Kose[i] -> Kose[i+1]
      public Vec3[] Pen;

      public KapasYuz(Vec3 k0, Vec3 s0, Vec3 k1, Vec3 s1, Vec3 k2, Vec3 s2, Vec3 k3, Vec3 s3)
      {
        Kose = new[] { k0, k1, k2, k3 };
        Sekil = new[] { s0, s1, s2, s3 };
        Pen = new Vec3[4];
        for (int i = 0; i < 4; i++)
          Pen[i] = Kose[(i + 1) % 4] - Kose[i];
        var n = Vec3.Cross(k2 - k0, k3 - k1);
        Nor = n.Length > 0 ? n / n.Length : n;
      }
    }

    /// @brief Kesit kapasitesi
    public Kapasite Kap = new Kapasite();
  }

  /// <summary>
  /// Hesabı yapılan kesit dilimi: tasarım kesiti ve dilimin iki ucundaki kuvvetler.
  /// </summary>
  public static class Dilim
  {
    public static DesignBase Sect;
    public static DesignBase.Kuvvet Kuvvet = new DesignBase.Kuvvet();
    public static DesignBase.Kuvvet Kuvvet2 = new DesignBase.Kuvvet();
  }
}
