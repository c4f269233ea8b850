using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Local force results for one link element. The link's local matrix is read once, when the
    /// object is built.
    /// </summary>
    public partial class LinkResults
    {
        private Matrix LokalMatrix;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkResults(LinkFE link)
        {
            LokalMatrix = link.LocalMatrix;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateLocalForces(LoadCombination combination)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateLocalForces(LoadCase load)
        {
            return null;
        }
    }
}
