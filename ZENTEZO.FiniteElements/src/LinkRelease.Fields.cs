using CoreApi.AutoSaving;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// AutoSavable base. Every stiffness is nullable, so "no value" stays distinct from a value of
    /// zero.
    /// </summary>
    public partial class LinkRelease : AutoSavable
    {
        /// <summary>
        /// Location of each release in terms of local coordinate. e.g 0.5 means mid-length
        /// </summary>
        private float releaseposition;

        /// <summary>
        /// Null and 0f are different states. Code that reads these values must not treat a missing
        /// stiffness as zero.
        /// </summary>
        private float? d1Stiff;

        private float? d2Stiff;

        private float? d3Stiff;

        private float? r1Stiff;

        private float? r2Stiff;

        private float? r3Stiff;
    }
}
