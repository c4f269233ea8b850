namespace ZENTEZO.Structures.DataBases
{
    // Values the callers of SectionFilter set and read under these names.
    public partial class SectionFilter
    {
        public bool[] ArrayOfFiles { get; set; }

        public bool[] ArrayOfFloors { get; set; }

        public bool[] ArrayOfFrames { get; set; }

        public bool[] ArrayOfSheetings { get; set; }
    }
}
