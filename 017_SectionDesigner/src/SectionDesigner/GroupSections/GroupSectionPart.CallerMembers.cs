namespace SectionDesigner.GroupSections
{
    // Values the callers of GroupSectionPart set and read under these names.
    public partial class GroupSectionPart
    {
        public int Angle { get; set; }
    }
}
