using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of SteelColumn set and read under these names.
    public partial class SteelColumn
    {
        public FrameSteelMaterial A1Properties { get; set; }

        public float RotationAngle { get; set; }
    }
}
