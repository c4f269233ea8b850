namespace ZENTEZO.Structures.StructureElements.RetainWalls
{
    // Values the callers of RetainWall set and read under these names.
    public partial class RetainWall
    {
        public bool IsLocatable { get; set; }
    }
}
