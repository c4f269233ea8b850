using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    // Values the callers of Wall set and read under these names.
    public partial class Wall
    {
        public Vector3d Normal { get; set; }
    }
}
