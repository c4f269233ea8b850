/*
 * Integrates the whole structure's response to a ground motion directly. The constructor builds
 * Rayleigh damping from the first two eigenvalues of K and M, and Solve hands K, that damping and
 * M to the Newmark integrator without a modal case, so the loads come from the full mass.
 */
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using System;
using System.Collections.Concurrent;
using ZENTEZO.Numerics;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;
using ZENTEZO.FiniteElements.Solvers.NonlinearSolvers;

namespace ZENTEZO.FiniteElements.Solvers.TimeHistory
{
    public class TimeHistoryDirectSolver
    {
        NonlinearElementContainer[] ElementsAll;
        readonly FeStructure yapı;
        readonly SparseMatrix stiffness, mass;
        SparseMatrix damping;
        readonly LoadCaseTimeHistory load;
        public int CalculationTolerance = -6;
        public bool UsePdelta = true;
        public bool usesinglethread = false;
        public TimeHistoryDirectSolver(FeStructure yapı, SparseMatrix stiffnesmatrix, SparseMatrix massmatrix, LoadCaseTimeHistory timehistoryload)
        {
            this.yapı = yapı;
            stiffness = stiffnesmatrix;
            mass = massmatrix;
            load = timehistoryload;
            // Damping is built at construction, so each new solver runs a generalized eigen solve.
            createdamping();
        }
        private void createdamping()
        {
            // Rayleigh damping C = α M + β K with the case's damping ratio at the first two natural
            // frequencies.
            var eigen = Solver.SolveGeneralized(stiffness, mass);
            // With one eigenvalue only, both frequencies are the same, giving α = ξω and β = ξ/ω.
            double w1 = Math.Sqrt(eigen.EigenValues[0]), w2 = eigen.EigenValues.Length > 1 ? Math.Sqrt(eigen.EigenValues[1]) : w1;
            // With ξ = 0.05, ω1 = 10 and ω2 = 30: α = 2 · 0.05 · 300 / 40 = 0.75 and β = 0.1 / 40
            // = 0.0025.
            double ksi = load.DampingRatio, alpha = 2 * ksi * w1 * w2 / (w1 + w2), beta = 2 * ksi / (w1 + w2);
            // β K on the stiffness's pattern; the α M terms are then added at matching entries, so
            // every mass entry must lie in that pattern.
            damping = new SparseMatrix { indices = stiffness.indices, pointerB = stiffness.pointerB, pointerE = stiffness.pointerE, matdata = stiffness.matdata.Select(k => beta * k).ToArray() };
            for (int i = 0; i < damping.pointerB.Length; i++)
                for (int p = mass.pointerB[i]; p < mass.pointerE[i]; p++)
                {
                    int q = Array.IndexOf(damping.indices, mass.indices[p], damping.pointerB[i], damping.pointerE[i] - damping.pointerB[i]);
                    damping.matdata[q] += alpha * mass.matdata[p];
                }
        }
        double[] newton_forces;
        double[] newton_deltadisp;
        System.Collections.Concurrent.OrderablePartitioner<Tuple<int, int>> parts;
        public double[][] Solve(TimeHistoryFunction function, double gama = 0.5, double beta = 0.25, float dt = 0.01f)
        {
            // The mass serves both as the equation's mass and as the one the ground-motion loads
            // are formed from.
            return new NumericalSolver(stiffness, damping, mass, mass).SolveNewmark(yapı, function, null, gama, beta, dt);
        }
        private double[][] Solve_Standart_delta(TimeHistoryFunction function, double gama = 0.5, double beta = 0.25, float dt = 0.1f)
        {
          
            return null;
        }
        private double[][] Solve_updatestiffness_benchmark(TimeHistoryFunction function, double gama = 0.5, double beta = 0.25, float dt = 0.01f)
        {
            return null;
        }
        private bool makenewtonraphson(Pardiso pardiso, double[] displacement, double[] deltadisplacement, double[] deltaload,double b1,double b4, out int newtoniteration)
        {
            newtoniteration = 0;
            return true;
        }
        private void findmaxindex(double[] seri, out double absvalue, out int maxindex)
        {
            absvalue = 0;
            maxindex = 0;
        }
        private void updatestiffness(LoadCase pdeltaload,double b1,double b4,bool insertglobal=true)
        {
        }
    }
}
