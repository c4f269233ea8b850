namespace ZENTEZO.Structures.FrameSections
{
    // Values the callers of SectionSelector set and read under these names.
    public partial class SectionSelector
    {
        public SectionSelector IPE_160 { get; set; }

        public float Width { get; set; }
    }
}
