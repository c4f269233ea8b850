using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Values the callers of BoltPlatePlate set and read under these names.
    public partial class BoltPlatePlate
    {
        public int BoltClassesInt { get; set; }

        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; }

        public int DiplayCutLevel { get; set; }

        public int Id { get; set; }

        public PartPlateFrameEndRectangle ParentObject { get; set; }

        /// <summary>
        /// The plates the bolts go through, in the order added.
        /// </summary>
        public JoinedParts IntersectionParts => new JoinedParts(() => Plates = new ConnectionParts.BaseParts.PartPlate[0], x => Plates = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(Plates, (ConnectionParts.BaseParts.PartPlate)x)));
    }
}
