namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionWeldedWideFlange set and read under these names.
    public partial class SteelGroupSectionWeldedWideFlange
    {
        public bool HasGussetPlate { get; set; }
    }
}
