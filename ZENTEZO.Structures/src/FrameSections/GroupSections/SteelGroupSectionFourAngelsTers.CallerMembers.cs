using ZENTEZO.Structures.Details;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionFourAngelsTers set and read under these names.
    public partial class SteelGroupSectionFourAngelsTers
    {
        public GroupBattenSetting DetailSetting { get; set; }
    }
}
