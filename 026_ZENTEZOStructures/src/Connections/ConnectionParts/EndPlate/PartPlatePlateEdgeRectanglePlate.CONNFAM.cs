namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Members the truss connections use on their edge plates.
    public partial class PartPlatePlateEdgeRectanglePlate
    {
        /// <summary>
        /// The parameters the connection makes and places the plate with.
        /// </summary>
        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; }
    }
}
