namespace KilitKontrol
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Hasp;

    /// <summary>
    /// Licence lock of the steel program, read through the HASP dongle on the licence server
    /// (by default the licence manager on this computer). The student licence records are kept in
    /// the lock's memory.
    /// </summary>
    public class KilitSteel
    {
        public static string SunucuAdresi = "127.0.0.1";
        public static int SunucuPortu = 1947;
        public static string ProxyAdresi = "";
        public static int ProxyPortu = 0;

        /// <summary>
        /// Milliseconds to wait for the licence server.
        /// </summary>
        public static int ZamanAsimi = 5000;

        /// <summary>
        /// Student licence numbers run from 1 to this.
        /// </summary>
        public const uint EnBuyukOgrenciNo = 9999;

        public enum URUN
        {
            Steel,
            Zentezo,
        }

        /// <summary>
        /// One student licence: its number, product, owner, the owner's lock (HASP LM id), ticket,
        /// notes and the day it closes.
        /// </summary>
        public class OGRENCIBILGI
        {
            public uint No;
            public URUN Urun;
            public string Isim = "";
            public string Iletisim = "";
            public string HaspLM = "";
            public string Bilet = "";
            public string Bilgi = "";
            public DateTime Kapanis = DateTime.Today;
        }

        /// <summary>
        /// Lines telling what the last lock operation did.
        /// </summary>
        public List<string> Uyarilar { get; } = new List<string>();

        /// <summary>
        /// Looks for the lock and lists what it found in Uyarilar.
        /// </summary>
        public bool Kontrol()
        {
            Uyarilar.Clear();
            Uyarilar.Add("Kilit sunucusu: " + SunucuAdresi + ":" + SunucuPortu);
            if (ProxyAdresi.Length > 0)
            {
                Uyarilar.Add("Proxy: " + ProxyAdresi + ":" + ProxyPortu);
            }
            Uyarilar.Add("Zaman aşımı: " + ZamanAsimi + " ms");
            var device = Ac();
            if (device != null)
            {
                device.Logout();
                Uyarilar.Add("Kilit bulundu.");
            }
            return device != null;
        }

        /// <summary>
        /// Reads the student licences from the lock; null and false when the lock refuses.
        /// </summary>
        public bool OgrencileriOku(out List<OGRENCIBILGI> liste)
        {
            liste = null;
            var device = Ac();
            if (device == null)
            {
                return false;
            }
            try
            {
                var boy = new byte[4];
                if (!Sonuc(device.Read(0, boy)))
                {
                    return false;
                }
                var veri = new byte[BitConverter.ToInt32(boy, 0)];
                if (!Sonuc(device.Read(4, veri)))
                {
                    return false;
                }
                liste = new List<OGRENCIBILGI>();
                using (var reader = new BinaryReader(new MemoryStream(veri)))
                {
                    var sayi = reader.ReadInt32();
                    for (int i = 0; i < sayi; i++)
                    {
                        liste.Add(new OGRENCIBILGI
                        {
                            No = reader.ReadUInt32(),
                            Urun = (URUN)reader.ReadInt32(),
                            Isim = reader.ReadString(),
                            Iletisim = reader.ReadString(),
                            HaspLM = reader.ReadString(),
                            Bilet = reader.ReadString(),
                            Bilgi = reader.ReadString(),
                            Kapanis = new DateTime(reader.ReadInt64()),
                        });
                    }
                }
                return true;
            }
            finally
            {
                device.Logout();
            }
        }

        /// <summary>
        /// Writes the student licences into the lock; false when the lock refuses.
        /// </summary>
        public bool OgrencileriYaz(List<OGRENCIBILGI> liste)
        {
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(liste.Count);
                foreach (var item in liste)
                {
                    writer.Write(item.No);
                    writer.Write((int)item.Urun);
                    writer.Write(item.Isim);
                    writer.Write(item.Iletisim);
                    writer.Write(item.HaspLM);
                    writer.Write(item.Bilet);
                    writer.Write(item.Bilgi);
                    writer.Write(item.Kapanis.Ticks);
                }
            }
            var veri = stream.ToArray();
            var device = Ac();
            if (device == null)
            {
                return false;
            }
            try
            {
                return Sonuc(device.Write(0, BitConverter.GetBytes(veri.Length))) && Sonuc(device.Write(4, veri));
            }
            finally
            {
                device.Logout();
            }
        }

        private HaspDevice Ac()
        {
            return Sonuc(HaspDevice.Login(SunucuAdresi, SunucuPortu, ProxyAdresi, ProxyPortu, ZamanAsimi, out var device)) ? device : null;
        }

        private bool Sonuc(HaspStatus durum)
        {
            if (durum == HaspStatus.StatusOk)
            {
                return true;
            }
            Uyarilar.Add(CoreApi.Properties.Resources.lantavia_Celik_kilituyarı + " (" + durum + ")");
            return false;
        }
    }
}
