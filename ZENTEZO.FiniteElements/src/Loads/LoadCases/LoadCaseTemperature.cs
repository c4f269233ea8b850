/*
 * Temperature load case on LoadCaseStatic. Automatic load creation is the base behaviour, and only
 * this assembly can use the parameterless constructor.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.Numerics.LinearAlgebra;
using FeMesher;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public class LoadCaseTemperature : LoadCaseStatic
    {
        internal LoadCaseTemperature()
        { }

        public LoadCaseTemperature(bool ispositive)
        { }

        protected internal override void CreateAutomaticLoad(FeStructure yapı)
        {
            base.CreateAutomaticLoad(yapı);
        }
    }
}
