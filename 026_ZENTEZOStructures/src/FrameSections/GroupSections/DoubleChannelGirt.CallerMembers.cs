namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of DoubleChannelGirt set and read under these names.
    public partial class DoubleChannelGirt
    {
        public string Name { get; set; }

        public bool bReplication { get; set; }
    }
}
