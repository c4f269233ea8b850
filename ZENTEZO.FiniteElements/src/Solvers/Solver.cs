using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Shapes;
using System;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Collections.Concurrent;
using System.IO.MemoryMappedFiles;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics;
using ZENTEZO.MKL.ExtendedEigenValues;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;
using ZENTEZO.FiniteElements.Solvers.TimeHistory;
using ZENTEZO.FiniteElements.Solvers.NonlinearSolvers;
using ZENTEZO.FiniteElements.Solvers.StagedConstruction;
using ZENTEZO.FiniteElements.Solvers;
#pragma warning disable IDE1006
namespace ZENTEZO.FiniteElements.Solvers
{
    public partial class Solver
    {
        /// <summary>
        /// Selects which global matrix an assembly pass builds: stiffness, mass or geometric.
        /// </summary>
        private enum GlobalMatrixMode { Stifness, Mass, GeometricMatrix }
        private static bool firstRun;
        public StaticSolver StaticSolver;
        public NonlinearSolverBase NonlinearStaticSolver;
        public BucklingLengthFinder buckfinder;
        /// <summary>
        /// Scale factor shared by every solver instance, since it is static.
        /// </summary>
        private static double modaleigenscale = 1e-06;
        public bool solvebuckling;

        /// <summary>
        /// The structure is solved by a solver of the user's own; its storey results are then not
        /// collected here.
        /// </summary>
        public bool UseCustomSolver;
        public int bilinmeyensayısı;
        public event CallBack CallBackEvent;
        public event ProgressCallBack ProgressCallBackEvent;
        /// <summary>
        /// Error flag shared across all solvers, since it is static; it stays set until someone
        /// clears it.
        /// </summary>
        public static bool Hata { get; set; }
        private readonly FeStructure yapı;
        private SparseMatrix StiffnessMatrix;
        private int? zeropivotnode;
        private void ControlCancel()
        {
            
        }
        /// <summary>
        /// Reports a progress message to listeners; the cancel check runs first, and the replace
        /// flag is not read here.
        /// </summary>
        public void RaiseCallBack(string value, bool replace = false)
        {
            ControlCancel();
            this.CallBackEvent?.Invoke(value);
        }
        /// <summary>
        /// Reports a numeric progress value to listeners after the same cancel check.
        /// </summary>
        public void RaiseProgressCallBack(int value)
        {
            ControlCancel();
            this.ProgressCallBackEvent?.Invoke(value);
        }
        public Solver(FeStructure yapı)
        {
            this.yapı = yapı;
            Results = new SolverResults(yapı);
        }

