/*
 * Wraps a node for staged construction with an internal used flag, false when created, and an
 * internal index array.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Solvers.StagedConstruction
{
    public class NodeContainer
    {
        internal bool isused = false;
        internal int[] YedekIndex;

        public NodeContainer(NodeFE node)
        {
        }
        public void yedekal()
        {
        }
        public void Restorenodeindex()
        {
        }
    }
}
