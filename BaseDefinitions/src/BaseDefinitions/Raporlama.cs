/*
 * Gives each report kind its own bit, so one value can hold several report kinds, combined with |
 * and checked with &.
 */
using System;

namespace BaseDefinitions
{
    public static class Raporlama
    { 

        [Flags]
        public enum RaporTip
        {
            /// <summary>
            /// Zero means no report. HasFlag(None) is true for every value, so test for "no report"
            /// with == None.
            /// </summary>
            None = 0,
            TasarimYapilamadi = 1 << 0,
            YetersizElLis = 1 << 1,
            YapiDepremRapor = 1 << 2,
            ElemanHesapDetay = 1 << 3,
            BurkBas = 1 << 4,
            KesmeDayanimi = 1 << 5,
            BirlesikEg = 1 << 6,
            BurkEgil = 1 << 7,
            DesignMap = 1 << 8,
            YanalBurul = 1 << 9,
            BirlesimHesap = 1 << 10,
            BirlesimHesapDetay = 1 << 11,
            ModelKontrol = 1 << 12,
            TemelHesap = 1 << 13,
            Metraj = 1 << 14,
            AssemblyPartList = 1 << 15,
            ElemanDepremRapor = 1 << 16,
            SehimHesabi = 1 << 17,
            BasitBurulma = 1 << 18,
            YanalEtkiRapor = 1 << 19,
            EC4KompDoseme = 1 << 20,
            /// <summary>
            /// The highest bit used is 21. For example, TasarimYapilamadi | Metraj = 1 + 16384 =
            /// 16385.
            /// </summary>
            InceCidar = 1 << 21
        }
    }
}
