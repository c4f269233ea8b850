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
            Results = new SolverResults(yapı);
        }

        /// <summary>
        /// What the solver solves and leaves its results on.
        /// </summary>
        public SolverResults Results { get; }
        public void PreSolve()
        {
        }
        public void CreateSolverAndStifness()
        {
            
        }
        public void DetectBucklingLength()
        {
            
        }
        public void SolveNonlinear(LoadCase[] cases)
        {
        }
        public void SolveStagedConstructions()
        {
            
        }
        /// <summary>
        /// The zero-pivot node number is null when no zero pivot is reported.
        /// </summary>
        public void SolveLinearStatic(LoadCase[] cases, out int? zeropivotnodenumber)
        {
            zeropivotnodenumber = null;
        }
        private void testlinkerror(out double displacementerror, out double rotationerror)
        {
            displacementerror = 0;
            rotationerror = 0;
        }
        public void SolveModal(LoadCaseModal[] modalcases)
        {
            
        }
        private void setmass(LoadCaseModal[] modalcases)
        {
            
        }
        private bool isnodetutulu(NodeFE node, int controltip)
        {
            return true;
        }
        private void SolveModaleigen(LoadCaseModal modalcase)
        {
        }
        /// <summary>
        /// Outputs the total modal mass along X, Y and Z; the result states whether the mass is
        /// enough.
        /// </summary>
        private bool IsMassYeterli(LoadCaseModal modalload, ModalCaseResult[] cases, out double masstotalx, out double masstotaly, out double masstotalz)
        {
            masstotalx = 0;
            masstotaly = 0;
            masstotalz = 0;
            return true;
        }
        /// <summary>
        /// Chooses which nodes contribute mass: all of them, only the normal ones, or only the
        /// massless ones.
        /// </summary>
        public enum masscreationmode { All, OnlyNormal, OnlyMassless }
        private ModalCaseResult[] SolveRitzModal(LoadCaseModal modalcase)
        {
            return null;
        }
        private void writemoderesults(ResultEigen eigenresult, EigenResult result, int index)
        {
            
        }
        public void SolveBuckling(LoadCaseBuckling[] buckcases)
        {
            
        }
        private SparseMatrix SetBucklingMatrix(LoadCombination loadcase)
        {
            return null;
        }
        private SparseMatrix SetMassMatrix2(bool usezmass)
        {
            return null;
        }
        private SparseMatrix SetStifnessMatrix()
        {
            return null;
        }
        /// <summary>
        /// Adds an element matrix into the global sparse matrix using the element's
        /// degree-of-freedom codes.
        /// </summary>
        private void InsertMatrix(Matrix matrix, SparseMatrix globalmatrix, int[] kod)
        {
        }
        private void SetSpringStifness(SparseMatrix matrix)
        {
            
        }
        private double[][] SetForceMatrix(LoadCaseStatic[] cases, FiniteElement[] elements)
        {
            return null;
        }
        public void EndSolver()
        {
            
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
