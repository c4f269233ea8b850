namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Values the callers of AnglesSection set and read under these names.
    public partial class AnglesSection
    {
        public int AngleZ { get; set; }

        public bool SectionIsChanged { get; set; }
    }
}
