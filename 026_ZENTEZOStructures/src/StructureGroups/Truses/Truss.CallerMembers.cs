namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Values the callers of Truss set and read under these names.
    public partial class Truss
    {
        public bool IsArcTruss_Parametric { get; set; }

        public bool IsFlipped { get; set; }

        public bool VerticalEnd { get; set; }

        public bool VerticalStart { get; set; }
    }
}
