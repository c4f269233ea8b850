using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{

    public class FrameSpring : Spring
    {

        internal FrameFE springframe;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parentelement)
        {
            index = null;
            return default(Vector);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameSpring()
        {
        }
    }
}
