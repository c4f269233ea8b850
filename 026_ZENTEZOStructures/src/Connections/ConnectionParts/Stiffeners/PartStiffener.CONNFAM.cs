using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    // Members the beam-to-column connections use on their stiffeners.
    public partial class PartStiffener
    {
        /// <summary>
        /// A stiffener numbered within its connection.
        /// </summary>
        public PartStiffener(int partnumber, DetailBase connection) : this()
        {
            PartNumber = partnumber;
            ParentConnection = connection;
        }

        /// <summary>
        /// The beam and column flanges the stiffener is set between.
        /// </summary>
        public FrameFlange ParentBeamFlange { get; set; }

        public FrameFlange ParentColumnFlange { get; set; }

        /// <summary>
        /// Size of the stiffener plate.
        /// </summary>
        public StiffenerPlateSize Plate { get; } = new StiffenerPlateSize();

        /// <summary>
        /// Whether the connection shows the stiffener (the haunch joints hide the column's).
        /// </summary>
        public bool IsActualVisibleByConnector { get; set; } = true;
    }

    /// <summary>
    /// Size of a stiffener plate along the column (X) and the beam (Y).
    /// </summary>
    public class StiffenerPlateSize
    {
        public double PlateX { get; set; }

        public double PlateY { get; set; }
    }
}
