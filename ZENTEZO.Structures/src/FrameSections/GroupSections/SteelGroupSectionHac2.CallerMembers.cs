namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionHac2 set and read under these names.
    public partial class SteelGroupSectionHac2
    {
        public float B { get; set; }

        public double FlangeThickness { get; set; }
    }
}
