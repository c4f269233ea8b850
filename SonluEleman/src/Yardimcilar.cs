using Genel;

namespace SonluEleman
{
    /// <summary>
    /// Kullanıcıya gösterilecek hata iletisi.
    /// </summary>
    public class HataMsg : Exception
    {
        public HataMsg(string Mesaj) : base(Mesaj)
        {
        }
    }

    /// <summary>
    /// Yazılım içi tutarsızlık: hesap verisinde olmaması gereken bir durum.
    /// </summary>
    internal class Hatasız : Exception
    {
    }

    /// <summary>Analiz iletileri.</summary>
    internal static class R
    {
        internal const string Res_InstableAnalysis = "Analiz kararsız: yer değiştirmeler sayı değil.";
    }

    /// <summary>Kayıt okuma iletileri.</summary>
    internal static class S
    {
        internal const string BeklenenStreamBitmedi = "Kayıt beklenen yerde bitmedi: ";
    }

    /// <summary>Program ayarları.</summary>
    internal static class PublicII
    {
        internal static class Ayarlar
        {
            /// <summary>Özdeğerler dış (Matlab) çözücüyle mi bulunsun; öntanımlı hayır.</summary>
            internal static bool Matlab;
        }
    }

    /// <summary>Genişletme metotları.</summary>
    public static class Uzantilar
    {
        /// <summary>n tane double okur.</summary>
        public static double[] ReadDoubles(this BinaryReader br, int n)
        {
            var d = new double[n];
            for (int i = 0; i < n; i++)
                d[i] = br.ReadDouble();
            return d;
        }

        /// <summary>Değer sayı değilse ya da sonsuzsa (fasit değer) true.</summary>
        public static bool FastDegerMi(this double d) => double.IsNaN(d) || double.IsInfinity(d);

        /// <summary>Raporlarda sayının gösterimi: en çok üç ondalık, nokta ayraçlı.</summary>
        public static string ToStandardized(this double d) => d.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>Listede adı verilen ilk nesne; yoksa varsayılan.</summary>
        public static T GetFromName<T>(this IList<T> list, string Name) where T : INamed
            => list.FirstOrDefault(x => x != null && x.Name == Name);
    }
}
