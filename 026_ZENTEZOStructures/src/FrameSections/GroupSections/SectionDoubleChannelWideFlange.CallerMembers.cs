namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SectionDoubleChannelWideFlange set and read under these names.
    public partial class SectionDoubleChannelWideFlange
    {
        public string Name { get; set; }
    }
}
