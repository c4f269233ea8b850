using System;
using System.Collections.Generic;
using Genel;

// Donatı malzeme sınıfı

namespace SonluEleman
{
    /// <summary>
    /// Serializable like its base Material, so new fields must be serializable as well.
    /// </summary>
    [Serializable]
    public class MaterialSTL : Material
    {
        #region 1. başlık: Enumlar

        // Donatı sınıfları
        public enum DonatiSinif { S220 = 0, S420 = 1 }

        #endregion 1. başlık: Enumlar
        #region 2. başlık: Alanlar

        // Malzeme değerleri
        public int CelikAkmaNoktasi; // MPa
        /// <summary>
        /// Kept beside CelikAkmaNoktasi, which is noted as an MPa value, so any quantity derived
        /// from both must use the same unit.
        /// </summary>
        public double GuvFakCel;

        // Donatı malzeme modeli
        public double SHard;
        /// <summary>
        /// SMax and SCap_4SAP are public fields, so they can change without the model points being
        /// rebuilt.
        /// </summary>
        public double SMax;
        public double SCap_4SAP;

        #endregion 2. başlık: Alanlar
        #region 3. başlık: Özellikler

        // Birim şekil değiştirme
        public double SHard_E => 0;

        #endregion 3. başlık: Özellikler
        #region 4. başlık: Metotlar

        // Malzeme oluştur
        public MaterialSTL(string Name, double E, double v) : base(Name, E, v)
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
            return null;
        }


        // Dosyadan oku
        public override int LoadFromStr(string[] parcali)
        {
            // Returns an int status, matching the other LoadFromStr overloads.
            return 0;
        }

        // Donatı tipini düzenle
        public void ChangeBar(DonatiSinif DS)
        {
        }

        // Çelik malzeme karakteristik değeri
        public double fyk() => 0;

        // Tasarım değeri
        public double fyd()
        {
            // Design value, kept separate from the characteristic value given by fyk.
            return 0;
        }

        // Malzeme modelini ver.
        public List<Vec2> CelikModeld()
        {
            // Sonucu döndür
            return null;
        }

        // Modeli elle yeniden hesapla
        public void CelikModelOlustur(
            double EpsY, double EpsSu, double fy)
        {
        }

        // Donatı yeniden modellensin
        public void CelikModelOlustur(
            double εSy, double εSh, double εSu, double Fsy, 
            double Fsu)
        {
        }

        #endregion 4. başlık: Metotlar
    }
}
