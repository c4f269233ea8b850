namespace ZENTEZO.Structures.FrameSections
{
    // Values the callers of SectionContainer set and read under these names.
    public partial class SectionContainer
    {
        public bool focusedanimationcomplated { get; set; }

        public bool isfocused { get; set; }
    }
}
