namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // Values the callers of SteelPlateNew set and read under these names.
    public partial class SteelPlateNew
    {
        public float Thickness { get; set; }
    }
}
