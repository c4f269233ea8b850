namespace ZENTEZO.Structures.StructureElements
{
    /// <summary>
    /// Whether an element carries loads in the analysis (YUKLENEBILIR) or is there for reference
    /// only (REFERANS).
    /// </summary>
    public enum ReferenceType
    {
        YUKLENEBILIR,
        REFERANS
    }

    public partial class StructureElement
    {
        public ReferenceType ReferenceType => IsNonAnalysisElement ? ReferenceType.REFERANS : ReferenceType.YUKLENEBILIR;
    }
}
