using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// Zigzag array frame; its segment point override returns null, so callers must handle null.
    /// </summary>
    public class ArrayCaprazZigzag : ArrayFrame
    {
        /// <summary>
        /// Diagonals zigzagging between the chords: in even panels from chord 1 at the panel's start
        /// to chord 2 at its end, in odd panels from chord 2 back down to chord 1.
        /// </summary>
        protected override Vector3d[] GetSegmentPointsInner()
        {
            SplitChords(StartOfsetAll, EndOfsetAll, out var c1, out var c2);
            int panels = System.Math.Min(c1.Length, c2.Length) - 1;
            var points = new System.Collections.Generic.List<Vector3d>();
            for (int i = 0; i < panels; i++)
            {
                points.Add(i % 2 == 0 ? c1[i] : c2[i]);
                points.Add(i % 2 == 0 ? c2[i + 1] : c1[i + 1]);
            }
            notvisibleelementindex = new int[0];
            return points.ToArray();
        }
    }
}
