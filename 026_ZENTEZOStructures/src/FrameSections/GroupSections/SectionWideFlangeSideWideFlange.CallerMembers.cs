namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SectionWideFlangeSideWideFlange set and read under these names.
    public partial class SectionWideFlangeSideWideFlange
    {
        public string Name { get; set; }
    }
}
