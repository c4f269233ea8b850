namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of TrussColumnTwoTopConnection2 set and read under these names.
    public partial class TrussColumnTwoTopConnection2
    {
        public FeedBackValueType FeedBackValueType { get; set; }
    }
}
