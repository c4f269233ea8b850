namespace KesitHesap
{
    /// <summary>
    /// TS648 member checks.
    /// </summary>
    internal static class TS648FrameCheck
    {
        /// <summary>
        /// A face of a beam held laterally by another member.
        /// </summary>
        internal class KirisTutYuzey
        {
        }
    }

    /// <summary>
    /// The beams that carry a composite floor.
    /// </summary>
    internal class DosemeKirisleri
    {
    }
}
