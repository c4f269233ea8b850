using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    /// <summary>
    /// A wide flange of a series' nominal size with its own thicknesses: an HE of size s is s high
    /// and s wide (the catalogue's HE 300 outline, 300 x 300), here with flange thickness tf and
    /// web thickness tw (in mm, as the catalogue).
    /// </summary>
    public class WFSection : WideFlangeSection
    {
        public WFSection(WFSections series, double size, double tf, double tw)
            : base((float)size, (float)tw, (float)tf, (float)size)
        {
            SectionName = series.ToString() + size + "x" + tf + "x" + tw;
        }
    }

    /// <summary>
    /// Series of wide flanges.
    /// </summary>
    public enum WFSections
    {
        HE,
    }
}

namespace ZENTEZO.Structures.FrameSections
{
    /// <summary>
    /// A member's own copy of a section, which it takes as its GeometricSection: editing one
    /// member's section leaves the others made from the same section alone.
    /// </summary>
    public class ZENTEZOSection
    {
        public ZENTEZOSection(GeometricSection section)
        {
            Section = (GeometricSection)section.CreateCopy();
        }

        public GeometricSection Section { get; }

        public static implicit operator GeometricSection(ZENTEZOSection section) => section.Section;
    }
}
