/*
 * Solves a staged construction case as a sequence of linear increments. Solve walks the groups in
 * order, and for each one solverinner adds the group's elements to the built set, assembles the
 * stiffness of every element built so far, solves for the loads that arrive with that group and
 * adds the result into a running total. The total after each stage is kept on the case and on the
 * group, and the final total becomes the case's displacement. Node loads go in once only, at the
 * first stage whose node list contains the node.
 */
using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Solvers.StagedConstruction;
using System.Collections.Generic;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;

namespace ZENTEZO.FiniteElements.Solvers.StagedConstruction
{
    /// <summary>
    /// Reports every pair of containers as equal with one shared hash of 0, so a set built with
    /// this comparer keeps at most one container.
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

        private HashSet<NodeContainer> lastnodes;
        readonly StagedConstructionLoad stagedload;
        readonly FeStructure yapı;
        /// <summary>
        /// Elements built in this stage and all earlier ones; only added to, so each stage's
        /// stiffness covers the whole structure as built by then.
        /// </summary>
        readonly List<FiniteElement> active = new List<FiniteElement>();
        /// <summary>
        /// Nodes whose loads have already gone into a stage's load vector.
        /// </summary>
        readonly HashSet<NodeFE> loadednodes = new HashSet<NodeFE>();
        double[] total;

        /// <summary>
        /// Adds the model's springs (footings' soil, node springs) to a stage's stiffness.
        /// </summary>
        internal System.Action<SparseMatrix> springs;
        public StagedConstructionSolver(StagedConstructionLoad stagedload, FeStructure yapı)
        {
            this.stagedload = stagedload;
            this.yapı = yapı;
        }
        public void Solve()
        {
            // Stage after stage: the elements built so far carry the loads of the main case that come with
            // the stage's elements (and its nodes); the stages' displacements add up.
            stagedload.ElementStages.Clear();
            stagedload.StageTotals = new double[stagedload.Groups.Length][];
            total = new double[yapı.bilinmeyensayısı];
            ConstructionsGroup preview = null;
            for (int stage = 0; stage < stagedload.Groups.Length; stage++)
            {
                var group = stagedload.Groups[stage];
                group.ParentLoad = stagedload;
                solverinner(preview, group, stage);
                preview = group;
            }
            stagedload.SetDisplacement((double[])total.Clone());
        }
        private int solverinner(ConstructionsGroup grpreview, ConstructionsGroup gr, int stage)
        {
            // One stage; gives the number of degrees of freedom the built elements stiffen.
            foreach (var element in gr.FiniteElements)
            {
                active.Add(element);
                stagedload.ElementStages[element] = stage;
            }
            int n = yapı.bilinmeyensayısı, used = 0;
            var rows = Solver.NewRows(n);
            foreach (var element in active)
                Solver.InsertMatrix(element.GetStiffnesMatrix(null, 1), rows, element.GetDisplacementIndex());
            for (int i = 0; i < n; i++)
            {
                // A degree of freedom no built element stiffens gets 1 on the diagonal, which
                // holds it and keeps the matrix solvable; with 10 equations of which built
                // elements reach 6, used is 6 and four diagonals become 1.
                if (rows[i].TryGetValue(i, out double d) && d != 0) used++;
                else rows[i][i] = 1;
            }
            var load = new double[n];
            // The group's LoadElements replace its own elements as load carriers only when
            // UseElementForload is set and the list exists.
            var elements = gr.UseElementForload && gr.LoadElements != null ? gr.LoadElements : gr.FiniteElements;
            CalculateLoadVector(stagedload.MainLoad, elements, null, gr.LoadNodes ?? getnodes(gr.FiniteElements), load, gr.LoadTip);
            var delta = new double[n];
            var matrix = Solver.ToSparse(rows);
            springs?.Invoke(matrix);
            new Pardiso(MatrixType.ComplexSymmetric, matrix, null).Solve(load, delta);
            for (int i = 0; i < n; i++) total[i] += delta[i];
            // Snapshot copy, so later stages adding into total leave this stage's values
            // unchanged; the group is given the same snapshot array.
            stagedload.StageTotals[stage] = (double[])total.Clone();
            gr.SetDisplacement(stagedload.StageTotals[stage]);
            return used;
        }
        void addnodesfromelements(FiniteElement[] elements, List<NodeContainer> newaddedcontainers)
        {
        }
        void CalculateLoadVector(LoadCaseStatic loadcase, FiniteElement[] elements, NodeContainer[] newddedcontainer, NodeFE[] nodes, double[] vec, loadtype tip)
        {
            // The case's loads of the kind of the stage on the elements, and those on the nodes that are new
            // in this stage.
            foreach (var element in elements)
            {
                // Elements other than frames add all their loads of the case through their own
                // method, without the stage's load-kind filter.
                if (!(element is FrameFE frame))
                {
                    element.CalculateLoadGlobalAndInsertGlobalLoad(loadcase, vec);
                    continue;
                }
                var fef = new Numerics.LinearAlgebra.Vector(12);
                foreach (var load in frame.Loadlist.Where(l => l.LoadPattern == loadcase && addload(l, tip)))
                    frame.AddFixedEndForces(load.GetLocalPiece(frame), fef);
                // Fixed-end forces, reversed in sign, are the equivalent nodal loads; indices
                // below zero are restrained and get nothing.
                var global = frame.ConvertDisplacementLocalToGlobal(-fef);
                var index = frame.GetDisplacementIndex();
                for (int i = 0; i < 12; i++)
                    if (index[i] >= 0) vec[index[i]] += global[i];
            }
            foreach (var node in nodes.Where(loadednodes.Add))
                node.CalculateLoadVector(yapı, loadcase, vec);
        }
        private bool addload(ZENTEZO.FiniteElements.Loads.Load load, loadtype tip)
        {
            // A self-weight stage takes the automatic (self-weight) loads, any other stage the rest.
            return tip == loadtype.SelfWeight ? load.LoadAddType == LoadAddType.Automatic : load.LoadAddType != LoadAddType.Automatic;
        }
        private void findlinks(NodeContainer[] newnodes, List<FiniteElement> element, List<NodeContainer> currentsnodes)
        {
        }
        private double[] calculatepreviewload(SparseMatrix matrix, ConstructionsGroup preview)
        {
            return null;
        }
        private void setnodeindex(NodeContainer nodecontainer, ref int startindex)
        {
        }
        private NodeFE[] getnodes(FiniteElement[] elements)
        {
            NodeFE[] data = elements.SelectMany(e => e.Nodes).Distinct().ToArray();
            return data;
        }
    }

}
