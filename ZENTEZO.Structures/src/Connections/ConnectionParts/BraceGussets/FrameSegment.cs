/*
 * FrameSegment models a segment by its two end points P1 and P2 and the direction Dir it is moved
 * along. Translete shifts both ends together along Dir. CalculateBound projects every segment's
 * ends, relative to an origin, onto two axes and widens a left/right/bottom/top box.
 * TranslateForEquality aligns a pair of segments in two steps, first each along its own Dir and
 * then relative to each other. Because this is a struct, callers must pass it by ref or store it
 * back, or a move only changes a copy.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    public partial struct FrameSegment
    {
        /// <summary>
        /// Stores the three vectors as given; Dir is not normalised here, so later moves scale with
        /// its length.
        /// </summary>
        public FrameSegment(Vector3d p1, Vector3d p2, Vector3d dir)
        {
            P1 = p1;
            P2 = p2;
            Dir = dir;
        }

        /// <summary>
        /// The segment's ends and the direction it is moved along.
        /// </summary>
        public Vector3d P1 { get; set; }
        public Vector3d P2 { get; set; }
        public Vector3d Dir { get; set; }

        /// <summary>
        /// Adds Dir * amount to both ends, so the segment keeps its length and orientation. The
        /// distance moved equals amount only when Dir has unit length.
        /// </summary>
        public void Translete(double amount)
        {
            P1 += Dir * amount;
            P2 += Dir * amount;
        }

        /// <summary>
        /// Starts left and bottom at double.MaxValue and right and top at double.MinValue, so the
        /// first segment sets all four. For an empty array they stay at those values, leaving left
        /// greater than right.
        /// </summary>
        public static void CalculateBound(FrameSegment[] segments, Vector3d v1, Vector3d v2, Vector3d origin,
            out double left, out double right, out double bottom, out double top)
        {
            left = double.MaxValue;
            bottom = double.MaxValue;
            right = double.MinValue;
            top = double.MinValue;
            foreach (FrameSegment segment in segments)
            {
                Vector3d p1 = segment.P1 - origin, p2 = segment.P2 - origin;
                double u1 = 0.0, u2 = 0.0, w1 = 0.0, w2 = 0.0;
                // If the two axes are not parallel, each end is projected straight onto v1 for the
                // horizontal coordinate and onto v2 for the vertical one.
                if (!Vector3d.AreParallel(v1, v2))
                {
                    u1 = Vector3d.Dot(p1, v1);
                    u2 = Vector3d.Dot(p2, v1);
                    w1 = Vector3d.Dot(p1, v2);
                    w2 = Vector3d.Dot(p2, v2);
                }
                else
                {
                    // With parallel axes, when Dir is not parallel to v1, the vertical coordinate
                    // uses what is left of v2 after its component along v1 is removed.
                    if (!segment.Dir.IsParallel(v1))
                    {
                        u1 = Vector3d.Dot(p1, v1);
                        u2 = Vector3d.Dot(p2, v1);
                        w1 = Vector3d.Dot(p1, v2 - Vector3d.ProjectAOnB(v2, v1));
                        w2 = Vector3d.Dot(p2, v2 - Vector3d.ProjectAOnB(v2, v1));
                    }
                    else if (!segment.Dir.IsParallel(v2))
                    {
                        u1 = Vector3d.Dot(p1, v1 - Vector3d.ProjectAOnB(v1, v2));
                        u2 = Vector3d.Dot(p2, v1 - Vector3d.ProjectAOnB(v1, v2));
                        w1 = Vector3d.Dot(p1, v2);
                        w2 = Vector3d.Dot(p2, v2);
                    }
                    else
                    {
                        // When Dir is parallel to both axes, the component along Dir is removed
                        // from each axis before projecting.
                        u1 = Vector3d.Dot(p1, v1 - Vector3d.ProjectAOnB(v1, segment.Dir));
                        u2 = Vector3d.Dot(p2, v1 - Vector3d.ProjectAOnB(v1, segment.Dir));
                        w1 = Vector3d.Dot(p1, v2 - Vector3d.ProjectAOnB(v2, segment.Dir));
                        w2 = Vector3d.Dot(p2, v2 - Vector3d.ProjectAOnB(v2, segment.Dir));
                    }
                }

                // The smaller projection goes to left and the larger to right, so end order does
                // not matter; u1 = 5 and u2 = 2 try left with 2 and right with 5.
                if (u1 < u2)
                {
                    if (u1 < left)
                        left = u1;
                    if (u2 > right)
                        right = u2;
                }
                else
                {
                    if (u2 < left)
                        left = u2;
                    if (u1 > right)
                        right = u1;
                }

                // Same ordering for the vertical range: the smaller of w1 and w2 competes for
                // bottom, the larger for top.
                if (w1 < w2)
                {
                    if (w1 < bottom)
                        bottom = w1;
                    if (w2 > top)
                        top = w2;
                }
                else
                {
                    if (w2 < bottom)
                        bottom = w2;
                    if (w1 > top)
                        top = w1;
                }
            }
        }

        /// <summary>
        /// Both segments are passed by ref, so the moves reach the caller's values.
        /// </summary>
        public static void TranslateForEquality(ref FrameSegment segment1, ref FrameSegment segment2,
            Vector3d position, Vector3d dir,
            SegmentAlingMode mode = SegmentAlingMode.All)
        {
            double amount1, amount2;
            // The bits under the XAxis mask choose the reference point on each segment: P1 for
            // Left, P2 for Right, the midpoint for anything else. Each segment moves along its own
            // Dir by the dot of (position minus that point) with Dir. With Dir = (1,0,0), P1.X = 2
            // and position.X = 5, Left gives amount 3, so P1.X becomes 5.
            switch (mode & SegmentAlingMode.XAxis)
            {
                case SegmentAlingMode.Left:
                    amount1 = Vector3d.Dot(position - segment1.P1, segment1.Dir);
                    amount2 = Vector3d.Dot(position - segment2.P1, segment2.Dir);
                    break;
                case SegmentAlingMode.Right:
                    amount1 = Vector3d.Dot(position - segment1.P2, segment1.Dir);
                    amount2 = Vector3d.Dot(position - segment2.P2, segment2.Dir);
                    break;
                default:
                    amount1 = Vector3d.Dot(position - (segment1.P1 + segment1.P2) * 0.5, segment1.Dir);
                    amount2 = Vector3d.Dot(position - (segment2.P1 + segment2.P2) * 0.5, segment2.Dir);
                    break;
            }

            segment1.Translete(amount1);
            segment2.Translete(amount2);
            // The YAxis bits then compare the segments along dir. Bottom and Top move only
            // segment1, by the dir-component of the gap between the two P1 or the two P2 ends.
            // Otherwise the P1 gap is split, so a gap of 4 gives 2 and -2. The moves still run
            // along each segment's own Dir.
            switch (mode & SegmentAlingMode.YAxis)
            {
                case SegmentAlingMode.Bottom:
                    amount1 = Vector3d.Dot(dir, segment1.P1 - segment2.P1);
                    amount2 = 0.0;
                    break;
                case SegmentAlingMode.Top:
                    amount1 = Vector3d.Dot(dir, segment1.P2 - segment2.P2);
                    amount2 = 0.0;
                    break;
                default:
                    amount1 = Vector3d.Dot(dir, segment1.P1 - segment2.P1) * 0.5;
                    amount2 = -amount1;
                    break;
            }

            segment1.Translete(amount1);
            segment2.Translete(amount2);
        }
    }
}
