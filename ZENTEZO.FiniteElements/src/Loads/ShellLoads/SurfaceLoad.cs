/*
 * Gives a shell surface load a settable load direction and overrides the shell-splitting step
 * without acting on the given group.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public partial class SurfaceLoad : ShellLoad
    {

        /// <summary>
        /// Accepts any value with no checks, and the split override below does not read it.
        /// </summary>
        public YayılıLoadDirection Direction { get; set; }

        /// <summary>
        /// Leaves the shell group unchanged.
        /// </summary>
        internal override void SplitLoadToShells(SheelGroupBase shellgurup)
        {
            
        }
    }
}
