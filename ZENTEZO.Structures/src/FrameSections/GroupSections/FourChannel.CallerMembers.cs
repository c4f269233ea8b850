namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of FourChannel set and read under these names.
    public partial class FourChannel
    {
        public float B { get; set; }

        public string Name { get; set; }
    }
}
