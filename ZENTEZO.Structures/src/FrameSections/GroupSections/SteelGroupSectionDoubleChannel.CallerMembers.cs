namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionDoubleChannel set and read under these names.
    public partial class SteelGroupSectionDoubleChannel
    {
        public float B { get; set; }

        public string Name { get; set; }
    }
}
