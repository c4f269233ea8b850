using System.Linq;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    // Members BraceGroup.cs reads that no file declared.
    public abstract partial class BraceGroup
    {
        /// <summary>
        /// Element-list key of the brace's posts (dikme).
        /// </summary>
        protected static string DikmeKey = "Dikme";

        /// <summary>
        /// Element-list key of the brace's diagonal members.
        /// </summary>
        protected static string BraceFramesKey = "BraceFrames";

        /// <summary>
        /// The group's frames as one set, by element-list key.
        /// </summary>
        public BraceFrameSet FrameGroup => new BraceFrameSet(ElementList);

        /// <summary>
        /// The brace's members (diagonals and posts).
        /// </summary>
        public StructureElements.Frames.SteelBeam[] DiagonalFrames => Frames;

        /// <summary>
        /// The group of the brace's middle members, and whether they are shown.
        /// </summary>
        public StructureGroup MidStructureGroup { get; set; }

        public bool IsVisibleMidFrame { get; set; } = true;

        public SplitInfo[] SplitInfos
        {
            get => new[] { SplitInfo };
            set => SplitInfo = value?.FirstOrDefault();
        }

        /// <summary>
        /// The brace's two diagonals, each cut where the given members cross it (at the point of
        /// the diagonal nearest to each member's middle): the pieces of the first, then of the
        /// second. The angle limit leaves out members that meet a diagonal at less than it
        /// (degrees).
        /// </summary>
        protected Frame[][] CreateAutoSplits(double maxangle, Frame[] alingframes)
        {
            return TwoDiagonals.Select(diagonal =>
            {
                if (diagonal == null)
                    return new Frame[0];
                var dir = diagonal.Direction;
                var ratios = alingframes
                    .Where(f => f.Direction.Angle(dir) * 180 / System.Math.PI >= maxangle && 180 - f.Direction.Angle(dir) * 180 / System.Math.PI >= maxangle)
                    .Select(f => (Graphics.Vector3d.Lerp(f.Start, f.End, 0.5) - diagonal.Start).Dot(dir) / diagonal.Length)
                    .Where(t => t > 0 && t < 1);
                return SplitDiagonal(diagonal, ratios);
            }).ToArray();
        }

        /// <summary>
        /// The brace's two diagonals cut into the given numbers of equal pieces.
        /// </summary>
        protected Frame[][] CreateAutoSplits(double maxangle, int count1, int count2)
        {
            var counts = new[] { count1, count2 };
            return TwoDiagonals.Select((diagonal, i) => diagonal == null ? new Frame[0]
                : SplitDiagonal(diagonal, Enumerable.Range(1, System.Math.Max(counts[i], 1) - 1).Select(k => (double)k / counts[i]))).ToArray();
        }

        /// <summary>
        /// The brace's first two diagonal members (null where the brace has fewer).
        /// </summary>
        Frame[] TwoDiagonals
        {
            get
            {
                var diagonals = ElementList?.GetElements<Frame>(BraceFramesKey) ?? new Frame[0];
                return new[] { diagonals.ElementAtOrDefault(0), diagonals.ElementAtOrDefault(1) };
            }
        }

        static Frame[] SplitDiagonal(Frame diagonal, System.Collections.Generic.IEnumerable<double> ratios)
        {
            var cuts = new[] { 0.0 }.Concat(ratios.OrderBy(t => t)).Concat(new[] { 1.0 }).ToArray();
            return Enumerable.Range(0, cuts.Length - 1).Select(i => Frame.CreateRod(
                Graphics.Vector3d.Lerp(diagonal.Start, diagonal.End, cuts[i]), Graphics.Vector3d.Lerp(diagonal.Start, diagonal.End, cuts[i + 1]))).ToArray();
        }
    }

    /// <summary>
    /// The frames of a group's element list.
    /// </summary>
    public class BraceFrameSet
    {
        readonly GroupElementList list;

        public BraceFrameSet(GroupElementList list)
        {
            this.list = list;
        }

        public StructureElement[] Frames => list?.GetAll() ?? new StructureElement[0];

        public StructureElement[] GetChildren(string key) => list?.GetElements(key) ?? new StructureElement[0];
    }
}
