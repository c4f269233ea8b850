namespace ZENTEZO.Structures.Materials
{
    // Values the callers of FrameMaterial set and read under these names.
    public partial class FrameMaterial
    {
        public double Fu { get; set; }

        public double Fy { get; set; }

        public double Thickness { get; set; }
    }
}
