using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public partial class WeldSectionInfo
    {
        /// <summary>
        /// A weld section of a member: the edges along it its welds may run on.
        /// </summary>
        public WeldSectionInfo(WeldSectionInfoEdge[] edges)
        {
            Edges = edges;
        }

        public WeldSectionInfoEdge[] Edges { get; }
    }

    public partial class WeldSectionInfoEdge
    {
        /// <summary>
        /// An edge along a member: from its start point in its direction for its length, with its
        /// thickness t, its weld's place and preparation, its weld's location from the section's
        /// start point, and whether it starts or ends a run of edges.
        /// </summary>
        public WeldSectionInfoEdge(Vector3d start, Vector3d direction, float thickness, float length, WeldSectionLocationInfo weldinfo, Vector3d location, bool hasstartedge, bool hasendedge)
        {
            Start = start;
            Direction = direction;
            t = thickness;
            Length = length;
            WeldInfo = weldinfo;
            this.location = location;
            HasStartEdge = hasstartedge;
            HasEndEdge = hasendedge;
        }

        public Vector3d Start { get; }

        public Vector3d Direction { get; }

        public float Length { get; }

        public WeldSectionLocationInfo WeldInfo { get; }

        public Vector3d location;

        public bool HasStartEdge { get; }

        public bool HasEndEdge { get; }

        public bool HasBothEdge => HasStartEdge && HasEndEdge;

        /// <summary>
        /// Set once a connection's weld table has taken the edge.
        /// </summary>
        public bool HasAssighnedConnectionTable { get; set; }

        /// <summary>
        /// The edge as a weldable edge: from its start to its start plus its length along it.
        /// </summary>
        public static implicit operator Models.WeldableEdge(WeldSectionInfoEdge edge)
        {
            return new Models.WeldableEdge(null, edge.Start, edge.Start + edge.Direction * edge.Length, edge.t, false, edge.Direction);
        }
    }

    /// <summary>
    /// A weld's root offsets in the section (weldX, weldY), how they change along the member, its
    /// leg sizes and its preparation.
    /// </summary>
    public class WeldSectionLocationInfo
    {
        public WeldSectionLocationInfo(float weldx, float weldy, float weldxchange, float weldychange, float weldxstrongness, float weldxylabstrongness, WeldChuque chuque)
        {
            WeldX = weldx;
            WeldY = weldy;
            WeldXChange = weldxchange;
            WeldYChange = weldychange;
            WeldXStrongness = weldxstrongness;
            WeldXYLabStrongness = weldxylabstrongness;
            Chuque = chuque;
        }

        public float WeldX { get; }

        public float WeldY { get; }

        public float WeldXChange { get; }

        public float WeldYChange { get; }

        public float WeldXStrongness { get; }

        public float WeldXYLabStrongness { get; }

        public WeldChuque Chuque { get; }
    }

    /// <summary>
    /// How a weld's edge is prepared.
    /// </summary>
    public enum WeldChuque
    {
        NoPrepare,
    }
}
