namespace ZENTEZO.Structures.Models
{
    // Values the callers of WeldConnectionSurface set and read under these names.
    public partial class WeldConnectionSurface
    {
        public float Thickness { get; set; }
    }
}
