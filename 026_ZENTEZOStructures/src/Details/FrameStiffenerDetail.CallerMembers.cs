namespace ZENTEZO.Structures.Details
{
    // Values the callers of FrameStiffenerDetail set and read under these names.
    public partial class FrameStiffenerDetail
    {
        public string Name { get; set; }

        public int Z { get; set; }
    }
}
