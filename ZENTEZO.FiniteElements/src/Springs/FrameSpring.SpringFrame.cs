/*
 * Gives FrameSpring an internal frame element field, springframe.
 */
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{

    public partial class FrameSpring : Spring
    {

        internal FrameFE springframe;
    }
}
