namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SectionChannelWideFlange set and read under these names.
    public partial class SectionChannelWideFlange
    {
        public string Name { get; set; }
    }
}
