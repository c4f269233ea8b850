namespace KesitHesap
{
    /// <summary>
    /// The codes the TBDY 2018 member checks return.
    /// </summary>
    internal static class TdyC
    {
        /// <summary>
        /// Which slenderness limit a section was checked against.
        /// </summary>
        internal static class NarinlikHesap
        {
            internal const byte ND_118YOK = 0;
            /// <summary>
            /// Checked as an I section: flanges and web.
            /// </summary>
            internal const byte IKesit = 1;
        }

        /// <summary>
        /// The high-ductility structural system types.
        /// </summary>
        internal static class YuksekSunekTipleri
        {
            internal const byte MerkezKolonKirisYandan = 0;
        }
    }
}
