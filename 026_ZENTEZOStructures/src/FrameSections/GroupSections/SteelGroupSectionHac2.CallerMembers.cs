namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionHac2 set and read under these names.
    public partial class SteelGroupSectionHac2
    {
        public int B { get; set; }

        public int FlangeThickness { get; set; }
    }
}
