using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the truss side joints (TrussColumnSideConnectionBolted*) use on their bolts.
    public partial class BoltFramePlate
    {
        /// <summary>
        /// The member the bolts go through, and the gussets they join to it.
        /// </summary>
        public Frame Frame { get; set; }

        /// <summary>
        /// The member the bolts go through.
        /// </summary>
        public override StructureElements.StructureElement[] HoledStructureElements => new StructureElements.StructureElement[] { Frame };

        public List<BraceGusset> Gussets { get; } = new List<BraceGusset>();

        /// <summary>
        /// Puts the bolts in the member at the point given in its axes (along it, across, up from
        /// its end at the joint, the end nearest the connection's other member, its axes turned
        /// about its depth to run into the member from there), in rows along it and across its
        /// depth, through its web (the whole member when through), for the connection.
        /// </summary>
        public void CreateParts(DetailBase connection, Frame frame, Vector3d localposition, bool through = false)
        {
            ParentConnection = connection;
            Frame = frame;
            var other = connection.ConnectionStructureElements.OfType<Frame>().FirstOrDefault(f => f != frame);
            var s = other == null || other.DistanceToAxis(frame.DrawStart) <= other.DistanceToAxis(frame.DrawEnd) ? 1 : -1;
            Point = (s > 0 ? frame.DrawStart : frame.DrawEnd) + frame.DirectionX * (s * localposition.X) + frame.DirectionY * (s * localposition.Y) + frame.DirectionZ * localposition.Z;
            Position = Point;
            Plane1 = new PlaneD(Point, frame.DirectionX);
            Plane2 = new PlaneD(Point, frame.DirectionZ);
            Connecteditem1.ConnectionTotalThickness = (float)(through ? frame.Width : 2 * frame.GetWebHalfThickness());
        }
    }
}
