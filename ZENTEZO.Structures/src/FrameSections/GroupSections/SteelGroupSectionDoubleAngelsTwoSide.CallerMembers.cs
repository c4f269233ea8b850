namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // Values the callers of SteelGroupSectionDoubleAngelsTwoSide set and read under these names.
    public partial class SteelGroupSectionDoubleAngelsTwoSide
    {
        public string Name { get; set; }
    }
}
