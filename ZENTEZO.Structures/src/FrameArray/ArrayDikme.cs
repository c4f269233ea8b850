using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FrameArray
{
    /// <summary>
    /// The four visibility flags default to true, so all verticals show until one is cleared.
    /// </summary>
    public class ArrayDikme : ArrayFrame
    {
        public bool VisibleFirst { get; set; } = true;

        public bool VisibleLast { get; set; } = true;

        public bool VisibleCenter { get; set; } = true;

        public bool VisibleAllMids { get; set; } = true;

        /// <summary>
        /// A vertical at each division point, from chord 1 to chord 2; the first, the last, the
        /// centre one (of an even division) and the others each shown by their flag.
        /// </summary>
        protected override Vector3d[] GetSegmentPointsInner()
        {
            SplitChords(StartOfsetAll, EndOfsetAll, out var locationChord1, out var locationChord2);
            var points = new System.Collections.Generic.List<Vector3d>();
            var hidden = new System.Collections.Generic.List<int>();
            int last = System.Math.Min(locationChord1.Length, locationChord2.Length) - 1;
            for (int i = 0; i <= last; i++)
            {
                bool visible = i == 0 ? VisibleFirst
                    : i == last ? VisibleLast
                    : 2 * i == last ? VisibleCenter
                    : VisibleAllMids;
                if (!visible)
                {
                    hidden.Add(i);
                    continue;
                }
                points.Add(locationChord1[i]);
                points.Add(locationChord2[i]);
            }
            notvisibleelementindex = hidden.ToArray();
            return points.ToArray();
        }
    }

}
