namespace ZENTEZO.Structures.FrameArray
{
    public partial class SplitInfo
    {
        /// <summary>
        /// The start and end of the split line (their offsets trim it).
        /// </summary>
        public SplitEnd Start { get; set; } = new SplitEnd();

        public SplitEnd End { get; set; } = new SplitEnd();

        /// <summary>
        /// Where the diagonals and the verticals are split (Truss2 keeps its split offsets here).
        /// </summary>
        public SplitPiece DiagonalSplitPiece { get; set; } = new SplitPiece();

        public SplitPiece VerticalSplitPiece { get; set; } = new SplitPiece();

        /// <summary>
        /// The division over the whole split: its N.
        /// </summary>
        public DivisionInfo OverAllDivisionInfo => new DivisionInfo { division = N };
    }

    /// <summary>
    /// How many pieces a split divides into.
    /// </summary>
    public class DivisionInfo
    {
        public int division;
    }

    /// <summary>
    /// The split offset of one member kind: whether it is on and how far the split point moves.
    /// </summary>
    public class SplitPiece
    {
        public float SplitPointOfset { get; set; }

        public bool IsSplitOfset { get; set; }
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

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// A growing list of fractions or lengths along a chord, handed on as an array.
    /// </summary>
    public class ObservableFloats : System.Collections.Generic.List<float>
    {
        /// <summary>
        /// Puts the value before the others.
        /// </summary>
        public void ReverseAdd(float value) => Insert(0, value);

        public static implicit operator float[](ObservableFloats values) => values.ToArray();
    }

    /// <summary>
    /// A growing list of points along a chord, handed on as an array.
    /// </summary>
    public class ObservableVectors : System.Collections.Generic.List<ZENTEZO.Graphics.Vector3d>
    {
        public static implicit operator ZENTEZO.Graphics.Vector3d[](ObservableVectors values) => values.ToArray();
    }

    public static class ChordListExtensions
    {
        /// <summary>
        /// Completes the running sums of a half span to the whole: each sum, from the last back, is
        /// added again as its distance from the total (the sums mirrored about mid-span).
        /// </summary>
        public static void ReverseAdd(this System.Collections.Generic.List<float> sums, float total)
        {
            for (int i = sums.Count - 1; i >= 0; i--)
                sums.Add(total - sums[i]);
        }
    }
}
