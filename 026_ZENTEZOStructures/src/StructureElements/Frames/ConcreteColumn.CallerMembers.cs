using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of ConcreteColumn set and read under these names.
    public partial class ConcreteColumn
    {
        public Vector3d GlobalLocationBottom { get; set; }

        public Vector3d GlobalLocationTop { get; set; }
    }
}
