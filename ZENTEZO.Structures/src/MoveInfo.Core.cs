using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures
{
    public partial class MoveInfo
    {
        /// <summary>
        /// The object the move tool works on.
        /// </summary>
        public object Owner;

        /// <summary>
        /// Where the move tool stands, and the points it moves.
        /// </summary>
        public Vector3d Center;
        public Vector3d[] Points;

        /// <summary>
        /// A recorded move: its translation and rotation.
        /// </summary>
        public Vector3d Translation;
        public MoveRotationInfo RotationInfo = new MoveRotationInfo();

        public MoveInfo(object owner)
        {
            Owner = owner;
        }

        public MoveInfo(Vector3d center, object owner = null, params Vector3d[] points)
        {
            Center = center;
            Owner = owner;
            Points = points;
        }

        /// <summary>
        /// The move tool after the move: its centre and points moved by the copy data.
        /// </summary>
        public MoveInfo Move(CopyOperations.CopyData data)
        {
            return new MoveInfo(data.MovePoint(Center), Owner, Points?.Select(data.MovePoint).ToArray());
        }

    }

    /// <summary>
    /// A rotation: axis, angle and the point it turns about.
    /// </summary>
    public class MoveRotationInfo
    {
        public Vector3d Axis;
        public double angle;
        public Vector3d RefPoint;
    }
}
