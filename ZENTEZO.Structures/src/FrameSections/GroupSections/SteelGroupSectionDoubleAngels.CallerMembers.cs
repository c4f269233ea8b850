namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionDoubleAngels set and read under these names.
    public partial class SteelGroupSectionDoubleAngels
    {
        public string Name { get; set; }
    }
}
