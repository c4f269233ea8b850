using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.Connectors
{
    // Members the steel-to-concrete connections use on their anchors.
    public partial class AnchorFoundBasePlate
    {
        /// <summary>
        /// The plates the anchors go through (slot 0: the base plate).
        /// </summary>
        public PartPlate[] Plates { get; } = new PartPlate[1];

        /// <summary>
        /// Start offsets of the anchor group on its plate.
        /// </summary>
        public PlatePositions PlatePosition { get; } = new PlatePositions();

        /// <summary>
        /// Direction the anchors point to.
        /// </summary>
        public ConnectionDirection3D AnchorDirection { get; set; }
    }
}
