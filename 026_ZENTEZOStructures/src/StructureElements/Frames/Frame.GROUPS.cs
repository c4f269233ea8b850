using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members of Frame that the structure groups use.
    public partial class Frame
    {
        /// <summary>
        /// How the member is split, and the offsets at its start and end (a truss chord member
        /// stops short of the column faces by these).
        /// </summary>
        public SplitInfo SplitInfo { get; set; } = new SplitInfo();

        /// <summary>
        /// The member's local axes (X along the member, Z the section's depth direction).
        /// </summary>
        public FrameLocalAxes LocalCoordinateSystem => new FrameLocalAxes(DirectionX, DirectionY, DirectionZ);

        /// <summary>
        /// The pieces of the member (the member itself while it is not split).
        /// </summary>
        public Frame[] Edges => new[] { this };

        /// <summary>
        /// The member's other end (its start point, across from EndPoint).
        /// </summary>
        public ZENTEZO.Graphics.Vector3d OtherPoint => StartPoint;

        /// <summary>
        /// The point in model coordinates (a local point is taken along the member's axes from
        /// its start).
        /// </summary>
        public ZENTEZO.Graphics.Vector3d CreateGlobalPointInside(Structure3DPoint point)
        {
            if (!point.IsLocal)
                return point.Point;
            return DrawStart + DirectionX * point.Point.X + DirectionY * point.Point.Y + DirectionZ * point.Point.Z;
        }

        /// <summary>
        /// Turns the member's section over (half a turn about its axis).
        /// </summary>
        public void ChangeNormal()
        {
            RotationAngle = (RotationAngle + 180) % 360;
        }

        /// <summary>
        /// Marks the member changed so its properties are written back on the next update.
        /// </summary>
        public void SaveBaseElementsProperties()
        {
            isupdaterequired = true;
        }

        /// <summary>
        /// The points other members can be anchored to: the member's two ends (once each).
        /// </summary>
        public ZENTEZO.Graphics.Vector3d[] FilteredAncorPoints => DrawStart.Equals(DrawEnd) ? new[] { DrawStart } : new[] { DrawStart, DrawEnd };
    }

    public class FrameLocalAxes
    {
        public FrameLocalAxes(ZENTEZO.Graphics.Vector3d xaxis, ZENTEZO.Graphics.Vector3d yaxis, ZENTEZO.Graphics.Vector3d zaxis)
        {
            XAxis = xaxis;
            YAxis = yaxis;
            ZAxis = zaxis;
        }

        public ZENTEZO.Graphics.Vector3d XAxis { get; }

        public ZENTEZO.Graphics.Vector3d YAxis { get; }

        public ZENTEZO.Graphics.Vector3d ZAxis { get; }
    }
}