        /// <summary>
        /// What the solver solves and leaves its results on.
        /// </summary>
        public SolverResults Results { get; }
        public void PreSolve()
        {
            // Mesh and numbering, the elements' automatic loads (self weight) made anew, then one
            // equation for each free degree of freedom of the nodes the elements use.
            yapı.PrepeareStructure();
            yapı.CreateNodeConnectedElements();
            var elements = yapı.GetElementsAll();
            foreach (var element in elements)
            {
                element.PrepeareElement();
                if (element is FrameFE frame)
                {
                    frame.ClearResults();
                    frame.Loadlist.RemoveAll(l => l.LoadAddType == LoadAddType.Automatic && l.LoadPattern != null && (l.LoadPattern.AutomaticSelfWeight.ValueX | l.LoadPattern.AutomaticSelfWeight.ValueY | l.LoadPattern.AutomaticSelfWeight.ValueZ | l.LoadPattern.AutomaticLoad != null));
                }
                else if (element is ShellFE shell && shell.SomeLoads != null)
                    shell.SomeLoads = shell.SomeLoads.Where(l => l.LoadAddType != LoadAddType.Automatic).ToArray();
            }
            foreach (var shape in yapı.Shapes)
                shape.ClearAutomaticAssignment();
            foreach (var loadcase in yapı.LoadManager.LoadCases.OfType<LoadCaseStatic>())
                loadcase.CreateAutomaticLoad(yapı);
            // The loads of the surfaces that are no shells (sheeting) onto the frames under them.
            foreach (var shape in yapı.Shapes.OfType<SurfaceShape>())
                shape.DistributeLoadsToFrames();
            var freedoms = new List<FreedomType>();
            foreach (var node in yapı.Nodes)
            {
                node.index = new[] { -1, -1, -1, -1, -1, -1 };
                if (node.ConnectedElemenets == null || node.ConnectedElemenets.Count == 0) continue;
                var restraint = node.Restraint?.ToBoolArray() ?? new bool[6];
                for (int i = 0; i < 6; i++)
                {
                    if (restraint[i]) continue;
                    node.index[i] = freedoms.Count;
                    freedoms.Add((FreedomType)i);
                }
            }
            yapı.FreedomInfo = freedoms.ToArray();
            bilinmeyensayısı = yapı.bilinmeyensayısı = freedoms.Count;
            StiffnessMatrix = null;
        }
        public void CreateSolverAndStifness()
        {
            if (StiffnessMatrix != null) return;
            LoadCase.LoadCaseList.Clear();
            LoadCase.LoadCasesDisplacement.Clear();
            PreSolve();
            RaiseCallBack("Rijitlik matrisi");
            StiffnessMatrix = SetStifnessMatrix();
            StaticSolver = new StaticSolver(this, yapı, bilinmeyensayısı)
            {
                PardisoSolver = new Pardiso(MatrixType.ComplexSymmetric, StiffnessMatrix, null)
            };
        }
        /// <summary>
        /// The members' effective length factors from the model's buckling cases (or, where it
        /// has none, one for each of its load combinations), solved here on this model and left
        /// on the members' frame groups.
        /// </summary>
        public void DetectBucklingLength()
        {
            var cases = yapı.LoadCases.OfType<LoadCaseBuckling>().Where(c => c.Combination != null).ToArray();
            if (cases.Length == 0)
                cases = yapı.LoadManager.LoadCombinations.Select(c => new LoadCaseBuckling { Name = c.Name, Combination = c }).ToArray();
            if (cases.Length > 0) SolveBuckling(cases);
            buckfinder = new BucklingLengthFinder(this) { Cases = cases };
            buckfinder.Calculate();
        }
        /// <summary>
        /// The structure being solved.
        /// </summary>
        public FeStructure Structure => yapı;

        /// <summary>
        /// Stiffness matrix of the free degrees of freedom (built by CreateSolverAndStifness).
        /// </summary>
        public SparseMatrix GetStiffnessMatrix()
        {
            CreateSolverAndStifness();
            return StiffnessMatrix;
        }

        public void SolveNonlinear(LoadCase[] cases)
        {
            // Each static case with its second-order effects: the stiffness of every frame taken with the
            // geometric stiffness of its present axial force, and tension-only frames (and those limited in
            // compression in the case) left out while compressed, until the displacements settle. The
            // elements' containers write their matrices into the values of the linear stiffness's pattern.
            CreateSolverAndStifness();
            var elements = yapı.GetElementsAll();
            var containers = NonlinearElementContainer.CreateContainer(elements, false);
            foreach (var loadcase in cases.OfType<LoadCaseStatic>())
            {
                RaiseCallBack("Nonlineer: " + loadcase.Name);
                foreach (var container in containers) container.CreateData(StiffnessMatrix, loadcase);
                var load = SetForceMatrix(new[] { loadcase }, elements)[0];
                var displacement = new double[bilinmeyensayısı];
                Pardiso tangent = null;
                var solver = new NonlinearIterativeSolver
                {
                    updatestiffness = (u, s) =>
                    {
                        loadcase.SetDisplacement((double[])u.Clone());
                        tangent = new Pardiso(MatrixType.ComplexSymmetric, UpdateNonlinearMatrix(containers, loadcase), null);
                    },
                    SolveEquation = (rhs, s, result) => tangent.Solve(rhs, result),
                };
                if (!solver.Solve(displacement, load, new double[bilinmeyensayısı], new double[bilinmeyensayısı], out _, out double residual))
                    throw new UserException("Nonlineer çözüm yakınsamadı: " + loadcase.Name + " (" + residual + ")");
                loadcase.SetDisplacement(displacement);
                if (!LoadCase.LoadCaseList.Contains(loadcase)) LoadCase.LoadCaseList.Add(loadcase);
            }
        }

