namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionWeldedWideFlange set and read under these names.
    public partial class SteelGroupSectionWeldedWideFlange
    {
        public int GussetPlateThickness { get; set; }

        public bool HasGussetPlate { get; set; }
    }
}
