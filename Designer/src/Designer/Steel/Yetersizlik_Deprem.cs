/*
 * Bit flags for failed earthquake checks, powers of two from 1 to 128, combinable; None is zero.
 */
using System;

namespace Designer.Steel
{
    [Flags]
    public enum Yetersizlik_Deprem
    {
        None = 0,
        EnkesitKoşulu = 1,
        YanalTutululuk = 2,
        GöreliÖteleme = 4,
        GüçlüKolon = 8,
        KirişKolonBirleşimBölgesi = 16,
        KirişKolonBileşimStabilitesi = 32,
        NarinlikDeprem = 64,
        Çapraz = 128,
    }
}
