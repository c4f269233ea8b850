namespace KesitHesap
{
    /// <summary>
    /// TS500 checks of continuous foundation beams.
    /// </summary>
    internal static class TS500TemelCheck
    {
        /// <summary>
        /// The result at one point along a foundation beam.
        /// </summary>
        internal class NoktaSonuc
        {
        }
    }
}
