namespace ZENTEZO.Structures.Alings
{
    // Values the callers of FrameAlinger set and read under these names.
    public partial class FrameAlinger
    {
        public int Tag { get; set; }

        /// <summary>
        /// The member the alignment is for, and the group that laid it.
        /// </summary>
        public StructureElements.Frames.Frame Frame { get; set; }

        public StructureGroups.StructureGroup StructureGroup { get; set; }
    }
}
