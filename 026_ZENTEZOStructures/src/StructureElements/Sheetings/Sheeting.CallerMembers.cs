using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // Values the callers of Sheeting set and read under these names.
    public partial class Sheeting
    {
        public double MeshOfsetFromSolid { get; set; }

        public double NormalDirection { get; set; }

        public double RawNormal { get; set; }

        public Vector3d[] Vertices { get; set; }
    }
}
