/*
 * Returns 0 as the stiffness value; FrameStateStiffnes.CreateDefault assigns it to all four
 * fields.
 */
using System.Runtime.CompilerServices;
namespace ZENTEZO.FiniteElements{
    public static class FeConstant
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetZeroStiffnes()
        {
            return 0;
        }
    }
}
