namespace ZENTEZO.FiniteElements.States
{
    /// <summary>
    /// A state made of other states (an earthquake code's direction states), in the order given.
    /// </summary>
    public class SuperState : FeaState
    {
        public FeaState[] SubStates { get; }

        public SuperState(params FeaState[] substates)
        {
            SubStates = substates;
        }
    }
}
