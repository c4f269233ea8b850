namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of FrameEndSectionInfo set and read under these names.
    public partial class FrameEndSectionInfo
    {
        public bool IsStart { get; set; }
    }
}
