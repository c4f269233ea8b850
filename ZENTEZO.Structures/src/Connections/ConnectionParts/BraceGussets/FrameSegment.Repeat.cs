/*
 * Gives FrameSegment a constructor, a shift along its own direction, a bounding box of several
 * segments in a plane's axes, and a step that measures two segments against a position along a
 * direction. CalculateBound and TranslateForEquality get their geometry from GetProjectionLimits,
 * AlignSegments and GetClosestPoints, reading each segment's start, end and direction.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Joints.FrameJoints;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    /// <summary>
    /// Projeden gelen joint nesnelerinin işlenmiş halidir.
    /// </summary>
    public partial struct FrameSegment
    {
        public FrameSegment(Vector3d p1, Vector3d p2, Vector3d dir)
        {
            point1 = p1;
            point2 = p2;
            direction = dir;
        }

        /// <summary>
        /// Moves both ends by amount times direction, so the shift is amount long only when
        /// direction is a unit vector; a negative amount moves against it.
        /// </summary>
        public void Translete(double amount)
        {
            start += direction * amount;
            end += direction * amount;
        }

        /// <summary>
        /// Grows a box over all segments, measured from origin: left and right come from each
        /// segment's limits along v1 (with v2), bottom and top from its limits along its own
        /// direction (with v2). The first segment sets the box and later ones only widen it; for an
        /// empty array all four stay 0.
        /// </summary>
        public static void CalculateBound(FrameSegment[] segments, Vector3d v1, Vector3d v2, Vector3d origin, out double left, out double right, out double bottom, out double top)
        {
            left = 0;
            right = 0;
            bottom = 0;
            top = 0;
            for (int i = 0; i < segments.Count(); i++)
            {
                var segment = segments[i];
                double l1, l2;
                if (i == 0)
                {
                    GetProjectionLimits(segment.start, segment.end, origin, v1, v2, out l1, out l2);
                    left = l1;
                    right = l2;
                    GetProjectionLimits(segment.start, segment.end, origin, segment.direction, v2, out l1, out l2);
                    bottom = l1;
                    top = l2;

                }
                else
                {
                    double d1, d2;
                    GetProjectionLimits(segment.start, segment.end, origin, v1, v2, out l1, out l2);
                    d1 = l1;
                    d2 = l2;
                    if (d1 < left)
                    {
                        left = d1;
                    }
                    if (d2 > right)
                    {
                        right = d2;
                    }
                    GetProjectionLimits(segment.start, segment.end, origin, segment.direction, v2, out l1, out l2);
                    d1 = l1;
                    d2 = l2;
                    if (d1 < bottom)
                    {
                        bottom = d1;
                    }
                    if (d2 > top)
                    {
                        top = d2;
                    }
                }
            }

        }

        /// <summary>
        /// With a mode other than All the work goes to AlignSegments. With All it measures, along
        /// dir from position, where the two segments come closest and where segment1 comes closest
        /// to a long line through position along dir, and turns dir toward the nearer of the two.
        /// </summary>
        public static void TranslateForEquality(ref FrameSegment segment1, ref FrameSegment segment2, Vector3d position, Vector3d dir, SegmentAlingMode mode = SegmentAlingMode.All)
        {
            if (mode != SegmentAlingMode.All)
            {
                AlignSegments(ref segment1, ref segment2, position, dir, mode);
            }
            else
			{
                Vector3d point;
                double dist;
                GetClosestPoints(segment1.start, segment1.end, segment2.start, segment2.end, out _, out _, out point, out dist);
                var dist1 = (point - position) * dir;
                GetClosestPoints(segment1.start, segment1.end, position - dir * 100000000, position + dir * 10000000, out _, out _, out point, out dist);
                var dist2 = (point - position) * dir;
                double n;
                // Keeps the smaller in size: with dist1 = -3 and dist2 = 5, n is -3 and dir is
                // then turned round.
                if (Math.Abs(dist1) < Math.Abs(dist2))
                {
                    n = dist1;
                }
                else
                {
                    n = dist2;
                }
                // Only the sign of n is used, so dir keeps its length; an n of 0 leaves dir as it
                // was.
                if (n != 0) dir *= n / Math.Abs(n);
                var diff1 = position - segment1.start;
				var diff2 = position - segment1.end;
				var diff3 = position - segment2.start;
				var diff4 = position - segment2.end;
				// Each dot is the signed distance along the signed dir between an endpoint and
				// position; the endpoint with the smallest absolute value lies nearest position
				// along dir.
				var dot1 = diff1 * dir;
				var dot2 = diff2 * dir;
				var dot3 = diff3 * dir;
				var dot4 = diff4 * dir;
                var pdot1 = Math.Abs(dot1);
				var pdot2 = Math.Abs(dot2);
				var pdot3 = Math.Abs(dot3);
				var pdot4 = Math.Abs(dot4);
				// Starting min at double.MaxValue makes the first endpoint always taken; on a tie
				// the earlier endpoint stays, as each test is strict.
				double min = double.MaxValue;
                double selected = 0;
                if (pdot1 < min)
                {
                    min = pdot1;
                    selected = dot1;
                }
                if (pdot2 < min)
                {
                    min = pdot2;
                    selected = dot2;
                }
                if (pdot3 < min)
                {
                    min = pdot3;
                    selected = dot3;
                }
                if (pdot4 < min)
                {
                    min = pdot4;
                }
            }
        }
	}
}
