using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of HaunchSection set and read under these names.
    public partial class HaunchSection
    {
        public GeometricSection BaseSection { get; set; }
    }
}
