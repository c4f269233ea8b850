using static SonluEleman.DesignBase;
using System;
using System.Collections.Generic;
using Genel;

// Beton malzeme sınıfı

namespace SonluEleman
{
    /// <summary>
    /// Serializable like its base, so any field added here must itself be serializable.
    /// </summary>
    [Serializable]
    public class MaterialCON : Material, IMaterialCON
    {
        #region 2. başlık: Alanlar


        // Malzeme değerleri
        public double EpsCu;  // Ezilme birim şekil değiştirmesi
        /// <summary>
        /// Kept as a public double beside EpsCu, so callers can read or set it directly without any
        /// check.
        /// </summary>
        public double EpsCo;
        private double er;             // Donatı etkinlik kat sayısı
        public double GuvFakBet;

        private float _fctk;

        #endregion 2. başlık: Alanlar
        #region 3. başlık: Özellikler
        
        public  double fck { get => 0; set { } }

        public  float fctk { get => 0; set { } }


        #endregion 3. başlık: Özellikler
        #region 4. başlık: Metotlar

        // Malzeme oluştur
        public MaterialCON(string Name, double E, double v) : base(Name, E, v)
        {
        }

        // Basınç dayanımı
        public double fcd() => 0;

        // Modeli değiştir
        public void ChangeMainMat(double CMpa)
        {
        }

        /// <summary>
        /// Overload taking a class from AnaMalzSinif; the enum values run from 0 for C16 to 4 for
        /// C35, so stored integers depend on that order.
        /// </summary>
        public void ChangeMainMat(AnaMalzSinif BS)
        {
        }

        // Malzeme tipini ayarla
        public void Ts500FckAyarla(double fck)
        {
        }

        // Aynı mı
        public override bool Ayni(Material diger)
        {
            // Aynı olduğunu bildir
            return true;
        }

        // Dosyaya yaz
        public override string SaveStr()
        {
            // Sonucu döndür
            return null;
        }

        // Sargılı beton malzemesi
        public MaterialCONConfined Confined(
            EtriyeOz etr, IList<double> BoyunaDonatiAlan)
        {
            // Nesneyi döndür
            return null;
        }

        // Ana beton sınıfları
        public enum AnaMalzSinif { C16 = 0, C20 = 1, C25 = 2, C30 = 3, C35 = 4 }

        // Malzemeyi programdan oku
        protected static int LoadFromStr(
            MaterialCON mat, string[] parcali, bool CheckType)
        {
            // Returns an int status, in line with the instance LoadFromStr overloads.
            return 0;
        }

        // Dosyadan oku
        public override int LoadFromStr(string[] parcali)
        {
            return 0;
        }
        #endregion 4. başlık: Metotlar
    }
}
