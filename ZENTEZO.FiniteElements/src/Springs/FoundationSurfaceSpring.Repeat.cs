/*
 * Declares a shell spring whose constructor and SplitSpringToShells override do nothing, so
 * splitting it over a shell group changes nothing.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    public class FoundationSurfaceSpring : ShellSpring
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSurfaceSpring()
        {
        }

        /// <summary>
        /// The shellgroups argument is never read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SplitSpringToShells(SheelGroupBase shellgroups)
        {
        }
    }
}
