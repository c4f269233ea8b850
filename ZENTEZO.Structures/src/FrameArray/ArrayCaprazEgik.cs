using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// Array frame whose segment points come from GetSegmentPointsInner, which returns null here.
    /// </summary>
    public partial class ArrayCaprazEgik : ArrayFrame
    {
        /// <summary>
        /// A diagonal in each panel, rising from chord 1 towards the middle of the array: in the
        /// first half from chord 1 at the panel's start to chord 2 at its end, in the second half
        /// mirrored (from chord 2 at the start to chord 1 at the end).
        /// </summary>
        protected override Graphics.Vector3d[] GetSegmentPointsInner()
        {
            SplitChords(StartOfsetAll, EndOfsetAll, out var c1, out var c2);
            int panels = System.Math.Min(c1.Length, c2.Length) - 1;
            var points = new System.Collections.Generic.List<Graphics.Vector3d>();
            for (int i = 0; i < panels; i++)
            {
                if (2 * i < panels)
                {
                    points.Add(c1[i]);
                    points.Add(c2[i + 1]);
                }
                else
                {
                    points.Add(c2[i]);
                    points.Add(c1[i + 1]);
                }
            }
            notvisibleelementindex = new int[0];
            return points.ToArray();
        }
    }
}
