using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;

namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    /// <summary>
    /// Holds a frame and the normal used to work out which side a stair railing segment lies on.
    /// </summary>
    public class RailingSegmentInfo
    {

        /// <summary>
        /// bir objenin sınırlarını dikey modelde bulmak için
        /// </summary>
        public RailingSegmentInfo(Frame frame, Vector3d refpoint)
        {
            Frame = frame;
            creatpoint(false, refpoint, out Vector3d p1, out Vector3d p2);
            P1 = p1;
            P2 = p2;
            Normal = calculateSideDir();
        }

        /// <summary>
        /// P1 is the end of the frame nearer refpoint (where the railing enters it), P2 the other.
        /// </summary>
        void creatpoint(bool ismasscenter, Vector3d refpoint, out Vector3d P1, out Vector3d P2)
        {
            bool startfirst = (Frame.StartPoint - refpoint).Length <= (Frame.EndPoint - refpoint).Length;
            P1 = startfirst ? Frame.StartPoint : Frame.EndPoint;
            P2 = startfirst ? Frame.EndPoint : Frame.StartPoint;
        }

        public Vector3d P1 { get; private set; }

        public Vector3d P2 { get; private set; }

        public Frame Frame { get; set; }

        public Vector3d Normal { get; set; }

        public void InterpoleMidPoints(RailingSegmentInfo nextsegments)
        {

        }

        /// <summary>
        /// The horizontal direction square to the segment, to the right of its run from P1 to P2.
        /// </summary>
        public Vector3d calculateSideDir()
        {
            return (P2 - P1).Cross(new Vector3d(0, 0, 1)).Normalize();
        }

        /// <summary>
        /// The frames in railing order: the start frame entered at its start (or end), then each
        /// next frame the one nearest the previous exit, entered there.
        /// </summary>
        public static RailingSegmentInfo[] Chain(Frame[] frames, Frame startframe, bool startframefirst)
        {
            var rest = new List<Frame>(frames);
            rest.Remove(startframe);
            var segs = new List<RailingSegmentInfo> { new RailingSegmentInfo(startframe, startframefirst ? startframe.StartPoint : startframe.EndPoint) };
            while (rest.Count > 0)
            {
                var exit = segs[segs.Count - 1].P2;
                var next = FindNearest(rest.ToArray(), exit);
                rest.Remove(next);
                segs.Add(new RailingSegmentInfo(next, exit));
            }
            return segs.ToArray();
        }

        /// <summary>
        /// The frame with an end nearest the point.
        /// </summary>
        public static Frame FindNearest(Frame[] frames, Vector3d point)
        {
            Frame found = null;
            double best = double.MaxValue;
            foreach (var frame in frames)
            {
                double d = Math.Min((frame.StartPoint - point).Length, (frame.EndPoint - point).Length);
                if (d < best)
                {
                    best = d;
                    found = frame;
                }
            }
            return found;
        }

        /// <summary>
        /// The posts' foot points along the segments, from startofset after each segment's entry
        /// to endofset before its exit, at most maxdistance apart; a point on the joint of two
        /// segments once.
        /// </summary>
        public static List<Vector3d> PostPoints(RailingSegmentInfo[] segs, float startofset, float endofset, float maxdistance)
        {
            var points = new List<Vector3d>();
            foreach (var seg in segs)
            {
                var dir = (seg.P2 - seg.P1).Normalize();
                var a = seg.P1 + dir * startofset;
                var b = seg.P2 - dir * endofset;
                double length = (b - a).Length;
                int n = maxdistance > 0 ? Math.Max(1, (int)Math.Ceiling(length / maxdistance - 1e-9)) : 1;
                for (int i = 0; i <= n; i++)
                {
                    var p = a + (b - a) * ((double)i / n);
                    if (!points.Exists(q => (q - p).Length < 1e-6))
                        points.Add(p);
                }
            }
            return points;
        }
    }
}
