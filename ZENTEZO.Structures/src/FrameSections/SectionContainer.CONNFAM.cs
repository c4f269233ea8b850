using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.FrameSections
{
    // Sizes of a member's section as the column-beam connections read them (Frame.Profile).
    public partial class SectionContainer
    {
        public double Height => BaseSection?.GetBound().Height ?? 0;

        public double Width => BaseSection?.GetBound().Width ?? 0;

        /// <summary>
        /// Flange and web thickness, and root radius (of a wide-flange section).
        /// </summary>
        public double Tickness => BaseSection?.tfs ?? 0;

        public double Webthinckness => BaseSection?.WebThickness ?? 0;

        public double Rootradius => (BaseSection as WideFlangeSection)?.r1 ?? 0;
    }
}
