namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Values the callers of PartGussetTriangle set and read under these names.
    public partial class PartGussetTriangle
    {
        public double WorkingLint { get; set; }

        public double Working_Length { get; set; }
    }
}
