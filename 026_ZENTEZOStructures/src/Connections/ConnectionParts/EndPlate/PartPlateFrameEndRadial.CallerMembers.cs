using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Values the callers of PartPlateFrameEndRadial set and read under these names.
    public partial class PartPlateFrameEndRadial
    {
        public float ColOfset { get; set; }

        public Vector3d Dir { get; set; }

        public float DirAngle { get; set; }

        public bool IsStartNode { get; set; }

        public string Name { get; set; }

        public StructureElement ParentPlate { get; set; }
    }
}
