using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.EarthQuake.ColumnBeamZone
{
    // The zone as the capacity of its column's start node, and as a part its beams connect to.
    public partial class BeamColumnConnectionZone : INodeCapacity, IBeamConnectedPart
    {
        NodeSt INodeCapacity.Node => Node;

        public List<ZoneConnection> LeftConnections => ZoneConnection.AtNode(Node);

        /// <summary>
        /// The total deflection limit set on the zone; none by default.
        /// </summary>
        public double? TotalSapmaSınırı { get; set; }

        public SteelBeam[] AllConnectionBeamsOrStrengthMain() => ZoneConnection.StrengthMainFirst(Node);

        public bool IsColumnType => true;

        double IBeamConnectedPart.Location => Node.Z;
    }
}
