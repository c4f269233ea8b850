using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;
using CoreApi;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;
using ZENTEZO.MKL.ExtendedEigenValues;

namespace ZENTEZO.FiniteElements.Solvers
{
    public  class RitzSolver
    {
        /// <summary>
        /// Stored on every SolveRitz call, so the instance keeps the solver from its most recent
        /// run.
        /// </summary>
        private Solver FESolver;

        /// <summary>
        /// maxcycle caps the Ritz iterations and modalstep sets the vector growth per cycle;
        /// currently returns null whatever the inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModalCaseResult[] SolveRitz(Solver fesolver,FeStructure yapı, LoadCaseModal modalcase, SparseMatrix StiffnessMatrix, StaticSolver solver, int maxcycle = 200, int modalstep = 20)
        {
        
            FESolver = fesolver;
            return null;
        }
        /// <summary>
        /// Receives total masses and per-direction acceleration vectors to check the Ritz vectors
        /// against a limit; returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[][] control_maxlimit(double[][] lastritzvector, FeStructure yapı, SparseMatrix StiffnessMatrix, double massx, double massy, double massz, double[] xacce, double[] yacce, double[] zacce)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ModalCaseResult[] çevir(bool tamçevir, double[][] lastritzvector, SparseMatrix StiffnessMatrix)
        {
            return null;
        }
        /// <summary>
        /// All three out arrays are set to null, so callers get no multipliers back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createdata(int dispcount, FreedomType[] freedominfo, double massmatrixscale, SparseMatrix massmatrix, out double[] xmultiply, out double [] ymultiply,out double[] zmultiply) {
            xmultiply = null;
            ymultiply = null;
            zmultiply = null;
        }

        /// <summary>
        /// lastmat and lastn are instance state, so one RitzSolver should not run two analyses at
        /// the same time.
        /// </summary>
        private double[] lastmat;
        private int lastn;

        /// <summary>
        /// Cumulative mass ratios start at zero, and the method always reports success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool issucceed(ModalCaseResult[] results, int maxmode, bool usex, bool usey, bool usez, double minmassratiox, double minmassratioy, double minmassratioz)
        {
            double cumx = 0, cumy = 0, cumz = 0;
         
            return true;
        }
        /// <summary>
        /// Returns a null eigen result through the out parameter, so callers must check it before
        /// use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void makeStiforthogonal(double[][] arrays, SparseMatrix StiffnessMatrix, out ResultEigen eigenresult)
        {
            eigenresult = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void makeStiforthogonal_fast(double[][] arrays, SparseMatrix StiffnessMatrix, out ResultEigen eigenresult)
        {
            eigenresult = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] CreateLoadVectorFirst(FeStructure yapı, SparseMatrix mass ,FreedomType freedom)
        {
            return null;
        }
        /// <summary>
        /// isexist is always false and the result is null, which any loop that depends on it has to
        /// allow for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[][] FindRitsvector(ArrayPoolDouble poolmanager, double[][] oldvectors, double[] firstload, SparseMatrix MassMatrix, Pardiso pardisosolver, int cycle, SparseMatrix stiffness, out bool isexist)
        {
            isexist = false;
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] convertmatrix(double[][] arrays, SparseMatrix matrix)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void convertKortho(double[][] arrays, double[][] modes)
        {
        }
    }
}
