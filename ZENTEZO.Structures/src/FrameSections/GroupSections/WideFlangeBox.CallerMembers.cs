namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of WideFlangeBox set and read under these names.
    public partial class WideFlangeBox
    {
        public double FlangeThickness { get; set; }

        public string Name { get => SectionName; set => SectionName = value; }
    }
}
