using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.SingleSections
{
    // Values the callers of RectanglePipeSection set and read under these names.
    public partial class RectanglePipeSection
    {
        public GeometricSection GeometricSection => this;

        public float Height { get => H; set => H = value; }
    }
}
