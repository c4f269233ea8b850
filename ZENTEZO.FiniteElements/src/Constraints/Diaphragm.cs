/*
 * Constraint over a node array; the constructor assigns Nodes before calling calculateplane, so
 * Nodes is already set when it runs.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics;

namespace ZENTEZO.FiniteElements.Constraints
{
    public partial class Diaphragm:Constraint
    {
        public Diaphragm(NodeFE[] nodes)
        {
            this.Nodes = nodes;
            calculateplane();
        }

        public NodeFE[] Nodes { get; set; }

        public PlaneD Plane { get; set; }
    }
}
