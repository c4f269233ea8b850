namespace ZENTEZO.Structures.StructureElements.ShearWalls
{
    // Values the callers of ShearWall set and read under these names.
    public partial class ShearWall
    {
        public float MaximumLength { get; set; }

        public string Name { get; set; }
    }
}
