namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
    // Values the callers of CornerInfoNew set and read under these names.
    public partial class CornerInfoNew
    {
        public double cornerindex { get; set; }
    }
}
