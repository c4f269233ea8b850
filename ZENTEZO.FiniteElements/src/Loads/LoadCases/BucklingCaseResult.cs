/*
 * Result of a buckling eigenvalue analysis: one eigenvalue and its eigenvector, reported in the
 * "EigenValue" group and named by the base case's Name.
 */
using FeMesher;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class BucklingCaseResult : LoadCase
    {
        public override string Groupname => "EigenValue";

        public double Eigenvalue { get; set; }
        public double[] e_vectors { get; set; } = null;

        public override Vector GetDisplacment(int[] displacementindex)
        {
            return base.GetDisplacment(displacementindex);
        }

        /// <summary>
        /// Returns the stored e_vectors array itself, not a copy, so the result is null until it is
        /// set, and a caller that edits it changes the stored mode.
        /// </summary>
        public override double[] GetDisplacment()
        {
            return e_vectors;
        }
        public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp, bool usestagedanalysis = true, int dispstartindex = 0)
        {
            base.GetDisplacment(element, displacementindex, disp, usestagedanalysis, dispstartindex);
        }
        public override string ToString()
        {
            return base.Name;
        }
    }
}
