namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Values the callers of PartGussetRectangleForPipe set and read under these names.
    public partial class PartGussetRectangleForPipe
    {
        public bool StiffenerTleftTBott { get; set; }
    }
}
