using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections
{
    // Values the callers of SectionSelector set and read under these names.
    public partial class SectionSelector
    {
        public GeometricSection CurrentFrameSection { get; set; }

        public float GroupLength { get; set; }

        public SectionSelector IPE_160 { get; set; }

        public bool IsSelected { get; set; }

        public float Width { get; set; }
    }
}
