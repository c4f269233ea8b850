namespace ZENTEZO.Structures.Connections
{
    // Values the callers of DetailBase set and read under these names.
    public partial class DetailBase
    {
        public DetailBase[] Details { get; set; }

        public bool IsDependent { get; set; }

        public bool RequireUpdate { get; set; }
    }
}
