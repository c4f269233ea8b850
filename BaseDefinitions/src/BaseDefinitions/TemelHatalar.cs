using System;
using System.Collections.Generic;

namespace BaseDefinitions
{
    /// <summary>
    /// Holds one construction error: its flags, two thicknesses, a critical value and the element
    /// involved.
    /// </summary>
    public class TemelHatalar
    {
        /// <summary>
        /// [Flags] lets several errors combine in one value with |. Every member must be a distinct
        /// single bit.
        /// </summary>
        [Flags]
        public enum BirlesimKonstHata
        {
            /// <summary>
            /// Zero means no error. Testing with HasFlag(None) is always true, so test against zero
            /// instead.
            /// </summary>
            None = 0,

            // 1 KalinAz = Plakado Kalınlık hesapland eğerden küçük (Akma Hatası) - 1
            KalinAz = 0x01,

            // 2 KalinFazla = Plakado Kalınlık 7mm den küçük açıklık/kalınlık arasındaki uzunluğun 2 katı ve üstü olma durumunda oluşuyor. - 1
            KalinFazla07 = 0x01 << 1,

            // 3 KalinFazla = Plakado Kalınlık kutu uzunluğu/10 den büyük, kalınlık küçük ise vida sayısını 1 den çok yapıyorlar - 1 - A
            // 3b Kalinlik Kontrol yapılmasa dahi uzunluk kontrolü yapılarak kutunun kalınlık/6 ı üzerinde mesafe olursa 1b oluşturuyorlar - 1 -B
            KalinFazlaKut = 0x01 << 2,

            // 4 KalinlikUzunluk - Kalınlık/Uzunluk 50 den büyük yapılmamalı - 2
            KalinUzOran = 0x01 << 3,

            /// <summary>
            /// Each member uses the next shift. New members must continue from 1 &lt;&lt; 13. The
            /// int base type allows shifts up to 30 without touching the sign bit.
            /// </summary>
            MomAktarBir = 0x01 << 4,

            FarkliBulonlar = 0x01 << 5,

            // 7 BulonAraAz - de (Max, Min) hata olarak çıkıyordu, Controllerda 16-23 arasında değil. - 4
            BulonAraAz = 0x01 << 6,

            // 8 BulonAraFazla - de Controllerda hata olarak çıkıyordu, 24-27 arasında değil. - 5
            BulonAraFazla = 0x01 << 7,

            // 9 AsilCekmeBasinc - Kenar Uzaklık, Yük Merkez Uzaklığı Yatayda 1,5 dikeyde 1,25 (Plaklarda delikler yapılıyor) - 6
            BulonKenarYukYonAraAz = 0x01 << 8,

            // 9b VertAsilCekmeBasinc
            BulonKenarYukDikAraAz = 0x01 << 9,

            // 10 BulonElemanDisinda - 3 e gerek kalmadı. Delik YAparken kontrol ediliyor. - 5
            BulonElemanDisinda = 0x01 << 10,

            // 11 BirlesimVasitasiYok -düğüm noktalarında aynı çubuklarda - 2
            BirlesimVasitasiYok = 0x01 << 11,

            // 12 SablonDisi - kısmen gerekli olup olmadığı konusunda tartşışmalı - 2
            SablonDisi = 0x01 << 12,
        }

        /// <summary>
        /// A public field that can hold several combined bits. Split it into single bits, as
        /// ParcaliDurum does from its signature, before mapping it to messages.
        /// </summary>
        public BirlesimKonstHata hata;

        public double KayKal;
        public double EtKalinligi;
        public double Krit;
        /// <summary>
        /// Typed as object, so any element type can be stored. Readers must check the type before
        /// casting.
        /// </summary>
        public object YapiElemani;

        #region Mesaj Final

        internal static string Localize(string tr)
        {
            return null;
        }
        internal static string Localize(string tr, string en)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// The constructor stores its arguments unchanged, with no range or null checks.
        /// </summary>
        public TemelHatalar(BirlesimKonstHata hata, double KayKal, double EtKalinligi, double Krit, object YapiElemani)
        {
            this.hata = hata;
            this.KayKal = KayKal;
            this.EtKalinligi = EtKalinligi;
            this.Krit = Krit;
            this.YapiElemani = YapiElemani;
        }

        public static List<BirlesimKonstHata> ParcaliDurum(BirlesimKonstHata hata)
        {
            return null;
        }

        public static List<string> HataMesaj(BirlesimKonstHata hata)
        {
            return null;
        }

        public static string HataMesaj1(BirlesimKonstHata hata, object YapiElemani, params double[] EkBil)
        {
            return null;
        }

        public string HataMesaj()
        {
            return null;
        }

        /// <summary> Kolay Mesaj </summary>
        public static List<string> HataMesaj(List<TemelHatalar> hatalar)
        {
            return null;
        }

        public override string ToString()
        {
            return null;
        }

    }
}
