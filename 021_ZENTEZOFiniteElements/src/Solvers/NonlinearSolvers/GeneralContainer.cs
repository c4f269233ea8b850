using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Numerics.LinearAlgebra;
using System.Runtime.CompilerServices;

 

namespace ZENTEZO.FiniteElements.Solvers.NonlinearSolvers
{
    /// <summary>
    /// A nonlinear element container. All three overrides return without doing anything.
    /// </summary>
    public partial class GeneralContainer : NonlinearElementContainer
    {
        public GeneralContainer(FiniteElement element) : base(element)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override unsafe void UpdateGlobalMatrix(LoadCase load, double* globaldata)
        { 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateElementMatrix(LoadCase load)
        { 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateInitialData(LoadCase loadcase)
        { 
        }
    }
}
