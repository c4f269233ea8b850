
using System.Runtime.CompilerServices;

using CoreApi.AutoSaving;

namespace Designer
{
    /// <summary>
    /// One frame member's results at several points along its length. Each array entry holds its
    /// checks as struct fields.
    /// </summary>
    public class SteelFrameMultiLocationResult : AutoSavable
    {
        /// <summary>
        /// Change a check through the array element itself, because a copy of it in a local leaves
        /// the stored entry as it was.
        /// </summary>
        public SteelFramePointResult[] PointResults;

        /// <summary>
        /// Castellated-beam results are kept in their own array, apart from the ordinary steel
        /// checks.
        /// </summary>
        public CastelletedBeamPointResult[] CastellatedPointResults;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor()
        {
            return 0;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetSafeFactor()
        {
            return 0;
        }

    }
}
