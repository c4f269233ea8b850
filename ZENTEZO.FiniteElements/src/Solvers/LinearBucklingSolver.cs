/*
 * Solves linear buckling for a set of buckling cases against one assembled stiffness matrix. For
 * each case it assembles the geometric stiffness of the case's combination, solves the generalized
 * eigenproblem, and stores one named result per eigenvalue, with its mode shape scaled by its
 * largest entry.
 */
using System;
using System.Linq;
using ZENTEZO.MKL;
using ZENTEZO.MKL.ExtendedEigenValues;
using ZENTEZO.MKL.Pardiso;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers
{
    public class LinearBucklingsolver
    {

        private static double matrixscale = 1e-06;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SolveBuckling(FeStructure yapı, SparseMatrix StifnessMatrix, LoadCaseBuckling[] buckcases)
        {
            // Public entry point; the work is done by SolveBuckling_new.
            SolveBuckling_new(yapı, StifnessMatrix, buckcases);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SolveBuckling_old(FeStructure yapı, SparseMatrix StifnessMatrix, LoadCaseBuckling[] buckcases)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SolveBuckling_new(FeStructure yapı, SparseMatrix StifnessMatrix, LoadCaseBuckling[] buckcases)
        {
            // For each case the load factors λ of K φ = -λ Kg φ, Kg the geometric stiffness of the axial
            // forces of the case's combination; the positive ones, smallest first.
            int n = StifnessMatrix.pointerB.Length;
            foreach (var buckcase in buckcases)
            {
                // Assembled anew for each case, with the same size n as the stiffness matrix, from
                // the axial forces of that case's combination.
                var geometric = Solver.Assemble(yapı.GetElementsAll(), n, e => e.GetGeometricMatris(buckcase.Combination));
                // The negation is done in place on the assembled values before they go to the
                // eigen solver.
                for (int i = 0; i < geometric.matdata.Length; i++) geometric.matdata[i] = -geometric.matdata[i];
                var eigen = Solver.SolveGeneralized(StifnessMatrix, geometric);
                var results = new BucklingCaseResult[eigen.EigenValues.Length];
                var eigenresult = new ResultEigen(eigen, n);
                for (int i = 0; i < results.Length; i++)
                {
                    // Names are the case name plus a 1-based mode number, such as "B 1", "B 2".
                    results[i] = new BucklingCaseResult { Name = buckcase.Name + " " + (i + 1) };
                    // Rescales the eigenvector that is stored in the result two lines later.
                    writebucklingresult(eigenresult, eigen, i);
                    results[i].Eigenvalue = eigen.EigenValues[i];
                    results[i].e_vectors = eigen.EigenVectors[i];
                }
                buckcase.Results = results;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void writebucklingresult(ResultEigen eigenresult, EigenResult result, int index)
        {
            // The mode shape scaled to a largest displacement of 1.
            var vector = result.EigenVectors[index];
            double largest = vector.Max(v => Math.Abs(v));
            // For example [0.2, -0.5, 0.1] has largest magnitude 0.5 and becomes [0.4, -1, 0.2].
            // An all-zero vector is left unchanged, which avoids a division by zero.
            if (largest > 0)
                for (int i = 0; i < vector.Length; i++) vector[i] /= largest;
        }




    }
}
