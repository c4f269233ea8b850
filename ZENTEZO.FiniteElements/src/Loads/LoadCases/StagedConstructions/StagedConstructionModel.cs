using System.Collections.Generic;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
    /// <summary>
    /// The node and element numbering a staged construction analysis works with.
    /// </summary>
    public class StagedConstructionModel
    {
        /// <summary>
        /// Nodes of the model by their id.
        /// </summary>
        public Dictionary<int, NodeFE> NodesDic = new Dictionary<int, NodeFE>();

        /// <summary>
        /// Place of each node in the model (index into DisplacmentIndex).
        /// </summary>
        public Dictionary<NodeFE, int> NodesIndexDic = new Dictionary<NodeFE, int>();

        /// <summary>
        /// First degree of freedom of each node in the displacement vector; -1 for a node without
        /// degrees of freedom.
        /// </summary>
        public int[] DisplacmentIndex;

        /// <summary>
        /// Stage and construction group of each element, by the element's ID.
        /// </summary>
        public Dictionary<int, StageIdentity> ObjectIdToFeNodeIdentity = new Dictionary<int, StageIdentity>();
    }

    /// <summary>
    /// The stage an element is built in and the construction group it belongs to.
    /// </summary>
    public struct StageIdentity
    {
        public int Elementstage;
        public int GroupIndex;
    }

    public partial class StagedConstructionLoad
    {
        /// <summary>
        /// Numbering of the model the stages are analysed on.
        /// </summary>
        public StagedConstructionModel Model { get; set; }
    }

    public partial class ConstructionsGroup
    {
        /// <summary>
        /// Construction groups whose nodes start from StartDisplacement.
        /// </summary>
        public int[] Groups;

        /// <summary>
        /// The case whose displacements this stage reads: the main load of the staged case.
        /// </summary>
        private LoadCase GetRelevantCase()
        {
            return ParentLoad.MainLoad;
        }

        /// <summary>
        /// Puts the start displacements of the given elements' nodes (for the groups in Groups)
        /// into the displacement read from the relevant case.
        /// </summary>
        private void Eleman_displacemnt_kontrol(FiniteElement[] elements, LoadCase relevantcase, double[] disp, int[] displacementindex)
        {
            if (elements == null) return;
            var vector = new Vector(disp);
            foreach (var element in elements)
                GetDisplacment(element, displacementindex, vector);
        }
    }
}

namespace ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions
{
    public partial class StagedConstructionLoad
    {
        /// <summary>
        /// Displacements of the structure at the end of each stage, and the stage each element is
        /// built in (StagedConstructionSolver).
        /// </summary>
        internal double[][] StageTotals;
        internal Dictionary<FiniteElement, int> ElementStages = new Dictionary<FiniteElement, int>();

        /// <summary>
        /// Takes off the displacements the element's nodes had before the element's stage.
        /// </summary>
        internal void TakeOffBefore(FiniteElement element, int[] displacementindex, Vector disp, int dispstartindex)
        {
            if (!ElementStages.TryGetValue(element, out int stage) || stage == 0) return;
            var before = StageTotals[stage - 1];
            for (int i = 0; i < displacementindex.Length; i++)
                if (displacementindex[i] >= 0) disp[dispstartindex + i] -= before[displacementindex[i]];
        }

        /// <summary>
        /// The element's loads are those of the main case.
        /// </summary>
        internal override LoadCase LoadsOf(FiniteElement element)
        {
            return MainLoad;
        }
    }

    public partial class ConstructionsGroup
    {
        /// <summary>
        /// The main case's loads of an element built by this stage (none of a later one).
        /// </summary>
        internal override LoadCase LoadsOf(FiniteElement element)
        {
            return ParentLoad.ElementStages.TryGetValue(element, out int stage) && stage <= System.Array.IndexOf(ParentLoad.Groups, this) ? ParentLoad.MainLoad : null;
        }
    }
}
