/*
 * Base for solve actions. Solve does nothing here, and the target structure can be given to the
 * constructor or set later.
 */
using ZENTEZO.Structures;

namespace ZENTEZO.Structures.Errors.Solveaction
{
    public class SolveActionBase
    {
        public SolveActionBase(Structure yapı)
        {
            Yapı = yapı;
        }

        protected SolveActionBase()
        {
        }


        public virtual void Solve()
        {
        }

        public Structure Yapı { get; set; }
    }
}
