namespace Genel
{
    public enum eQuavivel { TR, EN }

    /// <summary>
    /// The program's general settings.
    /// </summary>
    public static class GnlSet
    {
        /// <summary>
        /// Language of the interface.
        /// </summary>
        public static eQuavivel Quavivel = eQuavivel.TR;
    }

    public static class LanguageSelector
    {
        /// <summary>
        /// Picks the English or the Turkish value by the program's language.
        /// </summary>
        public static T Cumla<T>(T En, T Tr)
        {
            return GnlSet.Quavivel == eQuavivel.TR ? Tr : En;
        }
    }
}
