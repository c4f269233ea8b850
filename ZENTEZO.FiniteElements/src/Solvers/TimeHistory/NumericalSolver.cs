/*
 * Integrates M ü + C u̇ + K u = p(t) with Newmark's method, constant average acceleration by
 * default. The effective matrix K + a0 M + a1 C is built and factorized once; each step then forms
 * the load, adds the inertia and damping terms of the previous state, solves for the new
 * displacement and updates velocity and acceleration from it.
 */
using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.MKL;
using ZENTEZO.MKL.ExtendedEigenValues;
using ZENTEZO.MKL.Pardiso;
using System.Collections.Concurrent;

namespace ZENTEZO.FiniteElements.Solvers.TimeHistory
{
    public class NumericalSolver
    {
        /// <summary>
        /// k, c and m are the matrices of the equation, of the structure or of the modes; realM is
        /// always the structure's mass, used only to form the ground-motion loads.
        /// </summary>
        readonly SparseMatrix k, c, m, realM;

        public NumericalSolver(SparseMatrix k, SparseMatrix c, SparseMatrix m, SparseMatrix realM)
        {
            this.k = k;
            this.c = c;
            this.m = m;
            this.realM = realM;
        }
        public double[][] SolveNewmark(FeStructure structure, TimeHistoryFunction function, LoadCaseModal modal, double gama = 0.5, double beta = 0.25, float dt = 0.01f)
        {
            // Newmark's method on M ü + C u̇ + K u = p(t), from rest: the ground acceleration's inertia
            // forces -realM r a(t), or with a modal case their shares on its modes (the matrices then of
            // the modes). The displacements of each step, from t = 0.
            int n = k.pointerB.Length, steps = function.calculaterequiredstep(dt);
            // With γ = 0.5, β = 0.25 and dt = 0.01: a0 = 40000, a1 = 200, a2 = 400, a3 = 1, a4 =
            // 1, a5 = 0.
            double a0 = 1 / (beta * dt * dt), a1 = gama / (beta * dt), a2 = 1 / (beta * dt), a3 = 1 / (2 * beta) - 1, a4 = gama / beta - 1, a5 = dt / 2 * (gama / beta - 2);
            // Values copied so k itself is unchanged; the pattern arrays are shared with k.
            var effective = new SparseMatrix { indices = k.indices, pointerB = k.pointerB, pointerE = k.pointerE, matdata = (double[])k.matdata.Clone() };
            void add(SparseMatrix matrix, double factor)
            {
                for (int i = 0; i < n; i++)
                    for (int p = matrix.pointerB[i]; p < matrix.pointerE[i]; p++)
                    {
                        // Every entry of m and c must lie in k's pattern, else the search gives -1
                        // and the write fails.
                        int q = Array.IndexOf(effective.indices, matrix.indices[p], effective.pointerB[i], effective.pointerE[i] - effective.pointerB[i]);
                        effective.matdata[q] += factor * matrix.matdata[p];
                    }
            }
            add(m, a0);
            add(c, a1);
            var pardiso = new Pardiso(MatrixType.ComplexSymmetric, effective, null);
            var u = new double[n]; var v = new double[n]; var acc = new double[n];
            var full = new double[realM.pointerB.Length];
            var load = new double[n];
            var result = new double[steps + 1][];
            result[0] = (double[])u.Clone();
            for (int s = 1; s <= steps; s++)
            {
                float t = s * dt;
                if (modal == null) function.CalculateLoad(structure, realM, function.Direction, function.getAcceleration(t), load);
                else function.CalculateLoad_modal(structure, realM, function.Direction, t, modal, full, load);
                var mpart = m * u.Select((x, i) => a0 * x + a2 * v[i] + a3 * acc[i]).ToArray();
                var cpart = c * u.Select((x, i) => a1 * x + a4 * v[i] + a5 * acc[i]).ToArray();
                var rhs = load.Select((p, i) => p + mpart[i] + cpart[i]).ToArray();
                var next = new double[n];
                pardiso.Solve(rhs, next);
                for (int i = 0; i < n; i++)
                {
                    // The new acceleration follows from the new displacement; the velocity then
                    // uses the old and new accelerations weighted by γ.
                    double anext = a0 * (next[i] - u[i]) - a2 * v[i] - a3 * acc[i];
                    v[i] += dt * ((1 - gama) * acc[i] + gama * anext);
                    acc[i] = anext;
                }
                u = next;
                result[s] = (double[])u.Clone();
            }
            return result;
        }
    }
}
