namespace ZENTEZO.Structures.Connections.Truses
{
    // Values the callers of TrussConcreteColumnTopConnection set and read under these names.
    public partial class TrussConcreteColumnTopConnection
    {
        public FeedBackValueType FeedBackValueType { get; set; }
    }
}
