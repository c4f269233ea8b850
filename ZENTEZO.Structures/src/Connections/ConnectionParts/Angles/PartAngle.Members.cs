using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    public abstract partial class PartAngle
    {
        /// <summary>
        /// The angle's corner points in model axes, and in the axes of its connection plate.
        /// </summary>
        public Vector3f[] GlobalPoints { get; set; } = new Vector3f[4];

        public Vector3f[] LocalPoints { get; set; } = new Vector3f[4];

        /// <summary>
        /// The connection the angle belongs to.
        /// </summary>
        public Connection Connection => ParentConnection as Connection;

        /// <summary>
        /// Distance the corners keep from the plate (negative: below it).
        /// </summary>
        public float CornerDist { get; set; }

        /// <summary>
        /// Least and greatest corner of the local points.
        /// </summary>
        public Vector3f MinPoint { get; private set; }

        public Vector3f MaxPoint { get; private set; }

        void ExtremelyPoints()
        {
            if (LocalPoints == null || LocalPoints.Length == 0) return;
            MinPoint = new Vector3f(LocalPoints.Min(p => p.X), LocalPoints.Min(p => p.Y), LocalPoints.Min(p => p.Z));
            MaxPoint = new Vector3f(LocalPoints.Max(p => p.X), LocalPoints.Max(p => p.Y), LocalPoints.Max(p => p.Z));
        }

        /// <summary>
        /// Moves the points by the element's offsets along the three local axes.
        /// </summary>
        void ProcessPointOffsets(Vector3f[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i].X += Ofset1;
                points[i].Y += Ofset2;
                points[i].Z += Ofset3;
            }
        }
    }
}

namespace ZENTEZO.Structures.Connections
{
    public abstract partial class Connection
    {
        /// <summary>
        /// The plate the connection's parts are laid out on.
        /// </summary>
        public PartPlate ConnectionPlate { get; set; }
    }
}
