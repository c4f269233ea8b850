using CoreApi.Extensions;
using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using CoreApi;
using CoreApi.Design;

namespace ZENTEZO.Structures.Errors.Solveaction
{
    public class DeleteSolveAction : SolveActionBase
    {
        /// <summary>
        /// Typed as object[] so a single action can hold elements of mixed kinds.
        /// </summary>
        public object[] DeleteObjects
        {
            get;
            set;
        }

        public override void Solve()
        {
           
            
        }
    }
}
