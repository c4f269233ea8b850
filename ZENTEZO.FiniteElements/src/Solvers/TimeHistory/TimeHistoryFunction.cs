using System;
using System.Linq;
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
            LoadFromFile(file);
        }

        public double[] Acceleration;

        /// <summary>
        /// Direction the ground moves in.
        /// </summary>
        public AccelerationDir Direction;
        /// <summary>
        /// Number of steps of size dt needed to cover the record.
        /// </summary>
        public int calculaterequiredstep(double dt)
        {
            // A step short of the record by float round-off (well under a step) is not an extra step.
            return (int)Math.Ceiling(times[times.Length - 1] / dt - 1e-4);
        }
        /// <summary>
        /// Builds the load as mass times ground acceleration a in direction dir, and writes it into
        /// resultsfinal.
        /// </summary>
        public void CalculateLoad(FeStructure structure, SparseMatrix massmatrix, AccelerationDir dir, double a, double[] resultsfinal)
        {
            // -M r a: the inertia forces of the ground acceleration (r: 1 at the degrees of freedom of the
            // direction).
            var r = structure.FreedomInfo.Select(f => (int)f == (int)dir ? -a : 0).ToArray();
            var forces = massmatrix * r;
            Array.Copy(forces, resultsfinal, forces.Length);
        }
        /// <summary>
        /// Modal form of the load, which also fills a reduced vector for the modes.
        /// </summary>
        public void CalculateLoad_modal(FeStructure structure, SparseMatrix massmatrix, AccelerationDir dir, float t, LoadCaseModal modal, double[] resultsfinal, double[] smallresult)
        {
            // The load at time t, and its share on each mode (φᵀ p).
            CalculateLoad(structure, massmatrix, dir, getAcceleration(t), resultsfinal);
            for (int j = 0; j < smallresult.Length; j++)
            {
                var phi = modal.Results[j].e_vectors;
                double sum = 0;
                for (int i = 0; i < resultsfinal.Length; i++) sum += phi[i] * resultsfinal[i];
                smallresult[j] = sum;
            }
        }

        public double getAcceleration(float time)
        {
            // Straight between the recorded times; none before the first or after the last.
            if (time < times[0] || time > times[times.Length - 1]) return 0;
            int i = Array.BinarySearch(times, time);
            if (i >= 0) return Acceleration[i];
            i = ~i;
            double t = (time - times[i - 1]) / (times[i] - times[i - 1]);
            return Acceleration[i - 1] + (Acceleration[i] - Acceleration[i - 1]) * t;
        }
        private void LoadFromFile(string file)
        {
            // One time and one acceleration (m/s²) a line.
            var rows = System.IO.File.ReadAllLines(file)
                .Select(l => l.Split(new[] { ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(p => p.Length >= 2)
                .Select(p => new[] { double.Parse(p[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture) })
                .ToArray();
            times = rows.Select(r => (float)r[0]).ToArray();
            Acceleration = rows.Select(r => r[1]).ToArray();
        }
    }
}
