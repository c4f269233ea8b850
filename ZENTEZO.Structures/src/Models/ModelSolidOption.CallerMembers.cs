namespace ZENTEZO.Structures.Models
{
    // Values the callers of ModelSolidOption set and read under these names.
    public partial class ModelSolidOption
    {
        public bool ChangeRelativeIfcPlacement { get; set; }

        public bool Mirrored { get; set; }

        public bool Rotated { get; set; }
    }
}
