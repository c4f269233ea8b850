namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionHac set and read under these names.
    public partial class SteelGroupSectionHac
    {
        public float B { get; set; }

        public double FlangeThickness { get; set; }
    }
}
