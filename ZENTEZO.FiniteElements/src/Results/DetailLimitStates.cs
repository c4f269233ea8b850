namespace ZENTEZO.FiniteElements.LimitStates
{
    /// <summary>
    /// The detailed limit-state results of a design run; each run starts with a new, empty one.
    /// </summary>
    public class DetailLimitStates
    {
    }
}
