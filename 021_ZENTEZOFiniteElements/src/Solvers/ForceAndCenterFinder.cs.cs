using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Solvers
{
    /// <summary>
    /// Reports load magnitudes and application centres per direction for a static load case.
    /// </summary>
    public class ForceAndCenterFinder
    {
        public ForceAndCenterFinder(FeStructure structure)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForceCenterResult FindResult(FeStructure yapı, LoadCaseStatic loadcase, int bilinmeyensayısı)
        {
            // Always returns null, so callers must handle a missing result.
            return null;
        }

        /// <summary>
        /// NoInlining on each accessor keeps these calls as real calls rather than inlined field
        /// access.
        /// </summary>
        public FeStructure Structure {[MethodImpl(MethodImplOptions.NoInlining)]get;[MethodImpl(MethodImplOptions.NoInlining)]set;}
    }

    /// <summary>
    /// Per-direction arrays: each force entry is meant to pair with the location at the same index
    /// in that direction.
    /// </summary>
    public class ForceCenterResult
    {

        public ForceCenterResult()
        {

        }

        private double[] forceValuesX;
        private double[] forceValuesY;
        private double[] forceValuesZ;
        public Vector3d[] LocationsX { get; set; }
        public Vector3d[] LocationsY { get; set; }
        public Vector3d[] LocationsZ { get; set; }
        public double[] ForceX { get; set; }
        public double[] ForceY { get; set; }
        public double[] ForceZ { get; set; }
    }
}
