namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    // Values the callers of SplicePlate set and read under these names.
    public partial class SplicePlate
    {
        public double LengthOfsetLeft { get; set; }
    }
}
