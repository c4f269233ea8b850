using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    public abstract class ShellSpring : Spring
    {
        private float unitAreaSpringStiffness;

        public float UnitAreaSpringStiffNess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(float);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateSpringStiffNess(out int[] index, object parent)
        {
            index = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector CalculateSpringStiffNess_shell3(Shell3FE shel)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Vector CalculateSpringStiffNess_shell4(Shell4FE shel)
        {
            return null;
        }

        /// <summary>
        /// Each concrete shell spring decides how it is spread over the shells of the given group
        /// before shell stiffness is calculated.
        /// </summary>
        public abstract void SplitSpringToShells(SheelGroupBase shellgroups);
    }
}
