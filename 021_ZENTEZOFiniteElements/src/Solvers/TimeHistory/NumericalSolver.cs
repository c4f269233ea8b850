using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.MKL;
using ZENTEZO.MKL.ExtendedEigenValues;
using ZENTEZO.MKL.Pardiso;
using System.Collections.Concurrent;

namespace ZENTEZO.FiniteElements.Solvers.TimeHistory
{
    /// <summary>
    /// Direct Newmark integration on stiffness, damping and mass matrices, with a separate realM
    /// for the loading.
    /// </summary>
    public class NumericalSolver
    {
        public NumericalSolver(SparseMatrix k, SparseMatrix c, SparseMatrix m, SparseMatrix realM)
        {
            
        }
        /// <summary>
        /// Uses average acceleration by default, with gama=0.5 and beta=0.25.
        /// </summary>
        public double[][] SolveNewmark(FeStructure structure, TimeHistoryFunction function, LoadCaseModal modal, double gama = 0.5, double beta = 0.25, float dt = 0.01f)
        {
           return null;
        }
    }
}
