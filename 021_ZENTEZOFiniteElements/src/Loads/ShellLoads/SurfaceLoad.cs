using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public class SurfaceLoad : ShellLoad
    {

        /// <summary>
        /// The load and dir arguments are not stored, so Direction keeps its default value after
        /// construction.
        /// </summary>
        public SurfaceLoad(LoadCaseStatic pattern, float load ,LoadAddType addtype,YayılıLoadDirection dir)
            : base(pattern, addtype)
        {
            
        }

        public YayılıLoadDirection Direction { get; set; }

        /// <summary>
        /// Leaves the shell group unchanged.
        /// </summary>
        internal override void SplitLoadToShells(SheelGroupBase shellgurup)
        {
            
        }
    }
}
