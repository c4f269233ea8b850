namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Values the callers of PipeBracePlate set and read under these names.
    public partial class PipeBracePlate
    {
        public double A { get; set; }
    }
}
