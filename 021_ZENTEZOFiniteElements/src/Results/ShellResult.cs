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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellResult(ShellFE shell)
        {

        }
    }




}
