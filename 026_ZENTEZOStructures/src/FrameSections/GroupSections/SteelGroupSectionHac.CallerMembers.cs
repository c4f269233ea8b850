namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionHac set and read under these names.
    public partial class SteelGroupSectionHac
    {
        public int B { get; set; }

        public int FlangeThickness { get; set; }
    }
}
