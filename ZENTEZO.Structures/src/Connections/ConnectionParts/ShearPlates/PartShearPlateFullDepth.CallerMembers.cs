namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    // Values the callers of PartShearPlateFullDepth set and read under these names.
    public partial class PartShearPlateFullDepth
    {
        public double Height { get; set; }

        public float Width { get; set; }
    }
}
