using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the purlin and brace connections use on their plate bolts.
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

        /// <summary>
        /// The plates the bolts go through: the plate they are laid on and the gusset it holds
        /// (null where none).
        /// </summary>
        public override ConnectionParts.Part[] ConnectedPart => new ConnectionParts.Part[] { Plate, Gusset };

        /// <summary>
        /// The bolt's material (its BoltMaterial).
        /// </summary>
        public BoltMaterial Material
        {
            get => BoltMaterial;
            set => BoltMaterial = value;
        }

        /// <summary>
        /// Which way the bolt is put through the plates.
        /// </summary>
        public BoltDirectionType DirectionType { get; set; }

        /// <summary>
        /// Whether the bolt has its nut.
        /// </summary>
        public bool WithNut { get; set; } = true;

        /// <summary>
        /// The bolt's axes (set from the member it fastens).
        /// </summary>
        public OrientationSystem Orientation { get; set; } = OrientationSystem.Global;
    }

    /// <summary>
    /// Which way a bolt is put through the plates; the code names no value.
    /// </summary>
    public enum BoltDirectionType
    {
    }
}
