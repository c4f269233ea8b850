namespace ZENTEZO.Structures.StructureGroups.Truses.Sections
{
    // Values the callers of ChordSection set and read under these names.
    public partial class ChordSection
    {
        /// <summary>
        /// A selector with the same section and placement.
        /// </summary>
        public ChordSection CreateCopy() => (ChordSection)MemberwiseClone();

        public float TopMargin { get; set; }
    }
}
