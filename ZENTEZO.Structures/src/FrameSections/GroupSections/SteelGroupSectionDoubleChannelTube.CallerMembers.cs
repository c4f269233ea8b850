using ZENTEZO.Structures.FrameSections.SingleSections;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionDoubleChannelTube set and read under these names.
    public partial class SteelGroupSectionDoubleChannelTube
    {
        public float _AraMesafe { get; set; }

        public ChannelSection _Channel { get; set; }
    }
}
