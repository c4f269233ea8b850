
/*
 * Holds the check results computed at points along a steel frame element and reduces them to one
 * governing ratio. Each point keeps one result struct per check. A point's governing ratio is the
 * largest Safe value among those checks. The multi-location result then takes the largest of those
 * ratios over all points, so the highest ratio anywhere wins.
 */
using System.Linq;
using System.Runtime.CompilerServices;

using CoreApi.AutoSaving;

namespace Designer
{
    public class SteelFrameMultiLocationResult : AutoSavable
    {
        public SteelFramePointResult[] PointResults;

        public CastelletedBeamPointResult[] CastellatedPointResults;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor()
        {
            // A null or empty point array gives 0 instead of letting Max throw on an empty
            // sequence; point ratios 0.4 and 0.9 give 0.9.
            float res = PointResults == null || PointResults.Length == 0 ? 0 : PointResults.Max(p => p.GetSafeFactor());
            // Castellated points can only raise the result: with 0.9 above and a castellated
            // maximum of 1.1 the method returns 1.1, while a null or empty castellated array
            // leaves 0.9.
            return CastellatedPointResults == null || CastellatedPointResults.Length == 0 ? res : System.Math.Max(res, CastellatedPointResults.Max(p => p.GetSafeFactor()));
        }
    }

    public class SteelFramePointResult: AutoSavable
    {      
        public float Location;
        public Designer.SteelSectionResults.BendingAisc Bending;
        public Designer.SteelSectionResults.Tension Tension;
        public Designer.SteelSectionResults.Compression Compression;
        public Designer.SteelSectionResults.Shear Shear;
        public Designer.SteelSectionResults.Torsion Torsion;
        public Designer.SteelSectionResults.PMM Pmm;
        /// <summary>
        /// On a crane runway, its flange under the rail against the lateral forces
        /// (CraneRunwayDesigner.DesignPoint).
        /// </summary>
        public Designer.SteelSectionResults.PMM KrenFlangePmm;
        public Designer.SteelSectionResults.SingleDesignResult KrenFlangeShear;
        /// <summary>
        /// On a crane runway, its web's stress under a wheel (Vu σoz,Ed, Vn fy / γM0).
        /// </summary>
        public Designer.SteelSectionResults.SingleDesignResult KrenWebStress;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            switch (infotype)
            {
                case SteelFrameInfoType.Shear: return Shear.Safe;
                case SteelFrameInfoType.Tension: return Tension.Safe;
                case SteelFrameInfoType.Compression: return Compression.Safe;
                case SteelFrameInfoType.Bending: return Bending.Safe;
                case SteelFrameInfoType.Torsion: return Torsion.Safe;
                case SteelFrameInfoType.PMM: return Pmm.Safe;
                // ALL is the only case that includes the Kren results, because it defers to the
                // parameterless overload.
                case SteelFrameInfoType.ALL: return GetSafeFactor();
                // Any other enum value reports 0 rather than throwing.
                default: return 0;
            }
        }

        /// <summary>
        /// The ratio of the check that governs at the point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor()
        {
            // An unset check keeps the struct default of 0 in this maximum; Shear 0.3 and Pmm 0.85
            // with the rest unset give 0.85.
            return new[] { Shear.Safe, Tension.Safe, Compression.Safe, Bending.Safe, Torsion.Safe, Pmm.Safe, KrenFlangePmm.Safe, KrenFlangeShear.Safe, KrenWebStress.Safe }.Max();
        }

    }
}
