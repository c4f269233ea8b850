namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of FourChannel set and read under these names.
    public partial class FourChannel
    {
        public GeneralDoubleSection BaseSection { get; set; }

        public string Name { get; set; }

        public int PlatePosition { get; set; }
    }
}
