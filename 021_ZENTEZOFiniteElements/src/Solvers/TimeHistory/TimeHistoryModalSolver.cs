using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using System.Collections.Concurrent;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;

namespace ZENTEZO.FiniteElements.Solvers.TimeHistory
{
    public class TimeHistoryModalSolver
    {

        /// <summary>
        /// Mode-superposition time history built on the results of an existing modal case.
        /// </summary>
        public TimeHistoryModalSolver(FeStructure yapı, SparseMatrix stiffnesmatrix, SparseMatrix massmatrix, LoadCaseModal moderesults)
        {
        }
        public double[][] Solve()
        {


            return null;
        }
        /// <summary>
        /// Maps results from modal order back to ascending order.
        /// </summary>
        public void Donustur_küçüktenbüyüğe(double[][] values, LoadCaseModal modalresult, double[][] result)
        {
        }
        /// <summary>
        /// Returns one damping value per mode.
        /// </summary>
        private double[] createdampingmatrix()
        {
           
            return null;
        }
    }
}
