using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers.NonlinearSolvers
{
    public partial class GeneralContainer : NonlinearElementContainer
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateElementMatrix(LoadCase load, bool usetension, bool usecompression)
        {
        }
    }
}
