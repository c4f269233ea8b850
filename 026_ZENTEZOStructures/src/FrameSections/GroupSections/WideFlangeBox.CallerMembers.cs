namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of WideFlangeBox set and read under these names.
    public partial class WideFlangeBox
    {
        public int FlangeThickness { get; set; }

        public int GussetPlateThickness { get; set; }
    }
}
