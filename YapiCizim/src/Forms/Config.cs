using System;
using System.IO;

namespace YapiCizim.Forms
{
    /// <summary>
    /// The drawing options the options panel shows; each reads and changes the setting of
    /// CizimOps.KullaniciOpsiyon that holds it.
    /// </summary>
    internal static class Config
    {
        static CizimOps.KullaniciOpsiyon.ElemanIsimYaz Isim => CizimOps.KullaniciOpsiyon.Ayar_ElmIsim;

        static void IsimAyar(CizimOps.KullaniciOpsiyon.ElemanIsimYaz bit, bool on) =>
            CizimOps.KullaniciOpsiyon.Ayar_ElmIsim = on ? Isim | bit : Isim & ~bit;

        internal static bool ElemanIsimYaz { get => (Isim & CizimOps.KullaniciOpsiyon.ElemanIsimYaz.Isim) != 0; set => IsimAyar(CizimOps.KullaniciOpsiyon.ElemanIsimYaz.Isim, value); }
        internal static bool ElemanKesitYaz { get => (Isim & CizimOps.KullaniciOpsiyon.ElemanIsimYaz.Kesit) != 0; set => IsimAyar(CizimOps.KullaniciOpsiyon.ElemanIsimYaz.Kesit, value); }
        internal static bool ElemanPartNameYaz { get => (Isim & CizimOps.KullaniciOpsiyon.ElemanIsimYaz.PartName) != 0; set => IsimAyar(CizimOps.KullaniciOpsiyon.ElemanIsimYaz.PartName, value); }
        internal static bool ElemanIDYaz { get => (Isim & CizimOps.KullaniciOpsiyon.ElemanIsimYaz.ID) != 0; set => IsimAyar(CizimOps.KullaniciOpsiyon.ElemanIsimYaz.ID, value); }
        internal static bool DuzEgimLevCiz { get => CizimOps.KullaniciOpsiyon.Ayar_DuzEgimLevCiz; set => CizimOps.KullaniciOpsiyon.Ayar_DuzEgimLevCiz = value; }
        internal static bool DuzDikElIsim { get => CizimOps.KullaniciOpsiyon.Ayar_DuzDikElIsim; set => CizimOps.KullaniciOpsiyon.Ayar_DuzDikElIsim = value; }
        internal static bool BirlesDetay3D { get => CizimOps.KullaniciOpsiyon.Ayar_Detay3Dciz; set => CizimOps.KullaniciOpsiyon.Ayar_Detay3Dciz = value; }
        /// <summary>
        /// Lines of a plate's detail that lie under other parts: option 1 draws them.
        /// </summary>
        internal static bool LevhAltCizgileri { get => CizimOps.KullaniciOpsiyon.Ayar_TekCizAlttaKalanCizgiOps == 1; set => CizimOps.KullaniciOpsiyon.Ayar_TekCizAlttaKalanCizgiOps = value ? 1 : 0; }
        /// <summary>
        /// The tag of the chosen way of naming members ("Eleman", "I", "S", ...).
        /// </summary>
        internal static string ElamanCizimGorunum = "Eleman";
    }

    /// <summary>
    /// Switches of the 3D view that the options panel sets.
    /// </summary>
    internal static class GenelData
    {
        internal static bool IsShellLinkableYatay;
        internal static bool EkleAxyukSag;
    }

    internal static class SabitTanimlar
    {
        /// <summary>
        /// The folder the program keeps its settings in.
        /// </summary>
        internal static readonly string ANA_KAYIT_YERI = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "YapiCizim");
    }

    /// <summary>
    /// Which hints are still shown.
    /// </summary>
    internal static class GenelAyar
    {
        internal static bool IpucuOlsunMu = true;
        internal static bool PlanIpucu = true;
        internal static bool AksIpucu = true;
        internal static bool CizimIpucu = true;
    }

    internal static class File_IslemleriAdmin
    {
        /// <summary>
        /// How a hint names the command to use: in quotes, as the menu shows it; Tus adds the key
        /// that starts it, where it has one.
        /// </summary>
        internal static string KisayolAl(string Komut, bool Tus) => "\"" + Komut + "\"";
    }
}
