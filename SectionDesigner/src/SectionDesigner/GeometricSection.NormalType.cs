using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace SectionDesigner
{
    public abstract partial class GeometricSection
    {
        /// <summary>
        /// The profile family the section is exchanged under: wide flanges by their name (IPE,
        /// HE, W, else a built-up BOB), T sections, circular and rectangular hollow sections and
        /// solid rectangles; any other shape goes by its own name.
        /// </summary>
        public NormalType NormalType =>
            this is WideFlangeSection w ? WideFlangeType((w.SectionName ?? "").ToUpperInvariant())
            : this is TSection ? NormalType.TW
            : this is CirclePipeSection ? NormalType.SHS
            : this is RectanglePipeSection ? NormalType.RHS
            : this is RectangleSection ? NormalType.DIR
            : NormalType.TeklaProfile;

        static NormalType WideFlangeType(string n) =>
            n.StartsWith("IPE") ? NormalType.IPE : n.StartsWith("HE") ? NormalType.I : n.StartsWith("W") ? NormalType.WF : NormalType.BOB;

        /// <summary>
        /// The section's height, and its bottom and top flange thicknesses (0 without flanges).
        /// </summary>
        public double Hbi => this is WideFlangeSection w ? w.h : this is RectanglePipeSection rp ? rp.H : this is RectangleSection r ? r.H : this is TSection t ? t.H : this is CirclePipeSection c ? c.D : h;

        public double Tfi => this is WideFlangeSection w ? w.tf : tfi;

        public double Tfs => this is WideFlangeSection w ? w.tf : tfs;

        /// <summary>
        /// Outer diameter of a circular section.
        /// </summary>
        public double D => this is CirclePipeSection c ? c.D : Hbi;
    }
}
