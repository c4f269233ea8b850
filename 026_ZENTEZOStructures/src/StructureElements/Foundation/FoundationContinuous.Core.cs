using ZENTEZO.FiniteElements.Groups;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    public partial class FoundationContinuous
    {
        /// <summary>
        /// A hybrid footing is analysed as a beam line and a shell mesh together.
        /// </summary>
        public bool IsHibryd { get; set; }

        /// <summary>
        /// The footing's beam line between the two nodes: the frame's own finite element.
        /// </summary>
        void CreateFrameFiniteElement(NodeSt node1, NodeSt node2)
        {
            base.CreateFiniteElement();
        }

        /// <summary>
        /// The group the footing's shell mesh is gathered in, made for this footing.
        /// </summary>
        MultiElementGroup CreateMeshFiniteElements(NodeSt node1, NodeSt node2)
        {
            return new MultiElementGroup() { PhysicalElement = this };
        }
    }
}
