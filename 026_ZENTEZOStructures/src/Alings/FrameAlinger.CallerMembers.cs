namespace ZENTEZO.Structures.Alings
{
    // Values the callers of FrameAlinger set and read under these names.
    public partial class FrameAlinger
    {
        public int Tag { get; set; }
    }
}
