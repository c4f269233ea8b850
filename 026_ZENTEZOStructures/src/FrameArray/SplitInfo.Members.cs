namespace ZENTEZO.Structures.FrameArray
{
    public partial class SplitInfo
    {
        /// <summary>
        /// The start and end of the split line (their offsets trim it).
        /// </summary>
        public SplitEnd Start { get; set; } = new SplitEnd();

        public SplitEnd End { get; set; } = new SplitEnd();
    }

    /// <summary>
    /// One end of a split line.
    /// </summary>
    public class SplitEnd
    {
        /// <summary>
        /// Distance the line is trimmed by at this end.
        /// </summary>
        public double Ofset { get; set; }
    }
}
