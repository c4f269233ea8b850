namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of GeneralDoubleSection set and read under these names.
    public partial class GeneralDoubleSection
    {
        public bool bReplication { get; set; }

        public GroupSectionAttributes Attributes { get; set; }

        public string Name { get; set; }
    }
}
