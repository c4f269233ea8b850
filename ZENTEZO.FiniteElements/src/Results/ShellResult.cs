using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Abstract base for shell element results, built from one ShellFE.
    /// </summary>
    public abstract class ShellResult
    {
        protected int noderescount;
        /// <summary>
        /// Stand-in for the protection tool's method of this name.
        /// </summary>
        internal virtual ZENTEZO.Numerics.LinearAlgebra.Vector b1FWB4MVcGC(LoadCaseResponseSpectrum spectload, double[][] cqc, ZENTEZO.Numerics.LinearAlgebra.Vector[] bufferloads)
        {
            return null;
        }

        /// <summary>
        /// Forces of the shell for the given case.
        /// </summary>
        public virtual ZENTEZO.Numerics.LinearAlgebra.Vector CalculateForces(LoadCase lcase)
        {
            return null;
        }

        /// <summary>
        /// The shell the results are of.
        /// </summary>
        protected ShellFE Shell;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellResult(ShellFE shell)
        {
            Shell = shell;
        }
    }




}
