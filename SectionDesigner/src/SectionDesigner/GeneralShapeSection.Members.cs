namespace SectionDesigner
{
    public partial class GeneralShapeSection
    {
        /// <summary>
        /// The name the section is shown under (its section name; empty while it has none).
        /// </summary>
        public string DisplayName => SectionName ?? "";

        /// <summary>
        /// Where the section's origin lies in the group it was taken from (a part's place,
        /// GroupSectionPart.CreateAnalysisSection), across and up.
        /// </summary>
        public double RefY { get; set; }

        public double RefZ { get; set; }
    }
}
