namespace ZENTEZO.Structures.Materials
{
    // Values the callers of FrameMaterial set and read under these names.
    public partial class FrameMaterial
    {
        public double Thickness { get; set; }
    }
}
