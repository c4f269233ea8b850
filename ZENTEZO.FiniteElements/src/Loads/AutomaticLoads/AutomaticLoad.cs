/*
 * Base for generated loads: each subclass puts its loads on a structure's elements under the given
 * static load case.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    public abstract class AutomaticLoad : AutoSavable
    {
        protected AutomaticLoad()
        {
        }

        public abstract void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern);
    }
}