        /// <summary>
        /// The stiffness matrix of the elements' present state (on the linear stiffness's pattern),
        /// with the springs; a degree of freedom left with nothing is held.
        /// </summary>
        unsafe SparseMatrix UpdateNonlinearMatrix(NonlinearElementContainer[] containers, LoadCase loadcase)
        {
            var matrix = new SparseMatrix
            {
                pointerB = StiffnessMatrix.pointerB,
                pointerE = StiffnessMatrix.pointerE,
                indices = StiffnessMatrix.indices,
                matdata = new double[StiffnessMatrix.matdata.Length],
            };
            fixed (double* data = matrix.matdata)
                foreach (var container in containers)
                {
                    container.UpdateElementMatrix(loadcase);
                    container.UpdateGlobalMatrix(loadcase, data);
                }
            for (int i = 0; i < bilinmeyensayısı; i++)
            {
                int k = Array.IndexOf(matrix.indices, i, matrix.pointerB[i], matrix.pointerE[i] - matrix.pointerB[i]);
                if (matrix.matdata[k] == 0) matrix.matdata[k] = 1;
            }
            SetSpringStifness(matrix);
            return matrix;
        }
        public void SolveStagedConstructions()
        {
            // The staged cases of the model, each stage on the elements built by then.
            CreateSolverAndStifness();
            foreach (var staged in yapı.LoadManager.LoadCases.OfType<StagedConstructionLoad>())
            {
                RaiseCallBack("Aşamalı yapım: " + staged.Name);
                new StagedConstructionSolver(staged, yapı) { springs = SetSpringStifness }.Solve();
                if (!LoadCase.LoadCaseList.Contains(staged)) LoadCase.LoadCaseList.Add(staged);
            }
        }
        /// <summary>
        /// The zero-pivot node number is null when no zero pivot is reported.
        /// </summary>
        public void SolveLinearStatic(LoadCase[] cases, out int? zeropivotnodenumber)
        {
            CreateSolverAndStifness();
            zeropivotnodenumber = zeropivotnode;
            StaticSolver.SolveLinearStatic(cases);
            if (yapı.IsSolveBuckling) DetectBucklingLength();
        }
        private void testlinkerror(out double displacementerror, out double rotationerror)
        {
            displacementerror = 0;
            rotationerror = 0;
        }
        public void SolveModal(LoadCaseModal[] modalcases)
        {
            CreateSolverAndStifness();
            setmass(modalcases);
            foreach (var modalcase in modalcases)
            {
                RaiseCallBack("Mod: " + modalcase.Name);
                if (yapı.AnalysisOption.ModalMethod == ModalSolver.Eigen)
                    SolveModaleigen(modalcase);
                else
                    modalcase.Results = SolveRitzModal(modalcase);
                if (IsMassYeterli(modalcase, modalcase.Results, out double masstotalx, out double masstotaly, out double masstotalz))
                    ModalCaseResult.CalculateMassRatio(yapı, modalcase.Results, masstotalx, masstotaly, masstotalz, bilinmeyensayısı, yapı.FreedomInfo, yapı.MassMatrix, yapı.MassMatrixScaleFactor);
            }
        }
        private void setmass(LoadCaseModal[] modalcases)
        {
            // The masses of the elements and of the mass source's loads, in one matrix of the free degrees
            // of freedom.
            yapı.MassSource?.CalculateAndCreateMassAddedLoadCase(yapı);
            yapı.MassMatrix = SetMassMatrix2(true);
        }
        private bool isnodetutulu(NodeFE node, int controltip)
        {
            // Whether the node's degree of freedom of the given type is restrained (or unused).
            return node.index == null || node.index[controltip] < 0;
        }
        private void SolveModaleigen(LoadCaseModal modalcase)
        {
            var eigen = SolveGeneralized(StiffnessMatrix, yapı.MassMatrix);
            var result = new ResultEigen(eigen, bilinmeyensayısı);
            var modes = new ModalCaseResult[result.e.Length];
            for (int i = 0; i < modes.Length; i++)
            {
                modes[i] = new ModalCaseResult { Name = modalcase.Name + " " + (i + 1) };
                writemoderesults(result, modes[i], i);
            }
            modalcase.Results = modes;
        }
        /// <summary>
        /// Outputs the total modal mass along X, Y and Z; the result states whether the mass is
        /// enough.
        /// </summary>
        private bool IsMassYeterli(LoadCaseModal modalload, ModalCaseResult[] cases, out double masstotalx, out double masstotaly, out double masstotalz)
        {
            // Total mass moving with a unit ground displacement in X, Y and Z (rᵀ M r).
            var m = yapı.MassMatrix;
            double total(FreedomType dir)
            {
                var r = yapı.FreedomInfo.Select(f => f == dir ? 1.0 : 0).ToArray();
                var mr = m * r;
                return r.Zip(mr, (a, b) => a * b).Sum() * yapı.MassMatrixScaleFactor;
            }
            masstotalx = total(FreedomType.Dx);
            masstotaly = total(FreedomType.Dy);
            masstotalz = total(FreedomType.Dz);
            return masstotalx > 0 && masstotaly > 0 && masstotalz > 0 && cases != null && cases.Length > 0;
        }
        /// <summary>
        /// Chooses which nodes contribute mass: all of them, only the normal ones, or only the
        /// massless ones.
        /// </summary>
        public enum masscreationmode { All, OnlyNormal, OnlyMassless }
        private ModalCaseResult[] SolveRitzModal(LoadCaseModal modalcase)
        {
            return new RitzSolver().SolveRitz(this, yapı, modalcase, StiffnessMatrix, StaticSolver);
        }
        private void writemoderesults(ResultEigen eigenresult, ModalCaseResult result, int index)
        {
            result.Eigenvalue = eigenresult.e[index];
            result.AngularFrequency = eigenresult.w[index];
            result.Frequency = eigenresult.f[index];
            result.Period = eigenresult.T[index];
            result.e_vectors = eigenresult.eigenvectors[index];
        }
        public void SolveBuckling(LoadCaseBuckling[] buckcases)
        {
            // The static cases of the combinations first (for the axial forces), then the eigen problem.
            CreateSolverAndStifness();
            var unsolved = buckcases.SelectMany(b => b.Combination.LoadCases).Where(c => c.GetDisplacment() == null).Distinct().ToArray();
            StaticSolver.SolveLinearStatic(unsolved);
            LinearBucklingsolver.SolveBuckling(yapı, StiffnessMatrix, buckcases);
        }
        /// <summary>
        /// Time histories of ground motions: on the whole structure (Newmark, Rayleigh damping) or
        /// on the modes of the case's modal case; one result for each time step.
        /// </summary>
        public void SolveTimeHistory(LoadCaseTimeHistory[] cases)
        {
            CreateSolverAndStifness();
            setmass(null);
            foreach (var history in cases)
            {
                RaiseCallBack("Zaman tanım alanı: " + history.Name);
                double[][] steps;
                if (history.ModalCase != null)
                {
                    if (history.ModalCase.Results == null) SolveModal(new[] { history.ModalCase });
                    steps = new TimeHistoryModalSolver(yapı, StiffnessMatrix, yapı.MassMatrix, history.ModalCase) { Function = history.Function, Damping = history.DampingRatio, TimeStep = history.TimeStep }.Solve();
                }
                else
                    steps = new TimeHistoryDirectSolver(yapı, StiffnessMatrix, yapı.MassMatrix, history).Solve(history.Function, dt: history.TimeStep);
                history.Results = steps.Select((d, i) => new TimeHistoryResult(d) { Name = history.Name + " " + (i * history.TimeStep).ToString("0.###") }).ToArray();
            }
        }

