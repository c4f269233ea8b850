using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the splice connections use on their bolts.
    public partial class BoltFrameSplicePlate
    {
        /// <summary>
        /// How the bolts are laid out on the plate.
        /// </summary>
        public BoltPositionsOnPlane Bolt_PositionsOnPlane { get; } = new BoltPositionsOnPlane();

        /// <summary>
        /// The plate the bolts go through first.
        /// </summary>
        public SplicePlate Plate => eklevhası1;
    }

    /// <summary>
    /// Bolt layout on a plate: rows and columns, and their distances from the plate's edges.
    /// </summary>
    public class BoltPositionsOnPlane
    {
        public int Column { get; set; }
        public int Row { get; set; }
        public double VerticalTopDistance { get; set; }
        public double FirstColumnSeparation { get; set; }
        public double FirstColumnStart { get; set; }
        public double HorizontalRightEdge { get; set; }
    }
}
