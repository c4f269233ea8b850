using ZENTEZO.Structures;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    // Values the callers of Edge set and read under these names.
    public partial class Edge
    {
        public NodeSt EN { get; set; }

        public NodeSt SN { get; set; }
    }
}
