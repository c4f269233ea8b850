using ZENTEZO.Graphics;
namespace ZENTEZO.Structures.FrameSections
{
    // Members of SectionContainer that the model's elements use.
    public partial class SectionContainer
    {
        /// <summary>
        /// The section's depth (the height of its bound).
        /// </summary>
        public double Depth => GetBound().Height;

        /// <summary>
        /// The section's shape sizes and outline.
        /// </summary>
        public SectionShapeModel SectionModel => new SectionShapeModel(BaseSection);

        /// <summary>
        /// Both containers hold equal section shapes.

        /// </summary>
        public bool ShapeIsSame(SectionContainer other)
        {
            return other != null && BaseSection.IsEqual(other.BaseSection);
        }
    }
}

namespace ZENTEZO.Structures.FrameSections
{
    /// <summary>
    /// Sizes and outline of a section as the frame ends read them.
    /// </summary>
    public class SectionShapeModel
    {
        readonly SectionDesigner.GeometricSection section;

        public SectionShapeModel(SectionDesigner.GeometricSection section)
        {
            this.section = section;
        }

        public double Depth => section?.Depth ?? 0;

        public double Width => section?.Width ?? 0;

        public double WebThickness => section?.WebThickness ?? 0;

        public double TopFlangeThickness => section?.GetThicknessFlange() ?? 0;

        public double BottomFlangeThickness => section?.GetThicknessFlange() ?? 0;

        /// <summary>
        /// The section's outline points.
        /// </summary>
        public Vector2d[] Points => section?.GetConnectivtyTestBound(0) ?? new Vector2d[0];
    }
}
