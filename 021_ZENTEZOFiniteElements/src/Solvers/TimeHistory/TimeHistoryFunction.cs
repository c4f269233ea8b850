using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Collections.Concurrent;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers.TimeHistory
{
    public class TimeHistoryFunction
    {

        public TimeHistoryFunction()
        {
        }

        /// <summary>
        /// Time samples stored alongside the Acceleration values.
        /// </summary>
        public float[] times;
        public TimeHistoryFunction(string file)
        {
        }

        public double[] Acceleration;
        /// <summary>
        /// Number of steps of size dt needed to cover the record.
        /// </summary>
        public int calculaterequiredstep(double dt)
        {
            return 0;
        }
        /// <summary>
        /// Builds the load as mass times ground acceleration a in direction dir, and writes it into
        /// resultsfinal.
        /// </summary>
        public void CalculateLoad(FeStructure structure, SparseMatrix massmatrix, AccelerationDir dir, double a, double[] resultsfinal)
        {
           
        }
        /// <summary>
        /// Modal form of the load, which also fills a reduced vector for the modes.
        /// </summary>
        public void CalculateLoad_modal(FeStructure structure, SparseMatrix massmatrix, AccelerationDir dir, float t, LoadCaseModal modal, double[] resultsfinal, double[] smallresult)
        {

        }

        public double getAcceleration(float time)
        {
            return 0;
        }
        private void LoadFromFile(string file)
        {
        }
    }
}
