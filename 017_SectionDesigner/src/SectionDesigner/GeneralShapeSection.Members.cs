namespace SectionDesigner
{
    public partial class GeneralShapeSection
    {
        /// <summary>
        /// The name the section is shown under (its section name; empty while it has none).
        /// </summary>
        public string DisplayName => SectionName ?? "";
    }
}
