using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.MKL;

namespace ZENTEZO.FiniteElements
{
    public partial class FeStructure
    {
        /// <summary>
        /// The cases of the model's load manager.
        /// </summary>
        public Loads.LoadCases.LoadCaseBase[] LoadCases => LoadManager?.LoadCases ?? new Loads.LoadCases.LoadCaseBase[0];

        /// <summary>
        /// The cases the analysis starts from: the static ones, then the dynamic (modal and
        /// spectrum) ones, whose count is InitialDynamicCount.
        /// </summary>
        public System.Collections.Generic.List<Loads.LoadCases.LoadCaseBase> Initials =>
            LoadCases.Where(c => !IsDynamic(c)).Concat(LoadCases.Where(IsDynamic)).ToList();

        public int InitialDynamicCount => LoadCases.Count(IsDynamic);

        private static bool IsDynamic(Loads.LoadCases.LoadCaseBase c) => c is Loads.LoadCases.LoadCaseModal || c is Loads.LoadCases.LoadCaseResponseSpectrum;

        /// <summary>
        /// Assembled mass matrix of the free degrees of freedom.
        /// </summary>
        public SparseMatrix MassMatrix { get; set; }

        /// <summary>
        /// Which loads, with which factors, give the masses of the modal analysis (beside the
        /// elements' own masses).
        /// </summary>
        public ZENTEZO.FiniteElements.Loads.LoadCases.Modals.MassSource MassSource { get; set; }

        /// <summary>
        /// Factor the mass matrix was built with (unit conversion); results multiply it back.
        /// </summary>
        public double MassMatrixScaleFactor { get; set; } = 1;

        /// <summary>
        /// Total mass of the storeys (tables) used for the modal mass ratios.
        /// </summary>
        public double TotalTableMass { get; set; }

        /// <summary>
        /// Modes whose mass in a direction is not above this are left out of the summed mode.
        /// </summary>
        public double MinModalMassRatio { get; set; }

        /// <summary>
        /// Shift the eigen solver used; results add it back.
        /// </summary>
        public double EigenvalueShift { get; set; }

        /// <summary>
        /// Whether the analysis also solves the buckling cases (the model copies its setting on).
        /// </summary>
        public bool IsSolveBuckling { get; set; }

        /// <summary>
        /// Elements that belong to groups and are not in the element list, numbered after it.
        /// </summary>
        private FiniteElement[] GetExtraMultigGroup()
        {
            return grouplist.Where(g => g.GroupElements != null).SelectMany(g => g.GroupElements).Except(elements).ToArray();
        }

        /// <summary>
        /// Displacement of every degree of freedom (rows) for each solved case (columns, numbered
        /// by LoadCase.CalculatedCombinationNumber from 1).
        /// </summary>
        public double[,] DisplacementVector { get; set; }

        /// <summary>
        /// Global load vector of the case being solved.
        /// </summary>
        public double[] GlobalLoadVector { get; set; }

        /// <summary>
        /// Number of degrees of freedom of the structure (the unknowns).
        /// </summary>
        public int DegreesOfFreedom => bilinmeyensayısı;

        /// <summary>
        /// Elements of the model that have the given node.
        /// </summary>
        public FiniteElement[] FindFiniteElementsOnNode(NodeFE node)
        {
            return GetElementsAll().Where(e => e.Nodes != null && e.Nodes.Contains(node)).ToArray();
        }

        const double locationtolerance = 1e-6;

        static bool samelocation(Vector3d a, Vector3d b)
        {
            return (a - b).Length < locationtolerance;
        }

        /// <summary>
        /// The node at the given location; null when there is none.
        /// </summary>
        public NodeFE FindNode(Vector3d location)
        {
            return Nodes.FirstOrDefault(n => samelocation(n.Position, location));
        }

        /// <summary>
        /// The frame that starts and ends at the given locations; null when there is none.
        /// </summary>
        public FrameFE FindFrame(Vector3d start, Vector3d end)
        {
            return GetElementsAll().OfType<FrameFE>().FirstOrDefault(f => samelocation(f.Nodes[0].Position, start) && samelocation(f.Nodes[1].Position, end));
        }

        /// <summary>
        /// The shell whose nodes are at the given locations, in the same order; null when there is
        /// none.
        /// </summary>
        public ShellFE FindShell(Vector3d[] locations)
        {
            return GetElementsAll().OfType<ShellFE>().FirstOrDefault(s => s.Nodes.Length == locations.Length && s.Nodes.Select((n, i) => samelocation(n.Position, locations[i])).All(x => x));
        }

        public FrameFE[] Frames => GetElementsAll().OfType<FrameFE>().ToArray();
        public LinkFE[] Links => GetElementsAll().OfType<LinkFE>().ToArray();
        public Shell3FE[] Shell3 => GetElementsAll().OfType<Shell3FE>().ToArray();
        public Shell4FE[] Shell4 => GetElementsAll().OfType<Shell4FE>().ToArray();

        /// <summary>
        /// The stiffness and mass matrices of the free degrees of freedom (the equations).
        /// </summary>
        public void ExtractKM_Free(out SparseMatrix stiffness, out SparseMatrix mass)
        {
            stiffness = Solvers.Solver.Assemble(GetElementsAll(), bilinmeyensayısı, e => e.GetStiffnesMatrix(null, 1));
            mass = MassMatrix;
        }

        /// <summary>
        /// The elements' stiffness over all six degrees of freedom of every node, held ones too
        /// (NodeFE.GetDofIdex): its rows at the supports give the reactions.
        /// </summary>
        public SparseMatrix ExtractK_All()
        {
            var rows = Solvers.Solver.NewRows(Nodes.Length * 6);
            foreach (var element in GetElementsAll())
                Solvers.Solver.InsertMatrix(element.GetStiffnesMatrix(null, 1), rows, element.Nodes.SelectMany(n => n.GetDofIdex()).ToArray());
            return Solvers.Solver.ToSparse(rows);
        }

        /// <summary>
        /// Loads, displacements and reactions of the case last worked out, six values a node
        /// (NodeFE.GetDofIdex).
        /// </summary>
        public double[] ForceLoadVector { get; set; }
        public double[] Displacementvector { get; set; }
        public double[] ReactionForces { get; set; }

        /// <summary>
        /// The six masses of each node.
        /// </summary>
        public double[][] NodalMass => Nodes.Select(n => n.Mass).ToArray();

        /// <summary>
        /// The ground: a node in the place (NodeId) of the first supported node (held or on
        /// springs), whose base assignment holds the supported nodes.
        /// </summary>
        public NodeFE Foundation
        {
            get
            {
                var supported = Nodes.Where(n => n.Restraint?.ToBoolArray().Any(held => held) == true || n.IsContainSpring()).ToArray();
                return new NodeFE { NodeId = supported.First().NodeId, BaseAssigment = new BaseAssignment { Nodes = supported } };
            }
        }

        /// <summary>
        /// Number of the model among the branches (sub-models) of one structure.
        /// </summary>
        public int BranchID { get; set; }
    }
}
