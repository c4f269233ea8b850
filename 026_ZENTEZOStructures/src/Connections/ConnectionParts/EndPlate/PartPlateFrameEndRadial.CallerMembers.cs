namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of PartPlateFrameEndRadial set and read under these names.
    public partial class PartPlateFrameEndRadial
    {
        public float ColOfset { get; set; }
    }
}
