using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the purlin connections use on their plate bolts.
    public partial class BoltFramePlate
    {
        public BoltFramePlate()
        {
        }

        /// <summary>
        /// Bolts through the given plate, for the given connection.
        /// </summary>
        public BoltFramePlate(DetailBase connection, PartPlate plate)
        {
            ParentConnection = connection;
            Plate = plate;
        }

        public PartPlate Plate { get; set; }
    }
}
