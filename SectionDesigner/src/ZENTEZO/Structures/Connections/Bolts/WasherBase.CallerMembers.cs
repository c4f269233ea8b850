namespace ZENTEZO.Structures.Connections.Bolts
{
    // Values the callers of WasherBase set and read under these names.
    public partial class WasherBase
    {
        public virtual float Thickness { get; set; }
    }
}
