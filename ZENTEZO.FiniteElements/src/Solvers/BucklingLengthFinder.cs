using ZENTEZO.MKL.Pardiso;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.MKL;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers
{
   public class BucklingLengthFinder
    {
       
        private Solver fesolver;

       /// <summary>
       /// Public static scale shared by every finder instance; changing it affects all later
       /// calculations.
       /// </summary>
       public static float bendscale = 0.0001f;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BucklingLengthFinder(Solver solver)
        {
            fesolver = solver;
            Solver = solver;
        }

        /// <summary>
        /// Independent of the private fesolver field, which the constructor leaves unset.
        /// </summary>
        public Solver Solver { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// Get-only with no setter or initialiser, so it stays null.
        /// </summary>
        public FeStructure Yapı { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// The solved buckling cases the factors are found from.
        /// </summary>
        public LoadCaseBuckling[] Cases { get; set; } = new LoadCaseBuckling[0];
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void createloadsuniform()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void createloadssingle()
        {
        }

        /// <summary>
        /// Empty body; createloadsuniform and createloadssingle are also empty, so no buckling
        /// loads are produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calculate()
        {
            // Each compressed member's effective length factors from the buckling case that
            // compresses it most: about each axis, the lowest mode that bends the member about
            // that axis more than about the other gives its critical load λ N, so
            // K = (π / L) √(E I / (λ |N|)), N the member's largest compression in the case.
            var cases = Cases.Where(c => c.Results?.Length > 0).ToArray();
            foreach (var group in fesolver.Structure.grouplist.OfType<FrameGroup>())
            {
                var frames = group.Frames;
                if (frames == null || frames.Length == 0 || cases.Length == 0) continue;
                var (buckcase, compression) = cases.Select(c => (c, -frames.Min(f => f.GetAxialForce(c.Combination)))).OrderByDescending(c => c.Item2).First();
                if (compression <= 0) continue;
                double length = frames.Sum(f => f.Length);
                group.BucklingFactor2 = Factor(buckcase, frames, new[] { 2, 4, 8, 10 }, new[] { 1, 5, 7, 11 }, f => f.Section.I2, compression, length);
                group.BucklingFactor3 = Factor(buckcase, frames, new[] { 1, 5, 7, 11 }, new[] { 2, 4, 8, 10 }, f => f.Section.I3, compression, length);
            }
        }

        /// <summary>
        /// The factor about one axis: the first mode whose bending of the member in the plane of
        /// the dofs (the displacement across the axis and the rotation about it, both ends) is
        /// larger than in the other plane (measured by ∫ v'² dx, the geometric stiffness of a unit
        /// force); null when no mode bends the member so.
        /// </summary>
        static double? Factor(LoadCaseBuckling buckcase, FrameFE[] frames, int[] dofs, int[] others, Func<FrameFE, double> inertia, double compression, double length)
        {
            foreach (var mode in buckcase.Results.Where(r => r.Eigenvalue > 0 && r.e_vectors != null))
            {
                double bend = 0, other = 0;
                foreach (var frame in frames)
                {
                    var d = frame.GetLocalDisplacement(mode);
                    var g = frame.GetGeometricMatrisLocal(1.0, mode);
                    double quadratic(int[] set) => set.Sum(i => set.Sum(j => d.Data[i] * g[i, j] * d.Data[j]));
                    bend += quadratic(dofs);
                    other += quadratic(others);
                }
                if (bend > 1e-12 && bend >= other)
                    return Math.PI / length * Math.Sqrt(frames[0].Malzeme.E * inertia(frames[0]) / (mode.Eigenvalue * compression));
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Solvecaseforiterative(Pardiso pardisosolver, double[] loads, LoadCaseStatic staticcase)
        {
        }
        /// <summary>
        /// Arrays of directions and load cases are passed together, one case per direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateGroupLoaduniform(FrameGroup framegroup, Vector3d[] dir, LoadCaseStatic[] casebuckling)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateGroupLoadsingle(FrameGroup framegroup, Vector3d[] dir, LoadCaseStatic[] casebuckling)
        {
        }

    }
}
