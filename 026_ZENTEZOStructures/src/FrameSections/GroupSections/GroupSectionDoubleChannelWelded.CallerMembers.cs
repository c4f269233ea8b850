namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of GroupSectionDoubleChannelWelded set and read under these names.
    public partial class GroupSectionDoubleChannelWelded
    {
        public bool bReplication { get; set; }
    }
}
