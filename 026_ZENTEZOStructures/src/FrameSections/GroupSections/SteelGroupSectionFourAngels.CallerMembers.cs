namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionFourAngels set and read under these names.
    public partial class SteelGroupSectionFourAngels
    {
        public int GussetPlateThickness { get; set; }
    }
}
