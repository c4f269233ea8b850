namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of PartPlateFrameEndRectangle set and read under these names.
    public partial class PartPlateFrameEndRectangle
    {
        public float RowOfsetAuto { get; set; }
    }
}
