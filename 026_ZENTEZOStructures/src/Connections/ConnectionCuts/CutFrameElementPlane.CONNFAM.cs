using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Members the connections use on their plane cuts.
    public partial class CutFrameElementPlane
    {
        /// <summary>
        /// The element the plane cuts.
        /// </summary>
        public StructureElement ParentElement { get; set; }
    }
}
