using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// The analysis state of a Turkish earthquake code in one direction (GetState), named by its
    /// type so that its cases are found by the name (FeaState.GetCasesForState).
    /// </summary>
    public abstract class TsEarthQuakeState : FeaState
    {
        public bool MainDeprem;

        public EartQuakeCodeBase DesignCode;

        protected TsEarthQuakeState()
        {
            StateName = GetType().Name;
        }
    }

    public class TsEarthQuakeStateX : TsEarthQuakeState
    {
    }

    public class TsEarthQuakeStateY : TsEarthQuakeState
    {
    }
}