        /// <summary>
        /// Response spectrum cases: their modal cases solved when they are not yet, then the
        /// modes' responses to the spectrum combined (with the static response of their additional
        /// torsion, solved on the structure's stiffness).
        /// </summary>
        public void SolveResponseSpectrum(LoadCaseResponseSpectrum[] cases)
        {
            CreateSolverAndStifness();
            var modals = cases.Select(c => c.ModalCase).Where(m => m != null && m.Results == null).Distinct().ToArray();
            if (modals.Length > 0) SolveModal(modals);
            setmass(null);
            foreach (var spectrum in cases)
            {
                RaiseCallBack("Spektrum: " + spectrum.Name);
                spectrum.staticsolve = StaticSolver.PardisoSolver.Solve;
                spectrum.CalculateLoadVector(yapı, yapı.GetElementsAll(), null, null);
            }
        }

        private SparseMatrix SetBucklingMatrix(LoadCombination loadcase)
        {
            return Assemble(yapı.GetElementsAll(), bilinmeyensayısı, e => e.GetGeometricMatris(loadcase));
        }
        private SparseMatrix SetMassMatrix2(bool usezmass)
        {
            // Element masses (distributed) and the node masses of the mass source (lumped).
            var rows = NewRows(bilinmeyensayısı);
            foreach (var element in yapı.GetElementsAll())
                InsertMatrix(element.GetMassMatrix(), rows, element.GetDisplacementIndex());
            foreach (var node in yapı.Nodes)
                for (int i = 0; i < 6; i++)
                {
                    if (isnodetutulu(node, i) || node.Mass[i] == 0 || (!usezmass && i == (int)FreedomType.Dz)) continue;
                    rows[node.index[i]].TryGetValue(node.index[i], out double v);
                    rows[node.index[i]][node.index[i]] = v + node.Mass[i];
                }
            return ToSparse(rows);
        }
        private SparseMatrix SetStifnessMatrix()
        {
            var rows = NewRows(bilinmeyensayısı);
            foreach (var element in yapı.GetElementsAll())
                InsertMatrix(element.GetStiffnesMatrix(null, 1), rows, element.GetDisplacementIndex());
            for (int i = 0; i < bilinmeyensayısı; i++)
                if (!rows[i].ContainsKey(i)) rows[i][i] = 0;
            var matrix = ToSparse(rows);
            SetSpringStifness(matrix);
            // A degree of freedom nothing stiffens is held (its node is reported as the zero pivot).
            zeropivotnode = null;
            foreach (var node in yapı.Nodes)
                for (int i = 0; i < 6; i++)
                {
                    if (isnodetutulu(node, i)) continue;
                    int d = node.index[i];
                    int k = Array.IndexOf(matrix.indices, d, matrix.pointerB[d], matrix.pointerE[d] - matrix.pointerB[d]);
                    if (matrix.matdata[k] != 0) continue;
                    matrix.matdata[k] = 1;
                    zeropivotnode = zeropivotnode ?? node.NodeId;
                }
            return matrix;
        }
        /// <summary>
        /// Adds an element matrix into the global sparse matrix using the element's
        /// degree-of-freedom codes.
        /// </summary>
        private void InsertMatrix(Matrix matrix, SparseMatrix globalmatrix, int[] kod)
        {
            // Added at the entries the sparse pattern already holds (an element of the same nodes).
            for (int i = 0; i < kod.Length; i++)
            {
                int row = kod[i];
                if (row < 0) continue;
                for (int j = 0; j < kod.Length; j++)
                {
                    if (kod[j] < 0 || matrix[i, j] == 0) continue;
                    int k = Array.IndexOf(globalmatrix.indices, kod[j], globalmatrix.pointerB[row], globalmatrix.pointerE[row] - globalmatrix.pointerB[row]);
                    if (k >= 0) globalmatrix.matdata[k] += matrix[i, j];
                }
            }
        }
        private void SetSpringStifness(SparseMatrix matrix)
        {
            // The nodes' rotational springs about X and Y, on the diagonal.
            foreach (var node in yapı.Nodes)
                foreach (var (dof, spring) in new[] { (FreedomType.Rx, node.XRotationSpring), (FreedomType.Ry, node.YRotationSpring) })
                {
                    if (spring == 0 || isnodetutulu(node, (int)dof)) continue;
                    var m = new Matrix(1);
                    m[0, 0] = spring;
                    InsertMatrix(m, matrix, new[] { node.index[(int)dof] });
                }
            // The springs given on the elements and nodes, each on the diagonal of its degrees of
            // freedom.
            foreach (var (owner, springs) in yapı.GetElementsAll().Select(e => ((object)e, e.Springs)).Concat(yapı.Nodes.Select(n => ((object)n, n.Springs))))
                foreach (var spring in springs)
                {
                    var k = spring.CalculateSpringStiffNess(out int[] index, owner);
                    for (int i = 0; i < index.Length; i++)
                    {
                        if (index[i] < 0 || k[i] == 0) continue;
                        var m = new Matrix(1);
                        m[0, 0] = k[i];
                        InsertMatrix(m, matrix, new[] { index[i] });
                    }
                }
        }
        internal double[][] SetForceMatrix(LoadCaseStatic[] cases, FiniteElement[] elements)
        {
            // One load vector per case: the elements' loads and the node loads.
            var result = new double[cases.Length][];
            for (int i = 0; i < cases.Length; i++)
            {
                result[i] = new double[bilinmeyensayısı];
                cases[i].CalculateLoadVector(yapı, elements, result[i]);
                foreach (var node in yapı.Nodes)
                    node.CalculateLoadVector(yapı, cases[i], result[i]);
            }
            return result;
        }
        public void EndSolver()
        {
            StaticSolver?.Destroy();
            StaticSolver = null;
            StiffnessMatrix = null;
        }
    }
}

namespace ZENTEZO.FiniteElements.Solvers
{
    /// <summary>
    /// The results of a solver: the model it solved.
    /// </summary>
    public class SolverResults
    {
        public SolverResults(FeStructure model)
        {
            Model = model;
        }

        public FeStructure Model { get; }
    }
}
