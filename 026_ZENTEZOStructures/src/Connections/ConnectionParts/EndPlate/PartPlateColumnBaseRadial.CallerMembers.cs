namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of PartPlateColumnBaseRadial set and read under these names.
    public partial class PartPlateColumnBaseRadial
    {
        public double Width { get; set; }
    }
}
