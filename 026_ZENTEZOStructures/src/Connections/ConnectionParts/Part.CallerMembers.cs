namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Values the callers of Part set and read under these names.
    public partial class Part
    {
        public bool FaceRotated { get; set; }
    }
}
