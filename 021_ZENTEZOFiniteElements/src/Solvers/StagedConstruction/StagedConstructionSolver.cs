using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Solvers.StagedConstruction;
using System.Collections.Generic;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;

namespace ZENTEZO.FiniteElements.Solvers.StagedConstruction
{
    /// <summary>
    /// With Equals always true and a constant hash, every NodeContainer compares equal, so a set
    /// using this comparer holds at most one entry.
    /// </summary>
    public class Nodecontequlty:IEqualityComparer<NodeContainer>
    {
        public bool Equals(NodeContainer x, NodeContainer y)
        {
            return true;
        }

        public int GetHashCode(NodeContainer obj)
        {
            return 0;
        }
    }
    public class StagedConstructionSolver
    {
        private int lastnodeindex;

        /// <summary>
        /// Nodes from the previous construction stage.
        /// </summary>
        private HashSet<NodeContainer> lastnodes;
        public StagedConstructionSolver(StagedConstructionLoad stagedload, FeStructure yapı)
        {
        }
        public void Solve()
        {
        }
        private int solverinner(ConstructionsGroup grpreview, ConstructionsGroup gr, int stage)
        {
            return 0;
        }
        void addnodesfromelements(FiniteElement[] elements, List<NodeContainer> newaddedcontainers)
        {
        }
        void CalculateLoadVector(LoadCaseStatic loadcase, FiniteElement[] elements, NodeContainer[] newddedcontainer, NodeFE[] nodes, double[] vec, loadtype tip)
        {
        }
        private bool addload(ZENTEZO.FiniteElements.Loads.Load load, loadtype tip)
        {
            return true;
        }
        private void findlinks(NodeContainer[] newnodes, List<FiniteElement> element, List<NodeContainer> currentsnodes)
        {
        }
        private double[] calculatepreviewload(SparseMatrix matrix, ConstructionsGroup preview)
        {
            return null;
        }
        /// <summary>
        /// Assigns equation indices to the container's node, starting at startindex and advancing
        /// it through the ref parameter.
        /// </summary>
        private void setnodeindex(NodeContainer nodecontainer, ref int startindex)
        {
        }
        private NodeFE[] getnodes(FiniteElement[] elements)
        {
            NodeFE[] data = null;
            return data;
        }
    }

}
