using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using System.Collections.Concurrent;
using ZENTEZO.MKL;
using ZENTEZO.MKL.Pardiso;

namespace ZENTEZO.FiniteElements.Solvers.TimeHistory
{
    public class TimeHistoryModalSolver
    {
        readonly FeStructure yapı;
        readonly SparseMatrix stiffness, mass;
        readonly LoadCaseModal modal;

        /// <summary>
        /// The ground motion, the damping ratio of every mode and the time step.
        /// </summary>
        public TimeHistoryFunction Function { get; set; }
        public double Damping { get; set; }
        public float TimeStep { get; set; } = 0.01f;


        /// <summary>
        /// Mode-superposition time history built on the results of an existing modal case.
        /// </summary>
        public TimeHistoryModalSolver(FeStructure yapı, SparseMatrix stiffnesmatrix, SparseMatrix massmatrix, LoadCaseModal moderesults)
        {
            this.yapı = yapı;
            mass = massmatrix;
            modal = moderesults;
            stiffness = stiffnesmatrix;
        }
        public double[][] Solve()
        {
            // Each mode (φᵀ M φ = 1) as its own oscillator, q̈ + 2ξω q̇ + ω² q = φᵀ p(t), by Newmark; the
            // displacements u = Σ φ q of every step.
            int modes = modal.Results.Length;
            SparseMatrix diagonal(double[] values) => new SparseMatrix
            {
                matdata = values,
                indices = Enumerable.Range(0, modes).ToArray(),
                pointerB = Enumerable.Range(0, modes).ToArray(),
                pointerE = Enumerable.Range(1, modes).ToArray(),
            };
            var k = diagonal(Helper.MakeDaigonalMatrix(stiffness, modal));
            var m = diagonal(Enumerable.Repeat(1.0, modes).ToArray());
            var q = new NumericalSolver(k, diagonal(createdampingmatrix()), m, mass).SolveNewmark(yapı, Function, modal, 0.5, 0.25, TimeStep);
            var result = new double[q.Length][];
            Donustur_küçüktenbüyüğe(q, modal, result);
            return result;
        }
        /// <summary>
        /// Maps results from modal order back to ascending order.
        /// </summary>
        public void Donustur_küçüktenbüyüğe(double[][] values, LoadCaseModal modalresult, double[][] result)
        {
            // Modal coordinates of each step back to the displacements of the degrees of freedom.
            for (int s = 0; s < values.Length; s++)
            {
                result[s] = new double[modalresult.Results[0].e_vectors.Length];
                for (int j = 0; j < values[s].Length; j++)
                {
                    var phi = modalresult.Results[j].e_vectors;
                    for (int i = 0; i < phi.Length; i++) result[s][i] += phi[i] * values[s][j];
                }
            }
        }
        /// <summary>
        /// Returns one damping value per mode.
        /// </summary>
        private double[] createdampingmatrix()
        {
            return modal.Results.Select(r => 2 * Damping * r.AngularFrequency).ToArray();
        }
    }
}
