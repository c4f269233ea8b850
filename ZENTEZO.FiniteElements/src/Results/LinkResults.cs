/*
 * Computes a link's local end forces by reading them from the frame that the link returns through
 * GetFrame, for either a load case or a combination.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Results
{
    public partial class LinkResults
    {
        private Matrix LokalMatrix;

        private readonly LinkFE link;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkResults(LinkFE link)
        {
            this.link = link;
            // The link's local matrix is read once, when the results object is built.
            LokalMatrix = link.LocalMatrix;
        }

        /// <summary>
        /// The forces its two nodes put on the link (local axes; Node1's six, then Node2's).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateLocalForces(LoadCombination combination)
        {
            // The combination is handled as a LoadCase and follows the same path as the overload
            // below.
            return CalculateLocalForces((LoadCase)combination);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateLocalForces(LoadCase load)
        {
            return new Vector(link.GetFrame().GetEndForcesLocal(load));
        }
    }
}
