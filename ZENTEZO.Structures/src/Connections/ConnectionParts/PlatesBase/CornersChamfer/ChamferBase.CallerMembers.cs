namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer
{
    // Values the callers of ChamferBase set and read under these names.
    public partial class ChamferBase
    {
        public float d1 { get; set; }

        public float d2 { get; set; }
    }
}
