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
        /// <summary>Gerilme-şekil değiştirme modelinin noktaları (X ε, Y σ MPa).</summary>
        private List<Vec2> model;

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
            // TBDY 2018 Tablo 5.1: S220 εsh 0.011, εsu 0.12, fsu 1.20 fsy; S420 εsh 0.008, εsu 0.08, fsu 1.15 fsy; Es 2e5 MPa.
            CelikAkmaNoktasi = DS == DonatiSinif.S220 ? 220 : 420;
            if (DS == DonatiSinif.S220)
                CelikModelOlustur(220 / 2e5, 0.011, 0.12, 220, 1.2 * 220);
            else
                CelikModelOlustur(420 / 2e5, 0.008, 0.08, 420, 1.15 * 420);
        }

        // Çelik malzeme karakteristik değeri
        public double fyk() => CelikAkmaNoktasi;

        // Tasarım değeri
        public double fyd()
        {
            // Karakteristik değer malzeme güvenlik katsayısına bölünür.
            return fyk() / GuvFakCel;
        }

        // Malzeme modelini ver.
        public List<Vec2> CelikModeld()
        {
            // Sonucu döndür
            return model;
        }

        // Modeli elle yeniden hesapla
        public void CelikModelOlustur(
            double EpsY, double EpsSu, double fy)
        {
            // Pekleşmesiz: akmadan sonra EpsSu'ya kadar fy.
            CelikModelOlustur(EpsY, EpsSu, EpsSu, fy, fy);
        }

        // Donatı yeniden modellensin
        public void CelikModelOlustur(
            double εSy, double εSh, double εSu, double Fsy, 
            double Fsu)
        {
            // Doğrusal εSy'ye kadar, akma platosu εSh'ye kadar, sonra pekleşme
            // σ = Fsu - (Fsu - Fsy)·((εSu - ε)/(εSu - εSh))² (TBDY 2018 Denk. 5.4).
            model = new List<Vec2> { new Vec2(0, 0), new Vec2(εSy, Fsy), new Vec2(εSh, Fsy) };
            for (int i = 1; εSu > εSh && i <= 10; i++)
            {
                double e = εSh + (εSu - εSh) * i / 10;
                model.Add(new Vec2(e, Fsu - (Fsu - Fsy) * Math.Pow((εSu - e) / (εSu - εSh), 2)));
            }
            SHard = εSh;
            SMax = Fsu;
        }

        #endregion 4. başlık: Metotlar
    }
}
