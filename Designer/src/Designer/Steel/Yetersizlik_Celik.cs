/*
 * Bit flags for failed steel checks, each member a distinct power of two so they combine with |;
 * None is zero, and KrenTensionFlange and Petek are unions of other members.
 */
using System;

namespace Designer.Steel
{
    [Flags]
    public enum Yetersizlik_Celik
    {
        None = 0,
        Kesme = 1,
        Eğilme = 2,
        Burulma = 4,
        BirleşikEğilme = 8,
        Basınç = 16,
        Çekme = 32,
        Sehim = 64,
        Petek_Vertical_Shear = 128,
        Petek_Horizontal_Shear = 256,
        Petek_Pmm = 512,
        Petek_WebBuckling = 1024,
        NarinlikÇelik = 2048,
        ÇokParcalıKesit = 4096,
        KrenBeamTensionFlangePmm = 8192,
        KrenBeamTensionFlangeShear = 16384,
        KrenWebswayBuckling = 32768,
        KompozitKiriş = 65536,
        KrenTensionFlange = KrenBeamTensionFlangePmm | KrenBeamTensionFlangeShear,
        /// <summary>
        /// Petek equals 128+256+512+1024 = 1920, covering all four Petek_ bits.
        /// </summary>
        Petek = Petek_Vertical_Shear | Petek_Horizontal_Shear | Petek_Pmm | Petek_WebBuckling,
    }
}
