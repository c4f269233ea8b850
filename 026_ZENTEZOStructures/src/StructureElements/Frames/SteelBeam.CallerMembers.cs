using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Values the callers of SteelBeam set and read under these names.
    public partial class SteelBeam
    {
        public double BFlange { get; set; }

        public Vector3d SectionCenterVector { get; set; }
    }
}
