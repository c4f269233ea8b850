namespace ZENTEZO.Structures.StructureGroups.Truses.Sections
{
    public partial class VerticalDiagonalSection
    {
        /// <summary>
        /// A selector with the same section and placement.
        /// </summary>
        public VerticalDiagonalSection CreateCopy() => (VerticalDiagonalSection)MemberwiseClone();
    }
}
