/*
 * Abstract base of a design result checked one load combination at a time. RunDesign passes the
 * combination to the overridable CalculateInner, and DesignParts is null unless overridden.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract partial class DesignResult: ResultBase
    {
        public DesignResult()
        {
        }

        public virtual DesignResultPart[] DesignParts { get { return null; } }

        public void RunDesign(LoadCombination combination)
        {
            CalculateInner(combination);
        }




        protected virtual void CalculateInner(LoadCombination combination)
        {
          

           


        }
    }
}
