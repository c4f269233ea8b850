namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionDoubleAngelsRectangle set and read under these names.
    public partial class SteelGroupSectionDoubleAngelsRectangle
    {
        public bool Angles { get; set; }

        public string Name { get; set; }
    }
}
