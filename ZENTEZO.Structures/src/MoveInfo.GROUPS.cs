using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    public partial class MoveInfo
    {
        /// <summary>
        /// The move tool of the owner, moving the points of the source object.
        /// </summary>
        public MoveInfo(object owner, object source) : this(owner)
        {
            Source = source;
        }

        public object Source;

        /// <summary>
        /// The grip points of a group's manipulation.
        /// </summary>
        public MoveInfo(object owner, Vector3d[] points) : this(owner)
        {
            Points = points;
        }

        /// <summary>
        /// The points the tool moves, each with the point it is shown at.
        /// </summary>
        public List<MoveLocation> Locations { get; set; }
        /// <summary>
        /// Whether the move tool offers a move along the second (Y) direction.
        /// </summary>
        public bool HasDeltaY { get; set; }

        /// <summary>
        /// Kinds of frame points that move together with the moved group (a truss's door and wind
        /// ranges).
        /// </summary>
        public StructureGroups.Truses.FramePointType[] MustTransformPointTypes { get; set; }
    }

    /// <summary>
    /// A point the move tool moves and the point it is shown at.
    /// </summary>
    public class MoveLocation
    {
        public MoveLocation(Vector3d point, Vector3d showpoint)
        {
            Point = point;
            ShowPoint = showpoint;
        }

        public Vector3d Point { get; set; }

        public Vector3d ShowPoint { get; set; }
    }
}
