using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    // Values the callers of Floor set and read under these names.
    public partial class Floor
    {
        public Vector3d StartCoordinate { get; set; }
    }
}
