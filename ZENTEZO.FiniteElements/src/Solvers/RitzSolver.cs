/*
 * Finds modes for a modal case by load-dependent Ritz vectors. SolveRitz builds the starting loads
 * M r for each direction and totals each direction's mass. It grows an M-orthonormal vector set
 * through FindRitsvector and solves the reduced problem with makeStiforthogonal. It then expands
 * the modes with çevir. makeStiforthogonal leaves lastn, lastmat and lastresult behind, and çevir
 * reads them, so the two must run in that order. Rounds repeat with a larger target until the mass
 * ratios are met or no growth is possible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
        private Solver FESolver;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModalCaseResult[] SolveRitz(Solver fesolver,FeStructure yapı, LoadCaseModal modalcase, SparseMatrix StiffnessMatrix, StaticSolver solver, int maxcycle = 200, int modalstep = 20)
        {
            // Load-dependent Ritz vectors: from the static responses to the unit ground accelerations
            // (K⁻¹ M r), each next one K⁻¹ M x of the last, made M-orthonormal; every modalstep vectors the
            // modes of the reduced problem are found, until their mass ratios reach the required one in the
            // directions that have mass (or no new vector comes).
            FESolver = fesolver;
            var M = yapı.MassMatrix;
            // n, the number of unknowns, is the length of the stiffness matrix's pointerB.
            int n = StiffnessMatrix.pointerB.Length;
            createdata(n, yapı.FreedomInfo, yapı.MassMatrixScaleFactor, M, out var xm, out var ym, out var zm);
            var r = new[] { xm, ym, zm };
            var totals = new double[3];
            // totals[d] sums the entries of M r at the dofs whose FreedomType equals d, scaled by
            // MassMatrixScaleFactor. This is the direction's total mass.
            for (int d = 0; d < 3; d++)
                for (int i = 0; i < n; i++)
                    if (yapı.FreedomInfo[i] == (FreedomType)d) totals[d] += r[d][i] * yapı.MassMatrixScaleFactor;
            // Only directions with positive mass seed vectors, so a model with mass in X and Y
            // alone starts from two loads.
            var current = r.Where((v, d) => totals[d] > 0).ToArray();
            var vectors = new List<double[]>();
            // The first target is at most n, e.g. modalstep 20 with n 12 gives 12.
            int cycle = 0, target = Math.Min(modalstep, n);
            double required = modalcase.GerekliKütleKatılımOranı;
            while (true)
            {
                bool exhausted = false;
                // Each cycle tries one new vector per seeding direction in turn. The loop stops at
                // the target or at maxcycle, or when a whole cycle adds nothing.
                while (vectors.Count < target && cycle < maxcycle && !exhausted)
                {
                    exhausted = true;
                    for (int d = 0; d < current.Length && vectors.Count < target; d++)
                    {
                        var v = FindRitsvector(yapı.PoolingManager, vectors.ToArray(), current[d], M, solver.PardisoSolver, cycle, StiffnessMatrix, out bool isexist);
                        // A direction whose response is already spanned adds nothing this cycle
                        // and keeps its last vector for the next.
                        if (!isexist) continue;
                        vectors.Add(v[0]);
                        // The accepted vector becomes this direction's next load, multiplied by M
                        // inside FindRitsvector.
                        current[d] = v[0];
                        exhausted = false;
                    }
                    cycle++;
                }
                // The reduced problem is solved over every vector found so far, not only the new
                // ones.
                makeStiforthogonal(vectors.ToArray(), StiffnessMatrix, out var eigenresult);
                var results = çevir(true, vectors.ToArray(), StiffnessMatrix);
                for (int i = 0; i < results.Length; i++) results[i].Name = modalcase.Name + " " + (i + 1);
                // Mass ratios are computed only when all three directions have mass.
                if (totals.All(t => t > 0))
                    ModalCaseResult.CalculateMassRatio(yapı, results, totals[0], totals[1], totals[2], n, yapı.FreedomInfo, M, yapı.MassMatrixScaleFactor);
                // Stops when no vector can be added, when maxcycle is reached, when the vectors
                // span all n unknowns, or when every direction with mass reaches the required
                // ratio.
                if (exhausted || cycle >= maxcycle || vectors.Count >= n || issucceed(results, results.Length, totals[0] > 0, totals[1] > 0, totals[2] > 0, required, required, required))
                    return results;
                // For example n 50 with modalstep 20 gives targets 20, 40, 50.
                target = Math.Min(n, target + modalstep);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[][] control_maxlimit(double[][] lastritzvector, FeStructure yapı, SparseMatrix StiffnessMatrix, double massx, double massy, double massz, double[] xacce, double[] yacce, double[] zacce)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ModalCaseResult[] çevir(bool tamçevir, double[][] lastritzvector, SparseMatrix StiffnessMatrix)
        {
            // The modes of the last reduced problem in full: φ = Σ x_i y_i (y the reduced vectors).
            var modes = new ModalCaseResult[lastn];
            // The mode length comes from the first Ritz vector; with no vectors the modes are
            // empty.
            int size = lastritzvector.Length == 0 ? 0 : lastritzvector[0].Length;
            for (int j = 0; j < lastn; j++)
            {
                var phi = new double[size];
                for (int i = 0; i < lastn; i++)
                    for (int k = 0; k < size; k++) phi[k] += lastritzvector[i][k] * lastmat[j * lastn + i];
                modes[j] = new ModalCaseResult
                {
                    Eigenvalue = lastresult.e[j],
                    AngularFrequency = lastresult.w[j],
                    Frequency = lastresult.f[j],
                    Period = lastresult.T[j],
                    e_vectors = phi,
                };
            }
            return modes;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createdata(int dispcount, FreedomType[] freedominfo, double massmatrixscale, SparseMatrix massmatrix, out double[] xmultiply, out double [] ymultiply,out double[] zmultiply) {
            xmultiply = CreateLoadVectorFirst(freedominfo, massmatrix, FreedomType.Dx);
            ymultiply = CreateLoadVectorFirst(freedominfo, massmatrix, FreedomType.Dy);
            zmultiply = CreateLoadVectorFirst(freedominfo, massmatrix, FreedomType.Dz);
        }

        /// <summary>
        /// The reduced eigenvectors laid end to end, vector j in entries j·lastn to j·lastn + lastn
        /// − 1.
        /// </summary>
        private double[] lastmat;
        private int lastn;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool issucceed(ModalCaseResult[] results, int maxmode, bool usex, bool usey, bool usez, double minmassratiox, double minmassratioy, double minmassratioz)
        {
            double cumx = 0, cumy = 0, cumz = 0;
            // The mass ratios of the first maxmode modes are summed.
            for (int i = 0; i < maxmode && i < results.Length; i++)
            {
                cumx += results[i].MassRatioX;
                cumy += results[i].MassRatioY;
                cumz += results[i].MassRatioZ;
            }
            // Lets a sum that falls short only by round-off pass: a required 0.9 accepts
            // 0.8999999999.
            const double tolerance = 1e-9;
            // A direction with its flag false sets no condition.
            return (!usex || cumx >= minmassratiox - tolerance) && (!usey || cumy >= minmassratioy - tolerance) && (!usez || cumz >= minmassratioz - tolerance);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void makeStiforthogonal(double[][] arrays, SparseMatrix StiffnessMatrix, out ResultEigen eigenresult)
        {
            // The reduced problem xᵢᵀ K xⱼ (the vectors are M-orthonormal): its eigenvalues are the
            // modes' and its vectors (column after column in lastmat) combine the Ritz vectors.
            int m = arrays.Length;
            var reduced = MathNet.Numerics.LinearAlgebra.Matrix<double>.Build.Dense(m, m);
            for (int j = 0; j < m; j++)
            {
                // One sparse product per vector; the m² entries then cost one dot product each.
                var kx = StiffnessMatrix * arrays[j];
                for (int i = 0; i < m; i++) reduced[i, j] = arrays[i].Zip(kx, (a, b) => a * b).Sum();
            }
            // Averaging with the transpose removes round-off asymmetry before the symmetric
            // decomposition.
            reduced = (reduced + reduced.Transpose()) * 0.5;
            var evd = reduced.Evd(MathNet.Numerics.LinearAlgebra.Symmetricity.Symmetric);
            var values = Enumerable.Range(0, m).Select(i => evd.EigenValues[i].Real).ToArray();
            // Column i of the decomposition is the eigenvector of eigenvalue i.
            var vectors = Enumerable.Range(0, m).Select(i => evd.EigenVectors.Column(i).ToArray()).ToArray();
            var eigen = new EigenResult(values, vectors);
            lastn = m;
            lastmat = eigen.EigenVectors.SelectMany(v => v).ToArray();
            // The field and the out parameter share one ResultEigen, which çevir reads.
            eigenresult = lastresult = new ResultEigen(eigen, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void makeStiforthogonal_fast(double[][] arrays, SparseMatrix StiffnessMatrix, out ResultEigen eigenresult)
        {
            eigenresult = null;
        }
        /// <summary>
        /// M r: the inertia forces of a unit ground acceleration in the direction.
        /// </summary>
        static double[] CreateLoadVectorFirst(FreedomType[] freedominfo, SparseMatrix mass, FreedomType freedom)
        {
            // r is 1 at dofs of the given type and 0 elsewhere. Dofs [Dx, Dy, Dx] give r = [1, 0,
            // 1] for Dx.
            return mass * freedominfo.Select(f => f == freedom ? 1.0 : 0).ToArray();
        }

        /// <summary>
        /// Eigen values of the last reduced problem.
        /// </summary>
        private ResultEigen lastresult;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] CreateLoadVectorFirst(FeStructure yapı, SparseMatrix mass ,FreedomType freedom)
        {
            // Uses the structure's own FreedomInfo.
            return CreateLoadVectorFirst(yapı.FreedomInfo, mass, freedom);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[][] FindRitsvector(ArrayPoolDouble poolmanager, double[][] oldvectors, double[] firstload, SparseMatrix MassMatrix, Pardiso pardisosolver, int cycle, SparseMatrix stiffness, out bool isexist)
        {
            // The static response to the load (the first cycle) or to the inertia of the last vector,
            // made M-orthogonal to the vectors found (twice, for round-off) and of unit M-norm; it exists
            // when something of it is left.
            var load = cycle == 0 ? firstload : MassMatrix * firstload;
            var x = new double[load.Length];
            pardisosolver.Solve(load, x);
            // The M-norm before orthogonalization is the reference for deciding whether anything
            // new is left.
            double start = Math.Sqrt(Math.Max(0, x.Zip(MassMatrix * x, (a, b) => a * b).Sum()));
            for (int pass = 0; pass < 2; pass++)
                foreach (var v in oldvectors)
                {
                    // c = vᵀ M x. Each v has unit M-norm, so subtracting c v removes x's part
                    // along v. M x is recomputed after each subtraction.
                    var c = v.Zip(MassMatrix * x, (a, b) => a * b).Sum();
                    for (int i = 0; i < x.Length; i++) x[i] -= c * v[i];
                }
            double norm = Math.Sqrt(Math.Max(0, x.Zip(MassMatrix * x, (a, b) => a * b).Sum()));
            // The test is relative to the starting norm. With start 2.0, a remainder under 2e-8
            // counts as already spanned; norm > 0 covers a zero start.
            isexist = norm > 1e-8 * start && norm > 0;
            if (!isexist) return null;
            for (int i = 0; i < x.Length; i++) x[i] /= norm;
            // Returned as a one-element array, and callers take v[0].
            return new[] { x };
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
