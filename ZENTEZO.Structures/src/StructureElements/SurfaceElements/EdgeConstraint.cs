/*
 * Represents a constraint between two nodes, kept as a two-element array in the order given. It
 * also offers a deleted flag, node replacement, a length query and a text form.
 */
using ZENTEZO.SolidL.Curves;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public partial class EdgeConstraint
    {

        public EdgeConstraint(NodeSt node1, NodeSt node2)
        {
            Nodes = new[] { node1, node2 };
        }

        /// <summary>
        /// The two nodes the constraint joins.
        /// </summary>
        public NodeSt[] Nodes { get; }



        public bool isdeleted;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReplaceNode(NodeSt oldnode, NodeSt newnode)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Getlength()
        {
            // Returns 0 for any pair of nodes.
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Returns null, so callers that print or concatenate this value get no text.
            return null;
        }
    }
}
