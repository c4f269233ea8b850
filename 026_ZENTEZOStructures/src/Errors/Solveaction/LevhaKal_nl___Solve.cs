using CoreApi;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.Errors.Solveaction
{
    public class LevhaKalınlığıSolve : SolveActionBase
    {
       
        /// <summary>
        /// Has no statements, so running this action leaves the model as it was.
        /// </summary>
        public override void Solve()
        {
          

           
           
        }
    }
}
