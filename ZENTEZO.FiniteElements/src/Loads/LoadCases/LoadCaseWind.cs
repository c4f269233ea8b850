/*
 * Wind load case at a given angle, built on LoadCaseStatic with the base automatic load creation
 * and reported under the "RZ" symbol.
 */
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class LoadCaseWind : LoadCaseStatic
    {
        internal LoadCaseWind()
        { }

        public LoadCaseWind(float angle)
        {
            WindAngle = angle;
        }

        protected internal override void CreateAutomaticLoad(FeStructure yapı)
        {
            base.CreateAutomaticLoad(yapı);
        }

        public float WindAngle { get; set; }

        protected override CaseDirection? Getdirection()
        {
            // Reports no fixed case direction.
            return null;
        }
        public override string LoadTypeSymbol => "RZ";
    }
}
