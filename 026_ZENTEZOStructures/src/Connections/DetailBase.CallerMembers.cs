namespace ZENTEZO.Structures.Connections
{
    // Values the callers of DetailBase set and read under these names.
    public partial class DetailBase
    {
        public bool IsDependent { get; set; }
    }
}
