namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SectionChannelWideFlange2 set and read under these names.
    public partial class SectionChannelWideFlange2
    {
        public string Name { get; set; }

        public bool Transformation { get; set; }
    }
}
