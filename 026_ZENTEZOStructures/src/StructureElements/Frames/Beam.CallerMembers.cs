namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of Beam set and read under these names.
    public partial class Beam
    {
        public float DynamicWidth { get; set; }

        public float[] Height { get; set; }
    }
}
