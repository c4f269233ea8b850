using SectionDesigner;
namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Values the callers of WideFlangeSection read under these names.
    public partial class WideFlangeSection
    {
        /// <summary>
        /// The flange width (b).
        /// </summary>
        public override double FlangeWidth { get => b; set => b = (float)value; }

        /// <summary>
        /// The section's whole width, its flange width (b).
        /// </summary>
        public float TotalWidth => b;

        /// <summary>
        /// The web thickness (tw), which the castellated beams size their holes from.
        /// </summary>
        public float Thickness { get => tw; set => tw = value; }

        /// <summary>
        /// The flange thickness (tf).
        /// </summary>
        public float FlangeThickness { get => tf; set => tf = value; }

        /// <summary>
        /// A copy with the same sizes, which a group edits apart from this one.
        /// </summary>
        public new WideFlangeSection Clone() => (WideFlangeSection)base.Clone();

        /// <summary>
        /// A section of the same sizes (a group's part takes it apart from the editor's choice).
        /// </summary>
        public override AnalysisSection CreateCopy() => Clone();

        /// <summary>
        /// Takes the sizes and name of the given I section (a compound editor's choice) and its
        /// values from its outline.
        /// </summary>
        public void UpdateGeometricSection(SectionDesigner.GeometricSection section)
        {
            var w = (WideFlangeSection)section;
            (h, d, b, tw, tf, r1, SectionName) = (w.h, w.d, w.b, w.tw, w.tf, w.r1, w.SectionName);
            (r2, FlangeSlope, tfFromToe) = (w.r2, w.FlangeSlope, w.tfFromToe);
            UpdateSectionMeshanicalProperty();
        }
    }
}
