using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// A structure to save frame element stiffines
    /// </summary>
    public struct FrameStateStiffnes
    {
        /// <summary>
        /// If set to zero axial free is on
        /// </summary>
        public double Axial;
        /// <summary>
        /// If set to zero shear end release is on
        /// </summary>
        public double Shear;
        /// <summary>
        /// If set to zero torsion end release is on
        /// </summary>
        public double Torsion;
        /// <summary>
        /// If set to zero bending end release is on
        /// </summary>
        public double Bending;
        /// <summary>
        /// Creates a default <see cref="FrameStateStiffnes"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FrameStateStiffnes CreateDefault()
        {
            // All four fields take GetZeroStiffnes, which returns 0, so by the field notes a
            // default value has axial, shear, torsion and bending releases all on.
            return new FrameStateStiffnes() { Axial = FeConstant.GetZeroStiffnes(), Bending = FeConstant.GetZeroStiffnes(), Shear = FeConstant.GetZeroStiffnes(), Torsion = FeConstant.GetZeroStiffnes() };
        }
    }
}
