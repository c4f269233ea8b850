using ZENTEZO.MKL.Pardiso;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.MKL;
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
          
        }

        /// <summary>
        /// Independent of the private fesolver field, which the constructor leaves unset.
        /// </summary>
        public Solver Solver { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        /// <summary>
        /// Get-only with no setter or initialiser, so it stays null.
        /// </summary>
        public FeStructure Yapı { [MethodImpl(MethodImplOptions.NoInlining)]get; }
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
