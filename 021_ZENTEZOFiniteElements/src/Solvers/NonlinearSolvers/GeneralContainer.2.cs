using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Solvers.NonlinearSolvers
{
    public class GeneralContainer : NonlinearElementContainer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe override void UpdateGlobalMatrix(LoadCase load, double* globaldata)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateElementMatrix(LoadCase load, bool usetension, bool usecompression)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInitialData(LoadCase loadcase)
        {
        }
    }
}
