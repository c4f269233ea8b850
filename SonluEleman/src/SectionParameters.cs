namespace SonluEleman
{
    /// <summary>
    /// Dikdörtgen kesit ve içindeki enine donatı: yükseklik, genişlik, iki doğrultudaki bacak
    /// sayıları ve boyları, bacak çarpanları ve toplam donatı alanı.
    /// </summary>
    public class RectangularSectionParameters
    {
        public float Yukseklik, Genislik;
        public float BacakSa2, BacakBoy2, BacakSa3, BacakBoy3;
        public float Carpan2, Carpan3;
        public float DonatiAlan;

        public RectangularSectionParameters(float Yukseklik, float Genislik, float BacakSa2, float BacakBoy2, float BacakSa3, float BacakBoy3, float Carpan2, float Carpan3, float DonatiAlan)
        {
            this.Yukseklik = Yukseklik;
            this.Genislik = Genislik;
            this.BacakSa2 = BacakSa2;
            this.BacakBoy2 = BacakBoy2;
            this.BacakSa3 = BacakSa3;
            this.BacakBoy3 = BacakBoy3;
            this.Carpan2 = Carpan2;
            this.Carpan3 = Carpan3;
            this.DonatiAlan = DonatiAlan;
        }
    }

    /// <summary>
    /// Kesit hesap fonksiyonları.
    /// </summary>
    public static class stfunc
    {
        /// <summary>
        /// Dikdörtgen kesitin alanı, merkezden kenar uzaklıkları, atalet momentleri ve enine donatı
        /// oranları. Toplam donatı alanı iki doğrultuya bacak sayısı x boy oranında paylaştırılır;
        /// her doğrultunun oranı payının çarpanlı kesit alanına bölümüdür.
        /// </summary>
        public static void SectionParameters(out float area, out float y0, out float y1, out float z0, out float z1, out float i2, out float i3, out float rho_2, out float rho_3, RectangularSectionParameters sp)
        {
            float h = sp.Yukseklik, b = sp.Genislik;
            area = h * b;
            y0 = -h / 2; y1 = h / 2;
            z0 = -b / 2; z1 = b / 2;
            i2 = h * b * b * b / 12;
            i3 = b * h * h * h / 12;
            float l2 = sp.BacakSa2 * sp.BacakBoy2, l3 = sp.BacakSa3 * sp.BacakBoy3;
            rho_2 = sp.Carpan2 * sp.DonatiAlan * l2 / (l2 + l3) / area;
            rho_3 = sp.Carpan3 * sp.DonatiAlan * l3 / (l2 + l3) / area;
        }
    }
}
